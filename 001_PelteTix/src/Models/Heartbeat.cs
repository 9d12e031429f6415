/*
 * Keeps periodically refreshed status items that bind to the UI and can be restored from a cached
 * copy. HeartbeatItemBase holds the shared state: the time of the last refresh, whether data is
 * present and an error flag, and CanRefresh decides when a new fetch is due from the session,
 * connection and elapsed-interval checks. Each subclass adds its own bindable fields and extends
 * Clear to reset them and RestoreFromCache to copy them from a cached instance of the same type.
 * Setters go through SetProperty, and properties derived from others are announced explicitly when
 * their inputs change.
 */
using System;
using PelteTix.Annotations;
using PelteTix.Mvvm;
using PelteTix.Services;
using Newtonsoft.Json;

namespace PelteTix.Models
{
    [UsedImplicitly]
    public class HeartbeatItemBase : BindableBase
    {
        /// <summary>
        /// The interval is fixed per instance and sets how long a refreshed value stays current
        /// before CanRefresh allows another fetch.
        /// </summary>
        public HeartbeatItemBase(TimeSpan interval) => _refreshInterval = interval;

        /// <summary>
        /// MinValue marks the item as never refreshed, which makes the elapsed time in CanRefresh
        /// exceed any interval.
        /// </summary>
        private DateTime _date = DateTime.MinValue;

        [JsonIgnore]
        public DateTime Date { get => _date; set => SetProperty(ref _date, value); }

        private bool _hasError;

        public bool HasError
        {
            // An error shows only while there is no data, so present but stale data hides a failed
            // refresh.
            get => _hasError && IsEmpty;
            set => SetProperty(ref _hasError, value);
        }

        private bool _isEmpty = true;
        private TimeSpan _refreshInterval;

        public bool IsEmpty
        {
            get => _isEmpty;
            set
            {
                // HasError depends on IsEmpty, so its listeners are told whenever emptiness
                // changes.
                if (SetProperty(ref _isEmpty, value))
                    RaisePropertyChanged(nameof(HasError));
            }
        }

        /// <summary>
        /// Resetting Date makes the next CanRefresh check pass the interval test, provided the
        /// session and connection checks also pass.
        /// </summary>
        public void Invalidate() => Date = DateTime.MinValue;

        [JsonIgnore]
        public bool CanRefresh => !HeartbeatService.Current.SessionInvalidated && Settings.Current.IsConnected && (HasError || DateTime.Now - Date >= _refreshInterval);

        public virtual void Clear()
        {
            Date = DateTime.MinValue;
            IsEmpty = true;
            HasError = false;
        }

        public virtual void RestoreFromCache(HeartbeatItemBase cachedValue)
        {
            if (cachedValue == null)
            {
                Clear();
                return;
            }

            // IsEmpty is copied before HasError, and the cached HasError is the masked getter
            // value, which is already false whenever the cache held data.
            IsEmpty = cachedValue.IsEmpty;
            HasError = cachedValue.HasError;
            // Date is backdated so a refresh falls due shortly after restore instead of a full
            // interval later. Example: with a 300 s interval and a 10 s heartbeat the shift is
            // min(10, 30) = 10, so Date becomes now minus 290 s and CanRefresh passes 10 s later;
            // with a 60 s interval, min(10, 6) = 6 is used.
            Date = DateTime.Now - TimeSpan.FromSeconds(_refreshInterval.TotalSeconds - Math.Min(Tenant.HeartbeatInterval.TotalSeconds, _refreshInterval.TotalSeconds / 10)); // subtract heartbeat duration if possible
        }
    }

    public class ServiceStatus : HeartbeatItemBase
    {
        public ServiceStatus(TimeSpan interval) : base(interval) { }

        private VehicleMovementStatus _movementStatus;
        private double _latitude;
        private double _longitude;
        private double _speed;
        private string _fullAddress;
        private string _shortAddress;
        private DateTime _movementDate;
        private DeviceStatus _deviceStatus;
        private DateTime? _lastReception;
        private DateTime? _disconnectionDate;
        private DateTime? _anomalousVinDate;
        private double _totalMileage;

