/*
 * Code-behind for a page where a car is entered by hand: it passes the given car to the view model
 * and, on Android only, adds bottom padding to the form while an entry is focused.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.UserRegistration;

namespace PelteTix.Views.DeviceRegistration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CarModelManualPage : FakeModalPage
    {
        public CarModelManualPage(CarRegistrationModel newCar)
        {
            InitializeComponent();

            // ReSharper disable once PossibleNullReferenceException
            ViewModel.NewCar = newCar;
        }

        private void LicensePlateEntry_OnUnfocused(object sender, FocusEventArgs e)
        {
            // Padding is reset before the plate text is cleaned.
            Entry_OnUnFocused(sender, e);

            var entry = (MaterialEntry) sender;
            entry.Text = ValidatorHelper.CleanLicensePlate(entry.Text);
        }

        private void Entry_OnFocused(object sender, FocusEventArgs e)
        {
            if(e.IsFocused && Device.RuntimePlatform == Device.Android)
                FormContainer.Padding = new Thickness
                {
                    Bottom = DeviceDisplayInfo.UnitsHeight / 2.6
                };
        }

        private void Entry_OnUnFocused(object sender, FocusEventArgs e)
        {
            if(e.IsFocused == false && Device.RuntimePlatform == Device.Android)
                FormContainer.Padding = new Thickness();
        }
    }
}
