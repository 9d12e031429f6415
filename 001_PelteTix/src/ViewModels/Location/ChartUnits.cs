namespace PelteTix.ViewModels.Location
{
    /// <summary>What the statistics chart shows; the order matches LocationViewModel.UnitsNames.</summary>
    public enum ChartUnits
    {
        Kilometers,
        Time,
        Travels
    }

    /// <summary>The statistics chart's period; the order matches LocationViewModel.PeriodsNames.</summary>
    public enum ChartPeriod
    {
        Week,
        Month,
        Year
    }
}
