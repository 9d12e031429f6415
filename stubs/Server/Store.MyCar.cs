// Stand-in for the back end's My Car data: what each device records (seed.json records.<deviceId>:
// failures, alerts, usageHours, maxSpeed, places), the vehicles' checkups and the insurers.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PelteTix.Server
{
    public partial class Store
    {
        /// <summary>Checkups users make, each with its VehicleId.</summary>
        public readonly List<JObject> Checkups = new List<JObject>();
        long _myCarIds = 1000;
        /// <summary>Seeded failures give their age in days ("DaysAgo"), counted back from the start.</summary>
        public readonly long StartedAt = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        public long NewMyCarId() { lock (this) return ++_myCarIds; }

        /// <summary>What the device records; a device the seed doesn't name records no failures and has the default settings.</summary>
        public JObject Records(long deviceId)
        {
            lock (this)
            {
                var all = (JObject)(Seed["records"] ??= new JObject());
                var rec = (JObject)(all[deviceId.ToString()] ??= new JObject());
                rec["failures"] ??= new JArray();
                rec["places"] ??= new JArray();
                rec["maxSpeed"] ??= 120;
                rec["alerts"] ??= new JArray(new[] { 5, 4, 1, 2, 6, 9, 12, 13, 14, 15 }.Select(t => new JObject { ["EventType"] = t, ["Active"] = t > 4, ["Recipients"] = new JArray(0) }));
                rec["usageHours"] ??= JObject.FromObject(Enum.GetNames(typeof(DayOfWeek)).ToDictionary(d => d, d => (object)true)); // true: used all day, no hours set
                return rec;
            }
        }

        /// <summary>The device whose records hold the place, or null.</summary>
        public JObject PlaceById(long id, out JArray places)
        {
            lock (this)
                foreach (var rec in ((JObject)Seed["records"] ?? new JObject()).Properties())
                {
                    places = rec.Value["places"] as JArray;
                    var place = places?.FirstOrDefault(p => (long)p["Id"] == id);
                    if (place != null)
                        return (JObject)place;
                }
            places = null;
            return null;
        }
    }
}
