/*
 * Keeps a Wi-Fi on/off switch in step with the view model's Wi-Fi status and rebuilds the banner's
 * group list whenever the view model raises UpdateBanner. Flipping the switch runs the view
 * model's on/off command, while a status change is written back to the switch with its handler
 * detached. Pull-to-refresh shows its indicator while the view model's data update is awaited.
 */
using System.Collections.Generic;
using System.Linq;
using PelteTix.Controls;
using PelteTix.Services.Analytics;
using PelteTix.ViewModels.WifiZone;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.WifiZone
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WifiZonePage : FakeModalPage
    {
        public WifiZonePage()
        {
            InitializeComponent();

            // Setting the starting value before the handler is attached keeps page construction
            // from running the on/off command.
            OnOffSwitch.IsToggled = ViewModel.WifiStatus.Enabled;
            OnOffSwitch.Toggled += WifiOnOff_OnToggled;
            ViewModel.WifiStatus.PropertyChanged += (sender, args) =>
            {
                switch (args.PropertyName)
                {
                    case nameof(ViewModel.WifiStatus.Enabled):
                        UpdateOnOffValue();
                        break;
                }
            };

            Banner.Analytics = (PageName.WifiZone, ButtonLabel.Banner);
            Banner.BannerFormatCodes = Tenant.WifiBannerFormatCodes;
            ViewModel.UpdateBanner += (sender, args) =>
            {
                var bannerGroups = new List<string>();
                // A null base list gives null through the null-conditional call, which ?? turns
                // into false, so it is skipped.
                if (Tenant.WifiBaseBannerGroups?.Any() ?? false)
                {
                    bannerGroups.AddRange(Tenant.WifiBaseBannerGroups);
                }

                // Low-data groups are appended after the base groups only while a warning text is
                // set.
                if (ViewModel.WarningText != null)
                {
                    bannerGroups.AddRange(Tenant.WifiLowDataRemainingBannerGroups);
                }

                Banner.BannerGroups = bannerGroups;
                Banner.RefreshBanner();
            };
        }

        private void UpdateOnOffValue()
        {
            // Detaching first keeps a status-driven change from running the command again.
            OnOffSwitch.Toggled -= WifiOnOff_OnToggled;
            OnOffSwitch.IsToggled = ViewModel.WifiStatus.Enabled;
            OnOffSwitch.Toggled += WifiOnOff_OnToggled;
        }

        private void WifiOnOff_OnToggled(object sender, ToggledEventArgs e)
        {
            if (ViewModel.OnOffCommand.CanExecute())
            {
                ViewModel.OnOffCommand.Execute();
            }
        }

        private async void SfPullToRefresh_OnRefreshing(object sender, System.EventArgs e)
        {
            ((Syncfusion.SfPullToRefresh.XForms.SfPullToRefresh)sender).IsRefreshing = true;

            await ViewModel.UpdateData();

            ((Syncfusion.SfPullToRefresh.XForms.SfPullToRefresh)sender).IsRefreshing = false;

        }
    }
}
