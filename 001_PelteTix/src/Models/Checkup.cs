/*
 * Receives one scheduled checkup from JSON. The type is read by enum name under InspectionType, a
 * free-text name for other types comes from OtherTypeName, and dates go through
 * TimestampJsonConverter; CheckupModel can wrap it for display.
 */
using PelteTix.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace PelteTix.Models{
    public class Checkup : ICheckup{
        public long Id { get; set; }
        public CheckupStatus Status { get; set; }

        [JsonConverter(typeof(TimestampJsonConverter))]
        public DateTime? CreationDate { get; set; }
        public int BaseKilometers { get; set; }

        [JsonProperty("InspectionType"), JsonConverter(typeof(StringEnumConverter))]
        public CheckupType Type { get; set; }
        [JsonProperty("OtherTypeName")]
        public string Name { get; set; }

        [JsonConverter(typeof(TimestampJsonConverter))]
        public DateTime? Date { get; set; }
        public int? Kilometers { get; set; }
    }
}
