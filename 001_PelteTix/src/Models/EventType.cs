namespace PelteTix.Models
{
    /// <summary>
    /// Event and alert codes as the back end sends them (numbers). The member names build the
    /// Event_* and Alert_* text keys.
    /// </summary>
    public enum EventType
    {
        PowerOnOBD = 1,
        PowerOffOBD = 2,
        MovementOBD = 3,
        TowOBD = 4,
        ImpactOBD = 5,
        MalfunctionOBD = 6,
        ConnectedOBD = 7,
        DisconnectedOBD = 8,
        OverSpeed = 9,
        QualityDrivingSpeedOBD = 10,
        FixedOverSpeedOBD = 11,
        ZoneEnter = 12,
        ZoneLeave = 13,
        ZoneStop = 14,
        Misuse = 15
    }

    /// <summary>
    /// Sort order of list queries, sent by name.
    /// </summary>
    public enum OrderType
    {
        Ascending,
        Descending
    }
}
