/*
 * Models events and alerts read from JSON and turns them into localized display text.
 * Event.EventToText picks a wording key and parameter from the event's type and alert link, and
 * EventTypeName resolves them against the app resource texts, falling back to generic unknown
 * texts. EventModel copies that text and a few fields once at construction for binding, while
 * AlertEvent and EventQuery are plain transfer shapes whose dates use the shared timestamp
 * converter.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PelteTix.Models
{
    public class Event
    {
        public long Id { get; set; }

        [JsonConverter(typeof(Converters.TimestampJsonConverter))]
        public DateTime Date { get; set; }

        public EventType EventType { get; set; }

        public double Latitude { get; set; }
        public double Longitude { get; set; }

        public long? PlaceId { get; set; }
        public string PlaceName { get; set; }

        public long? AlertId { get; set; }
        public int Speed { get; set; }

        public double PartialMileage { get; set; }
        public double GError { get; set; }

        /// <summary>
        /// The JSON name is MILCodes, so renaming the C# property leaves the wire name unchanged.
        /// </summary>
        [JsonProperty("MILCodes")]
        public string DtcCodes { get; set; }

        /// <summary>
        /// Starts true, and Json.NET leaves it untouched when ValidGPS is absent, so events without
        /// that field count as valid.
        /// </summary>
        [JsonProperty("ValidGPS")] public bool ValidGps { get; set; } = true;

        public bool IsMovement => EventType == EventType.MovementOBD;
        public bool IsOverSpeedEvent => EventType == EventType.OverSpeed || EventType == EventType.QualityDrivingSpeedOBD || EventType == EventType.FixedOverSpeedOBD;
        public bool IsZoneEvent => EventType == EventType.ZoneLeave || EventType == EventType.ZoneEnter || EventType == EventType.ZoneStop;

        /// <summary>
        /// Overspeed and movement events pass the speed as the parameter, and all others pass
        /// PlaceName, which may be null and then selects the plain text. Example: an OverSpeed
        /// event with Speed 120 and an AlertId, not ignoring alerts, looks up Alert_OverSpeed_Param
        /// and formats it with 120.
        /// </summary>
        public string EventToText(bool ignoreAlerts = false) => EventTypeName(EventType, !ignoreAlerts && AlertId.HasValue, IsOverSpeedEvent || IsMovement ? $"{Speed}" : PlaceName);

        public static string AlertTypeName(EventType eventType, string param = null) => EventTypeName(eventType, true, param);

        public static string EventTypeName(EventType eventType, bool isAlert = false, string param = null)
        {
            var eventName = (isAlert ? "Alert_" : "Event_") + eventType;
            // The _Param variant is tried only when a parameter exists; if it is missing, the
            // plain key is used, and string.Format on text without placeholders returns that text
            // unchanged.
            var eventText = param == null ? null : I18N.Resources.AppTexts.ResourceManager.GetString(eventName + "_Param");
            if (eventText == null)
                eventText = I18N.Resources.AppTexts.ResourceManager.GetString(eventName);

            if (param != null && eventText != null)
                eventText = string.Format(eventText, param);

            return eventText ?? (isAlert ? I18N.Resources.AppTexts.Alert_Unknown : I18N.Resources.AppTexts.Event_Unknown);
        }
    }

    public class AlertEvent
    {
        public long Id { get; set; }
        public EventType AlertType { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public long? PlaceId { get; set; }
        public long? EventId { get; set; }
        [JsonConverter(typeof(Converters.TimestampJsonConverter))] public DateTime Date { get; set; }
        [JsonConverter(typeof(Converters.TimestampJsonConverter))] public DateTime PositionDate { get; set; }
    }

    public class EventQuery
    {
        [JsonConverter(typeof(Converters.TimestampJsonConverter))] public DateTime? Date { get; set; }
        public int Skip { get; set; }
        public int Take { get; set; }
        [JsonConverter(typeof(StringEnumConverter))] public OrderType Order { get; set; }
        public int? PlaceId { get; set; }
        public long DeviceId { get; set; }
        public EventType[] EventTypes { get; set; }
    }

    public class EventModel : Mvvm.BindableBase
    {
        public long Id { get; }
        public DateTime Date { get; }
        public EventType EventType { get; }
        public bool IsAlert { get; }
        public string EventText { get; }
        public Event OriginalEvent { get; }

        public EventModel(Event _event, bool ignoreAlerts = false)
        {
            OriginalEvent = _event;
            Id = _event.Id;
            Date = _event.Date;
            EventType = _event.EventType;
            // The text is computed once here, so later changes to the wrapped Event do not reach
            // EventText.
            EventText = _event.EventToText(ignoreAlerts);
            // Set from AlertId alone, so it stays true even when ignoreAlerts chose the non-alert
            // wording.
            IsAlert = _event.AlertId.HasValue;
        }
    }
}
