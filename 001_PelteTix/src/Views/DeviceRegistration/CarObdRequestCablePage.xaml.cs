/*
 * Hands the given car registration model to the page's view model and, on Android only, adds
 * bottom padding to the form container while an entry is focused.
 */
using PelteTix.Effects;
using PelteTix.Helpers;

namespace PelteTix.Views.DeviceRegistration
{
    using PelteTix.Controls;
    using PelteTix.ViewModels.DeviceRegistration;
    using PelteTix.UserRegistration;
    using PelteTix.Behaviors;
    using PelteTix.Services.Analytics;
    using PelteTix.I18N.Resources;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CarObdRequestCablePage : CustomPage
    {
        public CarObdRequestCablePage(CarRegistrationModel newCar)
        {
            InitializeComponent();

            ViewModel.NewCar = newCar;
        }
        
        void Entry_OnFocused(object sender, FocusEventArgs e)
        {
            // The padding is a fraction of the display height in units: a height of 780 gives a
            // bottom padding of 780 / 2.6 = 300.
            if (e.IsFocused && Device.RuntimePlatform == Device.Android)
                FormContainer.Padding = new Thickness(0, 0, 0,
                                        DeviceDisplayInfo.UnitsHeight / 2.6);
        }

        void Entry_OnUnFocused(object sender, FocusEventArgs e)
        {
            // This resets all four sides to zero, not only the bottom.
            if (!e.IsFocused && Device.RuntimePlatform == Device.Android)
                FormContainer.Padding = new Thickness(0);
        }
    }
}
