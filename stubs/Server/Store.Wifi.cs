// Part of the back-end stand-in (see Program.cs): each device's Wi-Fi (seed.json records.<deviceId>.wifi)
// and the SIM vouchers of each service.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PelteTix.Server
{
    public partial class Store
    {
        /// <summary>Devices that do not answer now: changing their Wi-Fi gets 503.</summary>
        public readonly HashSet<long> WifiUnreachable = new HashSet<long>();

        /// <summary>Active SIM vouchers by service id. Buying one is billing and stays unpaid, so only a test adds them.</summary>
        public readonly Dictionary<long, List<JObject>> Vouchers = new Dictionary<long, List<JObject>>();

        /// <summary>
        /// The device's Wi-Fi as device/wifi answers it (DeviceWifiInfo; data in MB), null for a device not
        /// in the catalogue. A device the seed doesn't name has it off, named after its IMEI, its key as
        /// password, nothing used of a 5 GB plan that ends with the month.
        /// </summary>
        public JObject Wifi(long deviceId)
        {
            lock (this)
            {
                var device = Seed["devices"]?.FirstOrDefault(d => (long)d["Id"] == deviceId);
                return device == null ? null : (JObject)(Records(deviceId)["wifi"] ??= new JObject
                {
                    ["Enabled"] = false, ["SSID"] = "PelteTix-" + ((string)device["IMEI"])[^4..], ["Password"] = device["Key"],
                    ["CurrentBandwidth"] = 0, ["TargetBandwidth"] = 5120, ["BandwidthPeriodLastDay"] = 0
                });
            }
        }
    }
}
