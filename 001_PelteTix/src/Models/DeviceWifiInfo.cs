/*
 * Holds a device's Wi-Fi state read from JSON and two bodies for changing it. DeviceWifiInfo maps
 * the bandwidth keys to data-usage names and computes when the current data period ends; the two
 * config classes omit null fields, so only values that were set are written.
 */
using PelteTix.Annotations;
using Newtonsoft.Json;
using System;
namespace PelteTix.Models
{
    [UsedImplicitly]
    public class DeviceWifiInfo
    {
        public bool Enabled { get; set; }
        public string IPAddress { get; set; }
        public string SSID { get; set; }
        public string Password { get; set; }
        [JsonProperty("CurrentBandwidth")]
        public double UsedData { get; set; }
        [JsonProperty("TargetBandwidth")]
        public double DataSize { get; set; }
        [JsonProperty("BandwidthPeriodLastDay")]
        public int PeriodLastDay { get; set; }

        [JsonIgnore]
        public DateTime ExpirationDate
        {
            get
            {
                var today = DateTime.Today;
                int year = today.Year, month = today.Month;
                // A PeriodLastDay of 0 is read as 31, which the clamp below turns into the last
                // day of each month.
                var period = PeriodLastDay == 0 ? 31 : PeriodLastDay;

                // On or before the period day, the period ends this month; later, it ends next
                // month. On the 20th with period 15 the result is the 15th of next month; in a
                // 30-day month with period 31 it is the 30th.
                if (today.Day <= period)
                    return new DateTime(year, month, Math.Min(period, DateTime.DaysInMonth(year, month)));

                month++;
                // December rolls over to January of the next year.
                if (month > 12)
                {
                    year++;
                    month = 1;
                }
                return new DateTime(year, month, Math.Min(period, DateTime.DaysInMonth(year, month)));
            }

        }
    }

    public class DeviceWifiConfig
    {
        public bool Enabled { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string IPAddress { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string SSID { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public string Password { get; set; }
    }

    public class DeviceWifiBandwidthConfig
    {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? BandwidthPeriodLastDay { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public double? TargetBandwidth { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public bool? ResetCount { get; set; }
    }
}
