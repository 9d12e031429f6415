using System;
using System.Threading.Tasks;
using PelteTix.Controls;
using Xamarin.Forms;
using PelteTix.Extensions;
using PelteTix.Helpers;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.Views.MyCar;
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

                // Registration does not ask the car's fuel or insurance: the simplified profile
                // asks them first when either is unknown (a Wi-Fi-only service has no My Car), so
                // the root page's My Car loads what it saved.
                var car = Settings.Current.CurrentServiceKind == ServiceKind.OnlyWifi ? null : await DataStorage.GetActiveVehicleInformationAsync();
                if (car != null && (car.FuelType == FuelType.Unknown || car.InsuranceType == InsuranceType.Unknown))
                {
                    await InsuranceHelper.LoadCompanies();
                    var profile = new EditSimplifiedCarProfilePage();
                    var closed = new TaskCompletionSource<bool>();
                    profile.Disappearing += (s, a) => closed.TrySetResult(true);
                    await Navigation.PushModalAsync(profile);
                    await closed.Task;
                }
                await LandingHelper.GoRootPageAsync();
            }
        }
    }
}
