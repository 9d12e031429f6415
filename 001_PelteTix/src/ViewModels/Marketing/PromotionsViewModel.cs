/*
 * Backs the Promotions tab, which has a paged, tag-filtered list and a map of promotion places. In
 * list mode, ReloadPromotions, run when the tab is selected, reloads the tags and the first page,
 * each on its own tenant refresh interval. LoadPage fetches PageSize items from the offset held in
 * PromotionsList.Current, and MarkAsRead then removes the ids it showed from the heartbeat's set
 * of new promotions, which drives Badge. In map mode, ReloadNearByPromotions loads the promotions
 * around the map centre and puts one marker on each distinct place. A tap picks CurrentPlace,
 * which fills Promotions4CurrentPlace. IsBusy is shared by both modes: the reload methods return
 * while it is set, and most commands observe IsNotBusy.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views.Marketing;
using PelteTix.Views.Navigator;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;

namespace PelteTix.ViewModels.Marketing
{
    /// <summary>
    /// The Promotions tab: the promotion cards filtered by tag and paged by hand, or, in map mode,
    /// the places of the promotions near the map centre with the chosen place's promotions. It also
    /// opens a promotion's details, from a card or from a MessageKey.Marketing message.
    /// </summary>
    public class PromotionsViewModel : BaseViewModel, ITabBarNavigationAware, IHeartbeatAware
    {
        /// <summary>
        /// A page that returns at least this many items allows another page to load.
        /// </summary>
        private const int PageSize = 10;

        /// <summary>
        /// Holds each marker on the map with its place. The keys are the objects added to and
        /// removed from the map, and the lookup used to turn a tapped marker into its place.
        /// </summary>
        private readonly Dictionary<MapMarker, PromotionPlace> _markers = new Dictionary<MapMarker, PromotionPlace>();
        /// <summary>
        /// Holds the last map-mode results, which are the source that CurrentPlace filters.
        /// </summary>
        private readonly List<PromotionExcerptModel> _nearByPromotions = new List<PromotionExcerptModel>();
        private IMapInterface _map;
        private bool _mapMode;
        private PromotionPlace _currentPlace;
        /// <summary>
        /// Both timestamps start at DateTime.MinValue, so the first interval checks always pass and
        /// the first selection loads.
        /// </summary>
        private DateTime _lastPromotionsUpdated;
        private DateTime _lastTagsUpdated;

        public PromotionsViewModel()
        {
            // Logged when the tab is selected, not when it is built.
            AnalyticsPageName = PageName.Promotions;
            SelectPromotionCommand = new DelegateCommand<PromotionExcerptModel>(SelectPromotion).ObservesCanExecute(() => IsNotBusy);
            SelectPromotionTagCommand = new DelegateCommand<PromotionTagModel>(SelectPromotionTag).ObservesCanExecute(() => IsNotBusy);
            ToggleFavoriteCommand = new DelegateCommand<PromotionExcerptModel>(ToggleFavorite);
            SetMapModeCommand = new DelegateCommand<bool>(mapMode => MapMode = mapMode).ObservesCanExecute(() => IsNotBusy);
            // The toggle goes through SetMapModeCommand, so it shares that command's IsNotBusy
            // gate.
            ToggleModeCommand = new DelegateCommand(() => SetMapModeCommand.Execute(!MapMode)).ObservesCanExecute(() => IsNotBusy);
            // CanExecute is re-checked when IsBusy changes. LoadPage sets CanLoadMore before
            // IsBusy is cleared, so the new value is seen.
            LoadMoreCommand = new DelegateCommand(async () => await LoadMorePromotions(), () => IsNotBusy && PromotionsList.CanLoadMore).ObservesProperty(() => IsBusy);
            CallShopCommand = new DelegateCommand<string>(CallShop).ObservesCanExecute(() => IsNotBusy);
            NavigateToShopCommand = new DelegateCommand<object>(NavigateToShop).ObservesCanExecute(() => IsNotBusy);
            MapTapAtLocationCommand = new Command<Point>(MapTapAtLocation);
            OnMapReadyCommand = new Command<IMapInterface>(OnMapReady);

            // The "All" chip stays at index 0 for the life of the view model, because LoadTags and
            // LoadPage rely on that position.
            PromotionTagsItems.Add(new PromotionTagModel { Tag = AppTexts.MarketingPromotions_Tag_All, Current = true });
            // Badge is recomputed on every change to the heartbeat's set of new promotions,
            // including the removals made by MarkAsRead.
            HeartbeatService.Current.NewPromotions.Participants.CollectionChanged += (s, e) => RaisePropertyChanged(nameof(Badge));
            // A favourite set on a promotion's details shows on its card.
            Settings.Current.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Settings.PromotionsFavorites))
                    foreach (var promotion in PromotionsList)
                        promotion.IsFavorite = Settings.Current.PromotionsFavorites.Contains(promotion.ParticipantId);
            };

            // Promotions opened from a notification, an ad or an in-app link come here; the
            // previous root page's view model stops listening.
            MessagingService.Current.Unsubscribe<(long, long)>(MessageKey.Marketing);
            // Unsubscribing first leaves a single handler for this key. The tuple carries the
            // participant id and the notification id.
            MessagingService.Current.Subscribe<(long, long)>(MessageKey.Marketing, async (_, ids) => await OpenPromotion(ids.Item1, ids.Item2));
        }

        #region Properties

        public DelegateCommand<PromotionExcerptModel> SelectPromotionCommand { get; }
        public DelegateCommand<PromotionTagModel> SelectPromotionTagCommand { get; }
        public DelegateCommand<PromotionExcerptModel> ToggleFavoriteCommand { get; }
        public DelegateCommand<bool> SetMapModeCommand { get; }
        public DelegateCommand ToggleModeCommand { get; }
        public DelegateCommand LoadMoreCommand { get; }
        public DelegateCommand<string> CallShopCommand { get; }
        public DelegateCommand<object> NavigateToShopCommand { get; }
        public Command<Point> MapTapAtLocationCommand { get; }
        public Command<IMapInterface> OnMapReadyCommand { get; }

        public ObservablePaginatedCollection<PromotionExcerptModel> PromotionsList { get; } = new ObservablePaginatedCollection<PromotionExcerptModel>();

        /// <summary>The tag filter chips; the first one, "All", has no tag id.</summary>
        public ObservableCollection<PromotionTagModel> PromotionTagsItems { get; } = new ObservableCollection<PromotionTagModel>();

        public ObservableCollection<PromotionExcerptModel> Promotions4CurrentPlace { get; } = new ObservableCollection<PromotionExcerptModel>();

        /// <summary>The tab shows a badge while the server reports unread promotions.</summary>
        public bool Badge => HeartbeatService.Current.NewPromotions.Participants.Count > 0;

        public bool MapMode
        {
            get => _mapMode;
            set
            {
                // Switching to map mode loads only while no markers exist. Later switches reuse
                // the markers already placed.
                if (SetProperty(ref _mapMode, value) && value && _markers.Count == 0)
                    _ = ReloadNearByPromotions(showErrors: true);
            }
        }

        public PromotionPlace CurrentPlace
        {
            get => _currentPlace;
            set
            {
                // Setting the same place again does nothing. A new place refills the panel from
                // _nearByPromotions by place id, skipping promotions that have no places.
                if (!SetProperty(ref _currentPlace, value))
                    return;
                Promotions4CurrentPlace.Clear();
                if (value != null)
                    foreach (var promotion in _nearByPromotions.Where(p => p.Places?.Any(pl => pl.Id == value.Id) ?? false))
                        Promotions4CurrentPlace.Add(promotion);
            }
        }

        #endregion

        #region Tab and heartbeat

        public async void OnSelectedAsCurrentTab()
        {
            Analytics.LogPage(AnalyticsPageName);
            // Selecting the tab reloads only when the refresh intervals allow it.
            await ReloadPromotions(refresh: false);
        }

        public void OnDeselectedAsCurrentTab()
        {
        }

        public async void OnHeartbeat()
        {
            // Only the new-promotions set is updated here, and the badge follows through the
            // CollectionChanged handler.
            await HeartbeatService.Current.UpdateNewPromotionsAsync();
        }

        #endregion

        #region List

        /// <summary>
        /// Reloads the tags and the first page of promotions. Without refresh it does so only once
        /// the tenant's refresh interval has passed (or after an error).
        /// </summary>
        public async Task ReloadPromotions(bool refresh)
        {
            // Returns while a list, map or detail load is running, so two loads never overlap.
            if (IsBusy)
                return;
            // Example: with a 5-minute interval, no error and a load 2 minutes ago, nothing
            // reloads. After an error, HasError bypasses the interval.
            if (!refresh && !PromotionsList.HasError && DateTime.Now - _lastPromotionsUpdated < Tenant.PromotionsExcerptsRefreshInterval)
                return;

            IsBusy = true;
            // Tags follow their own interval, and a forced refresh reloads both tags and
            // promotions.
            if (refresh || DateTime.Now - _lastTagsUpdated >= Tenant.PromotionsTagsRefreshInterval)
                await LoadTags();
            PromotionsList.Clear();
            await LoadPage();
            IsBusy = false;
        }

        private async Task LoadMorePromotions()
        {
            IsBusy = true;
            await LoadPage();
            IsBusy = false;
        }

        private async Task LoadTags()
        {
            // A null result means the load failed. The chips and _lastTagsUpdated stay as they
            // were, so the next reload tries again.
            var tags = await DataStorage.MarketingPromotionsTags();
            if (tags == null)
                return;
            _lastTagsUpdated = DateTime.Now;
            // The current tag is remembered by its text, not its id, and Skip(1) leaves out "All".
            var current = PromotionTagsItems.Skip(1).FirstOrDefault(t => t.Current)?.Tag;
            // Removes every chip except "All" at index 0.
            while (PromotionTagsItems.Count > 1)
                PromotionTagsItems.RemoveAt(1);
            foreach (var tag in tags)
                PromotionTagsItems.Add(new PromotionTagModel { Id = tag.Id, Tag = tag.Tag, Current = current == tag.Tag });
            // A tag that is gone falls back to "All".
            PromotionTagsItems[0].Current = !PromotionTagsItems.Skip(1).Any(t => t.Current);
        }

        private async Task LoadPage()
        {
            // "All" (the first chip) sends no tag.
            var tag = PromotionTagsItems.FirstOrDefault(t => t.Current);
            // Only a selected real tag is sent, as a one-item id array. "All", or no selection,
            // sends null.
            var tags = tag == null || tag == PromotionTagsItems[0] ? null : new[] { tag.Id };
            // PromotionsList.Current serves as the offset, so each call fetches the next page.
            var excerpts = await DataStorage.MarketingPromotionsAsync(PromotionsList.Current, PageSize, tags,
                includeNonredeemable: Tenant.UIShowNonredeemablePromotions);
            // On failure the list is emptied and flagged. _lastPromotionsUpdated is left
            // unchanged, and HasError makes the next ReloadPromotions run regardless of the
            // interval.
            if (excerpts == null)
            {
                PromotionsList.Clear();
                PromotionsList.HasError = true;
                PromotionsList.IsEmpty = true;
                return;
            }

            _lastPromotionsUpdated = DateTime.Now;
            // Example: a first page of 10 sets Current to 10 and allows more. A second page of 4
            // sets Current to 14 and CanLoadMore to false.
            PromotionsList.Current += excerpts.Length;
            PromotionsList.CanLoadMore = excerpts.Length >= PageSize;
            PromotionsList.AddRange(excerpts.Select(CreateModel));
            PromotionsList.IsEmpty = PromotionsList.Count == 0;
            // Only this page's ids are marked, so promotions the user has not scrolled to stay
            // new.
            await MarkAsRead(excerpts.Select(e => e.ParticipantId));
        }

        private PromotionExcerptModel CreateModel(PromotionExcerpt excerpt) => new PromotionExcerptModel(excerpt)
        {
            IsNew = HeartbeatService.Current.NewPromotions.Participants.Contains(excerpt.ParticipantId),
            IsFavorite = Settings.Current.PromotionsFavorites.Contains(excerpt.ParticipantId)
        };

        /// <summary>
        /// Tells the server that the new promotions just shown have been seen; they keep their
        /// "new" bubble until the list is reloaded.
        /// </summary>
        private async Task MarkAsRead(IEnumerable<long> shown)
        {
            var participants = HeartbeatService.Current.NewPromotions.Participants;
            // Only shown ids that are still in the new set are sent.
            var read = shown.Where(participants.Contains).ToList();
            // If nothing was new, or the server call fails, the ids stay in the set and are sent
            // again when next shown.
            if (read.Count == 0 || await DataStorage.MarketingMarkPromotionsAsRead(read) != RestStatusCode.Ok)
                return;
            // Each removal raises the CollectionChanged event the constructor listens to, so Badge
            // updates.
            foreach (var id in read)
                participants.Remove(id);
            // The reduced set is saved to the disk cache.
            await DiskCacheService.UpdateHeartbeatItemCache(HeartbeatService.Current.NewPromotions);
        }

        private async void SelectPromotionTag(PromotionTagModel tag)
        {
            // Tapping the chip that is already current, or a null chip, does nothing.
            if (tag == null || tag.Current)
                return;
            // Exactly one chip ends up current.
            foreach (var t in PromotionTagsItems)
                t.Current = t == tag;
            IsBusy = true;
            PromotionsList.Clear();
            await LoadPage();
            IsBusy = false;
        }

        private void ToggleFavorite(PromotionExcerptModel promotion)
        {
            AnalyticsLogButtonClick(ButtonLabel.PromotionToggleFavorite);
            var favorites = Settings.Current.PromotionsFavorites;
            // Removing first means the id is never listed twice. It is added back only when the
            // toggle made the promotion a favourite.
            favorites.Remove(promotion.ParticipantId);
            promotion.IsFavorite = !promotion.IsFavorite;
            if (promotion.IsFavorite)
                favorites.Add(promotion.ParticipantId);
            // Assigned back so the Settings setter stores the list.
            Settings.Current.PromotionsFavorites = favorites;
        }

        private async void SelectPromotion(PromotionExcerptModel promotion)
        {
            if (promotion != null)
                await OpenPromotion(promotion.ParticipantId, 0, promotion.IsNew, CurrentPlace?.Id ?? 0);
        }

        /// <summary>Loads a promotion's details and opens them.</summary>
        private async Task OpenPromotion(long participantId, long notificationId, bool isNew = false, long placeId = 0)
        {
            IsBusy = true;
            var (restCode, details) = await DataStorage.MarketingPromotionDetailsAsync(participantId, notificationId);
            // IsBusy is cleared before any alert or navigation, so the page stays usable while an
            // alert shows.
            IsBusy = false;
            if (restCode != RestStatusCode.Ok || details == null)
            {
                // The shared handling of common status codes is tried first. The generic loading
                // error shows only when that handling returns false.
                if (!await AlertUtil.ProcessCommonErrorsAsync(restCode))
                    await AlertUtil.AlertAsync(AppTexts.MarketingPromotions_Loading_Error);
                return;
            }

            // The "new" bubble is cleared on the matching cards, locally only.
            foreach (var promotion in PromotionsList.Where(p => p.ParticipantId == participantId))
                promotion.IsNew = false;
            await Navigation.PushAsync(new PromotionDetailsPage(participantId, notificationId, details, isNew, placeId));
        }

        #endregion

        #region Map

        /// <summary>
        /// Loads the promotions whose places are near the map centre (or the user's last known
        /// position) and puts one marker on each place.
        /// </summary>
        public async Task ReloadNearByPromotions(bool showErrors)
        {
            if (IsBusy)
                return;
            IsBusy = true;
            // Before the map is ready, the user's last known position is used as the centre.
            var center = _map?.Center ?? MapsHelper.LastKnownPositionFromAnySource;
            // Loads up to 100 promotions from offset 0 with no tag filter, within the tenant's map
            // radius.
            var excerpts = await DataStorage.MarketingPromotionsAsync(0, 100, null, Tenant.MarketingPromotionsMapRadius,
                center.Latitude, center.Longitude, Tenant.UIShowNonredeemablePromotions);
            IsBusy = false;
            // On failure the previous markers, place and list stay on the map.
            if (excerpts == null)
            {
                if (showErrors)
                    await AlertUtil.AlertAsync(AppTexts.MarketingPromotions_Loading_Error);
                return;
            }

            // The picked place is cleared before its markers are replaced, which also empties the
            // place panel.
            CurrentPlace = null;
            _map?.RemoveMapObjects(_markers.Keys);
            _markers.Clear();
            _nearByPromotions.Clear();
            _nearByPromotions.AddRange(excerpts.Select(CreateModel));
            // A place shared by several promotions gets one marker, kept by its first occurrence
            // for each id. Its distance is measured from the user, not from the map centre.
            foreach (var place in _nearByPromotions.Where(p => p.Places != null).SelectMany(p => p.Places).GroupBy(p => p.Id).Select(g => g.First()))
            {
                var coordinates = new GeoCoordinates(place.Latitude, place.Longitude);
                place.Distance = MapsHelper.LastKnownPositionFromAnySource.DistanceTo(coordinates);
                _markers[new MapMarker(coordinates, MapsHelper.MarkerPromotion) { ZIndex = 1 }] = place;
            }

            // Without a map, the markers are kept in _markers, and OnMapReady adds them once the
            // map exists.
            if (_map == null)
                return;
            _map.AddMapObjects(_markers.Keys);
            // Example: a radius setting of 5 gives 5000 for the bounding box, the radius
            // multiplied by 1000.
            _map.ZoomTo(GeoBoundingBox.FromCenterAndRadius(center, Tenant.MarketingPromotionsMapRadius * 1000), MapAnimation.Linear);
        }

        private async void OnMapReady(IMapInterface map)
        {
            _map = map;
            _map.PositionIndicator.IsVisible = true;
            _map.PositionIndicator.IsAccuracyIndicatorVisible = false;
            _map.Center = MapsHelper.LastKnownPositionFromAnySource;
            // Markers loaded before the map existed are added here.
            _map.AddMapObjects(_markers.Keys);
            // Uses the same rule as the MapMode setter, but without error alerts, as this load
            // starts on its own.
            if (MapMode && _markers.Count == 0)
                await ReloadNearByPromotions(showErrors: false);
        }

        /// <summary>A tap on a marker picks its place; a tap elsewhere closes the place panel.</summary>
        private void MapTapAtLocation(Point location)
        {
            // Only markers from _markers count. A tap that hits none gives null.
            var marker = _map?.GetSelectedObjects(location).OfType<MapMarker>().FirstOrDefault(m => _markers.ContainsKey(m));
            // Every marker is reset, so only the tapped marker is drawn big and above the rest.
            foreach (var m in _markers.Keys)
            {
                m.SetIcon(m == marker ? MapsHelper.MarkerPromotionBig : MapsHelper.MarkerPromotion);
                m.ZIndex = m == marker ? 2 : 1;
            }
            CurrentPlace = marker == null ? null : _markers[marker];
        }

        private async void CallShop(string phone)
        {
            IsBusy = true;
            AnalyticsLogButtonClick(ButtonLabel.PromotionPhoneToShop);
            await CallPhoneHelper.CallPhone(phone);
            IsBusy = false;
        }

        private async void NavigateToShop(object _)
        {
            // The place is read once, before the await.
            var place = CurrentPlace;
            if (place == null)
                return;
            IsBusy = true;
            AnalyticsLogButtonClick(ButtonLabel.PromotionNavigateToShop);
            // IsBusy stays set until the push completes, which blocks a second tap.
            await Navigation.PushAsync(new NavigatorPage(new GeoCoordinates(place.Latitude, place.Longitude), place.Name, place.Address));
            IsBusy = false;
        }

        #endregion
    }
}
