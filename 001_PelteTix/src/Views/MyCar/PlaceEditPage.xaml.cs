/*
 * Shows an edit page for a place; while it is open, the Android soft keyboard pans the window
 * instead of resizing it, and resize mode comes back when the page disappears.
 */
using PelteTix.Controls;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.ViewModels.MyCar;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using PlatformAndroid = Xamarin.Forms.PlatformConfiguration.Android;
using PlatformAndroidAdjust = Xamarin.Forms.PlatformConfiguration.AndroidSpecific.WindowSoftInputModeAdjust;
using PlatformApplication = Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application;
#pragma warning disable 1591

namespace PelteTix.Views.MyCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PlaceEditPage : FakeModalPage
    {
        public PlaceEditPage(IPlace place, bool creating)
        {
            InitializeComponent();

            // Passes the place and the creating flag to the view model to load.
            ViewModel.LoadData(place, creating);

            PlatformApplication.UseWindowSoftInputModeAdjust(Application.Current.On<PlatformAndroid>(),
                PlatformAndroidAdjust.Pan);
        }

        protected override void OnDisappearing()
        {
            // The input mode is set on Application.Current, so it is app-wide; without this reset,
            // later pages would keep panning.
            PlatformApplication.UseWindowSoftInputModeAdjust(Application.Current.On<PlatformAndroid>(),
                PlatformAndroidAdjust.Resize);
            base.OnDisappearing();
        }
    }
}
