/*
 * Constructs the navigator search page, whose layout is compiled from XAML at build time.
 */
using PelteTix.ViewModels.Navigator;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Navigator
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigatorSearchPage : PelteTix.Controls.FakeModalPage
    {
        public NavigatorSearchPage()
        {
            // Named XAML elements stay null until this call has loaded them.
            InitializeComponent();
        }
    }
}
