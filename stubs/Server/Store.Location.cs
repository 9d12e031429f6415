// Stand-in for what the back end keeps from the cars' devices for the Location tab: the status and
// last position, the routes with their events, alerts and driven paths, and the daily statistics,
// read from seed.json's records.<deviceId>. Seed dates are relative to when the server runs
// (DaysAgo: days before today, Start/End/At: time of day, MinutesAgo), so the records stay recent.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PelteTix.Server
{
    public partial class Store
    {
        /// <summary>How many times each route's path was asked for (the first "Calculating" asks answer 412).</summary>
        readonly Dictionary<JObject, int> _pathAsks = new Dictionary<JObject, int>();
        /// <summary>Navigator usage hits sent by app/usage/daily: (serviceId, type, hits).</summary>
        public readonly List<(long ServiceId, int Type, int Hits)> AppUsage = new List<(long, int, int)>();

        /// <summary>The records of the user's device when the service is the user's, else null.</summary>
        public JObject DeviceRecords(User user, long? serviceId = null)
        {
            if (user == null || serviceId != null && IdOf(user.Service) != serviceId)
                return null;
            return Seed["records"]?[IdOf(user.Device).ToString()] as JObject;
        }

        /// <summary>The routes the device recorded and the owner has not deleted.</summary>
        public IEnumerable<JObject> Routes(JObject records)
        {
            lock (this)
                return (records?["routes"]?.Children<JObject>() ?? Enumerable.Empty<JObject>()).ToList();
        }

        public static DateTime At(JToken route, string time) => DateTime.Today.AddDays(-(int)route["DaysAgo"]) + TimeSpan.Parse(time);

        public static long Ms(DateTime date) => new DateTimeOffset(date).ToUnixTimeMilliseconds();

        /// <summary>A route as V2/route/list answers it.</summary>
        public static object RouteJson(JObject r) => new
        {
            Id = (long)r["Id"],
            StartDate = Ms(At(r, (string)r["Start"])),
            EndDate = Ms(At(r, (string)r["End"])),
            Distance = (double)r["Distance"],
            StartLatitude = (double)r["From"][0], StartLongitude = (double)r["From"][1],
            EndLatitude = (double)r["To"][0], EndLongitude = (double)r["To"][1]
        };

        /// <summary>An event or alert of the route with its "At" time made into the dates the app reads.</summary>
        public static JObject Dated(JObject route, JToken item, params string[] names)
        {
            var copy = (JObject)item.DeepClone();
            var date = Ms(At(route, (string)copy["At"]));
            copy.Remove("At");
            foreach (var name in names)
                copy[name] = date;
            return copy;
        }

        /// <summary>The driven path, or null while the back end is still calculating it.</summary>
        public JToken Path(JObject route)
        {
            lock (this)
            {
                _pathAsks[route] = _pathAsks.GetValueOrDefault(route) + 1;
                return _pathAsks[route] <= ((int?)route["Calculating"] ?? 0) ? null : route["Path"] ?? new JArray();
            }
        }

        /// <summary>
        /// Daily statistics of a year: the routes summed by day, plus the seed's older days
        /// ("statistics": DaysAgo, Distance in km, Minutes, Routes).
        /// </summary>
        public IEnumerable<object> Statistics(JObject records, int year)
        {
            var days = Routes(records).Select(r => (Day: At(r, "00:00"), Distance: (double)r["Distance"],
                    Time: (long)(At(r, (string)r["End"]) - At(r, (string)r["Start"])).TotalMilliseconds, Routes: 1))
                .Concat((records?["statistics"]?.Children() ?? Enumerable.Empty<JToken>()).Select(s => (Day: DateTime.Today.AddDays(-(int)s["DaysAgo"]),
                    Distance: (double)s["Distance"], Time: (long)s["Minutes"] * 60000, Routes: (int)s["Routes"])));
            return days.Where(d => d.Day.Year == year).GroupBy(d => d.Day).OrderBy(g => g.Key).Select(g => new
            {
                Date = Ms(g.Key), Distance = Math.Round(g.Sum(d => d.Distance), 1), Time = g.Sum(d => d.Time), Routes = g.Sum(d => d.Routes)
            });
        }
    }
}
