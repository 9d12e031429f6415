using PelteTix.Config;
using PelteTix.Constants;
using PelteTix.Controls;
using PelteTix.Interfaces;
using PelteTix.Services;
using PelteTix.Services.Utils;
using PelteTix.ViewModels.Location;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Location {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocationPage : CustomPage, ITabBarNavigationAware {
    }
}
