/*
 * Takes a device code typed by hand, checks it while it is typed, and activates the device with
 * it. CodeValidator runs DeviceActivation.TryRead on each input, and the entry control reports the
 * outcome back through CodeValidationState. That state and IsBusy together make up CanSubmit,
 * which enables SubmitCommand. Submit reads the code again, this time into the QrScanData given by
 * the caller, and passes that to DeviceActivation.ActivateAsync.
 */
using System.ComponentModel;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Services.Analytics;

namespace PelteTix.ViewModels.DeviceRegistration
{
    /// <summary>Registers the device with the code typed from its label.</summary>
    public class QrManualViewModel : BaseViewModel, ICancelablePage
    {
        private string _deviceCode = string.Empty;
        private EntryValidationState _codeValidationState;

        public QrManualViewModel() : base(PageName.QrManual)
        {
            // SubmitCommand re-checks CanExecute only when a change of CanSubmit is raised, so
            // every input to CanSubmit must raise it.
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
            CancelCommand = CreateCancelCommand(ButtonLabel.Back);
        }

        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand CancelCommand { get; }

        public QrScanData QrScanData { get; set; }

        public string DeviceCode
        {
            get => _deviceCode;
            set => SetProperty(ref _deviceCode, value);
        }

        /// <summary>
        /// CanSubmit has no backing field, so the CodeValidationState setter and OnPropertyChanged
        /// raise its change by hand.
        /// </summary>
        public bool CanSubmit => !IsBusy && _codeValidationState == EntryValidationState.Valid;

        public EntryValidationState CodeValidationState
        {
            get => _codeValidationState;
            set
            {
                // CanSubmit is raised only when the state really changed, since SetProperty
                // returns false for an equal value.
                if (SetProperty(ref _codeValidationState, value))
                    RaisePropertyChanged(nameof(CanSubmit));
            }
        }

        /// <summary>
        /// Each read builds a new validator. It returns null when the code is valid and a message
        /// when it is not: blank or whitespace gives Required, and an unreadable code gives
        /// Invalid_Code. It reads into a throwaway QrScanData so that validating never fills the
        /// page's QrScanData.
        /// </summary>
        public EntryValidator CodeValidator => new EntryValidator(input =>
            string.IsNullOrWhiteSpace(input as string) ? AppTexts.Validation_Required
            : DeviceActivation.TryRead((string)input, new QrScanData()) ? null
            : AppTexts.Validation_Invalid_Code);

        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            // IsBusy is declared in the base class, so this override is the place to tie it to
            // CanSubmit and disable the button during activation.
            if (args.PropertyName == nameof(IsBusy))
                RaisePropertyChanged(nameof(CanSubmit));
        }

        private async void Submit()
        {
            IsBusy = true;
            AnalyticsLogButtonClick(ButtonLabel.Submit);

            // The code is read into QrScanData here, and only a successful read goes on to
            // activation. If it fails, IsBusy is simply cleared again.
            if (DeviceActivation.TryRead(DeviceCode, QrScanData))
                await DeviceActivation.ActivateAsync(Navigation, QrScanData);

            IsBusy = false;
        }
    }
}
