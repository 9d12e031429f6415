/*
 * Edits a car profile that a caller passes to SetData, either by picking maker, model and year
 * from catalog lists or by typing brand, model and year by hand. Edits go into the working copy
 * CarInfo; the caller's model is changed only after a successful save. On the first appearance,
 * LoadData fills the maker list and, if the car already has a catalog year, reloads its model and
 * year lists and reselects them. Each pick reloads the lists below it, and Submit sends the
 * working copy with the original.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Extensions;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;

namespace PelteTix.ViewModels.MyCar
{
	public class EditCarProfileViewModel : BaseViewModel, ICancelablePage, INavigationAware
	{
		#region Fields

		/// <summary>
		/// Raised after LoadData has restored or reset the selected maker, model and year, so a
		/// view can sync its pickers.
		/// </summary>
		public event EventHandler UpdateCarPickers;

		public DelegateCommand SubmitCommand { get; }
		public DelegateCommand CancelCommand { get; }

		public DelegateCommand CarModelSelectionToggleCommand { get; }
		public DelegateCommand<InsuranceType?> SetInsuranceTypeCommand { get; }

		public DelegateCommand<VehicleMaker> SelectMakerCommand { get; }
		public DelegateCommand<VehicleModel> SelectModelCommand { get; }
		public DelegateCommand<VehicleYear> SelectYearCommand { get; }

		public ObservableRangeCollection<VehicleMaker> MakerList { get; }
		public ObservableRangeCollection<VehicleModel> ModelList { get; }
		public ObservableRangeCollection<VehicleYear> YearList { get; }

		public CarInfoModel CarInfo { get; } = new CarInfoModel();

		/// <summary>
		/// A position in this list is cast straight to FuelType, so the entries must follow the
		/// enum's order; position 0 is the blank choice.
		/// </summary>
		public IEnumerable<string> FuelTypesList { get; } = new List<string>
		{
			string.Empty,
			AppTexts.MyCar_CarInfo_FuelType_Gasoline,
			AppTexts.MyCar_CarInfo_FuelType_Diesel,
			AppTexts.MyCar_CarInfo_FuelType_LpgCng,
			AppTexts.MyCar_CarInfo_FuelType_Hybrid,
			AppTexts.MyCar_CarInfo_FuelType_Electric,
			AppTexts.MyCar_CarInfo_FuelType_Ethanol,
			AppTexts.MyCar_CarInfo_FuelType_Flex
		};

		/// <summary>
		/// The caller's model, kept so Submit can send it with the edits and write the saved values
		/// back into it.
		/// </summary>
		private CarInfoModel _inboundCarInfoModel;

		/// <summary>
		/// Lets OnAppearing run LoadData only once; LoadMakers appends, so a second run would
		/// repeat every maker.
		/// </summary>
		private bool _first = true;

		private EntryValidationState _licensePlateValidationState;
		private EntryValidationState _mileageValidationState;

		private EntryValidationState _brandValidationState;
		private EntryValidationState _modelValidationState;
		private EntryValidationState _yearValidationState;

		private bool _carModelManualInput;

		private int _fuelTypeIndex;
		private int _insuranceCompanyIndex;

		private string _mileage;
		private string _year;

		private VehicleMaker _makerObject;
		private VehicleModel _modelObject;
		private VehicleYear _yearObject;

		#endregion

		#region Constructor

		public EditCarProfileViewModel()
			: base(PageName.MyCarEditCarProfile)
		{
			SubmitCommand = new DelegateCommand(Submit)
				.ObservesCanExecute(() => CanSubmit);

			CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);

			CarModelSelectionToggleCommand = new DelegateCommand(() =>
			{
				CarModelManualInput = !CarModelManualInput;
				RaisePropertyChanged(nameof(CanSubmit));
			});

			// A null argument stores the enum's default value.
			SetInsuranceTypeCommand = new DelegateCommand<InsuranceType?>(insuranceType =>
			{
				CarInfo.InsuranceType = insuranceType ?? default;
			}).ObservesCanExecute(() => IsNotBusy);

			SelectMakerCommand = new DelegateCommand<VehicleMaker>(SelectMaker);
			SelectModelCommand = new DelegateCommand<VehicleModel>(SelectModel);
			SelectYearCommand = new DelegateCommand<VehicleYear>(SelectYear);

			MakerList = new ObservableRangeCollection<VehicleMaker>();
			ModelList = new ObservableRangeCollection<VehicleModel>();
			YearList = new ObservableRangeCollection<VehicleYear>();
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// LoadData, started on the first appearance, reads the ids copied here, so call this
		/// before the page appears for the pickers to be restored.
		/// </summary>
		public void SetData(CarInfoModel carModel)
		{
			CarInfo.Update(_inboundCarInfoModel = carModel);

			FuelTypeIndex = (int) CarInfo.FuelType;

			var index = InsuranceHelper.InsuranceCompanies.IndexOf(CarInfo.InsuranceCompany);
			// IndexOf gives -1 for an unknown company, and position 0 is the "none" entry, so both
			// map to 0, which the setter turns into a null company.
			InsuranceCompanyIndex = index <= 0 ? 0 : index;

			// A null or zero mileage leaves the entry empty rather than showing "0".
			if (CarInfo.Mileage?.CompareTo(0) > 0)
				Mileage = CarInfo.Mileage.Value.ToString(CultureInfo.CurrentCulture);

			if (CarInfo.Year?.CompareTo(0) > 0)
				Year = CarInfo.Year.Value.ToString(CultureInfo.InvariantCulture);

			// Manual mode is chosen only when there is no catalog year id but some typed data
			// exists: YearId 0 with Brand "X" gives manual input, while YearId 0 with nothing
			// typed gives picker mode.
			CarModelManualInput = CarInfo.YearId == 0 && (!string.IsNullOrWhiteSpace(CarInfo.Brand) || !string.IsNullOrWhiteSpace(CarInfo.Model) || CarInfo.Year?.CompareTo(0) > 0);
		}

		#endregion

		#region Properties

		/// <summary>
		/// &amp;&amp; binds tighter than ||, so this is true when the plate and mileage are not
		/// invalid and either manual input has valid brand, model and year, or a catalog year id is
		/// set.
		/// </summary>
		public bool CanSubmit => !IsBusy &&
		                         _licensePlateValidationState != EntryValidationState.Invalid &&
		                         _mileageValidationState != EntryValidationState.Invalid &&
		                         (CarModelManualInput &&
		                          _brandValidationState != EntryValidationState.Invalid &&
		                          _modelValidationState != EntryValidationState.Invalid &&
		                          _yearValidationState != EntryValidationState.Invalid ||
		                          CarInfo.YearId != 0);

		/// <summary>
		/// Lists change while IsBusy is true, so the IsBusy = false at the end of each load is what
		/// refreshes these flags.
		/// </summary>
		public bool ModelPickerEnabled => !IsBusy && ModelList.Count > 0;
		public bool YearPickerEnabled => !IsBusy && YearList.Count > 0;

		public bool CarModelManualInput
		{
			get => _carModelManualInput;
			set => SetProperty(ref _carModelManualInput, value);
		}

		public int FuelTypeIndex
		{
			get => _fuelTypeIndex;
			set
			{
				if (!SetProperty(ref _fuelTypeIndex, value)) return;
				CarInfo.FuelType = (FuelType) _fuelTypeIndex;
			}
		}

		public int InsuranceCompanyIndex
		{
			get => _insuranceCompanyIndex;
			set
			{
				if (!SetProperty(ref _insuranceCompanyIndex, value)) return;
				// Index 0 is the "none" entry, so it stores a null company instead of the list's
				// first item.
				CarInfo.InsuranceCompany = value <= 0 ? null : InsuranceHelper.InsuranceCompanies[value];
			}
		}

		public string Mileage
		{
			get => _mileage;
			set
			{
				if (!SetProperty(ref _mileage, value)) return;
				// Parsing uses the current culture, as SetData does when formatting; text that
				// does not parse stores 0.
				CarInfo.Mileage = double.TryParse(value, out var mileage) ? mileage : 0;
			}
		}

		public string Year
		{
			get => _year;
			set
			{
				if (!SetProperty(ref _year, value)) return;
				// Year uses the invariant culture; text that does not parse stores null.
				CarInfo.Year = int.TryParse(value, out var year) ? (int?) year : null;
			}
		}

		public VehicleMaker MakerObject
		{
			get => _makerObject;
			set
			{
				if (!SetProperty(ref _makerObject, value)) return;
				CarInfo.BrandId = value?.Id ?? 0;
			}
		}

		public VehicleModel ModelObject
		{
			get => _modelObject;
			set
			{
				if (!SetProperty(ref _modelObject, value)) return;
				CarInfo.ModelId = value?.Id ?? 0;
			}
		}

		public VehicleYear YearObject
		{
			get => _yearObject;
			set
			{
				if (!SetProperty(ref _yearObject, value)) return;
				CarInfo.YearId = value?.Id ?? 0;
			}
		}

		public EntryValidationState LicensePlateValidationState
		{
			get => _licensePlateValidationState;
			set
			{
				if (!SetProperty(ref _licensePlateValidationState, value)) return;

				RaisePropertyChanged(nameof(CanSubmit));
			}
		}

		public EntryValidationState MileageValidationState
		{
			get => _mileageValidationState;
			set
			{
				if (!SetProperty(ref _mileageValidationState, value)) return;

				RaisePropertyChanged(nameof(CanSubmit));
			}
		}

		public EntryValidationState BrandValidationState
		{
			get => _brandValidationState;
			set
			{
				if (!SetProperty(ref _brandValidationState, value)) return;

				RaisePropertyChanged(nameof(CanSubmit));
			}
		}

		public EntryValidationState ModelValidationState
		{
			get => _modelValidationState;
			set
			{
				if (!SetProperty(ref _modelValidationState, value)) return;

				RaisePropertyChanged(nameof(CanSubmit));
			}
		}

		public EntryValidationState YearValidationState
		{
			get => _yearValidationState;
			set
			{
				if (!SetProperty(ref _yearValidationState, value)) return;

				RaisePropertyChanged(nameof(CanSubmit));
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Recomputes the derived flags whenever a property they depend on changes name in a
		/// notification.
		/// </summary>
		protected override void OnPropertyChanged(PropertyChangedEventArgs args)
		{
			base.OnPropertyChanged(args);

			switch (args.PropertyName)
			{
				case nameof(IsBusy):
				case nameof(ModelList):
				case nameof(YearList):
					RaisePropertyChanged(nameof(ModelPickerEnabled));
					RaisePropertyChanged(nameof(YearPickerEnabled));
					RaisePropertyChanged(nameof(CanSubmit));
					break;
				case nameof(CarModelManualInput):
					RaisePropertyChanged(nameof(CanSubmit));
					break;
			}
		}

		private static async Task ErrorDialog()
		{
			await AlertUtil.AlertAsync(AppTexts.CarModelSelection_ErrorTitle, AppTexts.CarModelSelection_Load_Error);
		}

		/// <summary>
		/// Makers are always loaded; models and years only when the car already has a catalog year.
		/// result[0] is the maker load, and only its failure shows the error and closes the page.
		/// </summary>
		private async void LoadData()
		{
			IsBusy = true;

			var tasks = new List<Task<bool>>
			{
				LoadMakers()
			};

			if (CarInfo.YearId != 0)
			{
				tasks.Add(LoadModels(CarInfo.BrandId));
				tasks.Add(LoadYears(CarInfo.ModelId));
			}

			var result = await Task.WhenAll(tasks);

			if (!result[0])
			{
				await ErrorDialog();
				await Navigation.PopAsyncIfCurrent(this);
			}
			else if (CarInfo.YearId != 0)
			{
				MakerObject = MakerList.FirstOrDefault(b => b.Id == CarInfo.BrandId);
				ModelObject = ModelList.FirstOrDefault(m => m.Id == CarInfo.ModelId);
				YearObject = YearList.FirstOrDefault(y => y.Id == CarInfo.YearId);

				// A stored id not found in the loaded lists (including a failed model or year
				// load) drops all three picks. Manual input is then turned on when typed data
				// exists.
				if (MakerObject == null || ModelObject == null || YearObject == null)
				{
					MakerObject = null;
					ModelObject = null;
					YearObject = null;

					YearList.Clear();
					ModelList.Clear();

					CarModelManualInput = !string.IsNullOrWhiteSpace(CarInfo.Brand) || !string.IsNullOrWhiteSpace(CarInfo.Model) || CarInfo.Year?.CompareTo(0) > 0;
				}

				UpdateCarPickers?.Invoke(this, EventArgs.Empty);
			}

			IsBusy = false;
		}

		/// <summary>
		/// Returns false for a null or empty response. Sorting happens before names made only of
		/// whitespace are removed.
		/// </summary>
		private async Task<bool> LoadMakers()
		{
			var data = await DataStorage.GetVehicleMakersAsync();

			if (data == null || data.Length == 0)
				return false;

			Array.Sort(data, (a, b) => string.Compare(a.Maker, b.Maker, StringComparison.CurrentCultureIgnoreCase));

			MakerList.AddRange(data.Where(m => !string.IsNullOrWhiteSpace(m.Maker)));

			return true;
		}

		/// <summary>
		/// Returns false only when the service gives null. An empty result returns true with a
		/// cleared list, so SelectMaker shows "no models" rather than the load error.
		/// </summary>
		private async Task<bool> LoadModels(long id)
		{
			var data = await DataStorage.GetVehicleModelsAsync(id);

			if (data == null)
			{
				ModelList.Clear();
				return false;
			}

			data = data.Where(m => !string.IsNullOrWhiteSpace(m.Model)).ToArray();

			if (data.Length == 0)
			{
				ModelList.Clear();
			}
			else
			{
				Array.Sort(data, (a, b) => string.Compare(a.Model, b.Model, StringComparison.CurrentCultureIgnoreCase));

				ModelList.ReplaceWith(data);
			}

			return true;
		}

		/// <summary>
		/// Same pattern as LoadModels; years with a value of 0 or below are removed and the rest
		/// are sorted in ascending order.
		/// </summary>
		private async Task<bool> LoadYears(long id)
		{
			var data = await DataStorage.GetVehicleYearsAsync(id);

			if (data == null)
			{
				YearList.Clear();
				return false;
			}

			data = data.Where(y => y.Year > 0).ToArray();

			if (data.Length == 0)
			{
				YearList.Clear();
			}
			else
			{
				Array.Sort(data, (a, b) => a.Year.CompareTo(b.Year));

				YearList.ReplaceWith(data);
			}

			return true;
		}

		/// <summary>
		/// Picking the current maker again does nothing. Otherwise, model and year are cleared
		/// before loading, so no stale pick survives a maker change.
		/// </summary>
		private async void SelectMaker(VehicleMaker selectedMaker)
		{
			if (MakerObject == selectedMaker)
				return;

			IsBusy = true;

			YearList.Clear();

			MakerObject = selectedMaker;
			ModelObject = null;
			YearObject = null;

			if (selectedMaker == null)
			{
				ModelList.Clear();
			}
			else
			{
				CarInfo.BrandId = selectedMaker.Id;

				if (!await LoadModels(selectedMaker.Id))
				{
					await ErrorDialog();
				}
				else if (ModelList.Count == 0)
				{
					await AlertUtil.AlertAsync(AppTexts.CarModelSelection_No_Vehicles_Title, AppTexts.CarModelSelection_No_Models_Message);
				}
			}

			IsBusy = false;
		}

		/// <summary>
		/// Same flow as SelectMaker, one level down: the year pick is cleared and the year list
		/// reloaded for the new model.
		/// </summary>
		private async void SelectModel(VehicleModel selectedModel)
		{
			if (ModelObject == selectedModel)
				return;

			IsBusy = true;

			ModelObject = selectedModel;
			YearObject = null;

			if (selectedModel == null)
			{
				YearList.Clear();
			}
			else
			{
				CarInfo.ModelId = selectedModel.Id;

				if (!await LoadYears(selectedModel.Id))
				{
					await ErrorDialog();
				}
				else if (YearList.Count == 0)
				{
					await AlertUtil.AlertAsync(AppTexts.CarModelSelection_No_Vehicles_Title, AppTexts.CarModelSelection_No_Years_Message);
				}
			}

			IsBusy = false;
		}

		private void SelectYear(VehicleYear selectedYear)
		{
			YearObject = selectedYear;
			// Selecting a year sets YearId, which can make CanSubmit true in picker mode.
			RaisePropertyChanged(nameof(CanSubmit));
		}

		/// <summary>
		/// Manual mode zeroes the catalog ids so only the typed values are saved. Picker mode
		/// copies the names from the picked objects, giving null for any pick left empty.
		/// </summary>
		private async void Submit()
		{
			IsBusy = true;

			if (CarModelManualInput)
			{
				CarInfo.BrandId = CarInfo.ModelId = CarInfo.YearId = 0;
			}
			else
			{
				CarInfo.Brand = MakerObject?.Maker;
				CarInfo.Model = ModelObject?.Model;
				CarInfo.Year = YearObject?.Year;
			}

			// The plate is cleaned before sending, so the value saved and later written back is
			// the cleaned one.
			CarInfo.LicensePlate = ValidatorHelper.CleanLicensePlate(CarInfo.LicensePlate);

			var response = await DataStorage.UpdateActiveVehicleInformationAsync(CarInfo, _inboundCarInfoModel);

			AnalyticsLogButtonClick(ButtonLabel.Submit);

			// The switch runs only when ProcessCommonErrorsAsync returns false.
			if (!await AlertUtil.ProcessCommonErrorsAsync(response))
			{
				switch (response)
				{
					case RestStatusCode.Ok:
					case RestStatusCode.NoContent:
						// The caller's model is updated only after Ok or NoContent, so a failed
						// save leaves it unchanged. Update reads the month from the date, so a changed
						// month first gets the date DataStorage sent for it.
						if (CarInfo.InsuranceExpiration != _inboundCarInfoModel.InsuranceExpiration)
							CarInfo.InsuranceExpirationDate = CarInfo.InsuranceExpiration > 0 ? new DateTime(DateTime.Today.Year + (CarInfo.InsuranceExpiration <= DateTime.Today.Month ? 1 : 0), CarInfo.InsuranceExpiration, 15) : (DateTime?)null;
						// A changed expiration month has by now become day 15 of that month: with
						// today in June, month 3 gives next year's March, month 9 this year's
						// September, month 6 next year's June, and 0 clears the date.
						_inboundCarInfoModel.Update(CarInfo);
						await Navigation.PopAsync();
						break;

					default:
						await AlertUtil.AlertAsync(AppTexts.EditCarProfile_Error_Title, AppTexts.EditCarProfile_Error_Message);
						break;
				}
			}

			IsBusy = false;
		}

		#endregion

		#region ICancelablePage Implementation

		public void WillAppear()
		{
		}

		public void HasDisappear()
		{
		}

		public void OnAppearing()
		{
			if (!_first) return;

			_first = false;
			LoadData();
		}

		public void OnDisappearing()
		{
		}

		#endregion
	}
}
