/*
 * Shows the details of a single Failure and logs to analytics when the page opens, when the accept
 * button is tapped and when the hardware back button is pressed.
 */
using PelteTix.Controls;
using PelteTix.Extensions;
using PelteTix.Models;
using PelteTix.Services.Analytics;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FailureDetailsPage : CustomPage
    {
        public Failure Failure { get; }

        public FailureDetailsPage(Failure failure)
        {
            // Assigned before InitializeComponent so the value is already set while the XAML
            // initializes.
            Failure = failure;
            InitializeComponent();
            Analytics.LogPage(PageName.MyCarFailuresDetails);
        }

        /// <summary>
        /// The button stays disabled until the navigation await finishes, so repeated taps can't
        /// start a second pop.
        /// </summary>
        private async void Button_OnClicked(object sender, EventArgs e)
        {
            ((Button)sender).IsEnabled = false;
            Analytics.LogButtonClick(PageName.MyCarFailuresDetails, ButtonLabel.Accept);
            await Navigation.PopAsyncIfCurrent(this);
            ((Button)sender).IsEnabled = true;
        }

        protected override bool OnBackButtonPressed()
        {
            Analytics.LogButtonClick(PageName.MyCarFailuresDetails, ButtonLabel.Back);
            // Logging only: the base result is returned, so back-button handling is unchanged.
            return base.OnBackButtonPressed();
        }
    }
}