        public DateTime MovementDate { get => _movementDate; set => SetProperty(ref _movementDate, value); }
        public VehicleMovementStatus MovementStatus { get => _movementStatus; set => SetProperty(ref _movementStatus, value); }
        public double Latitude { get => _latitude; set => SetProperty(ref _latitude, value); }
        public double Longitude { get => _longitude; set => SetProperty(ref _longitude, value); }
        public double Speed { get => _speed; set => SetProperty(ref _speed, value); }
        public string FullAddress { get => _fullAddress; set => SetProperty(ref _fullAddress, value); }
        public string ShortAddress { get => _shortAddress; set => SetProperty(ref _shortAddress, value); }
        public DeviceStatus DeviceStatus { get => _deviceStatus; set => SetProperty(ref _deviceStatus, value); }
        public DateTime? LastReception { get => _lastReception; set => SetProperty(ref _lastReception, value); }
        public DateTime? DisconnectionDate { get => _disconnectionDate; set => SetProperty(ref _disconnectionDate, value); }
        public DateTime? AnomalousVinDate { get => _anomalousVinDate; set => SetProperty(ref _anomalousVinDate, value); }
        public double TotalMileage { get => _totalMileage; set => SetProperty(ref _totalMileage, value); }

        public override void Clear()
        {
            base.Clear();
            MovementStatus = VehicleMovementStatus.Unknown;
            Latitude = 0;
            Longitude = 0;
            Speed = 0;
            FullAddress = null;
            ShortAddress = null;
            MovementDate = DateTime.MinValue;
            DeviceStatus = DeviceStatus.NotActivated;
            LastReception = null;
            DisconnectionDate = null;
            AnomalousVinDate = null;
            TotalMileage = 0;
        }

        /// <summary>
        /// Declared with new, not override, so a call through a HeartbeatItemBase reference runs
        /// only the base restore. A cached value of another type still restores the base state but
        /// leaves these fields as they were.
        /// </summary>
        public new void RestoreFromCache(HeartbeatItemBase cachedValue)
        {
            base.RestoreFromCache(cachedValue);
            if (!(cachedValue is ServiceStatus status))
                return;
            MovementStatus = status.MovementStatus;
            Latitude = status.Latitude;
            Longitude = status.Longitude;
            Speed = status.Speed;
            FullAddress = status.FullAddress;
            ShortAddress = status.ShortAddress;
            MovementDate = status.MovementDate;
            DeviceStatus = status.DeviceStatus;
            LastReception = status.LastReception;
            DisconnectionDate = status.DisconnectionDate;
            AnomalousVinDate = status.AnomalousVinDate;
            TotalMileage = status.TotalMileage;
        }
    }

    public class FailuresCountStatus : HeartbeatItemBase
    {
        public FailuresCountStatus(TimeSpan interval) : base(interval) { }

        private int _seriousCount;

        public int SeriousCount { get => _seriousCount; set => SetProperty(ref _seriousCount, value); }

        public override void Clear()
        {
            base.Clear();
            SeriousCount = 0;
        }

        public new void RestoreFromCache(HeartbeatItemBase cachedValue)
        {
            base.RestoreFromCache(cachedValue);
            if (cachedValue is FailuresCountStatus failureStatus)
                SeriousCount = failureStatus.SeriousCount;
        }
    }

    public class DeviceWifiStatus : HeartbeatItemBase
    {
        public DeviceWifiStatus(TimeSpan interval) : base(interval) { }

        private bool _enabled;
        public bool Enabled
        {
            get => _enabled;
            set
            {
                // DataThreshold returns Disabled while the item is off, so it changes along with
                // this flag.
                if (SetProperty(ref _enabled, value))
                    RaisePropertyChanged(nameof(DataThreshold));
            }
        }

        private string _SSID;
        public string SSID { get => _SSID; set => SetProperty(ref _SSID, value); }

        [JsonIgnore]
        public int DaysUntilExpiration => _expirationDate.HasValue ? (int) (_expirationDate.Value - DateTime.Today).TotalDays : 0;

        private DateTime? _expirationDate;
        public DateTime? ExpirationDate
        {
            get => _expirationDate;
            set
            {
                if (SetProperty(ref _expirationDate, value))
                    RaisePropertyChanged(nameof(DaysUntilExpiration));
            }
        }

        private double _dataSize;
        public double DataSize
        {
            get => _dataSize;
            set
            {
                if (SetProperty(ref _dataSize, value))
                    RaisePropertyChanged(nameof(DataExhausted), nameof(DataThreshold), nameof(DataUsagePercentage));
            }
        }

