/*
 * A dashboard widget that wraps a Banner control. The constructor sets the banner's analytics tags
 * and the tenant's advertisement groups and format codes once. The banner reloads each time
 * OnAppearing is called, and every other navigation and lifecycle hook is left empty.
 */
using PelteTix.Controls;
using PelteTix.Converters;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.ViewModels.Dashboard.Widgets;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Dashboard.Widgets
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardBannerWidget : Widget, INavigationAware
    {
        public DashboardBannerWidget()
        {
            InitializeComponent();

            Banner.Analytics = ( PageName.Dashboard, ButtonLabel.Banner );

            Banner.BannerGroups = Tenant.DashboardAdvertisementGroups;
            Banner.BannerFormatCodes = Tenant.DashboardBannerFormatCodes;

        }

        #region Navigation

        public void WillAppear() { }

        public void HasDisappear() { }
        #endregion

        #region Application life cycle
        public void OnAppearing() => Banner.RefreshBanner();

        public void OnDisappearing() { }

        #endregion
    }
}
