// Stand-in for the HERE SDK's engine services: MapServices, the map engine, the voice catalogue and the
// positioning manager, which follows the device's GPS fix (read through Xamarin.Essentials' Geolocation).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace Xamarin.Forms.HereMaps
{
    public static class MapServices
    {
        public static IMapEngine MapEngine { get; } = new MapEngine();
        public static IPositioningManager PositioningManager => Positioning.Current;
        public static INavigationManager NavigationManager => Navigation.Current;
        public static IVoiceCatalog VoiceCatalog { get; } = new VoiceCatalog();

        internal static bool Online => Connectivity.NetworkAccess == NetworkAccess.Internet;
    }

    #region Engine

    public enum MapEngineInitError { None, NotInitialized }

    public interface IMapEngine
    {
        bool IsInitialized { get; }
        MapEngineInitError Status { get; }
        Task<MapEngineInitError> InitAsync();
    }

    class MapEngine : IMapEngine
    {
        public bool IsInitialized => Status == MapEngineInitError.None;
        public MapEngineInitError Status { get; private set; } = MapEngineInitError.NotInitialized;

        public Task<MapEngineInitError> InitAsync()
        {
            // Succeeds at once on every call here, with no credentials or map data checked,
            // whereas the HERE SDK's engine initialisation can fail.
            Status = MapEngineInitError.None;
            return Task.FromResult(Status);
        }
    }

    #endregion

    #region Voice

    public enum VoiceCatalogError { None, NetworkError }

    public interface IVoiceSkin
    {
        string Bcp47Code { get; }
        string MarcCode { get; }
    }

    public interface IVoicePackage : IVoiceSkin
    {
        long Id { get; }
        bool IsTts { get; }
        bool Installed { get; }
    }

    public interface IVoiceCatalog
    {
        IList<IVoiceSkin> InstalledVoicePackages { get; }
        IList<IVoicePackage> VoicePackages { get; }
        Task<VoiceCatalogError> DownloadVoiceCatalogAsync();
        Task<VoiceCatalogError> InstallVoicePackageAsync(long id);
        IVoiceSkin GetLocalVoiceSkin(long id);
    }

    class VoicePackage : IVoicePackage
    {
        public long Id { get; set; }
        public string Bcp47Code { get; set; }
        public string MarcCode { get; set; }
        public bool IsTts { get; set; }
        public bool Installed { get; set; }
    }

    /// <summary>Two text-to-speech voices, English and Spanish; the catalogue downloads only online.</summary>
    class VoiceCatalog : IVoiceCatalog
    {
        readonly List<VoicePackage> _all = new List<VoicePackage>
        {
            new VoicePackage { Id = 1, Bcp47Code = "en-US", MarcCode = "eng", IsTts = true },
            new VoicePackage { Id = 2, Bcp47Code = "es-ES", MarcCode = "spa", IsTts = true }
        };
        bool _downloaded;

        public IList<IVoiceSkin> InstalledVoicePackages => _all.Where(p => p.Installed).Cast<IVoiceSkin>().ToList();
        public IList<IVoicePackage> VoicePackages => _downloaded ? _all.Cast<IVoicePackage>().ToList() : new List<IVoicePackage>();

        public Task<VoiceCatalogError> DownloadVoiceCatalogAsync()
        {
            _downloaded |= MapServices.Online;
            return Task.FromResult(_downloaded ? VoiceCatalogError.None : VoiceCatalogError.NetworkError);
        }

        public Task<VoiceCatalogError> InstallVoicePackageAsync(long id)
        {
            if (!MapServices.Online)
                return Task.FromResult(VoiceCatalogError.NetworkError);
            _all.First(p => p.Id == id).Installed = true;
            return Task.FromResult(VoiceCatalogError.None);
        }

        public IVoiceSkin GetLocalVoiceSkin(long id) => _all.FirstOrDefault(p => p.Id == id && p.Installed);
    }

    #endregion

    #region Positioning

    public interface IRoadElement
    {
        string RoadName { get; }
        /// <summary>Metres per second.</summary>
        double SpeedLimit { get; }
    }

    public interface IPositioningManager
    {
        bool IsActive { get; }
        GeoPosition CurrentPosition { get; }
        GeoPosition LastKnownPosition { get; }
        GeoPosition RawPosition { get; }
        IRoadElement RoadElement { get; }
        event EventHandler PositionUpdated;
        bool Start();
        void Stop();
    }

    class RoadElement : IRoadElement
    {
        public string RoadName { get; set; }
        public double SpeedLimit { get; set; }
    }

    /// <summary>
    /// While active, it checks the device's fix a few times a second and, when it moved (or once a second,
    /// as a receiver repeats its fix), updates the position on the UI thread: the navigation manager first,
    /// then PositionUpdated.
    /// </summary>
    class Positioning : IPositioningManager
    {
        static readonly GeoPosition Invalid = new GeoPosition(null);
        internal static readonly Positioning Current = new Positioning();

        Timer _timer;
        GeoPosition _last = Invalid;
        DateTime _lastTime, _reported;

        public bool IsActive => _timer != null;
        public GeoPosition CurrentPosition => IsActive ? _last : Invalid;
        public GeoPosition LastKnownPosition => _last;
        public GeoPosition RawPosition => CurrentPosition;
        public IRoadElement RoadElement => Navigation.Current.CurrentRoad;
        public event EventHandler PositionUpdated;

        // A move of the device's fix (the screen's gps command, on the UI thread) is read at once.
        Positioning() => Android.Host.DeviceState.PositionChanged += (s, e) => { if (IsActive) Read(true); };

        public bool Start()
        {
            if (_timer == null)
            {
                Read(true);
                _timer = new Timer(_ => Read(false), null, 250, 250);
            }
            // Always true in this stub, even with no fix available, whereas the HERE SDK returns
            // false when positioning cannot start.
            return true;
        }

        public void Stop()
        {
            _timer?.Dispose();
            _timer = null;
        }

        void Read(bool now)
        {
            var fix = Geolocation.GetLastKnownLocationAsync().Result;
            if (fix == null)
                return;
            var coordinates = new GeoCoordinates(fix.Latitude, fix.Longitude);
            if (!Due(coordinates))
                return;
            if (now)
                Update(coordinates);
            else
                Device.BeginInvokeOnMainThread(() => Update(coordinates));
        }

        bool Due(GeoCoordinates coordinates) => coordinates != _last.Coordinates || DateTime.UtcNow - _reported >= TimeSpan.FromSeconds(1);

        void Update(GeoCoordinates coordinates)
        {
            if (!Due(coordinates))
                return;
            var time = _reported = DateTime.UtcNow;
            if (coordinates != _last.Coordinates)
            {
                double seconds = (time - _lastTime).TotalSeconds;
                double speed = _last.IsValid && seconds > 0 ? Math.Min(70, _last.Coordinates.DistanceTo(coordinates) / seconds) : -1;
                _last = new GeoPosition(coordinates, speed);
                _lastTime = time;
            }
            Navigation.Current.OnPosition(coordinates);
            PositionUpdated?.Invoke(this, EventArgs.Empty);
        }
    }

    #endregion
}
