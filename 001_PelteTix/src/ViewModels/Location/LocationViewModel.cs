/*
 * Drives a location tab that shows the vehicle's last reported position as a map marker, the four
 * most recent routes, and driving statistics charted by week, month or year. Heartbeats drive the
 * refresh: while the page is visible, OnHeartbeat refreshes service status, last routes and
 * statistics in parallel, then redraws the marker. Map calls are inert until OnMapReady supplies
 * the map. Statistics are held per service in a disk-cached dictionary, fetched only for years not
 * yet complete, and summed into ChartRecord items for the chosen period and date. Page appear and
 * disappear events add and remove the settings and message subscriptions, and app sleep and resume
 * pause the map only while the page is visible.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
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
using PelteTix.Views.Location;
using PelteTix.Views.Navigator;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;

namespace PelteTix.ViewModels.Location;

public class LocationViewModel : BaseViewModel, ITabBarNavigationAware, INavigationAware, IHeartbeatAware, IApplicationLifecycleAware
{
	#region Members

	/// <summary>
	/// Set by OnAppearing and cleared by OnDisappearing; heartbeats, sleep and resume act only
	/// while it is true.
	/// </summary>
	private bool _isVisible = false;
	/// <summary>
	/// True until the first OnAppearing, which then seeds the previous-position fields once.
	/// </summary>
	private bool _first = true;
	private IMapInterface? _map;
	/// <summary>
	/// Created hidden at (0,0) and added to the map once in OnMapReady; UpdateMap then moves it,
	/// shows it and swaps its icon.
	/// </summary>
	private readonly MapMarker _marker;
	/// <summary>
	/// Set to double.MaxValue on first appearance so the first real position always differs and
	/// gets drawn.
	/// </summary>
	private double _previousLatitude;
	private double _previousLongitude;
	private VehicleMovementStatus _previousMovementStatus;
	private double _mileage = 0;
	private LocationMapCenterMode _mapCenterMode;
	private bool _lastRoutesInitialized;
	private bool _lastRoutesHasError;
	/// <summary>
	/// Start time of the last last-routes request, used to throttle LoadLastRoutes.
	/// </summary>
	private DateTime _lastLastRoutesUpdated;
	/// <summary>
	/// Loaded from the disk cache in UpdateStatistics; charts run only after StatisticsInitialized,
	/// which is set after this is loaded.
	/// </summary>
	private ServicesStatisticsDictionary? _statistics;
	private bool _statisticsInitialized;
	private bool _statisticsIsEmpty;
	private bool _statisticsHasError;
	private DateTime _lastStatisticsUpdated;
	/// <summary>
	/// Any date inside the period shown; the step commands move it by one week, month or year.
	/// </summary>
	private DateTime _currentChartDate;
	private ChartUnits _units;
	private ChartPeriod _period;
	private int _totalRoutes;
	private double _totalDistance;
	private TimeSpan _totalTime;
	private double _averageSpeed;
	/// <summary>
	/// Earliest day holding statistics, the lower bound for stepping back; today until the first
	/// statistics pass.
	/// </summary>
	private DateTime _minDate;

	#endregion Members

	public LocationViewModel()
	{
		// Logged when the tab is selected, not when it is built.
		AnalyticsPageName = PageName.Location;
		_marker = new MapMarker(new GeoCoordinates(0, 0), MapsHelper.MarkerStopped) { IsVisible = false };
		// ServiceStatus is read once here; UpdateMap and MapCenter read position and status
		// through this same reference.
		ServiceStatus = HeartbeatService.Current.ServiceStatus;
		OnMapReadyCommand = new Command<IMapInterface>(OnMapReady);
		MapCenterCommand = new DelegateCommand(ToggleMapCenter);
		MapOrientate2NorthCommand = new DelegateCommand(OrientateMapToNorth);
		// CanExecute follows IsNotBusy, so the button is disabled while Navigator is pushing
		// pages.
		NavigatorCommand = new DelegateCommand(Navigator).ObservesCanExecute(() => IsNotBusy);
		RoutesHistoricCommand = CreatePushPageCommand(typeof(RoutesHistoricPage), ButtonLabel.LocationRoutesHistoric);
		RouteDetailsCommand = CreatePushPageCommand<RouteModel>(typeof(RouteDetailsPage), ButtonLabel.LocationRouteDetails, route => new object[] { route });
		// CanExecute runs the same step computation, so the buttons disable at either edge of the
		// range.
		IncreaseChartDateCommand = new DelegateCommand(GoToNextChartDate).ObservesCanExecute(() => CanIncreaseChartDate);
		DecreaseChartDateCommand = new DelegateCommand(GoToPreviousChartDate).ObservesCanExecute(() => CanDecreaseChartDate);
		// The names follow the enums' order, as the pickers select by index.
		UnitsNames = new[] { AppTexts.Location_Statistics_Units_Kilometers, AppTexts.Location_Statistics_Units_Time, AppTexts.Location_Statistics_Units_Travels };
		PeriodsNames = new[] { AppTexts.Location_Statistics_Period_Week, AppTexts.Location_Statistics_Period_Month, AppTexts.Location_Statistics_Period_Year };
		StatisticsChartData = new ObservableCollection<ChartRecord>();
		_currentChartDate = DateTime.Today;
		_minDate = DateTime.Today;
	}

	#region Command Methods

	public Command<IMapInterface> OnMapReadyCommand { get; }

	public DelegateCommand MapCenterCommand { get; }

	public DelegateCommand MapOrientate2NorthCommand { get; }

	public DelegateCommand NavigatorCommand { get; }

	public DelegateCommand RoutesHistoricCommand { get; }

	public DelegateCommand<RouteModel> RouteDetailsCommand { get; }

	public DelegateCommand IncreaseChartDateCommand { get; }

	public DelegateCommand DecreaseChartDateCommand { get; }

	/// <summary>
	/// Swaps Car and Me only; Both is left as is, and the map is re-centred for whichever mode
	/// results.
	/// </summary>
	private void ToggleMapCenter()
	{
		IsBusy = true;

		switch (MapCenterMode)
		{
			case LocationMapCenterMode.Car:
				MapCenterMode = LocationMapCenterMode.Me;
				break;

			case LocationMapCenterMode.Me:
				MapCenterMode = LocationMapCenterMode.Car;
				break;
		}

		MapCenter();

		IsBusy = false;
	}

	private void OrientateMapToNorth()
	{
		// Orientation 0 turns the map back to north.
		_map?.SetOrientation(0, MapAnimation.Bow);
	}

	/// <summary>
	/// A null step means the range end was reached, and the date is left unchanged.
	/// </summary>
	private void GoToNextChartDate()
	{
		DateTime? date = IncreaseChartDate();
		if (date.HasValue)
		{
			CurrentChartDate = date.Value;
		}
	}

	private void GoToPreviousChartDate()
	{
		DateTime? date = DecreaseChartDate();
		if (date.HasValue)
		{
			CurrentChartDate = date.Value;
		}
	}

	#endregion Command Methods

	#region Property Changed Handling

	/// <summary>
	/// A change to navigator favorites forces a last-routes reload, bypassing the refresh interval.
	/// </summary>
	private async void SettingsOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		switch (e.PropertyName)
		{
			case nameof(Settings.NavigatorFavorites):
				await LoadLastRoutes(true);
				break;
		}
	}

	#endregion Property Changed Handling

	#region Map Control

	/// <summary>
	/// Does nothing while hidden; each of the three refreshes throttles itself, so most heartbeats
	/// fetch only the service status.
	/// </summary>
	public async void OnHeartbeat()
	{
		if (_isVisible)
		{
			await Task.WhenAll
			(
				HeartbeatService.Current.UpdateServiceStatusAsync(),
				LoadLastRoutes(),
				UpdateStatistics()
			);

			ServiceStatus data = HeartbeatService.Current.ServiceStatus;

			// Falls back to the device's stored mileage, then 0, when the status is empty or has
			// an error.
			Mileage = data.IsEmpty || data.HasError ? Settings.Current.CurrentDevice?.Mileage ?? 0 : data.TotalMileage;

			// Not forced, so the marker moves only if something changed.
			UpdateMap(false);
		}
	}

	public void OnSelectedAsCurrentTab()
	{
		Analytics.LogPage(AnalyticsPageName);

		// Each time the tab is selected, centring goes back to the car.
		MapCenterMode = LocationMapCenterMode.Car;
	}

	public void OnDeselectedAsCurrentTab()
	{
	}

	public void WillAppear()
	{
		// Forces a reload on the message; the id it carries is ignored.
		MessagingService.Current.Subscribe<long>(MessageKey.ReloadLastRoutes, async (_, id) => { await LoadLastRoutes(true); });
		Settings.Current.PropertyChanged += SettingsOnPropertyChanged;
	}

	/// <summary>
	/// Removes both subscriptions added in WillAppear.
	/// </summary>
	public void HasDisappear()
	{
		Settings.Current.PropertyChanged -= SettingsOnPropertyChanged;
		MessagingService.Current.Unsubscribe<long>(MessageKey.ReloadLastRoutes);
	}

	public void OnAppearing()
	{
		// Only on the first appearance: MaxValue coordinates and Unknown status make UpdateMap
		// treat the next status as new.
		if (_first)
		{
			_first = false;
			_previousLatitude = double.MaxValue;
			_previousLongitude = double.MaxValue;
			_previousMovementStatus = VehicleMovementStatus.Unknown;
		}

		_isVisible = true;
		MapResume();
		// Refreshes at once instead of waiting for the next heartbeat.
		OnHeartbeat();
	}

	public void OnDisappearing()
	{
		_isVisible = false;
		MapPause();
	}

	/// <summary>
	/// Only while visible, since OnDisappearing has already paused the map otherwise.
	/// </summary>
	public void OnSleep()
	{
		if (_isVisible)
		{
			MapPause();
		}
	}

	public void OnResume()
	{
		if (_isVisible)
		{
			MapResume();
		}
	}

	private void MapResume()
	{
		_map?.Resume();
	}

	private void MapPause()
	{
		_map?.Pause();
	}

	public LocationMapCenterMode MapCenterMode
	{
		get => _mapCenterMode;
		set => SetProperty(ref _mapCenterMode, value);
	}

	public double Mileage
	{
		get => _mileage;
		set => SetProperty(ref _mileage, value);
	}

	public ServiceStatus ServiceStatus { get; }

	/// <summary>
	/// Forced only from OnMapReady; otherwise it redraws just when position, movement status or
	/// marker visibility changed.
	/// </summary>
	private void UpdateMap(bool forced)
	{
		if (_map == null)
		{
			return;
		}

		var latitude = ServiceStatus.Latitude;
		var longitude = ServiceStatus.Longitude;
		var movementStatus = ServiceStatus.MovementStatus;

		// On a status error the map zooms to the last known position from any source and the
		// marker is hidden.
		if (ServiceStatus.HasError)
		{
			MapZoom(GeoBoundingBox.FromCenterAndRadius(MapsHelper.LastKnownPositionFromAnySource, Tenant.DefaultMapZoomRadius), animation: false);
			_marker.IsVisible = false;
		}
		else
		{
			// A hidden marker also forces a redraw, so the first good status after an error shows
			// the car again.
			if (forced || movementStatus != _previousMovementStatus || latitude != _previousLatitude || longitude != _previousLongitude || !_marker.IsVisible)
			{
				var coordinates = new GeoCoordinates(latitude, longitude);
				// True on the first draw or after the marker was hidden; then the centring below
				// jumps with no animation instead of gliding.
				bool animation = _previousMovementStatus == VehicleMovementStatus.Unknown || !_marker.IsVisible;
				
				// Saved before drawing so the next heartbeat compares against this position.
				_previousLatitude = latitude;
				_previousLongitude = longitude;
				_previousMovementStatus = movementStatus;
				
				// Only Car mode follows the car; a forced call zooms to the default radius, others
				// just move the centre.
				if (MapCenterMode == LocationMapCenterMode.Car)
				{
					if (forced)
					{
						MapZoom(GeoBoundingBox.FromCenterAndRadius(coordinates, Tenant.DefaultMapZoomRadius), animation: false);
					}
					else
					{
						_map.SetCenter(coordinates, animation ? MapAnimation.None : MapAnimation.Linear);
					}
				}

				// Moving and Towed use the movement icon; every other status uses the stopped
				// icon.
				_marker.SetIcon(movementStatus == VehicleMovementStatus.Moving || movementStatus == VehicleMovementStatus.Towed ? MapsHelper.MarkerMovement : MapsHelper.MarkerStopped);
				_marker.Coordinates = coordinates;
				_marker.IsVisible = true;
			}
		}
	}

	/// <summary>
	/// Picks a box: Both with the car and phone positions known covers both; Car mode, or an
	/// unknown phone position, centres on the car; otherwise a known phone position centres on the
	/// phone, also after a status error. With an error and no phone position, nothing moves.
	/// </summary>
	private void MapCenter()
	{
		if (_map == null)
		{
			return;
		}

		// Example: mode Me, no error, valid phone: not Both, not Car and the phone is valid, so
		// the third branch centres on the phone.
		var locationPosition = MapServices.PositioningManager.LastKnownPosition;

		var statusError = ServiceStatus.HasError;
		GeoBoundingBox? boundingBox = null;

		if (!statusError && locationPosition.IsValid && MapCenterMode == LocationMapCenterMode.Both)
		{
			boundingBox = new GeoBoundingBox(new[] { new GeoCoordinates(ServiceStatus.Latitude, ServiceStatus.Longitude), locationPosition.Coordinates! });
		}
		else if (!statusError && (MapCenterMode == LocationMapCenterMode.Car || !locationPosition.IsValid))
		{
			boundingBox = GeoBoundingBox.FromCenterAndRadius(new GeoCoordinates(ServiceStatus.Latitude, ServiceStatus.Longitude), Tenant.DefaultMapZoomRadius);
		}
		else if (locationPosition.IsValid && (MapCenterMode == LocationMapCenterMode.Me || !statusError))
		{
			boundingBox = GeoBoundingBox.FromCenterAndRadius(locationPosition.Coordinates!, Tenant.DefaultMapZoomRadius);
		}

		if (boundingBox is not null)
		{
			// Orientation 0 also turns the map back to north.
			MapZoom(boundingBox, 0);
		}
	}

	private void MapZoom(GeoBoundingBox? boundingBox, double orientation = -1, bool animation = true)
	{
		// Both callers return early when _map is null before reaching here.
		_map!.ZoomTo(boundingBox!, MapAnimation.Linear, orientation);
	}

	/// <summary>
	/// Until this runs _map is null, so the earlier map calls do nothing.
	/// </summary>
	private void OnMapReady(IMapInterface map)
	{
		_map = map;
		// Starts at the last known position before any status has been drawn.
		_map.Center = MapsHelper.LastKnownPositionFromAnySource;
		_map.CopyrightMargin = 30;
		_map.SetMapLayerCategoryVisibility(new List<MapLayerCategory>()
		{
			MapLayerCategory.LocalDynamicLandmark,
			MapLayerCategory.SponsoredPoi
		}, true);

		_map.PositionIndicator.IsVisible = true;
		_map.PositionIndicator.IsAccuracyIndicatorVisible = false;

		_map.AddMapObject(_marker);

		// Car mode plus a forced update zooms straight to the car.
		MapCenterMode = LocationMapCenterMode.Car;
		UpdateMap(true);
	}

	private async void Navigator()
	{
		if (_map == null)
		{
			return;
		}

		IsBusy = true;

		AnalyticsLogButtonClick(ButtonLabel.LocationNavigator);
		// The navigator page goes underneath without animation and the search page on top, so
		// going back from the search lands on the navigator.
		await Navigation.PushAsync(new NavigatorPage(), false);
		await Navigation.PushAsync(new NavigatorSearchPage(_map.Center, MapsHelper.LastKnownPositionFromAnySource));

		IsBusy = false;
	}

	#endregion Map Control

	#region Last Routes

	public ObservableRangeCollection<RouteModel> LastRoutes { get; } = new();

	/// <summary>
	/// LastRoutesHasError depends on this flag, so it is raised too.
	/// </summary>
	public bool LastRoutesInitialized
	{
		get => _lastRoutesInitialized;
		set
		{
			if (SetProperty(ref _lastRoutesInitialized, value))
			{
				RaisePropertyChanged(nameof(LastRoutesHasError));
			}
		}
	}

	public bool LastRoutesHasError
	{
		// The error shows only while no routes have ever loaded; later failures keep the old list
		// on screen.
		get => _lastRoutesHasError && !_lastRoutesInitialized;
		set => SetProperty(ref _lastRoutesHasError, value);
	}

	private async Task LoadLastRoutes(bool forced = false)
	{
		// Skips when the session is invalid or offline, or when not forced, with no pending error,
		// inside the refresh interval; a pending error retries on every heartbeat.
		if (HeartbeatService.Current.SessionInvalidated || !Settings.Current.IsConnected || (!forced && !LastRoutesHasError && DateTime.Now - _lastLastRoutesUpdated < Tenant.LastRoutesRefreshInterval))
		{
			return;
		}

		_lastLastRoutesUpdated = DateTime.Now;

		// Newest first, offset 0, four routes; null means the request failed.
		Route[]? routes = await DataStorage.ListRoutesAsync(null, null, OrderType.Descending, 0, 4);

		if (routes == null)
		{
			LastRoutesHasError = true;
			return;
		}

		LastRoutesHasError = false;
		LastRoutesInitialized = true;

		// Swaps the whole list; each route resolves its end address as it is built.
		LastRoutes.ReplaceWith(routes.Select(r =>
		{
			var route = new RouteModel(r);
			route.ResolveEndAddress();
			return route;
		}));
	}

	#endregion

	#region Chart Data

	/// <summary>
	/// Raised before and after a chart rebuild; the bool is true when fresh statistics triggered
	/// it.
	/// </summary>
	public event EventHandler<bool>? ChartUpdating;

	public event EventHandler<bool>? ChartUpdated;

	public string[] UnitsNames { get; }

	public string[] PeriodsNames { get; }

	public bool StatisticsInitialized
	{
		get => _statisticsInitialized;
		set => SetProperty(ref _statisticsInitialized, value);
	}

	public bool StatisticsIsEmpty
	{
		// An error also reads as empty, so the view falls back to its empty state.
		get => _statisticsIsEmpty || _statisticsHasError;
		set => SetProperty(ref _statisticsIsEmpty, value);
	}

	public bool StatisticsHasError
	{
		get => _statisticsHasError;
		set
		{
			if (SetProperty(ref _statisticsHasError, value))
			{
				RaisePropertyChanged(nameof(StatisticsIsEmpty));
			}
		}
	}

	/// <summary>
	/// Computed by running the step itself; null means the date is at the edge of the range.
	/// </summary>
	public bool CanIncreaseChartDate => IncreaseChartDate() is not null;

	public bool CanDecreaseChartDate => DecreaseChartDate() is not null;

	public DateTime CurrentChartDate
	{
		get => _currentChartDate;
		set
		{
			if (SetProperty(ref _currentChartDate, value))
			{
				RaisePropertyChanged(nameof(CanIncreaseChartDate));
				RaisePropertyChanged(nameof(CanDecreaseChartDate));
				// A new date rebuilds the chart and re-checks both step buttons.
				UpdateCharts();
			}
		}
	}

	public ChartUnits Units
	{
		get => _units;
		set
		{
			if (SetProperty(ref _units, value))
			{
				// A unit change re-raises CurrentChartDate and rebuilds the values.
				RaisePropertyChanged(nameof(CurrentChartDate));
				UpdateCharts();
			}
		}
	}

	public ChartPeriod Period
	{
		get => _period;
		set
		{
			if (SetProperty(ref _period, value))
			{
				// A new period changes the step size, so both step buttons are re-checked.
				RaisePropertyChanged(nameof(CurrentChartDate));
				RaisePropertyChanged(nameof(CanIncreaseChartDate));
				RaisePropertyChanged(nameof(CanDecreaseChartDate));
				UpdateCharts();
			}
		}
	}

	public int TotalRoutes
	{
		get => _totalRoutes;
		set => SetProperty(ref _totalRoutes, value);
	}

	public double TotalDistance
	{
		get => _totalDistance;
		set => SetProperty(ref _totalDistance, value);
	}

	public TimeSpan TotalTime
	{
		get => _totalTime;
		set => SetProperty(ref _totalTime, value);
	}

	public double AverageSpeed
	{
		get => _averageSpeed;
		set => SetProperty(ref _averageSpeed, value);
	}

	public ObservableCollection<ChartRecord> StatisticsChartData { get; set; }

	/// <summary>
	/// Example for Month with today 15 March: from 20 Feb the step gives 20 Mar, not past 31 Mar,
	/// so allowed; from 20 Mar it gives 20 Apr, past 31 Mar, so null. Week stops after the current
	/// week's end, Year at the current year.
	/// </summary>
	private DateTime? IncreaseChartDate()
	{
		DateTime? date;
		var today = DateTime.Today;
		switch (Period)
		{
			case ChartPeriod.Week:
				date = CurrentChartDate.AddDays(7);
				if (date.Value > today.WeekEnd())
				{
					date = null;
				}
				break;

			case ChartPeriod.Month:
				date = CurrentChartDate.AddMonths(1);
				if (date.Value > new DateTime(today.Year, today.Month, 1).AddMonths(1).AddDays(-1))
				{
					date = null;
				}
				break;

			default:
				date = CurrentChartDate.Year >= today.Year ? null : CurrentChartDate.AddYears(1);
				break;
		}

		return date;
	}

	/// <summary>
	/// Mirrors the forward step against _minDate: its week start, the first of its month, or its
	/// year.
	/// </summary>
	private DateTime? DecreaseChartDate()
	{
		DateTime? date;
		switch (Period)
		{
			case ChartPeriod.Week:
				date = CurrentChartDate.AddDays(-7);
				if (date.Value < _minDate.WeekStart())
				{
					date = null;
				}
				break;

			case ChartPeriod.Month:
				date = CurrentChartDate.AddMonths(-1);
				if (date.Value < new DateTime(_minDate.Year, _minDate.Month, 1))
				{
					date = null;
				}
				break;

			default:
				date = CurrentChartDate.Year <= _minDate.Year ? null : CurrentChartDate.AddYears(-1);
				break;
		}

		return date;
	}

	/// <summary>
	/// Does nothing before the first statistics pass; the totals are recomputed along with the
	/// records.
	/// </summary>
	private void UpdateCharts(bool forced = false)
	{
		if (!StatisticsInitialized)
		{
			return;
		}

		ChartUpdating?.Invoke(this, forced);

		switch (Period)
		{
			case ChartPeriod.Week:
				CalculateWeekChart();
				break;

			case ChartPeriod.Month:
				CalculateMonthChart();
				break;

			case ChartPeriod.Year:
				CalculateYearChart();
				break;
		}

		ChartUpdated?.Invoke(this, forced);
	}

	/// <summary>
	/// Throttled like LoadLastRoutes, but a pending error retries at once.
	/// </summary>
	private async Task UpdateStatistics()
	{
		if (HeartbeatService.Current.SessionInvalidated || !Settings.Current.IsConnected || (!StatisticsHasError && DateTime.Now - _lastStatisticsUpdated < Tenant.StatisticsRefreshInterval))
		{
			return;
		}

		_lastStatisticsUpdated = DateTime.Now;

		try
		{
			_statistics ??= await DiskCacheService.GetStatistics();

			var tasks = new List<Task<(QualityDataItem[]?, int, long)>>();

			int start = DateTime.Today.Year;
			// Floors at 2015; with no current service or first year, only the current year is
			// loaded. Example: this year 2024, first year 2021 gives four years, 2024 down to
			// 2021.
			int end = Math.Max(2015, Settings.Current.CurrentService?.FirstYearWithStatistics ?? start);
            int yearCount = start - end + 1;
			long serviceId = Settings.Current.CurrentServiceId;

			var serviceStatistics = _statistics[serviceId];

            for (int i = 0; i < yearCount; i++)
			{
                int year = start - i;
                YearLoadStatus? yearStatus = serviceStatistics?.Years[year];
                if (yearStatus is {Loaded: true})
				{
					var lastLoadDateTime = yearStatus.Date;
					// Example: 2022 last loaded on 5 Jan 2023 is complete and skipped; 2023 loaded
					// on 31 Dec 2023 is fetched again.
					if (lastLoadDateTime.Year > yearStatus.Year)
					{
						// Already completed, must not ask this year again...
						continue;
					}
				}

                // Each task yields the items, or null, with the year and service id, which are
                // matched back below.
                tasks.Add(DataStorage.QualityDataAsync(year, serviceId));
			}

			var results = await Task.WhenAll(tasks);
			// Results are dropped if the session was invalidated during the fetch.
			if (HeartbeatService.Current.SessionInvalidated)
			{
				return;
			}

			// minDate starts at the earliest day already held for this service, years skipped as
			// complete included, or at today, and goes down through items fetched in this pass.
			var minDate = serviceStatistics?.Days.Count > 0 ? serviceStatistics.Days.Keys.Min() : DateTime.Today;
			var auxiliaryQueryHasData = true;
			var auxiliaryQueryHasError = false;

			foreach ((QualityDataItem[]? data, int year, long resultServiceId) in results)
			{
				// Service and year entries are created on first use.
				var srv = _statistics[resultServiceId];
				if (srv == null)
				{
					_statistics[resultServiceId] = srv = new ServicesStatistics(resultServiceId);
				}

				var yearStatus = srv.Years[year];
				if (yearStatus == null)
				{
					srv.Years[year] = yearStatus = new YearLoadStatus(year);
				}
                // Stamped even when the fetch failed; Loaded is set only when data came back.
                yearStatus.Date = DateTime.Now;
				if (data is not null)
				{
                    yearStatus.Loaded = true;
					foreach (QualityDataItem item in data)
					{
						var date = item.Date;
						// A fetched day replaces any cached entry for that date.
						srv[date] = new StatisticsDataItem(item);
						if (date < minDate)
						{
							minDate = date;
						}
					}

					if (data.Length > 0)
					{
						// Starts true and is cleared by any year that returned items; it feeds
						// StatisticsIsEmpty.
						auxiliaryQueryHasData = false;
					}
				}
				else if (!StatisticsInitialized)
				{
					// A failed year counts as an error only before the first completed pass.
					auxiliaryQueryHasError = true;
				}
			}

			StatisticsHasError = auxiliaryQueryHasError;
			StatisticsIsEmpty = auxiliaryQueryHasData;

			// The cache is written only when at least one year was requested.
			if (results.Length > 0)
			{
				DiskCacheService.SaveStatistics(_statistics);
			}

			_minDate = minDate;

			RaisePropertyChanged(nameof(CanDecreaseChartDate));
			RaisePropertyChanged(nameof(CanIncreaseChartDate));
			// Set before UpdateCharts, which returns early while this is false.
			StatisticsInitialized = true;

			UpdateCharts(true);
		}
		catch (Exception _)
		{
			Debugger.Break();
		}
	}

	/// <summary>
	/// Time is in milliseconds; 3,600,000 ms is one hour. Example: 120 in 5,400,000 ms (1.5 h)
	/// gives an average of 80.0; zero time gives 0.
	/// </summary>
	private void UpdateTotals(double totalDistance, long totalTime, int totalRoutes)
	{
		TotalRoutes = totalRoutes;
		TotalDistance = Math.Round(totalDistance, 0);
		TotalTime = TimeSpan.FromMilliseconds(totalTime);

		if (totalTime == 0)
		{
			AverageSpeed = 0;
		}
		else
		{
			AverageSpeed = Math.Round(totalDistance / (totalTime / 3600000D), 1);
		}
	}

	private void AddChartRecord(DateTime date, double distance, long time, int routes)
	{
		// Value is the plotted figure for Units: rounded distance, raw milliseconds, or route
		// count.
		var statistics = new ChartRecord
		{
			Date = date,
			Value = Units == ChartUnits.Kilometers ? Math.Round(distance, 0) : Units == ChartUnits.Time ? time : routes,
			TotalDistance = distance,
			TotalTime = TimeSpan.FromMilliseconds(time),
			TotalRoutes = routes,
			AverageSpeed = routes == 0 ? 0 : Math.Round(distance / (time / 3600000D), 1)
		};

		StatisticsChartData.Add(statistics);
	}

	/// <summary>
	/// Walks each day of the year, leap years included, into twelve monthly buckets; every month
	/// gets a record, even with no data.
	/// </summary>
	private void CalculateYearChart()
	{
		int year = CurrentChartDate.Year;

		var tree = _statistics[Settings.Current.CurrentServiceId];
		StatisticsChartData.Clear();
		if (tree == null)
		{
			return;
		}

		var distances = new double[12];
		var times = new long[12];
		var routes = new int[12];

		int days = DateTime.IsLeapYear(year) ? 366 : 365;
		var date = new DateTime(year, 1, 1);
		for (int i = 1; i <= days; i++)
		{
			var data = tree[date];
			if (data != null)
			{
				int index = data.Date.Month - 1;
				distances[index] += data.Distance;
				times[index] += data.Time;
				routes[index] += data.Routes;
			}

			date = date.AddDays(1);
		}

		double totalDistance = 0;
		long totalTime = 0;
		int totalRoutes = 0;
		for (int i = 0; i <= 11; i++)
		{
			AddChartRecord(new DateTime(year, i + 1, 1), distances[i], times[i], routes[i]);
			totalDistance += distances[i];
			totalTime += times[i];
			totalRoutes += routes[i];
		}

		UpdateTotals(totalDistance, totalTime, totalRoutes);
	}

	/// <summary>
	/// Each record sums seven consecutive days starting from the week start of the month's first
	/// day, dated by the first day of that week.
	/// </summary>
	private void CalculateMonthChart()
	{
		var tree = _statistics[Settings.Current.CurrentServiceId];
		StatisticsChartData.Clear();
		if (tree == null)
		{
			return;
		}

		double totalDistance = 0;
		long totalTime = 0;
		int totalRoutes = 0;

		var first = new DateTime(CurrentChartDate.Year, CurrentChartDate.Month, 1);
		var date = first.WeekStart();

		var end = (first.AddMonths(1).AddDays(-1).WeekEnd() - date).TotalDays;
		// The inner loop also advances i, so i counts days already used as well as weeks.
		for (int i = 1; i < end; i++)
		{
			double distances = 0;
			long times = 0;
			int routes = 0;
			var initWeek = date;
			for (int j = 0; j < 7; j++)
			{
				var data = tree[date];
				if (data != null)
				{
					distances += data.Distance;
					times += data.Time;
					routes += data.Routes;
				}

				date = date.AddDays(1);
				i++;
			}

			AddChartRecord(initWeek, distances, times, routes);
			totalDistance += distances;
			totalTime += times;
			totalRoutes += routes;
		}

		UpdateTotals(totalDistance, totalTime, totalRoutes);
	}

	/// <summary>
	/// Always seven records from the week start, with zeros for days without data.
	/// </summary>
	private void CalculateWeekChart()
	{
		var tree = _statistics[Settings.Current.CurrentServiceId];
		StatisticsChartData.Clear();
		if (tree == null)
		{
			return;
		}

		double totalDistance = 0;
		long totalTime = 0;
		int totalRoutes = 0;

		var date = CurrentChartDate.WeekStart();
		for (int i = 0; i < 7; i++)
		{
			var data = tree[date];
			if (data is null)
			{
				AddChartRecord(date, 0, 0, 0);
			}
			else
			{
				AddChartRecord(date, data.Distance, data.Time, data.Routes);
				totalDistance += data.Distance;
				totalTime += data.Time;
				totalRoutes += data.Routes;
			}

			date = date.AddDays(1);
		}

		UpdateTotals(totalDistance, totalTime, totalRoutes);
	}

	#endregion
}

/// <summary>
/// One chart bar: Value holds the figure chosen by Units, and the other fields keep every figure
/// for that bar.
/// </summary>
public class ChartRecord
{
	public DateTime Date { get; set; }

	public double Value { get; set; }

	public int TotalRoutes { get; set; }

	public double TotalDistance { get; set; }

	public TimeSpan TotalTime { get; set; }

	public double AverageSpeed { get; set; }
}
