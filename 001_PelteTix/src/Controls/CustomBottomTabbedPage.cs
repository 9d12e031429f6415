using PelteTix.Helpers;
using PelteTix.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace PelteTix.Controls
{
    /// <summary>
    /// A tabbed page with its tab bar at the bottom that hands the stack events (WillAppear,
    /// HasDisappear) on to every tab.
    /// </summary>
    public class CustomBottomTabbedPage : Xamarin.Forms.TabbedPage, ICustomPageEvents
    {
        public CustomBottomTabbedPage()
        {
            On<Xamarin.Forms.PlatformConfiguration.Android>().SetToolbarPlacement(ToolbarPlacement.Bottom);
            On<Xamarin.Forms.PlatformConfiguration.Android>().SetIsSwipePagingEnabled(false);
        }

        public virtual void WillAppear()
        {
            (BindingContext as INavigationAware)?.WillAppear();
            NavigationHelper.PropagateWillAppear(Children);
        }

        public virtual void HasDisappear()
        {
            (BindingContext as INavigationAware)?.HasDisappear();
            NavigationHelper.PropagateHasDisappear(Children);
        }
    }
}
