/*
 * Password change page deriving from FakeModalPage that switches platform privacy mode on when it
 * appears and off when it disappears.
 */
using PelteTix.ViewModels.Profile;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePasswordPage : Controls.FakeModalPage
    {
        #region Constructors

        public ChangePasswordPage()
        {
            InitializeComponent();
        }

        #endregion

        #region Event handlers and irreversible actions

        public override void WillAppear()
        {
            base.WillAppear();
            // Privacy mode stays on for as long as this page is showing.
            Services.PlatformSpecific.Current.PrivacyMode = true;
        }

        public override void HasDisappear()
        {
            base.HasDisappear();
            // Set to false outright, not back to its value before the page appeared.
            Services.PlatformSpecific.Current.PrivacyMode = false;
        }
        
        
        #endregion
    }
}
