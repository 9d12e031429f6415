using System.Threading.Tasks;
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views;
using PelteTix.Views.Navigator;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;

namespace PelteTix.ViewModels.Dashboard.Widgets
{
    /// <summary>
    /// The location widget: the car's movement status and address, and a small map with the car's
    /// marker. A tap opens the Location tab; the button opens the navigator.
    /// </summary>
    public class LocationWidgetViewModel : BaseWidgetViewModel
    {
        private readonly MapMarker _marker = new MapMarker(new GeoCoordinates(0, 0), MapsHelper.MarkerStopped) { IsVisible = false };
        private IMapInterface _map;

        public LocationWidgetViewModel()
        {
            OnMapReadyCommand = new Command<IMapInterface>(OnMapReady);
            NavigatorCommand = new DelegateCommand(Navigator).ObservesCanExecute(() => IsNotBusy);
        }

        public ServiceStatus ServiceStatus { get; } = HeartbeatService.Current.ServiceStatus;

        public Command<IMapInterface> OnMapReadyCommand { get; }

        public DelegateCommand NavigatorCommand { get; }

        public override async Task Refresh(bool visible)
        {
            IsBusy = visible;
            await HeartbeatService.Current.UpdateServiceStatusAsync();
            UpdateMap();
            IsBusy = false;
        }

        public override Task Navigate()
        {
            AnalyticsLogButtonClick(ButtonLabel.WidgetLocation);
            App.SelectTab(RootPageTabs.Location);
            return Task.CompletedTask;
        }

        private void OnMapReady(IMapInterface map)
        {
            _map = map;
            _map.Center = MapsHelper.LastKnownPositionFromAnySource;
            _map.AddMapObject(_marker);
            UpdateMap();
        }

        /// <summary>
        /// Centres the map on the car and shows its marker, moving or parked; with no status the
        /// map stays on the user's last known position and the marker is hidden.
        /// </summary>
        private void UpdateMap()
        {
            if (_map == null)
                return;

            if (ServiceStatus.IsEmpty || ServiceStatus.HasError)
            {
                _marker.IsVisible = false;
                return;
            }

            var coordinates = new GeoCoordinates(ServiceStatus.Latitude, ServiceStatus.Longitude);
            var moving = ServiceStatus.MovementStatus == VehicleMovementStatus.Moving || ServiceStatus.MovementStatus == VehicleMovementStatus.Towed;
            _marker.SetIcon(moving ? MapsHelper.MarkerMovement : MapsHelper.MarkerStopped);
            _marker.Coordinates = coordinates;
            _marker.IsVisible = true;
            _map.ZoomTo(GeoBoundingBox.FromCenterAndRadius(coordinates, Tenant.DefaultMapZoomRadius), MapAnimation.None, 0);
        }

        private async void Navigator()
        {
            IsBusy = true;
            AnalyticsLogButtonClick(ButtonLabel.LocationNavigator);
            // The navigator goes first without animation, so going back from the search lands on
            // it.
            await Navigation.PushAsync(new NavigatorPage(), false);
            var position = MapsHelper.LastKnownPositionFromAnySource;
            await Navigation.PushAsync(new NavigatorSearchPage(_map?.Center ?? position, position));
            IsBusy = false;
        }
    }
}
