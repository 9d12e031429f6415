/*
 * Finds repair shops near the map centre through the places search and shows them both as markers
 * and as a list sorted by distance from the user. When the map is ready, it zooms to the car or
 * the user and runs the first search. After that, MapTransformEndCommand searches again only once
 * the centre has moved SearchAgainDistance from the last search and no shop is picked.
 * SelectedShop ties a shop's marker highlight, its detail load and the centring to one assignment.
 * Search replaces the markers, the list and the selection together, and _markers is what links a
 * tapped marker to its shop.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.ViewModels.Location;
using PelteTix.Views.Navigator;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;

namespace PelteTix.ViewModels.MyCar
{
    /// <summary>
    /// Repair shops near the map centre, on the map and in the slide-up list. A shop picked on the
    /// map or in the list shows its details, with call and navigate.
    /// </summary>
    public class SearchRepairShopsViewModel : BaseViewModel
    {
        /// <summary>The centre must move this far (metres) before the search runs again.</summary>
        private const double SearchAgainDistance = 300;

        /// <summary>
        /// This fixed query text is sent to PlacesSearch for every search.
        /// </summary>
        private const string SearchTerm = "car repair";

        /// <summary>
        /// Maps each marker to its shop, while each shop also holds its own marker for
        /// highlighting.
        /// </summary>
        private readonly Dictionary<MapMarker, CarRepairShopModel> _markers = new Dictionary<MapMarker, CarRepairShopModel>();
        private IMapInterface _map;
        /// <summary>
        /// Stays null until the first search, so the first finished map move after that is measured
        /// against it.
        /// </summary>
        private GeoCoordinates _lastSearchCenter;
        private CarRepairShopModel _selectedShop;
        private LocationMapCenterMode _mapCenterMode;
        private bool _isSearching;
        /// <summary>
        /// Both sizes stay 0 until UpdateViewRectangle is called, and CenterOn then uses plain
        /// centring.
        /// </summary>
        private double _viewWidth;
        private double _viewHeight;

        public SearchRepairShopsViewModel() : base(PageName.SearchRepairShops)
        {
            OnMapReadyCommand = new Command<IMapInterface>(OnMapReady);
            // Passes only the Finished state, so searches run when a pan or zoom ends.
            MapTransformEndCommand = new Command(() => UpdateResultsFromMap(UpdatingState.Finished));
            MapTapAtLocationCommand = new Command<Point>(MapTapAtLocation);
            // Sets the map's orientation to 0.
            MapOrientate2NorthCommand = new DelegateCommand(() => _map?.SetOrientation(0, MapAnimation.Linear));
            MapCenterCommand = new DelegateCommand(ToggleMapCenter).ObservesCanExecute(() => IsNotBusy);
            SelectShopCommand = new DelegateCommand<CarRepairShopModel>(shop => SelectedShop = shop);
            CallShopCommand = new DelegateCommand<string>(CallShop).ObservesCanExecute(() => IsNotBusy);
            NavigateToShopCommand = new DelegateCommand<CarRepairShopModel>(NavigateToShop).ObservesCanExecute(() => IsNotBusy);
            // The car's position is the first centre when it is known.
            _mapCenterMode = CarPosition == null ? LocationMapCenterMode.Me : LocationMapCenterMode.Car;
        }

        /// <summary>Raised when a shop is picked, so the page can close the list.</summary>
        public event EventHandler SelectedShopUpdated;

        /// <summary>Raised before new results replace the list.</summary>
        public event EventHandler UpdatingResults;

        public Command<IMapInterface> OnMapReadyCommand { get; }
        public Command MapTransformEndCommand { get; }
        public Command<Point> MapTapAtLocationCommand { get; }
        public DelegateCommand MapOrientate2NorthCommand { get; }
        public DelegateCommand MapCenterCommand { get; }
        public DelegateCommand<CarRepairShopModel> SelectShopCommand { get; }
        public DelegateCommand<string> CallShopCommand { get; }
        public DelegateCommand<CarRepairShopModel> NavigateToShopCommand { get; }

        public ObservableCollection<CarRepairShopModel> CarRepairShops { get; } = new ObservableCollection<CarRepairShopModel>();

        public bool IsSearching
        {
            get => _isSearching;
            set => SetProperty(ref _isSearching, value);
        }

        public LocationMapCenterMode MapCenterMode
        {
            get => _mapCenterMode;
            set => SetProperty(ref _mapCenterMode, value);
        }

        public CarRepairShopModel SelectedShop
        {
            get => _selectedShop;
            set
            {
                // The previous shop is captured before SetProperty replaces it, so its marker can
                // be reset.
                var old = _selectedShop;
                if (!SetProperty(ref _selectedShop, value))
                    return;
                // Resets the old marker and enlarges the new one. SetMarker ignores null, which
                // covers clearing the selection.
                SetMarker(old, false);
                SetMarker(value, true);
                if (value == null)
                    return;
                // Only a real pick loads details, centres the map and raises SelectedShopUpdated.
                // Clearing the selection does none of these.
                value.LoadDetails();
                CenterOn(value.Coords);
                SelectedShopUpdated?.Invoke(this, EventArgs.Empty);
            }
        }

        private static GeoCoordinates CarPosition
        {
            get
            {
                var status = HeartbeatService.Current.ServiceStatus;
                return status.IsEmpty || status.HasError ? null : new GeoCoordinates(status.Latitude, status.Longitude);
            }
        }

        /// <summary>The part of the map not covered by the panel, where a picked shop is centred.</summary>
        public void UpdateViewRectangle(double width, double height)
        {
            _viewWidth = width;
            _viewHeight = height;
            // When the panel size changes, a picked shop is centred again in the uncovered area.
            if (SelectedShop != null)
                CenterOn(SelectedShop.Coords);
        }

        /// <summary>
        /// Searches again once the map stops far enough from the last search's centre; not while a
        /// shop is picked, as centring on it moves the map and a new search would drop it.
        /// </summary>
        public async void UpdateResultsFromMap(UpdatingState state)
        {
            // A search is skipped before the map exists, while one runs, while a shop is picked,
            // and for any state other than Finished.
            if (state != UpdatingState.Finished || _map == null || IsSearching || SelectedShop != null)
                return;
            var center = _map.Center;
            // Example: if the map stops 250 m from the last search centre, nothing happens. At 350
            // m a new search runs.
            if (_lastSearchCenter != null && _lastSearchCenter.DistanceTo(center) < SearchAgainDistance)
                return;
            await Search(center);
        }

        private async Task Search(GeoCoordinates center)
        {
            IsSearching = true;
            // The centre is recorded before the request, so a failed search also sets the point
            // that later moves are measured from.
            _lastSearchCenter = center;
            var (page, error) = await PlacesSearch.SearchRequest(center, SearchTerm).ExecuteAsync();
            IsSearching = false;
            // Errors other than "no results" keep the old results. "No results" goes on and
            // empties the list and the map.
            if (error != RequestError.None && error != RequestError.SearchNoResults)
                return;

            // UpdatingResults is raised before the list is cleared.
            UpdatingResults?.Invoke(this, EventArgs.Empty);
            // Clearing the selection first resets the picked marker's icon and stops a removed
            // shop from staying selected.
            SelectedShop = null;
            _map.RemoveMapObjects(_markers.Keys);
            _markers.Clear();
            CarRepairShops.Clear();

            var me = MapsHelper.LastKnownPositionFromAnySource;
            // A null page gives an empty set, which leaves the map and the list empty.
            var links = page?.DiscoveryResults.OfType<IPlaceLink>() ?? Enumerable.Empty<IPlaceLink>();
            foreach (var shop in links.Select(link => new CarRepairShopModel(link.DetailsRequest())
                     {
                         Name = link.Name,
                         Address = link.Vicinity?.Replace("\n", ", "),
                         Coords = link.Position,
                         Distance = me.DistanceTo(link.Position)
                     }).OrderBy(s => s.Distance))
            {
                // ZIndex 1 matches the unselected state that SetMarker uses.
                shop.Marker = new MapMarker(shop.Coords, MapsHelper.MarkerCarRepairShop) { ZIndex = 1 };
                _markers[shop.Marker] = shop;
                CarRepairShops.Add(shop);
            }
            _map.AddMapObjects(_markers.Keys);
        }

        private async void OnMapReady(IMapInterface map)
        {
            _map = map;
            _map.PositionIndicator.IsVisible = true;
            _map.PositionIndicator.IsAccuracyIndicatorVisible = false;
            // The car is used only in Car mode, which the constructor picks when the heartbeat
            // status has a position.
            var center = MapCenterMode == LocationMapCenterMode.Car ? CarPosition : MapsHelper.LastKnownPositionFromAnySource;
            _map.ZoomTo(GeoBoundingBox.FromCenterAndRadius(center, Tenant.DefaultMapZoomRadius), MapAnimation.None, 0);
            await Search(center);
        }

        private void MapTapAtLocation(Point location)
        {
            var marker = _map?.GetSelectedObjects(location).OfType<MapMarker>().FirstOrDefault(m => _markers.ContainsKey(m));
            // A tap that hits no shop marker clears the selection.
            SelectedShop = marker == null ? null : _markers[marker];
        }

        /// <summary>Switches between centring on the car and on the user (the car only when known).</summary>
        private void ToggleMapCenter()
        {
            if (_map == null)
                return;
            var car = CarPosition;
            // Example: in Me mode with a known car, the map switches to Car. From Car it goes back
            // to Me. In Me mode with no car, it stays Me.
            MapCenterMode = MapCenterMode == LocationMapCenterMode.Me && car != null ? LocationMapCenterMode.Car : LocationMapCenterMode.Me;
            _map.ZoomTo(GeoBoundingBox.FromCenterAndRadius(MapCenterMode == LocationMapCenterMode.Car ? car : MapsHelper.LastKnownPositionFromAnySource, Tenant.DefaultMapZoomRadius), MapAnimation.Linear, 0);
        }

        private void SetMarker(CarRepairShopModel shop, bool selected)
        {
            if (shop?.Marker == null)
                return;
            shop.Marker.SetIcon(selected ? MapsHelper.MarkerCarRepairShopBig : MapsHelper.MarkerCarRepairShop);
            shop.Marker.ZIndex = selected ? 2 : 1;
        }

        private void CenterOn(GeoCoordinates coordinates)
        {
            if (_map == null || coordinates == null)
                return;
            // Example: a 400 × 300 view centres the shop at (200, 150). Without a size, the map's
            // own centre is used.
            if (_viewWidth > 0 && _viewHeight > 0)
                _map.SetCenter(coordinates, new Point(_viewWidth / 2, _viewHeight / 2), MapAnimation.Linear);
            else
                _map.SetCenter(coordinates, MapAnimation.Linear);
        }

        private async void CallShop(string phone)
        {
            // IsBusy disables call, navigate and centring while the phone helper runs.
            IsBusy = true;
            AnalyticsLogButtonClick(ButtonLabel.SearchRepairShopsCall);
            await CallPhoneHelper.CallPhone(phone);
            IsBusy = false;
        }

        private async void NavigateToShop(CarRepairShopModel shop)
        {
            if (shop == null)
                return;
            IsBusy = true;
            AnalyticsLogButtonClick(ButtonLabel.SearchRepairShopsNavigate);
            await Navigation.PushAsync(new NavigatorPage(shop.Coords, shop.Name, shop.Address));
            IsBusy = false;
        }
    }
}
