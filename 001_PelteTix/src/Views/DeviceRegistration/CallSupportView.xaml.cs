/*
 * Shows a call-support button only when the tenant has a support phone number; tapping it logs the
 * click against the hosting page, then places the call.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelteTix.Services.Analytics;
using PelteTix.I18N.Resources;

namespace PelteTix.Views.DeviceRegistration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CallSupportView : ContentView
    {
        /// <summary>
        /// The page recorded with the click in analytics; if the host never sets it, the enum's
        /// default value is logged.
        /// </summary>
        public PageName CallerPage { get; set; }

        public CallSupportView()
        {
            InitializeComponent();

            // Don't show the button when the user can't call
            IsVisible = Tenant.SupportPhone != null;
        }

        /// <summary>
        /// The button stays disabled until the call helper's task completes, which blocks repeat
        /// taps while a call is being started.
        /// </summary>
        private async void ButtonCallSupport_OnClicked(Object sender, EventArgs e)
        {
            ((Button)sender).IsEnabled = false;

            Analytics.LogButtonClick(CallerPage, ButtonLabel.CallSupport);

            await Helpers.CallPhoneHelper.CallSupport();

            ((Button)sender).IsEnabled = true;
        }
    }
}
