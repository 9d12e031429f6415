using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using PelteTix.Helpers;
using PelteTix.Models;
using PelteTix.Mvvm;
using Xamarin.Essentials;
using Xamarin.Forms.HereMaps;

namespace PelteTix.Services
{
    /// <summary>
    /// The app's settings and the signed-in session. User preferences are kept through Preferences,
    /// the session (token, user, session data) through SecureStorage, each value as JSON under its
    /// property name; IsConnected, FirstUse and NavigatorGuideRunning live only while the app runs.
    /// Every change raises PropertyChanged.
    /// </summary>
    public class Settings : BindableBase
    {
        private const string SaltKey = "EncryptionSalt";

        private static Settings _current;

        public static Settings Current => _current ?? throw new InvalidOperationException("Settings.Init has not run.");

        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        private UserModel _currentUserModel;

        private Settings(string applicationId) => ApplicationId = applicationId;

        /// <summary>
        /// Runs once at start with the platform's application id; reset forgets the stored session
        /// and the install's salt. Also sets up EncryptionHelper with this install's salt.
        /// </summary>
        public static void Init(string applicationId, bool reset)
        {
            if (reset)
            {
                Preferences.Remove(SaltKey);
                foreach (var key in SecureKeys)
                    SecureStorage.Remove(key);
            }
            _current = new Settings(applicationId);

            var salt = Preferences.Get(SaltKey, null);
            if (salt == null || reset)
            {
                var bytes = new byte[16];
                System.Security.Cryptography.RandomNumberGenerator.Fill(bytes);
                Preferences.Set(SaltKey, salt = Convert.ToBase64String(bytes));
            }
            EncryptionHelper.Init(Convert.FromBase64String(salt));
        }

        public string ApplicationId { get; }

        #region Session (SecureStorage)

        private static readonly string[] SecureKeys = { nameof(SessionToken), nameof(CurrentUser), nameof(Session) };

        public string SessionToken
        {
            get => GetSecure<string>();
            set => SetSecure(value);
        }

        public UserSession CurrentUser
        {
            get => GetSecure<UserSession>();
            set
            {
                _currentUserModel = null;
                SetSecure(value);
                RaisePropertyChanged(nameof(CurrentUserId), nameof(CurrentUserModel));
            }
        }

        /// <summary>The session data; CurrentService, CurrentDevice… read it.</summary>
        public SessionData Session
        {
            get => GetSecure<SessionData>();
            set
            {
                SetSecure(value);
                RaisePropertyChanged(nameof(CurrentService), nameof(CurrentDevice), nameof(CurrentVehicle), nameof(EnterpriseData),
                    nameof(CurrentUserIsOwner), nameof(CurrentServiceId), nameof(CurrentDeviceId), nameof(CurrentVehicleId), nameof(CurrentServiceKind));
            }
        }

        /// <summary>The stored user as the profile pages edit it; the same instance until the user changes.</summary>
        public UserModel CurrentUserModel => _currentUserModel ??= CurrentUser == null ? null : new UserModel(CurrentUser);

        public long CurrentUserId => CurrentUser?.Id ?? 0;
        public bool CurrentUserIsOwner => Session?.IsOwner ?? false;
        public ServiceSession CurrentService => Session?.Service;
        public DeviceSession CurrentDevice => Session?.Device;
        public VehicleSession CurrentVehicle => Session?.Vehicle;
        public EnterpriseSession EnterpriseData => Session?.Enterprise;
        public long CurrentServiceId => CurrentService?.Id ?? 0;
        public long CurrentDeviceId => CurrentDevice?.Id ?? 0;
        public long CurrentVehicleId => CurrentVehicle?.Id ?? 0;
        public ServiceKind CurrentServiceKind => (ServiceKind)(CurrentDevice?.ServiceType ?? 0);

        #endregion

        #region Preferences

        public bool PushNotificationsEnabled
        {
            get => Get(true);
            set => Set(value);
        }

        public List<NavigatorFavoriteItem> NavigatorFavorites
        {
            get => Get(new List<NavigatorFavoriteItem>());
            set => Set(value);
        }

        public List<NavigatorSearchHistoricItem> NavigatorSearchHistoric
        {
            get => Get(new List<NavigatorSearchHistoricItem>());
            set => Set(value);
        }

        public RoutingOption RoutingOptions
        {
            get => Get(RoutingOption.None);
            set => Set(value);
        }

        public TransportMode RouterTransportMode
        {
            get => Get(TransportMode.Car);
            set => Set(value);
        }

        public bool RouteMapShowPlaces
        {
            get => Get(true);
            set => Set(value);
        }

        public bool RouteMapShowAlerts
        {
            get => Get(true);
            set => Set(value);
        }

        public List<long> PromotionsFavorites
        {
            get => Get(new List<long>());
            set => Set(value);
        }

        #endregion

        #region While the app runs

        private bool _isConnected = true;
        private bool _firstUse;
        private bool _navigatorGuideRunning;

        public bool IsConnected
        {
            get => _isConnected;
            set => SetProperty(ref _isConnected, value);
        }

        /// <summary>The session started right after the device was connected for the first time.</summary>
        public bool FirstUse
        {
            get => _firstUse;
            set => SetProperty(ref _firstUse, value);
        }

        public bool NavigatorGuideRunning
        {
            get => _navigatorGuideRunning;
            set => SetProperty(ref _navigatorGuideRunning, value);
        }

        /// <summary>The device's time zone, as the usage hours are given in.</summary>
        public string LocalTimeZone => TimeZoneInfo.Local.Id;

        #endregion

        #region Storage

        // A list is handed out as a new copy on every read, so a caller edits it and sets it back.
        private T Get<T>(T defaultValue, [CallerMemberName] string key = null)
        {
            var json = Preferences.Get(key, null);
            return json == null ? defaultValue : JsonConvert.DeserializeObject<T>(json);
        }

        private void Set<T>(T value, [CallerMemberName] string key = null)
        {
            Preferences.Set(key, JsonConvert.SerializeObject(value));
            RaisePropertyChanged(key);
        }

        // Session values are read once and then kept, so changes made to them (a vehicle's
        // mileage…) are seen by every reader.
        private T GetSecure<T>([CallerMemberName] string key = null) where T : class
        {
            lock (_values)
            {
                if (!_values.TryGetValue(key, out var value))
                {
                    var json = SecureStorage.GetAsync(key).GetAwaiter().GetResult();
                    _values[key] = value = json == null ? null : JsonConvert.DeserializeObject<T>(json);
                }
                return (T)value;
            }
        }

        private void SetSecure<T>(T value, [CallerMemberName] string key = null) where T : class
        {
            lock (_values)
            {
                _values[key] = value;
                if (value == null)
                    SecureStorage.Remove(key);
                else
                    SecureStorage.SetAsync(key, JsonConvert.SerializeObject(value)).GetAwaiter().GetResult();
            }
            RaisePropertyChanged(key);
        }

        #endregion
    }
}
