// Stand-in for the back end's marketing data: the operator's promotions (tags, places, codes) and
// the ad server's ads from seed.json, which promotions each user has read, and the leads, landings
// and ad clicks the app reports. A promotion's EndsInDays counts from today, so it stays current.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PelteTix.Server
{
    public partial class Store
    {
        /// <summary>The participant ids each user (by id) has marked read.</summary>
        public readonly Dictionary<long, HashSet<long>> PromotionsRead = new Dictionary<long, HashSet<long>>();
        /// <summary>What the app reported, in order: "lead 101", "lead 101/5/en", "landing 101", "click 7 BANNER".</summary>
        public readonly List<string> MarketingReports = new List<string>();

        public IEnumerable<JObject> Promotions(bool onlyRedeemable) =>
            Seed["promotions"].Children<JObject>().Where(p => !onlyRedeemable || (bool?)p["Redeemable"] != false);

        public JObject Promotion(long participantId) =>
            Seed["promotions"].Children<JObject>().FirstOrDefault(p => (long)p["ParticipantId"] == participantId);

        /// <summary>The tags the promotions use, numbered from 1 in the order they first appear.</summary>
        public List<string> PromotionTags() =>
            Seed["promotions"].SelectMany(p => p["Tags"]?.Values<string>() ?? Enumerable.Empty<string>()).Distinct().ToList();

        /// <summary>The promotions the user has not read.</summary>
        public List<long> NewPromotions(User user, bool onlyRedeemable)
        {
            lock (this)
                return Promotions(onlyRedeemable).Select(p => (long)p["ParticipantId"])
                    .Where(id => !PromotionsRead.TryGetValue(user.Id, out var read) || !read.Contains(id)).ToList();
        }

        public void MarkRead(User user, IEnumerable<long> participants)
        {
            lock (this)
            {
                if (!PromotionsRead.TryGetValue(user.Id, out var read))
                    PromotionsRead[user.Id] = read = new HashSet<long>();
                read.UnionWith(participants);
            }
        }

        public void Report(string what)
        {
            lock (this)
                MarketingReports.Add(what);
        }

        public static long? EndDate(JObject promotion) => promotion["EndsInDays"] is JToken days
            ? new DateTimeOffset(DateTime.Today.AddDays((double)days + 1).AddSeconds(-1)).ToUnixTimeMilliseconds()
            : (long?)null;

        /// <summary>Great-circle distance in kilometres.</summary>
        public static double Km(double lat1, double lon1, double lat2, double lon2)
        {
            double r(double d) => d * Math.PI / 180;
            var a = Math.Pow(Math.Sin(r(lat2 - lat1) / 2), 2) + Math.Cos(r(lat1)) * Math.Cos(r(lat2)) * Math.Pow(Math.Sin(r(lon2 - lon1) / 2), 2);
            return 6371 * 2 * Math.Asin(Math.Sqrt(a));
        }

        /// <summary>
        /// The ad server's pick: the least shown of the ads in one of the groups and formats (each in
        /// turn), or null.
        /// </summary>
        public JObject Ad(IEnumerable<string> groups, IEnumerable<string> formats)
        {
            lock (this)
            {
                var ad = Seed["ads"].Children<JObject>()
                    .Where(a => groups.Contains((string)a["GroupCode"]) && formats.Contains((string)a["FormatCode"]))
                    .OrderBy(a => (int?)a["Shown"] ?? 0).FirstOrDefault();
                if (ad != null)
                    ad["Shown"] = ((int?)ad["Shown"] ?? 0) + 1;
                return ad;
            }
        }
    }
}
