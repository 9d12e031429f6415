/*
 * Drives the manual car entry screen. Four entry validation states, set by the view, combine into
 * CanSubmit, which gates the submit command. A car model handed in through NewCar can pre-mark
 * already filled fields as valid. Submit cleans the plate, stores the car as the active vehicle
 * and moves on to the OBD port page with the same model instance, while Call starts the support
 * call. Both actions toggle IsBusy, and any change of IsBusy or of a validation state re-raises
 * CanSubmit so the commands re-evaluate.
 */
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.UserRegistration;
using PelteTix.Views.DeviceRegistration;

namespace PelteTix.ViewModels.DeviceRegistration
{
    public class CarModelManualViewModel : BaseViewModel, ICancelablePage
    {
        private CarRegistrationModel _newCar;
        private EntryValidationState _makerValidationState;
        private EntryValidationState _modelValidationState;
        private EntryValidationState _yearValidationState;
        private EntryValidationState _licensePlateValidationState;


        public CarModelManualViewModel() : base(PageName.CarModelManual)
        {
            // ObservesCanExecute ties the submit button to CanSubmit, so it enables only once
            // every field state is Valid and no action is running.
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);

            CancelCommand = CreateCancelCommand(ButtonLabel.Back);

            CallCommand = new DelegateCommand(Call).ObservesCanExecute(() => IsNotBusy);
        }

        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand CallCommand { get; }

        /// <summary>
        /// All four states must equal Valid; a state still at its initial default keeps submission
        /// off until the view reports that field.
        /// </summary>
        public bool CanSubmit => IsNotBusy && _makerValidationState == EntryValidationState.Valid && _modelValidationState == EntryValidationState.Valid && _yearValidationState == EntryValidationState.Valid && _licensePlateValidationState == EntryValidationState.Valid;

        public CarRegistrationModel NewCar
        {
            get => _newCar;
            set
            {
                // The state updates below run only when a different model is assigned. Blank
                // fields keep whatever state they had, and nothing here sets a state back to
                // invalid.
                if (SetProperty(ref _newCar, value))
                {
                    // The objective is to force boyh manual validation as valid when it appear to avoid deadlock in case of change language

                    if (string.IsNullOrWhiteSpace(_newCar.MakerManual) == false)
                    {
                        MakerValidationState = EntryValidationState.Valid;
                    }

                    if (string.IsNullOrWhiteSpace(_newCar.ModelManual) == false)
                    {
                        ModelValidationState = EntryValidationState.Valid;
                    }

                    // The year must also pass ValidatorHelper.ValidateCarYear with
                    // RestStatusCode.Ok; a non-blank year that fails that check leaves
                    // YearValidationState unchanged.
                    if (string.IsNullOrWhiteSpace(_newCar.YearManual) == false
                        && ValidatorHelper.ValidateCarYear(_newCar.YearManual) == RestStatusCode.Ok)
                    {
                        YearValidationState = EntryValidationState.Valid;
                    }

                    if (string.IsNullOrWhiteSpace(_newCar.LicensePlate) == false)
                    {
                        LicensePlateValidationState = EntryValidationState.Valid;
                    }
                }
            }
        }

        public EntryValidationState MakerValidationState
        {
            get => _makerValidationState;
            set
            {
                // Each state setter re-raises CanSubmit only on an actual change, because
                // CanSubmit is computed and raises no change of its own.
                if (SetProperty(ref _makerValidationState, value))
                {
                    RaisePropertyChanged(nameof(CanSubmit));
                }
            }
        }

        public EntryValidationState ModelValidationState
        {
            get => _modelValidationState;
            set
            {
                if (SetProperty(ref _modelValidationState, value))
                {
                    RaisePropertyChanged(nameof(CanSubmit));
                }
            }
        }

        public EntryValidationState YearValidationState
        {
            get => _yearValidationState;
            set
            {
                if (SetProperty(ref _yearValidationState, value))
                {
                    RaisePropertyChanged(nameof(CanSubmit));
                }
            }
        }

        public EntryValidationState LicensePlateValidationState
        {
            get => _licensePlateValidationState;
            set
            {
                if (SetProperty(ref _licensePlateValidationState, value))
                {
                    RaisePropertyChanged(nameof(CanSubmit));
                }
            }
        }

        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);

            switch (args.PropertyName)
            {
                // IsBusy is part of CanSubmit, so its changes are forwarded too; otherwise the
                // submit button would keep its old enabled state after Submit or Call finishes.
                case nameof(IsBusy):
                    RaisePropertyChanged(nameof(CanSubmit));
                    break;
            }
        }

        private async void Submit()
        {
            // The plate is normalized through ValidatorHelper.CleanLicensePlate before anything
            // else, so the stored model and the one passed on both carry the cleaned value.
            NewCar.LicensePlate = ValidatorHelper.CleanLicensePlate(NewCar.LicensePlate);

            IsBusy = true;
            AnalyticsLogButtonClick(ButtonLabel.Submit);

            // Maker, Model and Year are cleared before storing, leaving the manual fields and the
            // plate as the car data on this path.
            NewCar.Maker = null;
            NewCar.Model = null;
            NewCar.Year = null;
            DataStorage.CreateActiveVehicleInformationAsync(NewCar);

            // The next page gets the same NewCar instance, so changes made there act on this
            // model; IsBusy is reset only after the push completes.
            await Navigation.PushAsync(new CarObdPortGenericPage(NewCar));

            IsBusy = false;
        }
        private async void Call()
        {
            IsBusy = true;
            AnalyticsLogButtonClick(ButtonLabel.CallSupport);

            await CallPhoneHelper.CallSupport();

            IsBusy = false;
        }
    }
}
