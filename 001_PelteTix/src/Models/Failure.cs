/*
 * Failure records and the query shapes used to list and count them, with dates going through the
 * shared timestamp converter. The nested converter turns the numeric code in JSON into its string
 * form, on read only.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PelteTix.Models
{
    public class Failure
    {
        [JsonConverter(typeof(Converters.TimestampJsonConverter))]
        public DateTime Date { get; set; }

        public long Id { get; set; }

        [JsonConverter(typeof(DtcCodeJsonConverter))]
        public string Code { get; set; }

        public bool Solved { get; set; }

        /// <summary>
        /// Attached only to Code by attribute, so CanConvert accepting every type does not widen
        /// where it is used.
        /// </summary>
        private class DtcCodeJsonConverter : JsonConverter
        {
            public override bool CanConvert(Type objectType) => true;

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) { throw new NotSupportedException(); }

            /// <summary>
            /// A null token gives null; otherwise Convert.ToUInt16 must fit the value into 0 to
            /// 65535 and throws OverflowException outside that range, before the helper maps the
            /// number to text.
            /// </summary>
            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) =>
                reader.Value == null ? null : Helpers.DtcCodesHelper.NumericCodeToStringCode(Convert.ToUInt16(reader.Value));

            /// <summary>
            /// With writing disabled, Json.NET serializes Code as its plain string and never calls
            /// WriteJson.
            /// </summary>
            public override bool CanWrite => false;
            public override bool CanRead => true;
        }
    }

    public class FailureQuery
    {
        [JsonConverter(typeof(Converters.TimestampJsonConverter))]
        public DateTime? StartDate { get; set; }

        [JsonConverter(typeof(Converters.TimestampJsonConverter))]
        public DateTime? EndDate { get; set; }

        public int Skip { get; set; }
        public int Take { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public OrderType Order { get; set; }

        public long? ServiceId { get; set; }

        public bool? Solved { get; set; }
    }

    public class FailureCountQuery
    {
        [JsonConverter(typeof(Converters.TimestampJsonConverter))]
        public DateTime? StartDate { get; set; }

        [JsonConverter(typeof(Converters.TimestampJsonConverter))]
        public DateTime? EndDate { get; set; }

        public bool? Solved { get; set; }
        public long? ServiceId { get; set; }
    }
}
