using System;
using PelteTix.Converters;
using Newtonsoft.Json;

namespace PelteTix.Models
{
    /// <summary>
    /// V2/service/status: the device's state and the last event it reported.
    /// </summary>
    public class ServiceStatusData
    {
        public DeviceStatus DeviceStatus { get; set; }
        [JsonConverter(typeof(TimestampJsonConverter))]
        public DateTime? LastReception { get; set; }
        [JsonConverter(typeof(TimestampJsonConverter))]
        public DateTime? DisconnectionDate { get; set; }
        [JsonConverter(typeof(TimestampJsonConverter))]
        public DateTime? AnomalousVinDate { get; set; }
        public double TotalMileage { get; set; }
        public ServiceLastEvent LastEvent { get; set; }
    }

    public class ServiceLastEvent
    {
        public EventType Type { get; set; }
        [JsonConverter(typeof(TimestampJsonConverter))]
        public DateTime Date { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double Speed { get; set; }
    }

    /// <summary>
    /// The device's state as the back end reports it (numbers); Connected is the normal state.
    /// </summary>
    public enum DeviceStatus
    {
        NotActivated = 0,
        Connected = 1,
        Disconnected = 2,
        NoSignal = 3,
        AnomalousVin = 4
    }

    /// <summary>
    /// What the car is doing, worked out by HeartbeatService from the status and last event.
    /// </summary>
    public enum VehicleMovementStatus
    {
        Unknown,
        Moving,
        Stopped,
        PowerOff,
        Towed,
        NoSignal,
        Disconnected,
        AnomalousVin
    }

    /// <summary>
    /// Usage hours by weekday, times in milliseconds from midnight. The usage hours page shows a
    /// day's switch as the opposite of its flag.
    /// </summary>
    public class DeviceUsageHours
    {
        public string TimeZone { get; set; }
        public bool Monday { get; set; }
        public int MondayStart { get; set; }
        public int MondayEnd { get; set; }
        public bool Tuesday { get; set; }
        public int TuesdayStart { get; set; }
        public int TuesdayEnd { get; set; }
        public bool Wednesday { get; set; }
        public int WednesdayStart { get; set; }
        public int WednesdayEnd { get; set; }
        public bool Thursday { get; set; }
        public int ThursdayStart { get; set; }
        public int ThursdayEnd { get; set; }
        public bool Friday { get; set; }
        public int FridayStart { get; set; }
        public int FridayEnd { get; set; }
        public bool Saturday { get; set; }
        public int SaturdayStart { get; set; }
        public int SaturdayEnd { get; set; }
        public bool Sunday { get; set; }
        public int SundayStart { get; set; }
        public int SundayEnd { get; set; }
    }

    public class UpdateDeviceUsageHours : DeviceUsageHours
    {
        public long DeviceId { get; set; }
    }

    /// <summary>
    /// The device's capability groups; no member is read yet.
    /// </summary>
    public class OBDCapabilities { }
    public class GPSCapabilities { }
    public class DBACapabilities { }
    public class WiFiCapabilities { }
}
