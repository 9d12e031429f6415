/*
 * Lists the saved navigator favorites and lets the user delete one or pick one as the navigation
 * target. The list is copied from Settings when the view model is built. When the heartbeat status
 * has valid coordinates, a "My car" entry built from that status is put at the top of the list.
 * Picking an entry pops the page and publishes the entry through MessagingService under
 * NavigatorSearchResult instead of handing it to a callback.
 */
using System.Collections.ObjectModel;
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using Xamarin.Forms.HereMaps;

namespace PelteTix.ViewModels.Navigator
{
    public class NavigatorFavoritesViewModel : BaseViewModel, ICancelablePage
    {
        #region Commands

        public DelegateCommand CancelCommand { get; set; }
        public DelegateCommand<NavigatorFavoriteItem> DeleteFavoriteCommand { get; }
        public DelegateCommand<NavigatorFavoriteItem> SelectFavoriteCommand { get; }

        #endregion

        #region Constructors

        public NavigatorFavoritesViewModel() : base(Services.Analytics.PageName.NavigatorFavorites)
        {
            CancelCommand = CreateCancelCommand();
            DeleteFavoriteCommand = new DelegateCommand<NavigatorFavoriteItem>(DeleteFavorite)
                .ObservesCanExecute(() => IsNotBusy);
            SelectFavoriteCommand = new DelegateCommand<NavigatorFavoriteItem>(SelectFavorite)
                .ObservesCanExecute(() => IsNotBusy);
            var status = HeartbeatService.Current.ServiceStatus;
            if (MapsHelper.AreValidCoordinates(status.Latitude, status.Longitude))
            {
                // Property initializers run before this constructor body, so Favorites already
                // holds the saved entries here; the car entry has a null Id and is added only to
                // this collection, not to settings.
                Favorites.Insert(0, new NavigatorFavoriteItem(null, NavigatorFavoriteType.MyCar,
                    new GeoCoordinates(status.Latitude, status.Longitude),
                    AppTexts.Navigator_Search_Favorites_My_Car_Label, status.FullAddress));
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// This is a copy of the settings list, so removing an item from it does not change
        /// settings; that is why DeleteFavorite also calls MapsHelper.DeleteFromFavorites.
        /// </summary>
        public ObservableCollection<NavigatorFavoriteItem> Favorites { get; } =
            new ObservableCollection<NavigatorFavoriteItem>(Services.Settings.Current.NavigatorFavorites);

        /// <summary>
        /// Read once when the view model is created and not refreshed afterwards.
        /// </summary>
        public GeoCoordinates CurrentPosition { get; } = MapsHelper.LastKnownPositionFromAnySource;
        #endregion

        #region "Button's" click events

        private async void DeleteFavorite(NavigatorFavoriteItem favorite)
        {
            IsBusy = true;
            // The car entry comes from the live status, so the user gets an alert instead of a
            // removal.
            if (favorite.Type == NavigatorFavoriteType.MyCar)
            {
                await AlertUtil.AlertAsync(AppTexts.Navigator_Favorites_Cannot_Delete_My_Car_Message);
            }
            else
            {
                Favorites.Remove(favorite);
                MapsHelper.DeleteFromFavorites(favorite);
            }
            IsBusy = false;
        }

        private async void SelectFavorite(NavigatorFavoriteItem favorite)
        {
            IsBusy = true;
            // The page is popped before the message is sent, so listeners react with this page
            // already gone.
            await Navigation.PopAsync();
            // The icon is looked up from the favorite type through MapsHelper.
            MessagingService.Current.SendMessage(MessageKey.NavigatorSearchResult,
                new NavigatorSearchResult(favorite.Id, favorite.Name, favorite.Vicinity, favorite.Position,
                    MapsHelper.GetFavoriteIcon(favorite.Type)));
            IsBusy = false;
        }
        #endregion
    }
}
