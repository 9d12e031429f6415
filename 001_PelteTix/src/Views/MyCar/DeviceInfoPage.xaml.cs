/*
 * Builds a Xamarin.Forms page from its compiled XAML and logs the page to analytics.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar {
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class DeviceInfoPage : ContentPage {
		public DeviceInfoPage () {
			InitializeComponent ();
            // This runs once per page construction, not each time the page reappears.
            Services.Analytics.Analytics.LogPage(Services.Analytics.PageName.MyCarDeviceInfo);
        }
    }
}
