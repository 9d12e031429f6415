/*
 * Password recovery page that receives an email from its caller, focuses the email entry when it
 * appears and prefills that email only if it matches the tenant's email pattern. On Android,
 * focusing an entry adds bottom padding so the form can scroll above the keyboard, and unfocusing
 * removes it.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelteTix.Controls;
using PelteTix.Helpers;

namespace PelteTix.Views.PasswordRecovery
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordRecoveryPage : FakeModalPage
    {
        /// <summary>
        /// Kept only for OnAppearing, which copies it into the view model if it passes the tenant
        /// regex.
        /// </summary>
        private readonly string _email;

        public PasswordRecoveryPage(string email)
        {
            InitializeComponent();
            _email = email;
        }
        
        void Entry_OnFocused(object sender, FocusEventArgs e)
        {
            if (!e.IsFocused)
                return;

            // Only Android gets the padding; with a UnitsHeight of 780, the bottom padding becomes
            // 300.
            if (Device.RuntimePlatform != Device.Android)
                return;

            // add extra padding heightRequest to allow the page to scroll
            // so that lower controls can be moved above the keyboard
            FormContainer.Padding = new Thickness
                {Bottom = DeviceDisplayInfo.UnitsHeight / 2.6};
        }
        
        void Entry_OnUnFocused(object sender, FocusEventArgs e)
        {
            if (e.IsFocused)
                return;

            if (Device.RuntimePlatform != Device.Android)
                return;

            // Zero padding undoes what Entry_OnFocused added.
            FormContainer.Padding = default(Thickness);
        }
        
        protected override async void OnAppearing()
        {
            base.OnAppearing();
            
            await Task.Delay(10);
            EmailEntry.Focus();
            await Task.Delay(100);

            // A non-matching email leaves the view model untouched; Validate runs only after the
            // email has been set.
            if (Tenant.ValidEmailRegEx.IsMatch(_email))
            {
                ViewModel.Email = _email;
                EmailEntry.Validate();
            }
        }
    }
}
