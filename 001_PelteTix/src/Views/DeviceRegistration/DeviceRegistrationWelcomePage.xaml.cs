/*
 * Runs the welcome step of device registration and logs the page view when the page is built. The
 * Next button opens the QR explanation page. The Cancel button and the hardware back button both
 * go through Cancel, which awaits LandingHelper.CancelRegistrationAsync.
 */
namespace PelteTix.Views.DeviceRegistration
{
    using System;
    using PelteTix.Services.Analytics;

    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using Controls;
    using Helpers;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceRegistrationWelcomePage : CustomPage
    {
        public DeviceRegistrationWelcomePage()
        {
            InitializeComponent();
            Analytics.LogPage(PageName.DeviceRegistrationWelcome);
        }

        private async void ButtonNext_OnClicked(object sender, EventArgs e)
        {
            var button = (Button) sender;
            // The button stays disabled until the push finishes, so repeated taps can't push the
            // page twice.
            button.IsEnabled = false;
            Analytics.LogButtonClick(PageName.DeviceRegistrationWelcome, ButtonLabel.Next);

            await Navigation.PushAsync(new QrExplanationPage());

            button.IsEnabled = true;
        }

        private void ButtonCancel_OnClicked(object sender, EventArgs e)
        {
            var button = (Button) sender;
            button.IsEnabled = false;
            Analytics.LogButtonClick(PageName.DeviceRegistrationWelcome, ButtonLabel.Cancel);

            Cancel();

            // Cancel is async void and isn't awaited, so the button is re-enabled as soon as
            // cancellation starts.
            button.IsEnabled = true;
        }

        protected override bool OnBackButtonPressed()
        {
            Cancel();

            // Returning true suppresses the default back navigation, so cancellation happens
            // instead.
            return true;
        }

        private static async void Cancel()
        {
            await LandingHelper.CancelRegistrationAsync();
        }
    }
}
