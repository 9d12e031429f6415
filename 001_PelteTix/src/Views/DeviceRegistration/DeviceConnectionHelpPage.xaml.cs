/*
 * A device-registration help page that can play a tenant help video, cancel the registration or go
 * back one page. Each button handler disables its button while its awaited action runs, then
 * enables it again, so repeated taps cannot start the action twice.
 */
using System;
using PelteTix.Helpers;
using PelteTix.Services.Analytics;
using Xamarin.Forms;

namespace PelteTix.Views.DeviceRegistration
{
    public partial class DeviceConnectionHelpPage
    {
        public DeviceConnectionHelpPage()
        {
            InitializeComponent();

            // The play button shows only when the tenant has a help video URL, so the play handler
            // is reached only when a URL exists.
            HelpVideoButton.IsVisible = PelteTix.Tenant.HelpVideoUrl != null;

            Analytics.LogPage(PageName.DeviceConnectionHelp);
        }

        private async void ButtonPlay_OnClicked(object sender, EventArgs e)
        {
            ((Button)sender).IsEnabled = false;
            Analytics.LogButtonClick(PageName.DeviceConnectionHelp, ButtonLabel.PlayHelpVideo);
            await ExternalUrlHelper.PlayVideo(PelteTix.Tenant.HelpVideoUrl);
            ((Button)sender).IsEnabled = true;
        }

        private async void ButtonCancel_OnClicked(object sender, EventArgs e)
        {
            ((Button)sender).IsEnabled = false;
            Analytics.LogButtonClick(PageName.DeviceConnectionHelp, ButtonLabel.Cancel);
            await LandingHelper.CancelRegistrationAsync();
            ((Button)sender).IsEnabled = true;
        }

        private async void ButtonBack_OnClicked(object sender, EventArgs e)
        {
            ((Button)sender).IsEnabled = false;
            Analytics.LogButtonClick(PageName.DeviceConnectionHelp, ButtonLabel.Back);
            await Navigation.PopAsync();
            ((Button)sender).IsEnabled = true;
        }


        /// <summary>
        /// The hardware back press logs the same Back label as the on-screen button, then leaves
        /// the default handling to the base class.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            Analytics.LogButtonClick(PageName.DeviceConnectionHelp, ButtonLabel.Back);
            return base.OnBackButtonPressed();
        }
    }
}
