using System.Net.Http;
using System.Web;
using ModernHttpClient;
using Newtonsoft.Json;
using PelteTix.Controls;
using PelteTix.Everywhere;
using PelteTix.Model;
using PelteTix.Model.Ramani;
using PelteTix.Views.Navigator.LoadingIndicators;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Navigator
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigatorSearchPage : FakeModalPage
    {

    }
}
