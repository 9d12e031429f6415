/*
 * Runs the SMS-code step of user registration. The constructor blanks the model's validation code
 * and passes the model to the view model. Completing the entry submits the code. When the view
 * model raises FormReset, the entry's validation is cleared and the entry is refocused. On
 * Android, focusing the entry adds bottom padding to the form container, and unfocusing removes
 * it.
 */
using PelteTix.UserRegistration;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelteTix.Helpers;
using PelteTix.Controls;

namespace PelteTix.Views.UserRegistration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserRegistrationPhoneValidationPage : FakeModalPage
    {
        public UserRegistrationPhoneValidationPage(UserRegistrationModel newUser)
        {
            InitializeComponent();

            // Clears any previously entered code, so the model handed to the view model starts
            // empty.
            newUser.SmsValidationCode = string.Empty;
            ViewModel.NewUser = newUser;

            ValidationCodeEntry.Completed += (sender, args) =>
            {
                ValidationCodeEntry.Unfocus();
                ViewModel.SubmitCommand.Execute();
            };

            ViewModel.FormReset += async (sender, args) =>
            {
                await Task.Delay(100);
                ValidationCodeEntry.ClearValidation();
                ValidationCodeEntry.Focus();
            };
        }

        private void Entry_OnFocused(object sender, FocusEventArgs e)
        {
            if (e.IsFocused && Device.RuntimePlatform == Device.Android)
            {
                // Padding is the display height in units divided by 2.6. For example, 800 units
                // gives about 308.
                FormContainer.Padding = new Thickness()
                {
                    Bottom = DeviceDisplayInfo.UnitsHeight / 2.6
                };
            }
        }

        private void Entry_OnUnFocused(object sender, FocusEventArgs e)
        {
            if (!e.IsFocused && Device.RuntimePlatform == Device.Android)
            {
                // A default Thickness sets all four sides to zero, which clears the padding added
                // on focus.
                FormContainer.Padding = new Thickness();
            }
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Focus is requested 10 ms after base.OnAppearing, not immediately.
            await Task.Delay(10);
            ValidationCodeEntry.Focus();
        }
    }
}
