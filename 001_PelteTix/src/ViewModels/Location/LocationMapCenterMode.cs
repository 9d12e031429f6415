namespace PelteTix.ViewModels.Location
{
    /// <summary>What a map with a centre button keeps centred: the car, the user, or both.</summary>
    public enum LocationMapCenterMode
    {
        Car,
        Me,
        Both
    }
}
