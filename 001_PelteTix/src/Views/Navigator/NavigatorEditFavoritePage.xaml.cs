/*
 * Builds the page for editing a navigator favorite, passing the favorite and callback to its view
 * model.
 */
using PelteTix.ViewModels.Navigator;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Navigator
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigatorEditFavoritePage
    {
        public NavigatorEditFavoritePage(Models.NavigatorFavoriteItem favorite, System.Action callback)
        {
            // Loads the compiled XAML before the view model is initialized.
            InitializeComponent();

            ViewModel.Init(favorite, callback);
        }
    }
}
