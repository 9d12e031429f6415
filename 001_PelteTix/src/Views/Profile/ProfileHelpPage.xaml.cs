/*
 * Help page that builds its XAML controls, then shows the support and FAQ buttons only when Tenant
 * supplies the matching non-null value.
 */
using PelteTix.Controls;
using PelteTix.I18N.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileHelpPage : FakeModalPage
    {
        public ProfileHelpPage()
        {
            InitializeComponent();

            // Runs after InitializeComponent, which creates these named buttons.
            SupportButton.IsVisible = Tenant.SupportPhone != null;
            FaqButton.IsVisible = Tenant.FaqUrl != null;
        }
    }
}
