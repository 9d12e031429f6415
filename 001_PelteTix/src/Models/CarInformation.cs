/*
 * Maps a vehicle record from JSON onto ICarInformation, renaming keys such as VehicleId, Maker and
 * Plate to the interface's names. Two private read-only converters reshape values on the way in:
 * the plate converter turns placeholder plates into null, and the mileage converter turns the
 * presence of a MileageUpdateDate into a flag. Timestamps go through TimestampJsonConverter.
 */
using PelteTix.Converters;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace PelteTix.Models
{
    public class CarInformation : ICarInformation
    {
        [JsonProperty("VehicleId")]
        public long Id { get; set; }

        [JsonProperty("Maker")]
        public string Brand { get; set; }
        public string Model { get; set; }
        [JsonProperty("ManufacturingYear")]
        public int? Year { get; set; }
        /// <summary>
        /// Ignoring nulls on read leaves these ids at 0 when the JSON sends null, instead of
        /// failing to put null into a long.
        /// </summary>
        [JsonProperty("OBDMakerId", NullValueHandling = NullValueHandling.Ignore)]
        public long BrandId { get; set; }
        [JsonProperty("OBDModelId", NullValueHandling = NullValueHandling.Ignore)]
        public long ModelId { get; set; }
        [JsonProperty("OBDYearId", NullValueHandling = NullValueHandling.Ignore)]
        public long YearId { get; set; }

        [JsonProperty("Plate"), JsonConverter(typeof(LicensePlateJsonConverter))]
        public string LicensePlate { get; set; }
        public double? Mileage { get; set; }
        [JsonProperty("MileageUpdateDate"), JsonConverter(typeof(MileageUpdatedJsonConverter))]
        public bool MileageUpdated { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public FuelType FuelType { get; set; }
        public string InsuranceCompany { get; set; }

        [JsonConverter(typeof(TimestampJsonConverter))]
        public DateTime? InsuranceExpirationDate { get; set; }
        public InsuranceType InsuranceType { get; set; }
        [JsonProperty("NextVTIDate"), JsonConverter(typeof(TimestampJsonConverter))]
        public DateTime? NextVtiDate { get; set; }

        /// <summary>
        /// Read-only: with CanWrite false Json.NET writes the plate with its default handling, so
        /// WriteJson is never reached.
        /// </summary>
        private class LicensePlateJsonConverter : JsonConverter
        {
            public override bool CanWrite => false;

            public override bool CanRead => true;
            public override bool CanConvert(Type objectType)
            {
                return true;
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                // A token that is not a string, such as a number or null, yields null through the
                // as cast.
                var plate = reader.Value as string;
                // plates marked as unknown are read as no plate
                return plate == null || plate.Contains("UNKNOWN-") ? null : plate;
            }
        }

        private class MileageUpdatedJsonConverter : JsonConverter
        {
            public override bool CanWrite => false;

            public override bool CanRead => true;

            public override bool CanConvert(Type objectType)
            {
                return true;
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Any value in MileageUpdateDate, whatever it holds, gives true, and the date itself
            /// is discarded; a JSON null gives false, and a missing key leaves the default false.
            /// </summary>
            public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
                JsonSerializer serializer)
            {
                return reader.Value != null; // null for Mileage Outdated
            }
        }
    }

}
