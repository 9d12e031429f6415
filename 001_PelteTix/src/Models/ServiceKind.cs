namespace PelteTix
{
    /// <summary>
    /// What a service offers, read from the device's ServiceType: the car features with Wi-Fi,
    /// the car features alone, or Wi-Fi alone.
    /// </summary>
    public enum ServiceKind
    {
        Full = 0,
        NoWifi = 1,
        OnlyWifi = 2
    }
}
