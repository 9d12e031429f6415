/*
 * Code-behind for a FakeModalPage that builds its XAML, then hands the route, destination and
 * callback to its view model.
 */
using PelteTix.Controls;
using PelteTix.I18N.Resources;
using PelteTix.ViewModels.Navigator;
using System;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Navigator
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TurnByTurnListPage : FakeModalPage
    {
        public TurnByTurnListPage(IRoute route, string destination, Action callback)
        {
            InitializeComponent();
            // All three arguments go to the view model unchanged; the page itself stores none of
            // them.
            ViewModel.Init(route, destination, callback);
        }
    }
}
