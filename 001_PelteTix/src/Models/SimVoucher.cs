using System;
using PelteTix.Converters;
using Newtonsoft.Json;

namespace PelteTix.Models
{
    /// <summary>
    /// An active data voucher of the service's SIM (V2/sim/vouchers/active), data in the UI's
    /// units. Sorting puts the voucher that expires first first.
    /// </summary>
    public class SimVoucher : IComparable<SimVoucher>
    {
        public double TotalData { get; set; }
        public double RemainingData { get; set; }
        public bool Recurrent { get; set; }
        [JsonConverter(typeof(TimestampJsonConverter))]
        public DateTime ExpirationDate { get; set; }

        public int CompareTo(SimVoucher other) => ExpirationDate.CompareTo(other.ExpirationDate);
    }

    /// <summary>
    /// The purchase side of the SIM vouchers (billing); no member is read yet.
    /// </summary>
    public class SimPurchasableVoucher { }
    public class SimVoucherPaymentOptions { }
    public class SimVoucherPaymentData { }

    /// <summary>
    /// How much of the Wi-Fi data plan is used, against the tenant's warning thresholds.
    /// </summary>
    public enum DeviceWifiDataThresholdState
    {
        Disabled,
        Low,
        Medium,
        High
    }

    /// <summary>
    /// location/nearby/*; no member is read yet.
    /// </summary>
    public class NearbyPlace { }
}
