/*
 * Searches from a given map center and current position, handing those, an optional hint and a
 * result callback to the view model, while the page code handles focus, list bindings and paging.
 * The entry is focused soon after the page appears, gaining focus runs the view model's
 * clean-search command when allowed, scrolling drops focus, and the last search result appearing
 * requests the next page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;
using Xamarin.Forms.Xaml;
using PelteTix.Models;
using PelteTix.ViewModels.Navigator;

namespace PelteTix.Views.Navigator
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigatorSearchPage : Controls.FakeModalPage
    {
        public NavigatorSearchPage(GeoCoordinates center, GeoCoordinates currentPosition, string hint = null, Action<NavigatorSearchResult> callback = null)
        {
            InitializeComponent();
            ViewModel.Init(center, currentPosition, hint, callback);
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Binds the sources again after OnDisappearing detached them.
            HistoricListView.SetBinding(ListView.ItemsSourceProperty, "HistoricList");
            SearchListView.SetBinding(ListView.ItemsSourceProperty, "SearchList");
            // Focus is requested only after a 20 ms delay, not directly within OnAppearing.
            await Task.Delay(20);
            SearchEntry.Focus();
            // Puts the cursor after any existing text, or at 0 when Text is null.
            SearchEntry.CursorPosition = SearchEntry.Text?.Length ?? 0;
        }

        protected override void OnDisappearing()
        {
            // Detaching the sources stops the lists observing the view model's collections while
            // hidden; OnAppearing binds them again.
            HistoricListView.ItemsSource = null;
            SearchListView.ItemsSource = null;
            base.OnDisappearing();
        }

        private void SearchEntry_OnFocused(object sender, FocusEventArgs e)
        {
            // Runs only when focus is gained and the command currently allows execution.
            if (e.IsFocused && ViewModel.CleanSearchCommand.CanExecute())
            {
                ViewModel.CleanSearchCommand.Execute();
            }
        }

        private void SuggestionResultListView_OnItemAppearing(object sender, ItemVisibilityEventArgs e)
        {
            // With 20 results, only the 20th appearing triggers the next page, and only while not
            // busy and more can be loaded.
            if (!IsBusy && ViewModel.CanSearchMore && ViewModel.SearchList.LastOrDefault() == e.Item)
            {
                ViewModel.SearchNextPageCommand.Execute();
            }
        }

        private void ListeView_OnScrollStateChanged(object sender, bool e)
        {
            // Every scroll state change unfocuses the entry, whatever the bool value.
            SearchEntry.Unfocus();
        }
    }
}
