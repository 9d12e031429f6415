/*
 * Code-behind for a XAML-compiled page whose only logic re-validates the speed limit entry
 * whenever a switch toggles.
 */
using PelteTix.Controls;
using PelteTix.ViewModels.MyCar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MaxSpeedAlertConfigurationPage : FakeModalPage
    {
        public MaxSpeedAlertConfigurationPage()
        {
            InitializeComponent();
        }

        private void OnToggled(object sender, ToggledEventArgs e)
        {
            // Runs on every toggle change, so validation is not left waiting for the next edit to
            // the entry.
            SpeedLimitEntry.Validate();
        }
    }
}
