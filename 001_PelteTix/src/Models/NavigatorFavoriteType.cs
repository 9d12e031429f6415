namespace PelteTix.Models
{
    /// <summary>
    /// Kind of a navigator favourite. MyCar is the synthetic entry for the car's last position and is
    /// never stored.
    /// </summary>
    public enum NavigatorFavoriteType
    {
        Generic,
        Home,
        Work,
        MyCar
    }
}
