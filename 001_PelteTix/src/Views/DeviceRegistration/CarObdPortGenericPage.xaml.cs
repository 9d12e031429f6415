/*
 * Sets up a car registration page: sizes its diagram to the screen width, hands the new car to the
 * view model, and shows the help button only when a help video URL exists.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PelteTix.ViewModels.DeviceRegistration;
using PelteTix.Helpers;

namespace PelteTix.Views.DeviceRegistration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CarObdPortGenericPage : Controls.FakeModalPage
    {
        public CarObdPortGenericPage(PelteTix.UserRegistration.CarRegistrationModel newCar)
        {
            InitializeComponent();

            DiagramImage.WidthRequest = DeviceDisplayInfo.UnitsWidth;
            // Keeps a 290:230 aspect ratio, so a width of 290 units gives a height of 230 units.
            DiagramImage.HeightRequest = DeviceDisplayInfo.UnitsWidth * 230d / 290d;

            ViewModel.NewCar = newCar;
            HelpButton.IsVisible = Tenant.ObdConnectionHelpVideoUrl != null;
        }
    }
}
