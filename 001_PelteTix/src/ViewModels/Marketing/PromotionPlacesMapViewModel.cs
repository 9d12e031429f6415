/*
 * Shows promotion places as markers on a map next to a list of the same places, with one place
 * highlighted by a larger icon drawn on top. Init gives each place its distance from the last
 * known position and one marker, orders the places by distance with the requested place first, and
 * fills Places. Two dictionaries link markers and place ids both ways, so a map tap becomes an
 * index into Places and an index change becomes a marker. Init must run before OnMapReady and
 * MapTapAtLocation, which read Places[0], Places[CurrentPlaceIndex] and the marker tables.
 */
using PelteTix.Models;
using PelteTix.Services.Analytics;
using Xamarin.Forms;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms.HereMaps;
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.Interfaces;
using PelteTix.Mvvm;
using PelteTix.Views.Navigator;
using Page = Xamarin.Forms.Page;

namespace PelteTix.ViewModels.Marketing
{
    public class PromotionPlacesMapViewModel : BaseViewModel, ICancelablePage
    {
        #region Public, Readonly Variables

        public DelegateCommand CancelCommand { get; }
        public DelegateCommand<string> CallShopCommand { get; }
        public DelegateCommand<PromotionPlace> NavigateToShopCommand { get; }
        public Command<Point> MapTapAtLocationCommand { get; }
        public Command<IMapInterface> OnMapReadyCommand { get; }

        #endregion

        #region Public Variables

        public ObservableCollection<PromotionPlace> Places { get; } = new ObservableCollection<PromotionPlace>();

        #endregion

        #region Private Variables

        private IMapInterface _map;
        /// <summary>
        /// Marker to place id, used to turn a tapped marker into a place; _places below is the
        /// reverse lookup used to find a place's marker.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<MapMarker, long> _markers = new System.Collections.Generic.Dictionary<MapMarker, long>();
        private readonly System.Collections.Generic.Dictionary<long, MapMarker> _places = new System.Collections.Generic.Dictionary<long, MapMarker>();
        private int _currentPlaceIndex;

        #endregion

        #region Constructors

        public PromotionPlacesMapViewModel() : base(PageName.PromotionPlacesMap)
        {
            CancelCommand = this.CreateCancelCommand(ButtonLabel.Back);
            CallShopCommand = new DelegateCommand<string>(CallShop).ObservesCanExecute(() => IsNotBusy);
            NavigateToShopCommand = new DelegateCommand<PromotionPlace>(NavigateToShop).ObservesCanExecute(() => IsNotBusy);
            MapTapAtLocationCommand = new Command<Point>(MapTapAtLocation);
            OnMapReadyCommand = new Command<IMapInterface>(OnMapReady);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Index into Places of the highlighted place; ChangeMarker runs only when SetProperty
        /// reports that the value changed.
        /// </summary>
        public int CurrentPlaceIndex
        {
            get => _currentPlaceIndex;
            set
            {
                // Read before SetProperty overwrites the field, so ChangeMarker can reset the old
                // marker.
                var oldIndex = _currentPlaceIndex;
                if(SetProperty(ref _currentPlaceIndex, value))
                    ChangeMarker(oldIndex, value);
            }
        }

        #endregion

        #region Public Methods

        public void Init(System.Collections.Generic.List<PromotionPlace> places, long requestedPlace)
        {
            var myPos = MapsHelper.LastKnownPositionFromAnySource;

            // initialize places
            foreach (var place in places)
            {
                var placeGeo = new GeoCoordinates(place.Latitude, place.Longitude);
                place.Distance = myPos.DistanceTo(placeGeo);

                var marker = new MapMarker(placeGeo, MapsHelper.MarkerPromotion) { ZIndex = 1 };
                _markers[marker] = place.Id;
                _places[place.Id] = marker;
            }

            // Ascending distance: places at 3 km, 1 km and 2 km end up ordered 1, 2, 3 km.
            places.Sort((a, b) => a.Distance.CompareTo(b.Distance));

            // sort places and move requested place to first position
            var requested = places.FirstOrDefault(p => p.Id == requestedPlace);
            // If no place has the requested id, the nearest place stays first.
            if (requested != null)
            {
                places.Remove(requested);
                places.Insert(0, requested);
            }

            // switch initial marker to big
            var initialMarker = _places[places[0].Id];
            initialMarker.SetIcon(MapsHelper.MarkerPromotionBig);
            initialMarker.ZIndex = 2;

            // populate place list
            foreach (var place in places)
                Places.Add(place);
        }

        #endregion

        #region Private Methods

        private async void CallShop(string phone)
        {
            // IsBusy disables both shop commands through ObservesCanExecute until the call
            // finishes.
            IsBusy = true;
            AnalyticsLogButtonClick(ButtonLabel.PromotionPhoneToShop);
            await CallPhoneHelper.CallPhone(phone);
            IsBusy = false;
        }

        private async void NavigateToShop(PromotionPlace shop)
        {
            IsBusy = true;
            AnalyticsLogButtonClick(ButtonLabel.PromotionNavigateToShop);
            await Navigation.PushAsync(new NavigatorPage(new GeoCoordinates(shop.Latitude, shop.Longitude), shop.Name, shop.Address));
            IsBusy = false;
        }

        private void MapTapAtLocation(Point location)
        {
            // find place tapped on
            var currentMarker = _places[Places[CurrentPlaceIndex].Id];
            try
            {
                var markersTapped = _map.GetSelectedObjects(location);
                if (markersTapped.Count > 0)
                {
                    // Returns when the only object hit is the highlighted marker, or the first
                    // other object is not a MapMarker.
                    if (!(markersTapped.FirstOrDefault(o => (object)o != currentMarker) is MapMarker markerTapped)) return;
                    var placeId = _markers[markerTapped];

                    // Linear search for the tapped place's position: if it is third in Places,
                    // placeCounter ends at 2.
                    int placeCounter = 0;
                    foreach (var place in Places)
                    {
                        if (place.Id == placeId)
                            break;
                        placeCounter++;
                    }

                    // Going through the property swaps the icons and recenters the map.
                    CurrentPlaceIndex = placeCounter;
                }
            }
            catch (Exception)
            {
                // Any exception, such as _map still being null before the map is ready, stops here
                // and is not rethrown.
                Debugger.Break();
            }
        }

        private void ChangeMarker(int oldIndex, int newIndex)
        {
            var oldMarker = _places[Places[oldIndex].Id];
            var newMarker = _places[Places[newIndex].Id];
            oldMarker.ZIndex = 1;
            oldMarker.SetIcon(MapsHelper.MarkerPromotion);
            newMarker.SetIcon(MapsHelper.MarkerPromotionBig);
            newMarker.ZIndex = 2;

            // Before OnMapReady has run, _map is null and only the icons change.
            _map?.SetCenter(newMarker.Coordinates, MapAnimation.Linear);
        }

        private async void OnMapReady(IMapInterface map)
        {
            _map = map;

            // init map
            _map.PositionIndicator.IsVisible = true;
            _map.PositionIndicator.ZIndex = 0;
            _map.PositionIndicator.IsAccuracyIndicatorVisible = false;

            await Task.Delay(20);
            // Every marker is added in one call, then the view zooms to a box of radius 200 around
            // the first place, the highlighted one.
            _map.AddMapObjects(_markers.Keys);
            _map.ZoomTo(GeoBoundingBox.FromCenterAndRadius(new GeoCoordinates(Places[0].Latitude, Places[0].Longitude), 200), MapAnimation.Linear);
        }

        #endregion
    }
}
