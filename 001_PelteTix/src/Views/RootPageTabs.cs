namespace PelteTix.Views
{
    /// <summary>The root page's tabs; each value is the tab's index in RootPage.Children.</summary>
    public enum RootPageTabs
    {
        MyCar,
        Location,
        Dashboard,
        Promotions,
        Profile
    }
}
