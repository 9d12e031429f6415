/*
 * Shows a car OBD port diagram sized to the screen width, passes the car being registered to the
 * page's view model, and shows help only when a video link exists.
 */
using PelteTix.ViewModels.DeviceRegistration;
using PelteTix.UserRegistration;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelteTix.Helpers;
using PelteTix.Views.DeviceRegistration;

namespace PelteTix.Views.DeviceRegistration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CarObdPortInformationPage : Controls.FakeModalPage
    {
        public CarObdPortInformationPage(CarRegistrationModel newCar, string imageName)
        {
            InitializeComponent();

            DiagramImage.WidthRequest = DeviceDisplayInfo.UnitsWidth;
            // Height keeps a 290:230 width-to-height ratio, so a width of 290 gives a height of
            // 230.
            DiagramImage.HeightRequest = DeviceDisplayInfo.UnitsWidth * 230 / 290;
            DiagramImage.Source = imageName;
            ViewModel.NewCar = newCar;

            // Only a null URL hides the button, so an empty string still shows it.
            HelpButton.IsVisible = Tenant.ObdConnectionHelpVideoUrl != null;
        }
    }
}
