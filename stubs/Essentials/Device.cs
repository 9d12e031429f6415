// Stand-in for Xamarin.Essentials' Connectivity, DeviceDisplay, DeviceInfo and Geolocation: they
// read the device state that stubs/Android keeps (Android.Host.DeviceState).
using System;
using System.Threading.Tasks;
using Android.Host;

namespace Xamarin.Essentials
{
    public enum NetworkAccess
    {
        Unknown,
        None,
        Local,
        ConstrainedInternet,
        Internet
    }

    public class ConnectivityChangedEventArgs : EventArgs
    {
        public ConnectivityChangedEventArgs(NetworkAccess access) => NetworkAccess = access;

        public NetworkAccess NetworkAccess { get; }
    }

    public static class Connectivity
    {
        static Connectivity() =>
            DeviceState.OnlineChanged += (s, e) => ConnectivityChanged?.Invoke(null, new ConnectivityChangedEventArgs(NetworkAccess));

        /// <summary>
        /// Only Internet or None comes from a single online flag; Xamarin.Essentials can also
        /// report Local, ConstrainedInternet or Unknown.
        /// </summary>
        public static NetworkAccess NetworkAccess => DeviceState.Online ? NetworkAccess.Internet : NetworkAccess.None;

        public static event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density)
        {
            Width = width;
            Height = height;
            Density = density;
        }

        /// <summary>In pixels.</summary>
        public double Width { get; }
        public double Height { get; }
        public double Density { get; }
    }

    public static class DeviceDisplay
    {
        /// <summary>
        /// The value is only stored; Xamarin.Essentials keeps the screen awake while it is true.
        /// </summary>
        public static bool KeepScreenOn { get; set; }

        public static DisplayInfo MainDisplayInfo => new DisplayInfo(DeviceState.ScreenWidth, DeviceState.ScreenHeight, DeviceState.Density);
    }

    public static class DeviceInfo
    {
        public static string Model => "PelteTix phone stand-in";
        public static string Platform => "Android";
        /// <summary>
        /// Fixed, like Model, where Xamarin.Essentials reads the device.
        /// </summary>
        public static Version Version { get; } = new Version(10, 0);
        public static string Idiom => "Phone";
    }

    public class Location
    {
        public Location(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public static class Geolocation
    {
        /// <summary>The GPS position the device holds, or null when it has none.</summary>
        public static Task<Location> GetLastKnownLocationAsync() =>
            Task.FromResult(DeviceState.Latitude is double lat && DeviceState.Longitude is double lon ? new Location(lat, lon) : null);
    }
}
