/*
 * Carries a checkup's fields out as JSON. Null fields are left out of the output, so only values
 * that were set are written, while the type is always written as its enum name under
 * InspectionType.
 */
using System;
using PelteTix.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PelteTix.Models
{
    public class CheckupUpdate {
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public long? Id { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public long? VehicleId { get; set; }

        [JsonProperty("InspectionType"), JsonConverter(typeof(StringEnumConverter))]
        public CheckupType Type { get; set; }
        [JsonProperty("OtherTypeName", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonConverter(typeof(TimestampJsonConverter)), JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? Date { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public int? Kilometers { get; set; }
    }
}
