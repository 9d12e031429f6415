// Stand-in for the phone's device state (network, GPS, display, package, main thread) that Android would hold.
using System;

namespace Android.Host
{
    public static class DeviceState
    {
        static bool online = true;
        public static bool Online
        {
            get => online;
            set { if (online == value) return; online = value; OnlineChanged?.Invoke(null, EventArgs.Empty); }
        }
        public static event EventHandler OnlineChanged;

        public static double? Latitude { get; set; }
        public static double? Longitude { get; set; }
        public static event EventHandler PositionChanged;
        public static void SetPosition(double latitude, double longitude)
        {
            Latitude = latitude; Longitude = longitude;
            PositionChanged?.Invoke(null, EventArgs.Empty);
        }

        static string cameraPicture;
        /// <summary>The file (a PNG) the camera sees; ZXing's scanner decodes it.</summary>
        public static string CameraPicture
        {
            get => cameraPicture;
            set { cameraPicture = value; CameraPictureChanged?.Invoke(null, EventArgs.Empty); }
        }
        public static event EventHandler CameraPictureChanged;

        public static void Post(Action a) => Looper.Main.Post(a);
        public static bool IsMainThread => Looper.Main.IsCurrent;

        /// <summary>
        /// These are settable fixed values; a real device reports its own package, version and
        /// display metrics.
        /// </summary>
        public static string PackageName { get; set; } = "com.peltetix.app";
        public static string VersionName { get; set; } = "1.0.0";
        public static long VersionCode { get; set; } = 1;
        public static double ScreenWidth { get; set; } = 1080;
        public static double ScreenHeight { get; set; } = 1920;
        public static double Density { get; set; } = 2.625;
    }
}
