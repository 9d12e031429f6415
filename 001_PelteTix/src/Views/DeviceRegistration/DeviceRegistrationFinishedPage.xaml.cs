using System;
using PelteTix.Controls;
using Xamarin.Forms;
using PelteTix.Extensions;
using PelteTix.Helpers;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.DeviceRegistration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceRegistrationFinishedPage : ContentPage
    {
        public DeviceRegistrationFinishedPage()
        {
            InitializeComponent();
        }

        private async void Button_OnClicked(object sender, EventArgs e)
        {
            CustomButton updateButton = sender as CustomButton;

            if (updateButton != null)
            {
                // Disabling first stops repeated taps from starting a second fade and navigation
                // while the awaits below are still running.
                updateButton.IsEnabled = false;
                ActivityIndicator.IsVisible = true;

                // Navigation starts only after the fade has finished.
                await updateButton.FixedFadeTo(0);
                await LandingHelper.GoRootPageAsync();
            }
        }
    }
}
