/*
 * Shows a compiled-XAML page and passes the given place to its view model.
 */
using PelteTix.Controls;
using PelteTix.Models;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.MyCar
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PlaceAlertsEditPage : FakeModalPage
    {
        public PlaceAlertsEditPage(PlaceModel place)
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, once the XAML-declared page has been built.
            this.ViewModel.LoadData(place);
        }
    }
}
