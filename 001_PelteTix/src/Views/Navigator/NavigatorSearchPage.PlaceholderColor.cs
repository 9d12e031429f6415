/*
 * Supplies the search page a shared placeholder color derived from the theme.
 */
using PelteTix.ViewModels.Navigator;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace PelteTix.Views.Navigator
{
    public partial class NavigatorSearchPage : Controls.FakeModalPage
    {
        /// <summary>
        /// Scales the theme contrast color's alpha by 0.7, so opaque becomes 0.7.
        /// </summary>
        public static Color PlaceHolderColor = Theme.PrimaryContrast.MultiplyAlpha(0.7);
    }
}
