/*
 * Drives a cascading vehicle picker in which the makers load on the first appearance, choosing a
 * maker loads its models, and choosing a model loads its years. Each choice higher up clears the
 * choices below it in NewCar. Submit needs a maker, a model, a year and a Valid license plate
 * state; it looks up where the OBD port is for the chosen year and pushes a page with a position
 * image, a generic page, or shows an incompatibility alert. IsBusy is set around every
 * asynchronous step, and OnPropertyChanged re-raises the derived enablement properties whenever
 * IsBusy or the plate state changes. A separate command hands NewCar to a manual entry page when
 * the car is not listed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Extensions;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Interfaces;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.UserRegistration;
using PelteTix.Views.DeviceRegistration;
using Xamarin.Forms;

namespace PelteTix.ViewModels.DeviceRegistration
{
    public class CarModelSelectionViewModel : BaseViewModel, ICancelablePage, INavigationAware
    {
        /// <summary>
        /// Backing field for LicensePlateValidationState; only the Valid state lets CanSubmit
        /// become true.
        /// </summary>
        private EntryValidationState _licensePlateValidationState;

        // picture name suffix for each big green arrow position
        private readonly Dictionary<string, string> _position2ImageName;

        // ensure that elements are loaded once
        private bool _first;

        // commands
        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand CannotFindMyCarCommand { get; }
        public DelegateCommand<VehicleMaker> SelectMakerCommand { get; }
        public DelegateCommand<VehicleModel> SelectModelCommand { get; }
        public DelegateCommand<VehicleYear> SelectYearCommand { get; }

        // collections
        public ObservableRangeCollection<VehicleMaker> MakerList { get; }
        public ObservableRangeCollection<VehicleModel> ModelList { get; }
        public ObservableRangeCollection<VehicleYear> YearList { get; }

        // properties
        public bool CanSubmit => !IsBusy && NewCar.Maker != null 
                                         && NewCar.Model != null 
                                         && NewCar.Year != null 
                                         && _licensePlateValidationState == EntryValidationState.Valid;

        /// <summary>
        /// Both pickers read the list counts, so they stay disabled while a load runs and when a
        /// list is empty.
        /// </summary>
        public bool ModelPickerEnabled => !IsBusy && ModelList.Count != 0;
        public bool YearPickerEnabled => !IsBusy && YearList.Count != 0;

        /// <summary>
        /// The registration record that this page fills in and then passes on to the manual, OBD
        /// port and cable pages.
        /// </summary>
        public CarRegistrationModel NewCar { get; }

        public EntryValidationState LicensePlateValidationState
        {
            get => _licensePlateValidationState;
            set => SetProperty(ref _licensePlateValidationState, value);
        }

        // constructor
        public CarModelSelectionViewModel() : base(PageName.CarModelSelection)
        {
            // With no current user, ContactName becomes a single space (two null parts around the
            // separator) and ContactPhone becomes empty; string.Replace removes every occurrence
            // of the international code, not only a leading one.
            NewCar = new CarRegistrationModel
            {
                ContactName = $"{Settings.Current.CurrentUser?.Name} {Settings.Current.CurrentUser?.Surname}",
                ContactPhone = Settings.Current.CurrentUser?.CellPhoneNumber?.Replace(Tenant.InternationalPhoneCode, "") ?? string.Empty
            };

            // Maps the position code returned by the OBD location lookup to an image resource
            // name; a code that is missing here sends Submit to the generic page instead.
            _position2ImageName = new Dictionary<string, string>
            {
                { "sw-u-c", "img_obd_position_steering_wheel_under_center" },
                { "sw-u-l", "img_obd_position_steering_wheel_under_left" },
                { "sw-u-r", "img_obd_position_steering_wheel_under_right" },
                { "sw-db-l", "img_obd_position_steering_wheel_left" },
                { "sw-db-r", "img_obd_position_steering_wheel_right" },
                { "db-con-l", "img_obd_position_dashboard_console_left" },
                { "db-con-r", "img_obd_position_dashboard_console_right" },
                { "ashtray", "img_obd_position_ashtray" },
                { "glove-box", "img_obd_position_glove_box" },
                { "armrest", "img_obd_position_armrest" },
                { "engine_hud_left", "img_obd_position_engine_hud_left" },
                { "under_seat", "img_obd_position_under_seat" }
            };

            // MakerList is filled with AddRange, which appends, so this flag keeps later
            // OnAppearing calls (for example after coming back from a pushed page) from loading
            // the makers a second time.
            _first = true;

            // ObservesCanExecute re-queries CanSubmit whenever a change to CanSubmit is raised,
            // which is why OnPropertyChanged and SelectYear raise it explicitly.
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
            CancelCommand = new DelegateCommand(Cancel).ObservesCanExecute(() => IsNotBusy);

            // Passes NewCar as the argument of the manual entry page, so that page works on the
            // same registration record.
            CannotFindMyCarCommand = CreatePushPageCommand(typeof(CarModelManualPage), ButtonLabel.CannotFindMyCar, () => new object[] { NewCar });

            SelectMakerCommand = new DelegateCommand<VehicleMaker>(SelectMaker);
            SelectModelCommand = new DelegateCommand<VehicleModel>(SelectModel);
            SelectYearCommand = new DelegateCommand<VehicleYear>(SelectYear);

            MakerList = new ObservableRangeCollection<VehicleMaker>();
            ModelList = new ObservableRangeCollection<VehicleModel>();
            YearList = new ObservableRangeCollection<VehicleYear>();
        }

        // overrides
        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);

            // The collections are get-only, so picker enablement is mostly refreshed by the IsBusy
            // change at the end of each load rather than by list notifications.
            switch (args.PropertyName)
            {
                case nameof(IsBusy):
                case nameof(ModelList):
                case nameof(YearList):
                    RaisePropertyChanged(nameof(ModelPickerEnabled));
                    RaisePropertyChanged(nameof(YearPickerEnabled));
                    RaisePropertyChanged(nameof(CanSubmit));
                    break;
                // The plate state feeds only CanSubmit, not the pickers.
                case nameof(LicensePlateValidationState):
                    RaisePropertyChanged(nameof(CanSubmit));
                    break;
            }
        }

        // internal logic
        private async void LoadInformation()
        {
            // IsBusy disables both pickers and both commands while the makers are fetched.
            IsBusy = true;
            var result = await DataStorage.GetVehicleMakersAsync();
            IsBusy = false;

            // A null result means the fetch failed; the page is left only if it is still on top of
            // the stack.
            if (result == null)
            {
                await ErrorDialog();
                await Navigation.PopAsyncIfCurrent(this);
            }
            else
            {
                // Sorts case-insensitively in the current culture, so "audi" comes before "BMW";
                // makers with blank names are then dropped.
                Array.Sort(result, (a, b) => string.Compare(a.Maker, b.Maker, StringComparison.CurrentCultureIgnoreCase));
                MakerList.AddRange(result.Where(m => !string.IsNullOrWhiteSpace(m.Maker))); 
            }
        }

        /// <summary>
        /// Model and year are cleared before the fetch, so CanSubmit is false while a new maker's
        /// models load; YearList is emptied because its years belonged to the old model.
        /// </summary>
        public async void SelectMaker(VehicleMaker selectedMaker)
        {
            IsBusy = true;
            YearList.Clear();
            NewCar.Maker = selectedMaker;
            NewCar.Model = null;
            NewCar.Year = null;
            // A null maker (a cleared picker) just empties the models and makes no request.
            if (selectedMaker == null)
            {
                ModelList.Clear();
            }
            else
            {
                var models = await DataStorage.GetVehicleModelsAsync(selectedMaker.Id);
                // Null from storage is a load failure, unlike an empty array, which gets the "no
                // models" alert below.
                if (models == null)
                {
                    ModelList.Clear();
                    await ErrorDialog();
                }
                else
                {
                    // remove empty models
                    models = models.Where(m => !string.IsNullOrWhiteSpace(m.Model)).ToArray();

                    // Leaving ModelList empty keeps the model picker disabled after the alert.
                    if (models.Length == 0)
                    {
                        ModelList.Clear();
                        await AlertUtil.AlertAsync(AppTexts.CarModelSelection_No_Vehicles_Title, AppTexts.CarModelSelection_No_Models_Message);
                    }
                    else
                    {
                        Array.Sort(models, (a, b) => string.Compare(a.Model, b.Model, StringComparison.CurrentCultureIgnoreCase));
                        ModelList.ReplaceWith(models);
                    }
                }
            }
            // Resetting IsBusy re-raises ModelPickerEnabled, YearPickerEnabled and CanSubmit now
            // that the lists have changed.
            IsBusy = false;
        }

        /// <summary>
        /// Works like SelectMaker one level down: the maker is kept, the year is reset, and the
        /// years of the chosen model are fetched.
        /// </summary>
        public async void SelectModel(VehicleModel selectedModel)
        {
            IsBusy = true;
            NewCar.Model = selectedModel;
            NewCar.Year = null;
            if (selectedModel == null)
            {
                YearList.Clear();
            }
            else
            {
                var years = await DataStorage.GetVehicleYearsAsync(selectedModel.Id);
                if (years == null)
                {
                    YearList.Clear();
                    await ErrorDialog();
                }
                else
                {
                    // remove years 0
                    years = years.Where(y => y.Year > 0).ToArray();

                    // Entries with Year 0 or less are dropped before this check, so a model with
                    // only such entries counts as having no years.
                    if (years.Length == 0)
                    {
                        YearList.Clear();
                        await AlertUtil.AlertAsync(AppTexts.CarModelSelection_No_Vehicles_Title, AppTexts.CarModelSelection_No_Years_Message);
                    }
                    else
                    {
                        // Sorted in ascending numeric order, so 2015 and 2012 are shown as 2012,
                        // 2015.
                        Array.Sort(years, (a, b) => a.Year.CompareTo(b.Year));
                        YearList.ReplaceWith(years);
                    }
                }
            }
            IsBusy = false;
        }

        /// <summary>
        /// No fetch is needed here. The VM does not observe NewCar, so CanSubmit is raised by hand.
        /// </summary>
        public void SelectYear(VehicleYear selectedYear)
        {
            NewCar.Year = selectedYear;
            RaisePropertyChanged(nameof(CanSubmit));
        }

        private async void Submit()
        {
            // The plate is normalized first, so the record handed to the next page and to storage
            // holds the cleaned value.
            NewCar.LicensePlate = ValidatorHelper.CleanLicensePlate(NewCar.LicensePlate);

            IsBusy = true;

            // CanSubmit ensures a year is set; the `?? 0` only matters if Submit runs without one.
            var info = await DataStorage.GetObdLocationInfoAsync(NewCar.Year?.Id ?? 0);
            // The click is logged after the lookup, whatever its result.
            AnalyticsLogButtonClick(ButtonLabel.Submit);

            // A failed lookup keeps the user on this page with IsBusy reset below, so Submit can
            // be tried again.
            if (info == null)
            {
                await ErrorDialog();
            }
            else if(info.Available)
            {
                // no error
                NewCar.MakerManual = NewCar.ModelManual = NewCar.YearManual = null;
                
                // The blank check comes first because Dictionary.TryGetValue throws on a null key.
                // For example, "glove-box" maps to its image, while an unknown or empty code leads
                // to the generic page. Before this, the manual maker, model and year fields are
                // cleared so that only the picked values remain.
                if(!string.IsNullOrWhiteSpace(info.PositionCode) && _position2ImageName.TryGetValue(info.PositionCode, out var imageName))
                {
                    // known position and cable info
                    NewCar.CableNeeded = info.CableNeeded == true || (info.CableRecommended ?? false);
                    // CableNeeded is true when the lookup says a cable is needed or recommended; a
                    // null recommendation counts as false.
                    await Navigation.PushAsync(new CarObdPortInformationPage(NewCar, imageName));
                }
                else
                {
                    // unknown
                    await Navigation.PushAsync(new CarObdPortGenericPage(NewCar));
                }

                // Started after the push has finished and not awaited, so Submit neither waits for
                // it nor looks at its outcome.
                DataStorage.CreateActiveVehicleInformationAsync(NewCar);
            }
            else
            {
                // The message depends on the tenant: with a support phone, the number is formatted
                // into the text, and without one, a message with no phone is used.
                await AlertUtil.AlertAsync(AppTexts.CarModelSelection_No_Compatible_Title, 
                    Tenant.SupportPhone == null
                        ? AppTexts.CarModelSelection_No_Compatible_No_Support_Message
                        : string.Format(AppTexts.CarModelSelection_No_Compatible_Message, Tenant.SupportPhone));
            }

            // This runs on every branch, so Submit and Cancel are enabled again after any outcome.
            IsBusy = false;
        }

        /// <summary>
        /// Shared alert for failed loads of makers, models or years and for a failed OBD lookup.
        /// </summary>
        private static async Task ErrorDialog()
        {
            await AlertUtil.AlertAsync(AppTexts.CarModelSelection_ErrorTitle, AppTexts.CarModelSelection_Load_Error);
        }

        private async void Cancel()
        {
            // Busy during the cancel flow, which disables Cancel and Submit while LandingHelper
            // runs.
            IsBusy = true;
            AnalyticsLogButtonClick(ButtonLabel.Cancel);
            await LandingHelper.CancelRegistrationAsync();
            IsBusy = false;
        }

        public void WillAppear()
        {
        }

        public void HasDisappear()
        {
        }

        /// <summary>
        /// The makers are loaded on the first appearance only; see _first.
        /// </summary>
        public void OnAppearing()
        {
            if (_first)
            {
                _first = false;
                LoadInformation();
            }
        }

        public void OnDisappearing()
        {
        }
    }
}
