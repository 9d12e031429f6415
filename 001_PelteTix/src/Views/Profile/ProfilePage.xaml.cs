/*
 * Chooses which help buttons show at construction: with Tenant.UISupportPage set only HelpButton
 * shows, otherwise FAQ and terms buttons each show when their tenant URL is non-blank.
 */
using PelteTix.Controls;
using PelteTix.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfilePage : CustomPage
    {
        public ProfilePage()
        {
            // Must run first, since it creates the named buttons set below.
            InitializeComponent();

            if (Tenant.UISupportPage)
            {
                HelpButton.IsVisible = true;
                FaqButton.IsVisible = TermsButton.IsVisible = false;
            }
            else
            {
                HelpButton.IsVisible = false;
                // A null, empty or whitespace-only URL hides its button.
                FaqButton.IsVisible = !string.IsNullOrWhiteSpace(Tenant.FaqUrl);
                TermsButton.IsVisible = !string.IsNullOrWhiteSpace(Tenant.TermsAndLegalUrl);
            }
        }
    }
}
