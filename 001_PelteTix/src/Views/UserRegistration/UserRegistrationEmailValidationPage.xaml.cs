using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.UserRegistration;
using PelteTix.ViewModels.UserRegistration;
using PelteTix.Controls;

namespace PelteTix.Views.UserRegistration
{
    /// <summary>
    /// Página del formulario de registro de usuario que aparece en 
    /// la aplicación móvil. En este formulario se pide el código de activación 
    /// de la cuenta que se ha enviado al correo electrónico del usuario 
    /// para validar su correo.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UserRegistrationEmailValidationPage : FakeModalPage
    {
        /// <inheritdoc/>
        public UserRegistrationEmailValidationPage(UserRegistrationModel newUser)
        {
            InitializeComponent();

            // Clears any code left from an earlier attempt. The entry is bound to this property,
            // so the field always starts empty. This also changes the caller's object.
            newUser.EmailValidationCode = string.Empty;
            ViewModel.NewUser = newUser;

            ValidationCodeEntry.Completed += (sender, args) =>
            {
                // Unfocusing raises Entry_OnUnFocused, which removes the Android padding before
                // the submit runs.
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
                // Lifts the form above the keyboard with bottom padding of UnitsHeight / 2.6. For
                // example, a height of 780 units gives 300.
                FormContainer.Padding =
                    new Thickness { Bottom = DeviceDisplayInfo.UnitsHeight / 2.6 };
            }
        }

        private void Entry_OnUnFocused(object sender, FocusEventArgs e)
        {
            if (!e.IsFocused && Device.RuntimePlatform == Device.Android)
            {
                FormContainer.Padding = new Thickness();
            }
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            await Task.Delay(10);
            ValidationCodeEntry.Focus();
        }
    }
}
