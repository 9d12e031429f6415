/*
 * Code-behind for a FakeModalPage subclass whose compiled XAML layout is built during
 * construction.
 */
using PelteTix.Controls;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfileEditPage : FakeModalPage
    {
        public ProfileEditPage()
        {
            // Creates the XAML-declared elements, so any code using them must follow this call.
            InitializeComponent();
        }
    }
}
