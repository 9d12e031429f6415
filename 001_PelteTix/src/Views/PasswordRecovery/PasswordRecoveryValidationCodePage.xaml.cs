/*
 * Code-behind for the step where a recovery validation code is entered: the constructor passes the
 * email to the view model, submits when the entry is completed, and refocuses the entry after the
 * view model raises FormReset. On Android, bottom padding is added while the entry has focus and
 * removed when it loses focus.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.ViewModels.PasswordRecovery;

namespace PelteTix.Views.PasswordRecovery
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordRecoveryValidationCodePage
    {
        public PasswordRecoveryValidationCodePage(string email)
        {
            InitializeComponent();

            ViewModel.Email = email;

            ValidationCodeEntry.Completed += (s, e) =>
            {
                // Dropping focus first hides the keyboard before the submit command runs.
                ValidationCodeEntry.Unfocus();
                ViewModel.SubmitCommand.Execute();
            };

            ViewModel.FormReset += async (s, e) =>
            {
                // Waiting briefly yields to the UI loop before the entry is reset and focused
                // again.
                await Task.Delay(100);
                ValidationCodeEntry.ClearValidation();
                ValidationCodeEntry.Focus();
            };
        }

        private void Entry_OnFocused(object sender, FocusEventArgs e)
        {
            // workaround for keyboard covering inputs on Android
            if (e.IsFocused && Device.RuntimePlatform == Device.Android)
            {
                // With UnitsHeight 800, the bottom padding is 800 / 2.6 ≈ 307.7 units.
                FormContainer.Padding = new Thickness { Bottom = DeviceDisplayInfo.UnitsHeight / 2.6 };
            }
        }

        private void Entry_OnUnFocused(object sender, FocusEventArgs e)
        {
            if (!e.IsFocused && Device.RuntimePlatform == Device.Android)
            {
                // A default Thickness is zero on every side, so this removes the added padding.
                FormContainer.Padding = default;
            }
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // The short delay lets the page finish appearing before focus is requested.
            await Task.Delay(10);

            ValidationCodeEntry.Focus();
        }
    }
}
