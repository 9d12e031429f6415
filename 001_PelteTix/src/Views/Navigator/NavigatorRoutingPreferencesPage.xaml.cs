/*
 * Routing preferences page that builds its XAML content first, then hands the given callback to
 * its view model's Init.
 */
using PelteTix.Controls;
using PelteTix.ViewModels.Navigator;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Navigator
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigatorRoutingPreferencesPage : FakeModalPage
    {
        public NavigatorRoutingPreferencesPage(System.Action callback)
        {
            InitializeComponent();
            ViewModel.Init(callback);
        }
    }
}
