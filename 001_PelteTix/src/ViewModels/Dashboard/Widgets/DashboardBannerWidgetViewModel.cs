namespace PelteTix.ViewModels.Dashboard.Widgets
{
    /// <summary>
    /// The banner widget's view model: the banner fetches and routes its ad by itself, so the
    /// widget has nothing to refresh or open.
    /// </summary>
    public class DashboardBannerWidgetViewModel : BaseWidgetViewModel
    {
    }
}
