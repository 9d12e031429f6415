/*
 * Loads one route's events, alerts and polyline from DataStorage and turns them into a detail list
 * and map objects. On first appearance, LoadData fetches the data, filters events and builds alert
 * and place objects at the same time, polls while the polyline is still being calculated, and then
 * calls UpdateMap. UpdateMap is also reached from OnMapReady and CalculatePlaces, so each object
 * group has an on-map flag that stops it being added twice. MapCenter fits _visibleBoundingBox
 * into _viewRectangle and does nothing until the map, the box and the rectangle all exist.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using PelteTix.Commands;
using PelteTix.Extensions;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views.Location;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;
using Rectangle = Xamarin.Forms.Rectangle;

using IRoute = PelteTix.Models.IRoute;
namespace PelteTix.ViewModels.Location
{
	public class RouteDetailsViewModel : BaseViewModel, ICancelablePage, INavigationAware
	{
		/// <summary>
		/// Lets OnAppearing run LoadData only once; later appearances only refresh marker
		/// visibility.
		/// </summary>
		private bool _first = true;

		private bool _isInitialized;
		private bool _isVisible;
		private bool _isCalculatingRoute;

		private IMapInterface _map;
		private GeoPolyline _routePolygon;
		private List<MapCircle> _places;
		private List<MapMarker> _alertsMarkers;
		private List<EventModel> _routeDetails;

		/// <summary>
		/// Each flag is set in UpdateMap when its group is added, so later UpdateMap calls skip
		/// that group.
		/// </summary>
		private bool _routeOnMap;
		private bool _placesOnMap;
		private bool _alertsOnMap;

		/// <summary>
		/// Area the camera fits: seeded from the start and end points in CreateBoundingBox, then
		/// merged with the polyline bounds in UpdateMap.
		/// </summary>
		private GeoBoundingBox _visibleBoundingBox;
		/// <summary>
		/// Size of the map view, taken from UpdateViewRectangle or, if that has not run yet, from
		/// map.ClipRect in OnMapReady.
		/// </summary>
		private Rectangle? _viewRectangle;

		public DelegateCommand CancelCommand { get; }
		public DelegateCommand CancelRouteCalculationCommand { get; }
		public new DelegateCommand MapConfigurationCommand { get; }
		public DelegateCommand MapCenterCommand { get; }
		public DelegateCommand MapOrientate2NorthCommand { get; }
		public Command<IMapInterface> OnMapReadyCommand { get; }

		public RouteModel RouteModel { get; } = new RouteModel();

		public RouteDetailsViewModel() : base(PageName.LocationRouteDetails)
		{
			CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
			// Clearing the flag ends the polling loop in LoadData, which then leaves the page
			// without an error alert.
			CancelRouteCalculationCommand = new DelegateCommand(() => { IsCalculatingRoute = false; });
			MapConfigurationCommand = CreatePushPageCommand(typeof(RouteDetailsMapConfigurationPage), ButtonLabel.LocationRouteDetailsMapConfiguration);
			MapCenterCommand = new DelegateCommand(() => { MapCenter(); });
			MapOrientate2NorthCommand = new DelegateCommand(() => { _map?.SetOrientation(0, MapAnimation.Linear); }).ObservesCanExecute(() => IsNotBusy);
			OnMapReadyCommand = new Command<IMapInterface>(OnMapReady);
		}

		public bool IsInitialized
		{
			get => _isInitialized;
			set => SetProperty(ref _isInitialized, value);
		}

		public bool IsCalculatingRoute
		{
			get => _isCalculatingRoute;
			set => SetProperty(ref _isCalculatingRoute, value);
		}

		public List<EventModel> RouteDetails
		{
			get => _routeDetails;
			set => SetProperty(ref _routeDetails, value);
		}

		/// <summary>
		/// Raises the change notification before awaiting address resolution, so bindings show the
		/// route at once; callers cannot await this async void method.
		/// </summary>
		public async void UpdateRoute(IRoute route)
		{
			RouteModel.Update(route);
			RaisePropertyChanged(nameof(RouteModel));
			await RouteModel.ResolveAddresses();
		}

		private async void LoadData()
		{
			IsBusy = true;

			// The events and alerts requests start before the polygon request is awaited, so all
			// three run at the same time.
			var eventsTask = DataStorage.ListRouteEventsAsync(RouteModel.Id);
			var alertsTask = DataStorage.ListRouteAlertsAsync(RouteModel.Id);
			var polygonResponse = await DataStorage.GetRoutePolygonAsync(RouteModel.Id);
			var events = await eventsTask;
			var alerts = await alertsTask;

			// Null alerts are allowed here because CalculatePlaces returns early on null; a
			// missing polygon fails only if the server is not still calculating it.
			if (events == null || (polygonResponse.Polygon == null && polygonResponse.Calculating == false))
			{
				await AlertUtil.AlertAsync(AppTexts.RouteDetails_Loading_Error_Title, AppTexts.RouteDetails_Loading_Error_Message);
				await Navigation.PopAsync();

				return;
			}

			var detailsTask = CalculateDetails(events);
			var placesTask = CalculatePlaces(alerts);

			if (polygonResponse.Polygon == null)
			{
				IsCalculatingRoute = true;

				int count = 0;

				// Each pass waits 100 ms, and only every 25th pass asks the server again, so it
				// polls about every 2.5 s. The loop stops when the server reports it is done, or
				// when cancel clears IsCalculatingRoute; cancel is checked after every pass.
				do
				{
					await Task.Delay(100);

					if (++count < 25)
					{
						continue;
					}

					count = 0;

					polygonResponse = await DataStorage.GetRoutePolygonAsync(RouteModel.Id);

					if (polygonResponse.Calculating == false)
					{
						break;
					}
				}
				while (IsCalculatingRoute);

				// A cancelled wait leaves without an alert, while a finished calculation with no
				// polygon shows the error before leaving.
				if (IsCalculatingRoute == false || (polygonResponse.Calculating == false && polygonResponse.Polygon == null))
				{
					if (IsCalculatingRoute)
					{
						await AlertUtil.AlertAsync(AppTexts.RouteDetails_Loading_Error_Title, AppTexts.RouteDetails_Loading_Error_Message);
					}

					await Navigation.PopAsyncIfCurrent(this);

					return;
				}

				IsCalculatingRoute = false;
			}

			_routePolygon = polygonResponse.Polygon;

			// Waiting here makes sure RouteDetails and the map objects are built before
			// IsInitialized is set and UpdateMap runs.
			await detailsTask;
			await placesTask;

			IsInitialized = true;

			UpdateMap();

			IsBusy = false;
		}

		/// <summary>
		/// Runs on a thread-pool thread and keeps only the power-on, power-off and movement OBD
		/// events, so RouteDetails is assigned and raises its change from that thread.
		/// </summary>
		private Task CalculateDetails(Event[] events)
		{
			return Task.Run(() =>
			{
				RouteDetails = events.Where(e => (e.EventType == EventType.PowerOnOBD || e.EventType == EventType.PowerOffOBD || e.EventType == EventType.MovementOBD)).Select(e => new EventModel(e, false)).ToList();
			});
		}

		/// <summary>
		/// Makes an alert marker for each zone enter, stop or leave alert. Only the alerts that
		/// have a PlaceId pass into usedPlaces.
		/// </summary>
		private async Task CalculatePlaces(AlertEvent[] alerts)
		{
			if (alerts == null)
			{
				return;
			}

			var markers = new List<MapMarker>();
			var showAlerts = Settings.Current.RouteMapShowAlerts;

			// The filter adds markers as a side effect, and ToList forces it to run fully before
			// markers is stored in _alertsMarkers.
			var usedPlaces = alerts
				.Where(e =>
				{
					if (e.AlertType == EventType.ZoneEnter || e.AlertType == EventType.ZoneStop || e.AlertType == EventType.ZoneLeave)
					{
						markers.Add(new MapMarker(new GeoCoordinates(e.Latitude, e.Longitude), MapsHelper.MarkerAlert)
						{
							IsVisible = showAlerts,
							ZIndex = 2
						});

						return e.PlaceId != null;
					}

					return false;
				})
				.Select(e => e.PlaceId.Value).ToList();

			_alertsMarkers = markers;

			// Places are fetched only when a zone alert names a place and the places setting is
			// on; places with a zero or negative radius get no circle.
			if (usedPlaces.Count > 0 && Settings.Current.RouteMapShowPlaces)
			{
				var places = await DataStorage.GetPlacesAsync();

				if (places == null)
				{
					return;
				}

				foreach (var place in places)
				{
					if (usedPlaces.Contains(place.Id) && place.Radius > 0)
					{
						(_places ??= new List<MapCircle>()).Add(new MapCircle
						{
							Center = new GeoCoordinates(place.Latitude, place.Longitude),
							Radius = place.Radius,
							LineWidth = (double)(int)Theme.PlaceStrokeWidth,
							LineColor = Theme.PlaceStrokeColor,
							FillColor = Theme.PlaceFillColor,

							IsVisible = Settings.Current.RouteMapShowPlaces,
							ZIndex = 0
						});
					}
				}
			}

			// If the page is visible the objects go on the map now; the later UpdateMap in
			// LoadData skips any group that is already drawn.
			if (_isVisible)
			{
				UpdateMap();
			}
		}

		/// <summary>
		/// Returns until OnMapReady has supplied the map, and OnMapReady calls it again then.
		/// </summary>
		private async void UpdateMap()
		{
			if (_map == null)
			{
				return;
			}

			CreateBoundingBox();

			if (_placesOnMap == false && _places != null)
			{
				_placesOnMap = true;
				_map.AddMapObjects(_places);
			}

			if (_alertsOnMap == false && _alertsMarkers != null)
			{
				_alertsOnMap = true;
				_map.AddMapObjects(_alertsMarkers);
			}

			if (_routeOnMap == false && _routePolygon != null)
			{
				_routeOnMap = true;

				var pStart = MapsHelper.CreateGeoCoordinatesIfValid(RouteModel.StartLatitude, RouteModel.StartLongitude);
				var pEnd = MapsHelper.CreateGeoCoordinatesIfValid(RouteModel.EndLatitude, RouteModel.EndLongitude);

				// With an empty polyline, a dashed straight line joins start and end, but only if
				// both points are valid.
				if (_routePolygon.Count == 0)
				{
					if (pStart != null && pEnd != null)
					{
						_map.AddMapObject(new MapPolyline(new GeoPolyline(new[] { pStart, pEnd }))
						{
							ZIndex = 1,
							Dashed = true,
							DashPrimaryLength = 8,
							DashSecondaryLength = 4,
							LineColor = Theme.LocationRouteColor,
							LineWidth = Theme.LocationRouteWidth
						});
					}
				}
				else
				{
					var pRouteStart = _routePolygon.First();
					var pRouteEnd = _routePolygon.Last();

					// Dashed connectors bridge any gap between the recorded start or end and the
					// matching end of the calculated polyline.
					if (pStart != null && pRouteStart != null && pStart != pRouteStart)
					{
						_map.AddMapObject(new MapPolyline(new GeoPolyline(new[] { pStart, pRouteStart }))
						{
							ZIndex = 1,
							Dashed = true,
							DashPrimaryLength = 8,
							DashSecondaryLength = 4,
							LineColor = Theme.LocationRouteColor,
							LineWidth = Theme.LocationRouteWidth
						});
					}

					_map.AddMapObject(new MapPolyline(_routePolygon)
					{
						ZIndex = 1,
						LineColor = Theme.LocationRouteColor,
						LineWidth = Theme.LocationRouteWidth
					});

					if (pEnd != null && pRouteEnd != null && pRouteEnd != pEnd)
					{
						_map.AddMapObject(new MapPolyline(new GeoPolyline(new[] { pRouteEnd, pEnd }))
						{
							ZIndex = 1,
							Dashed = true,
							DashPrimaryLength = 8,
							DashSecondaryLength = 4,
							LineColor = Theme.LocationRouteColor,
							LineWidth = Theme.LocationRouteWidth
						});
					}
				}

				if (pStart != null)
				{
					_map.AddMapObject(new MapMarker(pStart, MapsHelper.MarkerRouteStart)
					{
						ZIndex = 3
					});
				}

				if (pEnd != null)
				{
					_map.AddMapObject(new MapMarker(pEnd, MapsHelper.MarkerRouteEnd)
					{
						ZIndex = 3
					});
				}

				if (_routePolygon.Count > 0)
				{
					_visibleBoundingBox = _visibleBoundingBox == null ? new GeoBoundingBox(_routePolygon.BoundingBox()) : _visibleBoundingBox.Merge(_routePolygon.BoundingBox());
				}

				// Fallback with radius 20 around the tenant's default center when neither the
				// endpoints nor the polyline gave a box.
				if (_visibleBoundingBox == null)
				{
					_visibleBoundingBox = GeoBoundingBox.FromCenterAndRadius(new GeoCoordinates(Tenant.DefaultMapCenterLatitude, Tenant.DefaultMapCenterLongitude), 20);
				}
			}

			// Centers with linear animation after a 150 ms pause.
			await Task.Delay(150);
			MapCenter(true);
		}

		private void MapCenter(bool auto = false)
		{
			if (_map == null || _visibleBoundingBox == null || _viewRectangle == null)
			{
				return;
			}

			double heading = 0;

			if (Tenant.RoutesOriented2North == false)
			{
				// Adds the bearing from start to end to the angle of the view's diagonal. For
				// example, a 100×100 view gives atan2 = 45°, and a bearing of 330° gives 375°,
				// which wraps to 15°. Only one wrap is applied.
				heading = (new GeoCoordinates(RouteModel.StartLatitude, RouteModel.StartLongitude).GetHeadingTo(new GeoCoordinates(RouteModel.EndLatitude, RouteModel.EndLongitude)) + Math.Atan2(_viewRectangle.Value.Width, _viewRectangle.Value.Height) * (180d / Math.PI));

				if (heading > 360)
				{
					heading -= 360;
				}
			}

			try
			{
				if (Device.RuntimePlatform == Device.Android)
				{
					// On Android the transform center moves 17.5 units down from the view's
					// center.
					_map.TransformCenter = _viewRectangle.Value.Center.Offset(0, 17.5);
				}

				// A negative Inflate shrinks the target by 17.5 on each side and 35 on top and
				// bottom. For example, a 400×800 view becomes 365×730 at (17.5, 35).
				_map.ZoomTo(_visibleBoundingBox, _viewRectangle.Value.Inflate(-17.5, -35), auto ? MapAnimation.Linear : MapAnimation.None, heading);
			}
			catch (Exception)
			{
				Debugger.Break();
			}
		}

		/// <summary>
		/// Replaces the view size and centers again with no animation.
		/// </summary>
		public void UpdateViewRectangle(double width, double height)
		{
			_viewRectangle = new Rectangle(0, 0, width, height);

			MapCenter();
		}

		private async void OnMapReady(IMapInterface map)
		{
			// A size already set by UpdateViewRectangle is kept. The short delay runs before the
			// first UpdateMap.
			map.Center = new GeoCoordinates(Tenant.DefaultMapCenterLatitude, Tenant.DefaultMapCenterLongitude);

			if (_viewRectangle == null)
			{
				_viewRectangle = map.ClipRect;
			}

			_map = map;

			await Task.Delay(20);

			UpdateMap();
		}

		/// <summary>
		/// Runs only while no box exists. Endpoints more than 20 apart get a box spanning both.
		/// Otherwise the box is radius 200 around whichever point is valid. With no valid point it
		/// stays null until UpdateMap merges in the polyline or uses the fallback.
		/// </summary>
		private void CreateBoundingBox()
		{
			if (_visibleBoundingBox == null)
			{
				var pStart = MapsHelper.CreateGeoCoordinatesIfValid(RouteModel.StartLatitude, RouteModel.StartLongitude);
				var pEnd = MapsHelper.CreateGeoCoordinatesIfValid(RouteModel.EndLatitude, RouteModel.EndLongitude);

				if (pStart == null && pEnd == null)
				{
					_visibleBoundingBox = null;

					return;
				}

				if (pStart != null && pEnd != null && pStart.DistanceTo(pEnd) > 20)
				{
					_visibleBoundingBox = new GeoBoundingBox(new List<GeoCoordinates>{ pStart, pEnd });
				}
				else
				{
					_visibleBoundingBox = GeoBoundingBox.FromCenterAndRadius((pStart ?? pEnd), 200);
				}
			}
		}

		/// <summary>
		/// Applies the current show-places and show-alerts settings to the existing objects each
		/// time the page reappears.
		/// </summary>
		private void UpdateMarkersVisibility()
		{
			if (_places != null)
			{
				var visible = Settings.Current.RouteMapShowPlaces;

				foreach (var marker in _places)
				{
					marker.IsVisible = visible;
				}
			}

			if (_alertsMarkers != null)
			{
				var visible = Settings.Current.RouteMapShowAlerts;

				foreach (var marker in _alertsMarkers)
				{
					marker.IsVisible = visible;
				}
			}
		}

		public void WillAppear()
		{

		}

		public void HasDisappear()
		{

		}

		public void OnAppearing()
		{
			if (_first)
			{
				_first = false;
				_isVisible = true;

				LoadData();
			}
			else
			{
				UpdateMarkersVisibility();
			}
		}

		public void OnDisappearing()
		{
			// Keeps a late CalculatePlaces from calling UpdateMap while the page is hidden.
			_isVisible = false;
		}
	}
}
