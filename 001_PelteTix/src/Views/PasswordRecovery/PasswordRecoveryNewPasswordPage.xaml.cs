/*
 * Collects a new password after recovery: the constructor hands the email and validation code to
 * the view model, the password entry takes focus when the page appears, and on Android the form
 * gains bottom padding while an entry is focused and loses it afterwards.
 */
using PelteTix.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.PasswordRecovery
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordRecoveryNewPasswordPage
    {
        #region Constructors
        public PasswordRecoveryNewPasswordPage(string email, string validationCode)
        {
            InitializeComponent();
            ViewModel.Email = email;
            ViewModel.ValidationCode = validationCode;
        }
        #endregion

        protected override void OnAppearing()
        {
            base.OnAppearing();
            PasswordEntry.Focus();
        }

	    #region Events
	    #region Focus

	    private void Entry_OnFocused(object sender, FocusEventArgs e)
        {
            if (e.IsFocused && Device.RuntimePlatform == "Android")
            {
                // The bottom padding is a fraction of UnitsHeight. For example, 780 divided by 2.6
                // gives 300 units.
                FormContainer.Padding = new Thickness
                {
                    Bottom = DeviceDisplayInfo.UnitsHeight / 2.6,
                };
            }
        }

        private void Entry_OnUnFocused(object sender, FocusEventArgs e)
        {
            if (!e.IsFocused && Device.RuntimePlatform == "Android")
            {
                // An empty Thickness sets every side to zero.
                FormContainer.Padding = new Thickness();
            }
        }

	    #endregion
	    #endregion
    }
}
