/*
 * Code-behind for a favorites list page. The swipe handlers record which favorite row was swiped,
 * the delete button acts on that recorded item through the view model's delete command, and a tap
 * on a record row runs the select command. The recorded item is state shared between the swipe
 * handlers and the delete handler.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PelteTix.Views.Navigator
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NavigatorFavoritesPage : Controls.FakeModalPage
    {
        /// <summary>
        /// Favorite whose swipe last ended, or null while a swipe is in progress or when the swiped
        /// row's data is not a favorite.
        /// </summary>
        Models.NavigatorFavoriteItem _swipedItem;

        public NavigatorFavoritesPage()
        {
            InitializeComponent();
        }

        #region List events

        void ListView_SwipeStarted(object sender, Syncfusion.ListView.XForms.SwipeStartedEventArgs e)
        {
            // Clearing here makes a delete during an unfinished swipe do nothing instead of acting
            // on an earlier row.
            _swipedItem = null;
        }

        void ListView_SwipeEnded(object sender, Syncfusion.ListView.XForms.SwipeEndedEventArgs e)
        {
            _swipedItem = e.ItemData as Models.NavigatorFavoriteItem;
        }

        #endregion

        #region Buttons events

        void ButtonDeleteFavorite_OnClicked(object sender, System.EventArgs e)
        {
            try
            {
                //  do it here and not in the Button ButtonHandle event to prevent issues
                if (_swipedItem != null)
                {
                    // The swipe is reset below even when the command refuses to run.
                    if (ViewModel.DeleteFavoriteCommand.CanExecute(_swipedItem))
                    {
                        ViewModel.DeleteFavoriteCommand.Execute(_swipedItem);
                    }

                    // Syncfusion dont reset the swipe when Updating the ItemsSource of the List
                    // so we need to do it programmatically
                    FavoritesListView.ResetSwipe(false);
                }
            }
            catch(System.Exception)
            {
                // Exceptions are caught here and do not propagate; an attached debugger pauses
                // instead.
                System.Diagnostics.Debugger.Break();
            }
        }

        void FavoritesListView_OnItemTapped(object sender, Syncfusion.ListView.XForms.ItemTappedEventArgs e)
        {
            // Only record rows act; taps on other row types, such as headers, are ignored.
            if (e.ItemType == Syncfusion.ListView.XForms.ItemType.Record)
            {
                var item = e.ItemData as Models.NavigatorFavoriteItem;

                if (item != null && ViewModel.SelectFavoriteCommand.CanExecute(item))
                {
                    ViewModel.SelectFavoriteCommand.Execute(item);
                }
            }
        }
        #endregion
    }
}
