/*
 * Page code-behind, derived from FakeModalPage, that enables its scan button only when the
 * platform reports a camera.
 */
using PelteTix.I18N.Resources;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using PelteTix.ViewModels.DeviceRegistration;
using PelteTix.Services;

namespace PelteTix.Views.DeviceRegistration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QrExplanationPage : Controls.FakeModalPage
    {
        public QrExplanationPage()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates ScanButton from the XAML; the camera
            // check runs only once, when the page is constructed.
            ScanButton.IsEnabled = PlatformSpecific.Current.HasCamera();
        }
    }
}
