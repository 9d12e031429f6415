/*
 * Lists the user's active places and offers new, edit and delete actions for them. OnAppearing
 * reloads the whole list each time the page shows, so changes saved on PlaceEditPage appear on
 * return. A new place is built with defaults at the last known position and opened with creating
 * set to true, while edits open with false. IsBusy disables new and delete while any of this work
 * runs.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

using PelteTix.Services.Analytics;
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.I18N.Resources;

using Xamarin.Forms.HereMaps;

namespace PelteTix.ViewModels.MyCar
{
	public class PlacesViewModel : BaseViewModel, ICancelablePage, INavigationAware
	{
		public DelegateCommand CancelCommand { get; }
		public DelegateCommand NewPlaceCommand { get; }
		public DelegateCommand<PlaceModel> EditPlaceCommand { get; }
		public DelegateCommand<PlaceModel> DeletePlaceCommand { get; }

		public ObservableCollection<PlaceModel> Places { get; } = new ObservableCollection<PlaceModel>();

		private bool _hasError;

		public PlacesViewModel() : base(PageName.MyCarPlaces)
		{
			CancelCommand = CreateCancelCommand(ButtonLabel.Back);

			DeletePlaceCommand = new DelegateCommand<PlaceModel>(DeletePlace)
				.ObservesCanExecute(() => IsNotBusy);

			EditPlaceCommand = CreatePushPageCommand<PlaceModel>(typeof(Views.MyCar.PlaceEditPage), ButtonLabel.MyCarEditPlace, place => new object[] {place, false});

			NewPlaceCommand = new DelegateCommand(NewPlace)
				.ObservesCanExecute(() => IsNotBusy);
		}

		// Properties

		public bool HasError { get => _hasError; set => SetProperty(ref _hasError, value); }

		// Methods

		public async Task LoadData()
		{
			var places = await DataStorage.GetPlacesAsync();

			// A null result counts as a load failure: HasError is set and the list is emptied
			// instead of keeping stale entries.
			if (places == null)
			{
				HasError = true;
				Places.Clear();
			}
			else
			{
				HasError = false;
				Places.Clear();

				foreach (var place in places)
				{
					// Places marked inactive are never shown.
					if (!place.Active) continue;

					Places.Add(new PlaceModel(place));
				}
			}
		}

		private async void NewPlace()
		{
			IsBusy = true;

			var currentPosition = MapsHelper.LastKnownPositionFromAnySource;

			// Defaults: all three alerts on, a 1000 m radius, centered on the last known position.
			var newPlace = new Place
			{
				InAlert = true,
				OutAlert = true,
				StopAlert = true,
				Radius = 1000, // In Meters
				Latitude = currentPosition.Latitude,
				Longitude = currentPosition.Longitude
			};

			// Update Current Place Address
			if (currentPosition.Latitude != 0 && currentPosition.Longitude != 0)
			{
				// Reverse geocoding runs only when both coordinates are non-zero. Otherwise
				// PlaceSearch stays unset and the edit page opens without an address.
				try
				{
					var reverseGeocode = PlacesSearch.ReverseGeocodeRequest(new GeoCoordinates(newPlace.Latitude, newPlace.Longitude));
					(var place, var reverseGeocodeError) = await reverseGeocode.ExecuteAsync();

					if (reverseGeocodeError == RequestError.None)
					{
						newPlace.PlaceSearch = place.Address.FormattedAddress;
					}
				}
				catch (Exception)
				{
					System.Diagnostics.Debugger.Break();
				}
			}

			AnalyticsLogButtonClick(ButtonLabel.MyCarNewPlace);
			await Navigation.PushAsync(new Views.MyCar.PlaceEditPage(newPlace, creating: true));

			IsBusy = false;
		}

		private async void DeletePlace(PlaceModel place)
		{
			IsBusy = true;

			// Nothing is deleted unless the user confirms. The row is removed locally only after
			// Ok or NoContent, and any other unhandled code shows an error and keeps it.
			if (await AlertUtil.QuestionAsync(AppTexts.Place_PlaceDelete_Confirmation_Title, AppTexts.Place_PlaceDelete_Confirmation_Question))
			{
				AnalyticsLogButtonClick(ButtonLabel.MyCarDeletePlace);

				var response = await DataStorage.DeletePlaceAsync(place.Id);

				if (!await AlertUtil.ProcessCommonErrorsAsync(response))
				{
					switch (response)
					{
						case RestStatusCode.Ok:
						case RestStatusCode.NoContent:
							Places.Remove(place);
							break;
						default:
							await AlertUtil.AlertAsync(AppTexts.Place_Delete_Error_Title, AppTexts.Places_Delete_Error_Message);
							break;
					}
				}
			}

			IsBusy = false;
		}

		/// <summary>
		/// WillAppear, HasDisappear and OnDisappearing are empty; only OnAppearing does work.
		/// </summary>
		public void WillAppear()
		{ }

		public void HasDisappear()
		{ }

		/// <summary>
		/// IsBusy stays true for the whole reload, disabling new and delete until the list is
		/// rebuilt.
		/// </summary>
		public async void OnAppearing()
		{
			IsBusy = true;

			await LoadData();

			IsBusy = false;
		}

		public void OnDisappearing()
		{ }
	}
}
