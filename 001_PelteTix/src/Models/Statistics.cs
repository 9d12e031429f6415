using System;
using System.Collections.Generic;
using PelteTix.Converters;
using Newtonsoft.Json;

namespace PelteTix.Models
{
    /// <summary>
    /// One day of driving from V2/quality/data: Distance in kilometers, Time in milliseconds.
    /// </summary>
    public class QualityDataItem
    {
        [JsonConverter(typeof(TimestampJsonConverter))]
        public DateTime Date { get; set; }
        public double Distance { get; set; }
        public long Time { get; set; }
        public int Routes { get; set; }
    }

    /// <summary>
    /// quality/summary/{device}; no member is read yet.
    /// </summary>
    public class QualitySummary { }

    /// <summary>
    /// A dictionary whose indexer gives null for a missing key instead of throwing.
    /// </summary>
    public class LookupDictionary<TKey, TValue> : Dictionary<TKey, TValue> where TValue : class
    {
        public new TValue this[TKey key]
        {
            get => TryGetValue(key, out var value) ? value : null;
            set => base[key] = value;
        }
    }

    /// <summary>
    /// The statistics cached on disk, by service id.
    /// </summary>
    public class ServicesStatisticsDictionary : LookupDictionary<long, ServicesStatistics> { }

    /// <summary>
    /// A service's daily statistics, keyed by day, with the load state of each year.
    /// </summary>
    public class ServicesStatistics
    {
        public ServicesStatistics(long serviceId) => ServiceId = serviceId;

        public long ServiceId { get; }
        public LookupDictionary<int, YearLoadStatus> Years { get; } = new LookupDictionary<int, YearLoadStatus>();
        public LookupDictionary<DateTime, StatisticsDataItem> Days { get; } = new LookupDictionary<DateTime, StatisticsDataItem>();

        public StatisticsDataItem this[DateTime date]
        {
            get => Days[date.Date];
            set => Days[date.Date] = value;
        }
    }

    /// <summary>
    /// Date is when the year was last fetched; Loaded is set once a fetch succeeded.
    /// </summary>
    public class YearLoadStatus
    {
        public YearLoadStatus(int year) => Year = year;

        public int Year { get; }
        public bool Loaded { get; set; }
        public DateTime Date { get; set; }
    }

    public class StatisticsDataItem
    {
        public StatisticsDataItem() { }

        public StatisticsDataItem(QualityDataItem item)
        {
            Date = item.Date.Date;
            Distance = item.Distance;
            Time = item.Time;
            Routes = item.Routes;
        }

        public DateTime Date { get; set; }
        public double Distance { get; set; }
        public long Time { get; set; }
        public int Routes { get; set; }
    }
}
