/*
 * Page code-behind where, on Android, focusing an entry adds bottom padding to the form container
 * and unfocusing removes it; the material entry also normalizes its text as a license plate after
 * losing focus.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelteTix.Controls;
using PelteTix.Helpers;

namespace PelteTix.Views.DeviceRegistration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CarModelSelectionPage : CustomPage
    {
        public CarModelSelectionPage()
        {
            InitializeComponent();
        }

        private void MaterialEntryContentView_OnUnfocused(object sender, FocusEventArgs e)
        {
            // Runs the shared unfocus logic first, so the padding reset happens before the text is
            // cleaned.
            Entry_OnUnFocused(sender, e);

            // This cast throws if the handler is attached to anything other than a MaterialEntry.
            MaterialEntry entry = (MaterialEntry)sender;
            entry.Text = ValidatorHelper.CleanLicensePlate(entry.Text);
        }

        private void Entry_OnFocused(object sender, FocusEventArgs e)
        {
            if (e.IsFocused && Device.RuntimePlatform == Device.Android)
            {
                // The bottom padding scales with the screen height in units; for example, 780
                // units gives 780 / 2.6 = 300.
                FormContainer.Padding = new Thickness() { Bottom = DeviceDisplayInfo.UnitsHeight / 2.6 };
            }
        }

        private void Entry_OnUnFocused(object sender, FocusEventArgs e)
        {
            if (!e.IsFocused && Device.RuntimePlatform == Device.Android)
            {
                // A default Thickness sets all four sides to zero.
                FormContainer.Padding = new Thickness();
            }
        }
    }
}
