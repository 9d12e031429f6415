namespace PelteTix.ViewModels.MyCar
{
    /// <summary>
    /// What ends a checkup's period: a mileage, a date, or whichever comes first.
    /// </summary>
    public enum CheckupLimitType
    {
        Kilometers,
        Date,
        Both
    }
}
