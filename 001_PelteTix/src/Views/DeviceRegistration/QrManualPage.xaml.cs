/*
 * Hosts a manual entry form for QR scan data and passes the scan data it receives to the view
 * model. On Android only, focusing an entry enlarges the form container's bottom padding, and
 * unfocusing puts the standard padding back.
 */
using PelteTix.Controls;
using PelteTix.Effects;
using PelteTix.Helpers;
using PelteTix.Models;
using PelteTix.ViewModels.DeviceRegistration;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using PelteTix.I18N.Resources;

namespace PelteTix.Views.DeviceRegistration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QrManualPage : FakeModalPage
    {
        public QrManualPage(QrScanData qrScanData)
        {
            InitializeComponent();

            ViewModel.QrScanData = qrScanData;
        }

        void Entry_OnFocused(object sender, FocusEventArgs e)
        {
            // Other sides keep the standard spacing; the bottom scales with screen height, so 780
            // units of height gives 780 / 2.6 = 300.
            if (e.IsFocused && Device.RuntimePlatform == Device.Android)
                FormContainer.Padding = new Thickness(Theme.StandardSpacing)
                {
                    Bottom = DeviceDisplayInfo.UnitsHeight / 2.6
                };
        }

        void Entry_OnUnFocused(object sender, FocusEventArgs e)
        {
            // Puts back the same standard padding whatever the focus handler had set.
            if (!e.IsFocused && Device.RuntimePlatform == Device.Android) 
                FormContainer.Padding = Theme.StandardPadding;
        }
    }
}
