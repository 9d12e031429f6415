/*
 * Gives the page a parameterless constructor that builds its layout from the XAML compiled at
 * build time.
 */
using PelteTix.Configurations.i18n.Resources;
using PelteTix.ViewModels.WifiZone;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.WifiOnly
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WifiZoneRootPage
    {
        #region Constructors

        public WifiZoneRootPage()
        {
            // Named XAML elements are only usable after this call.
            InitializeComponent();
        }

        #endregion
    }
}
