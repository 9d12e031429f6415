/*
 * Backs the screen for creating or editing one saved place. It keeps a PlaceModel and copies its
 * coordinates and radius onto a circle and a marker drawn on the map, then sends the model to
 * storage on submit. LoadData must be called first with the place and a creating flag, and that
 * flag chooses between add and update in Submit. The location can change through a search-page
 * callback or a long press on the map; both go through UpdateCurrentPlace and OnMapInfoUpdated.
 * UpdatePlaceList separately geocodes the typed text into SearchResultList. CanSubmit is raised
 * again whenever PlaceModel or IsBusy changes, so the submit command follows the name and busy
 * state.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.ComponentModel;

using PelteTix.Services.Analytics;
using IPlace = PelteTix.Interfaces.IPlace;
using PelteTix.Mvvm;
using PelteTix.Models;
using PelteTix.Commands;
using PelteTix.Interfaces;
using PelteTix.I18N.Resources;
using PelteTix.Helpers;
using PelteTix.Services;

using Xamarin.Forms;
using Xamarin.Forms.HereMaps;

namespace PelteTix.ViewModels.MyCar
{
	public class PlaceEditViewModel : BaseViewModel, ICancelablePage
	{
		public DelegateCommand CancelCommand { get; }
		public DelegateCommand SubmitCommand { get; }
		public DelegateCommand ConfigureAlertsCommand { get; }
		public Command<IMapInterface> MapReadyCommand { get; }
		public Command<Point> MapLongPressAtLocationCommand { get; }
		public DelegateCommand MapCenterCommand { get; }
		public DelegateCommand SearchCommand { get; }

		public PlaceModel PlaceModel { get; set; } = new PlaceModel();
		public ObservableCollection<DirectGeocoding> SearchResultList { get; } = new ObservableCollection<DirectGeocoding>();

		/// <summary>
		/// Set by LoadData; true sends the model to AddPlaceAsync, false to UpdatePlaceAsync.
		/// </summary>
		private bool _creating;

		private bool _isEmpty = true;
		private bool _isSearching;

		private IMapInterface _map;
		/// <summary>
		/// The circle and marker are created once at (0,0) and moved in place afterwards, so they
		/// keep the last position even before the map exists and OnMapReady can add them and zoom
		/// straight to it.
		/// </summary>
		private readonly MapCircle _placeCircle = new MapCircle
		{
			Center = new GeoCoordinates(0, 0),
			Radius = 100,
			LineWidth = (int)Theme.PlaceStrokeWidth,
			LineColor = Theme.PlaceStrokeColor,
			FillColor = Theme.PlaceFillColor
		};
		private readonly MapMarker _placeMarker = new MapMarker(new GeoCoordinates(0, 0), MapsHelper.MarkerGeneric);

		public PlaceEditViewModel() : base(PageName.MyCarPlaceEdit)
		{
			CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);

			SubmitCommand = new DelegateCommand(Submit)
				.ObservesCanExecute(() => CanSubmit);

			ConfigureAlertsCommand = CreatePushPageCommand(
				typeof(Views.MyCar.PlaceAlertsEditPage),
				ButtonLabel.Edit,
				() => new object[] { PlaceModel });

			MapReadyCommand = new Command<IMapInterface>(OnMapReady);
			MapLongPressAtLocationCommand = new Command<Point>(OnMapLongPressAtLocation);

			MapCenterCommand = new DelegateCommand(() =>
			{
				_map?.ZoomTo(GeoBoundingBox.FromCenterAndRadius(_placeCircle.Center, _placeCircle.Radius), MapAnimation.Linear);
			});

			// The search page receives the current map center, the last known position, a null and
			// a callback. A picked place supplies coordinates, address and name. A bare position
			// keeps the current name, and its address is reverse geocoded, falling back to the
			// result's vicinity when the request reports an error.
			SearchCommand = CreatePushPageCommand(typeof(Views.Navigator.NavigatorSearchPage), null, () =>
				new object[]
				{
					_map?.Center,
					MapsHelper.LastKnownPositionFromAnySource,
					null,
					new Action<NavigatorSearchResult>(async result =>
					{
						IsBusy = true;

						double latitude;
						double longitude;
						string address;
						string name;

						if (result.Place != null)
						{
							var location = result.Place.Location;
							latitude = location.Coordinates.Latitude;
							longitude = location.Coordinates.Longitude;
							address = location.Address.FormattedAddress;
							name = result.Place.Name;
						}
						else
						{
							name = null;
							latitude = result.Position.Latitude;
							longitude = result.Position.Longitude;

							try
							{
								var reverseGeocode = PlacesSearch.ReverseGeocodeRequest(result.Position);
								(var location, var reverseGeocodeError) = await reverseGeocode.ExecuteAsync();

								address = reverseGeocodeError == RequestError.None
									? location.Address.FormattedAddress
									: result.Vicinity;
							}
							catch (Exception)
							{
								address = "??";
								System.Diagnostics.Debugger.Break();
							}
						}

						// Line breaks and "<br/>" tags become spaces so the address reads as one
						// line in PlaceSearch.
						UpdateCurrentPlace(latitude, longitude, address.Replace("<br/>", " ").Replace("\n", " "), name);

						IsBusy = false;
					})
				});

			// A radius change redraws the circle and re-zooms. Every property change re-evaluates
			// CanSubmit, because PlaceName may be the one that changed.
			PlaceModel.PropertyChanged += (sender, args) =>
			{
				if (args.PropertyName == nameof(PlaceModel.Radius)) OnMapInfoUpdated();

				RaisePropertyChanged(nameof(CanSubmit));
			};
		}

		// Properties

		public bool CanSubmit => !IsBusy && !string.IsNullOrWhiteSpace(PlaceModel.PlaceName);
		public bool IsSearching { get => _isSearching; set => SetProperty(ref _isSearching, value); }
		public bool IsEmpty { get => _isEmpty; set => SetProperty(ref _isEmpty, value); }

		// Methods

		protected override void OnPropertyChanged(PropertyChangedEventArgs args)
		{
			base.OnPropertyChanged(args);

			if (args.PropertyName == nameof(IsBusy)) RaisePropertyChanged(nameof(CanSubmit));
		}

		/// <summary>
		/// Also moves the circle and marker, which matters when the map was ready before the data
		/// arrived.
		/// </summary>
		public void LoadData(IPlace place, bool creating)
		{
			_creating = creating;

			PlaceModel.Update(place);
			OnMapInfoUpdated();
		}

		/// <summary>
		/// Geocodes the search text within the visible map area and does nothing until the map is
		/// ready. On an error or no results only IsEmpty is set, and the previous list stays as it
		/// was. Any entry whose coordinates or address can't be read is skipped rather than ending
		/// the loop.
		/// </summary>
		public async void UpdatePlaceList()
		{
			if (_map == null || string.IsNullOrWhiteSpace(PlaceModel.PlaceSearch)) return;

			IsSearching = true;

			var geocode = PlacesSearch.GeocodeRequest(PlaceModel.PlaceSearch, _map.BoundingBox);
			(var location, var error) = await geocode.ExecuteAsync();

			IsSearching = false;

			if (error != RequestError.None || location == null || location.Count == 0) IsEmpty = true;
			else
			{
				IsEmpty = false;

				SearchResultList.Clear();

				foreach (var result in location)
				{
					try
					{
						SearchResultList.Add(new DirectGeocoding
						{
							Latitude = result.Location.Coordinates.Latitude,
							Longitude = result.Location.Coordinates.Longitude,
							FormattedAddress = result.Location.Address.FormattedAddress
						});
					}
					catch
					{
					}
				}
			}
		}

		/// <summary>
		/// Closes the page only on Ok or NoContent. Codes that ProcessCommonErrorsAsync already
		/// handled get no second alert, and any other code shows the save error and keeps the page
		/// open.
		/// </summary>
		private async void Submit()
		{
			IsBusy = true;

			var response = _creating
				? await DataStorage.AddPlaceAsync(PlaceModel)
				: await DataStorage.UpdatePlaceAsync(PlaceModel);

			AnalyticsLogButtonClick(ButtonLabel.Submit);

			if (!await AlertUtil.ProcessCommonErrorsAsync(response))
			{
				switch (response)
				{
					case RestStatusCode.Ok:
					case RestStatusCode.NoContent:
						await Navigation.PopAsync();
						break;
					default:
						await AlertUtil.AlertAsync(AppTexts.PlaceEdit_Save_Error_Title, AppTexts.PlaceEdit_Save_Error_Message);
						break;
				}
			}

			IsBusy = false;
		}

		/// <summary>
		/// A blank name leaves PlaceName untouched, so a long press (which passes null) keeps what
		/// the user typed.
		/// </summary>
		private void UpdateCurrentPlace(double latitude, double longitude, string address, string name)
		{
			PlaceModel.PlaceSearch = address;
			PlaceModel.Latitude = latitude;
			PlaceModel.Longitude = longitude;

			if (!string.IsNullOrWhiteSpace(name))
			{
				PlaceModel.PlaceName = name;
			}

			OnMapInfoUpdated();
		}

		// Map

		private async void OnMapReady(IMapInterface map)
		{
			_map = map;

			_map.PositionIndicator.IsVisible = true;

			_map.AddMapObject(_placeCircle);
			_map.AddMapObject(_placeMarker);

			await Task.Delay(100);
			_map.ZoomTo(GeoBoundingBox.FromCenterAndRadius(_placeCircle.Center, _placeCircle.Radius), MapAnimation.None);
		}

		private async void OnMapLongPressAtLocation(Point location)
		{
			IsBusy = true;

			// Converts the screen point to coordinates. The place is only moved if reverse
			// geocoding succeeds, so the coordinates and address always change together.
			var position = _map?.PixelToGeo(location);

			if (position != null)
			{
				try
				{
					(var place, var error) = await PlacesSearch.ReverseGeocodeRequest(new GeoCoordinates(position.Latitude, position.Longitude))
						.ExecuteAsync();

					if (error == RequestError.None)
					{
						UpdateCurrentPlace(position.Latitude, position.Longitude, place.Address.FormattedAddress, null);
					}
				}
				catch (Exception)
				{
					System.Diagnostics.Debugger.Break();
				}
			}

			IsBusy = false;
		}

		/// <summary>
		/// Centers both map objects on the model's coordinates and sizes the circle and zoom box
		/// from PlaceModel.Radius. For example, radius 1000 zooms to a box spanning that distance
		/// around the center.
		/// </summary>
		private void OnMapInfoUpdated()
		{
			var center = new GeoCoordinates(PlaceModel.Latitude, PlaceModel.Longitude);

			_placeCircle.Center = center;
			_placeCircle.Radius = PlaceModel.Radius;

			_placeMarker.Coordinates = center;

			_map?.ZoomTo(GeoBoundingBox.FromCenterAndRadius(center, PlaceModel.Radius), MapAnimation.Linear);
		}
	}
}
