using System;
using Newtonsoft.Json;

namespace PelteTix.Converters
{
    /// <summary>
    /// Reads and writes dates as Unix timestamps in milliseconds (UTC), the form the back end uses.
    /// Read dates are local times; null stays null for nullable properties.
    /// </summary>
    public class TimestampJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => objectType == typeof(DateTime) || objectType == typeof(DateTime?);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            switch (reader.Value)
            {
                case null:
                    return objectType == typeof(DateTime) ? DateTime.MinValue : (DateTime?) null;
                case DateTime date:
                    return date.ToLocalTime();
                default:
                    return DateTimeOffset.FromUnixTimeMilliseconds(Convert.ToInt64(reader.Value)).LocalDateTime;
            }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value is DateTime date)
                writer.WriteValue(new DateTimeOffset(date).ToUnixTimeMilliseconds());
            else
                writer.WriteNull();
        }
    }
}
