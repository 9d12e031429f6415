/*
 * Edits only fuel type, insurance type, insurance company and expiration month of the active
 * vehicle on a modal page. LoadData fetches the car on first appearance, fills the four
 * properties, and each setter refreshes CanSubmit. Submit sends the four values and closes the
 * modal on success.
 */
using System.Collections.Generic;
using System.ComponentModel;
using PelteTix.Commands;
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
	public class EditSimplifiedCarProfileViewModel : BaseViewModel, ICancelablePage, INavigationAware
	{
		#region Fields

		public DelegateCommand SubmitCommand { get; }
		public DelegateCommand CancelCommand { get; }

		public DelegateCommand<InsuranceType?> SetInsuranceTypeCommand { get; }

		/// <summary>
		/// Copies of the helper lists whose first entry is blanked in the constructor for display;
		/// Submit still reads the company from the helper list.
		/// </summary>
		public List<string> InsuranceCompanies { get; } = new List<string>(InsuranceHelper.InsuranceCompanies);
		public List<string> Months { get; } = new List<string>(InsuranceHelper.Months);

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

		private bool _first = true;

		private int _insuranceCompanyIndex;
		private int _insuranceExpiration;
		private InsuranceType _insuranceType;

		private int _fuelTypeIndex;

		#endregion

		#region Constructor

		public EditSimplifiedCarProfileViewModel()
			: base(PageName.MyCarSimplifiedEditCarProfile)
		{
			SubmitCommand = new DelegateCommand(Submit)
				.ObservesCanExecute(() => CanSubmit);

			CancelCommand = CreateCancelCommand(ButtonLabel.Cancel, isModal: true);

			SetInsuranceTypeCommand = new DelegateCommand<InsuranceType?>(insuranceType =>
			{
				InsuranceType = insuranceType ?? default;
			}).ObservesCanExecute(() => IsNotBusy);

			InsuranceCompanies[0] = string.Empty;
			Months[0] = string.Empty;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Company position 0 is the blank entry, so a company is required unless the helper list
		/// has at most one entry. Month 0, Unknown insurance type and the blank fuel type also
		/// block submitting.
		/// </summary>
		public bool CanSubmit => !IsBusy &&
		                         (InsuranceCompanyIndex > 0 || InsuranceHelper.InsuranceCompanies.Count <= 1) &&
		                         InsuranceExpiration > 0 &&
		                         InsuranceType != InsuranceType.Unknown &&
		                         FuelTypeIndex != 0;

		public int InsuranceCompanyIndex
		{
			get => _insuranceCompanyIndex;
			set
			{
				if (!SetProperty(ref _insuranceCompanyIndex, value)) return;

				RaisePropertyChanged(nameof(CanSubmit));
			}
		}

		public int InsuranceExpiration
		{
			get => _insuranceExpiration;
			set
			{
				if (!SetProperty(ref _insuranceExpiration, value)) return;

				RaisePropertyChanged(nameof(CanSubmit));
			}
		}

		public InsuranceType InsuranceType
		{
			get => _insuranceType;
			set
			{
				if (!SetProperty(ref _insuranceType, value)) return;

				RaisePropertyChanged(nameof(CanSubmit));
			}
		}

		public int FuelTypeIndex
		{
			get => _fuelTypeIndex;
			set
			{
				if (!SetProperty(ref _fuelTypeIndex, value)) return;

				RaisePropertyChanged(nameof(CanSubmit));
			}
		}

		#endregion

		#region Methods

		protected override void OnPropertyChanged(PropertyChangedEventArgs args)
		{
			base.OnPropertyChanged(args);

			if (args.PropertyName != nameof(IsBusy)) return;

			RaisePropertyChanged(nameof(CanSubmit));
		}

		/// <summary>
		/// When no active vehicle comes back, the modal is popped if it is on top and loading
		/// stops.
		/// </summary>
		private async void LoadData()
		{
			IsBusy = true;

			var car = await DataStorage.GetActiveVehicleInformationAsync();

			if (car == null)
			{
				System.Diagnostics.Debugger.Break();
				await Navigation.PopModalAsyncIfCurrent(this);
				return;
			}

			var index = InsuranceHelper.InsuranceCompanies.IndexOf(car.InsuranceCompany);
			// An unknown company gives -1 and maps to the blank position 0.
			InsuranceCompanyIndex = index <= 0 ? 0 : index;

			// Only the month of the stored date is kept, 1 to 12, or 0 when there is no date.
			InsuranceExpiration = car.InsuranceExpirationDate?.Month ?? 0;
			InsuranceType = car.InsuranceType;

			FuelTypeIndex = (int) car.FuelType;

			IsBusy = false;
		}

		private async void Submit()
		{
			IsBusy = true;

			// The expiration is sent as a month number, not a date.
			var response = await DataStorage.UpdateActiveVehicleBasicInformationAsync((FuelType) FuelTypeIndex, InsuranceType, InsuranceHelper.InsuranceCompanies[InsuranceCompanyIndex], InsuranceExpiration);

			AnalyticsLogButtonClick(ButtonLabel.Submit);

			if (!await AlertUtil.ProcessCommonErrorsAsync(response))
			{
				switch (response)
				{
					case RestStatusCode.Ok:
					case RestStatusCode.NoContent:
						await Navigation.PopModalAsync();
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

		/// <summary>
		/// LoadData runs only on the first appearance, so coming back to the page keeps any unsaved
		/// choices.
		/// </summary>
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
