/*
 * Turns a platform-wide privacy mode on while this editing page is shown and off once it
 * disappears, using the appear and disappear hooks of its modal-style base page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.WifiZone
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WifiZoneEditConfigurationPage : Controls.FakeModalPage
    {
        public WifiZoneEditConfigurationPage()
        {
            InitializeComponent();
        }

        public override void WillAppear()
        {
            base.WillAppear();
            Services.PlatformSpecific.Current.PrivacyMode = true;
        }

        public override void HasDisappear()
        {
            base.HasDisappear();
            // Sets the flag back to false rather than restoring an earlier value, so privacy mode
            // ends here even if something else had turned it on.
            Services.PlatformSpecific.Current.PrivacyMode = false;
        }
    }
}
