/*
 * Sets up a page that lists checkups, shows a tenant-configured banner and reloads its view model
 * on pull-to-refresh. The constructor wires the list template, the banner and the owner-only alert
 * controls, and the banner is refreshed again each time the page appears.
 */
using PelteTix.Controls;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.ViewModels.MyCar;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfPullToRefresh.XForms;
using PelteTix.Helpers;

namespace PelteTix.Views.MyCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyCarPage : CustomPage
    {
        public MyCarPage()
        {
            InitializeComponent();
            // Each item built for CheckupsList gets a new CheckupTemplate that receives this page
            // through parentValues.
            BindableLayout.SetItemTemplate(CheckupsList, new DataTemplate(() => new CheckupTemplate { parentValues = new object[] { this } }.LoadDataTemplate()));

			Banner.Analytics = (PageName.MyCar, ButtonLabel.Banner);
            // Leaves SmallSpacing on each side of the banner within the display width.
            Banner.BannerWidth = DeviceDisplayInfo.UnitsWidth - Theme.SmallSpacing * 2;
            Banner.BannerFormatCodes = Tenant.MyCarBannerFormatCodes;

            // For non-owners, neither the toolbar item nor the widget visibility is touched, so
            // the widget keeps its markup state.
            if (Settings.Current.CurrentUserIsOwner)
            {
                if (Tenant.UIAlertConfigurationInToolbar)
                {
                    ToolbarItems.Add(new ToolbarItem { IconImageSource = "ic_my_car_alert_edit", Order = ToolbarItemOrder.Primary, Priority = 0, Command = ViewModel.AlertConfigurationCommand });
                }

                AlertConfigurationWidget.IsVisible = Tenant.UIAlertConfigurationAsWidget;
            }

		}

		/// <summary>
		/// The spinner is switched on before the reload is awaited and switched off once it
		/// finishes.
		/// </summary>
		private async void SfPullToRefresh_OnRefreshing(object sender, EventArgs e)
		{
            ((SfPullToRefresh)sender).IsRefreshing = true;
            await ViewModel.Reload();
            ((SfPullToRefresh)sender).IsRefreshing = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            Banner.RefreshBanner();
        }
    }
}
