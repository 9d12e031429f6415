/*
 * Displays a XAML-defined page that sets the shared PrivacyMode flag to true in WillAppear and
 * back to false in HasDisappear.
 */
using PelteTix.Controls;
using PelteTix.I18N.Resources;
using static PelteTix.Services.PlatformSpecific;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.WifiZone
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WifiZoneShowConfigurationPage : CustomPage
    {
        public WifiZoneShowConfigurationPage() => InitializeComponent();

        public override void WillAppear()
        {
            base.WillAppear();
            Current.PrivacyMode = true;
        }

        public override void HasDisappear()
        {
            base.HasDisappear();
            // Clearing the flag here keeps it from staying on once this page is gone.
            Current.PrivacyMode = false;
        }
    }
}
