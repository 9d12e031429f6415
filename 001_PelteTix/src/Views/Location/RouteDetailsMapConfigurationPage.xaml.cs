/*
 * Code-behind for a XAML-defined page derived from FakeModalPage, with its XAML compiled at build
 * time.
 */
using PelteTix.Controls;
using PelteTix.I18N.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Location
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RouteDetailsMapConfigurationPage : FakeModalPage
    {
        /// <summary>
        /// InitializeComponent builds the elements declared in XAML; without this call the page
        /// shows none of them.
        /// </summary>
        public RouteDetailsMapConfigurationPage() => this.InitializeComponent();
    }
}
