/*
 * Describes a device as read from JSON, with its association state, mileage and timestamps decoded
 * by TimestampJsonConverter, plus a nested DeviceCapabilities that groups one capability object
 * per device feature. UsedImplicitly tells code analysis that these types are created through
 * reflection, as deserialization does.
 */
using PelteTix.Annotations;
using PelteTix.Converters;
using Newtonsoft.Json;
using System;
namespace PelteTix.Models
{
    [UsedImplicitly]
    public class DeviceSession
    {
        public long Id { get; set; }
        public string Serial { get; set; }
        public int State { get; set; }
        public bool AssociationAvailable { get; set; }
        public DeviceAssociationStatus AssociationState { get; set; }
        public string Alias { get; set; }
        public double Mileage { get; set; }
        public int ServiceType { get; set; }
        public bool Incompatible { get; set; }
        [JsonConverter(typeof(TimestampJsonConverter))]
        public DateTime? ActivationDate { get; set; }
        [JsonConverter(typeof(TimestampJsonConverter))]
        public DateTime? AssociationDate { get; set; }
        [JsonConverter(typeof(TimestampJsonConverter))]
        public DateTime? LastReception { get; set; }
        public DeviceCapabilities Capabilities { get; set; }
    }
    /// <summary>
    /// Each property stays null when the JSON has no block for that capability.
    /// </summary>
    [UsedImplicitly]
    public class DeviceCapabilities
    {
        public OBDCapabilities OBDDeviceCapabilities { get; set; }
        public GPSCapabilities GPSDeviceCapabilities { get; set; }
        public DBACapabilities DBADeviceCapabilities { get; set; }
        public WiFiCapabilities WiFiDeviceCapabilities { get; set; }
    }
}
