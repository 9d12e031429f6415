using System;
using System.Threading.Tasks;
using PelteTix.Services.Analytics;

namespace PelteTix.ViewModels.Dashboard.Widgets
{
    /// <summary>
    /// Base of the dashboard widgets' view models: the widget refreshes its data through Refresh
    /// and opens its screen through Navigate when tapped. Its clicks are logged on the dashboard.
    /// </summary>
    public abstract class BaseWidgetViewModel : BaseViewModel
    {
        protected BaseWidgetViewModel() => AnalyticsPageName = PageName.Dashboard;

        /// <summary>Asks the widget to act as if it had been tapped.</summary>
        public event EventHandler Tapped;

        /// <summary>
        /// Reloads the widget's data; visible is true only on the dashboard's first appearance,
        /// when the widget shows its busy indicator.
        /// </summary>
        public virtual Task Refresh(bool visible) => Task.CompletedTask;

        public virtual Task Navigate() => Task.CompletedTask;
    }
}