        private double _usedData;
        public double UsedData
        {
            get => _usedData;
            set
            {
                if (SetProperty(ref _usedData, value))
                    RaisePropertyChanged(nameof(DataExhausted), nameof(DataThreshold), nameof(DataUsagePercentage));
            }
        }

        [JsonIgnore]
        public bool DataExhausted => _usedData >= _dataSize;

        [JsonIgnore]
        public DeviceWifiDataThresholdState DataThreshold
        {
            get
            {
                if (!Enabled)
                    return DeviceWifiDataThresholdState.Disabled;
                // Usage as a fraction of the plan, checked against the higher threshold first.
                // Example: with thresholds of 0.8 and 0.9, a fraction of 0.85 gives Medium and
                // 0.95 gives High.
                var p = _usedData / _dataSize;
                if (p >= Tenant.WifiDataUsagePercentageWarningSecondThreshold)
                    return DeviceWifiDataThresholdState.High;
                return p >= Tenant.WifiDataUsagePercentageWarningFirstThreshold ? DeviceWifiDataThresholdState.Medium : DeviceWifiDataThresholdState.Low;
            }
        }

        [JsonIgnore]
        public double DataUsagePercentage => _dataSize <= 0 ? 0 : Math.Round(Math.Min(100d, _usedData / _dataSize * 100), 1);

        public void SetDataSize(double dataSize, double usedData)
        {
            // The non-short-circuit | runs both setters even when the first one changed, whereas
            // || would skip UsedData. The derived properties are then announced once for the pair.
            if (SetProperty(ref _dataSize, dataSize, nameof(DataSize)) | SetProperty(ref _usedData, usedData, nameof(UsedData)))
                RaisePropertyChanged(nameof(DataExhausted), nameof(DataThreshold), nameof(DataUsagePercentage));
        }

        private System.Collections.Generic.List<SimVoucher> _vouchers;
        public System.Collections.Generic.List<SimVoucher> Vouchers
        {
            get => _vouchers;
            set => SetProperty(ref _vouchers, value);
        }

        public override void Clear()
        {
            base.Clear();
            Enabled = false;
            SSID = null;
            SetDataSize(0, 0);
            ExpirationDate = null;
            Vouchers = null;
        }

        public new void RestoreFromCache(HeartbeatItemBase cachedValue)
        {
            base.RestoreFromCache(cachedValue);
            if (!(cachedValue is DeviceWifiStatus status))
                return;
            Enabled = status.Enabled;
            SSID = status.SSID;
            ExpirationDate = status.ExpirationDate;
            SetDataSize(status.DataSize, status.UsedData);
            // The same list instance is assigned, so this item and the cached one then share it.
            Vouchers = status.Vouchers;
        }
    }

    public class VehicleCheckups : HeartbeatItemBase
    {
        public VehicleCheckups(TimeSpan interval) : base(interval) { }

        private bool _triggered;
        public bool Triggered { get => _triggered; set => SetProperty(ref _triggered, value); }

        public ObservableRangeCollection<CheckupModel> Checkups { get; } = new ObservableRangeCollection<CheckupModel>();

        public override void Clear()
        {
            base.Clear();
            Triggered = false;
            Checkups.Clear();
        }

        public new void RestoreFromCache(HeartbeatItemBase cachedValue)
        {
            base.RestoreFromCache(cachedValue);
            if (!(cachedValue is VehicleCheckups status))
                return;
            Triggered = status.Triggered;
            // The collection object is kept and only its contents are swapped, so bindings to
            // Checkups stay attached.
            Checkups.ReplaceWith(status.Checkups);
        }
    }

    public class NewPromotions : HeartbeatItemBase
    {
        public NewPromotions(TimeSpan interval) : base(interval) { }

        public ObservableRangeCollection<long> Participants { get; } = new ObservableRangeCollection<long>();

        public override void Clear()
        {
            base.Clear();
            Participants.Clear();
        }

        public new void RestoreFromCache(HeartbeatItemBase cachedValue)
        {
            base.RestoreFromCache(cachedValue);
            if (!(cachedValue is NewPromotions status))
                return;
            // Emptied and refilled in place because Participants is read-only and bindings hold
            // this instance.
            Participants.Clear();
            Participants.AddRange(status.Participants);
        }
    }
}
