/*
 * Sends a request for an extension cable as a contact request. The message body is built from
 * NewCar's contact and vehicle fields and sent with the current user's email. A successful send
 * marks NewCar.CableRequested, shows a success dialog and leaves the page. Common errors go to
 * AlertUtil, and any other failure gets a dedicated alert. CanSubmit blocks only on a field that
 * is explicitly Invalid, and IsReadOnly locks the inputs while busy or once a cable has already
 * been requested for this record. OnPropertyChanged re-raises both derived properties when IsBusy
 * changes.
 */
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
using PelteTix.UserRegistration;

namespace PelteTix.ViewModels.DeviceRegistration
{
    public class CarObdRequestCableViewModel : BaseViewModel, ICancelablePage
    {
        // commands
        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand CallCommand { get; }

        // attributes
        private CarRegistrationModel _newCar;
        
        /// <summary>
        /// Any state other than Invalid, including the field's default, lets Submit run.
        /// </summary>
        private EntryValidationState _contactNameValidationState;
        private EntryValidationState _contactPhoneValidationState;

        // constructor
        public CarObdRequestCableViewModel() : base(PageName.CarObdRequestCable)
        {
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
            CallCommand = new DelegateCommand(CallSupport).ObservesCanExecute(() => IsNotBusy);

            CancelCommand = CreateCancelCommand(ButtonLabel.Back);
        }

        // properties
        public CarRegistrationModel NewCar
        {
            get => _newCar;
            set
            {
                // The derived properties are re-raised only when SetProperty reports a change; a
                // new record may already have CableRequested set, which locks the form.
                if (SetProperty(ref _newCar, value))
                {
                    RaisePropertyChanged(nameof(CanSubmit));
                    RaisePropertyChanged(nameof(IsReadOnly));
                }
            }
        }

        public bool CanSubmit => !IsBusy 
                                 && _contactNameValidationState != EntryValidationState.Invalid 
                                 && _contactPhoneValidationState != EntryValidationState.Invalid;

        /// <summary>
        /// With no record yet, the form is read-only only while busy.
        /// </summary>
        public bool IsReadOnly => IsBusy || (_newCar?.CableRequested ?? false);

        public EntryValidationState ContactNameValidationState
        {
            get => _contactNameValidationState;
            set
            {
                if(SetProperty(ref _contactNameValidationState, value))
                    RaisePropertyChanged(nameof(CanSubmit));
            }
        }

        public EntryValidationState ContactPhoneValidationState
        {
            get => _contactPhoneValidationState;
            set
            {
                if (SetProperty(ref _contactPhoneValidationState, value))
                    RaisePropertyChanged(nameof(CanSubmit));
            }
        }

        // overrides
        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            switch (args.PropertyName)
            {
                // IsBusy feeds both derived properties, so the submit button and the inputs lock
                // during a send or a call.
                case nameof(IsBusy):
                    RaisePropertyChanged(nameof(CanSubmit));
                    RaisePropertyChanged(nameof(IsReadOnly));
                    break;
            }
        }

        private async void Submit()
        {
            IsBusy = true;

            // Missing maker, model or year produce empty values in the body rather than an error.
            string comments = $"Asunto: Solicitud de alargador\n\nNombre: {NewCar.ContactName}\nTeléfono: {NewCar.ContactPhone}\n\nMarca: {NewCar.Maker?.Maker}\nModelo: {NewCar.Model?.Model}\nAño: {NewCar.Year?.Year}\n\n";
            // The sender's email is null when there is no current user.
            ContactRequestResponse response = await DataStorage.SendContactRequestAsync(NewCar.ContactName, Settings.Current.CurrentUser?.Email, comments);

            AnalyticsLogButtonClick(ButtonLabel.Submit);

            if (response == ContactRequestResponse.Ok)
            {
                // CableRequested is set on Ok before any dialog, so reopening the page with this
                // record shows the inputs read-only.
                NewCar.CableRequested = true;
            }

            // When the common-error handler returns false, this method shows its own success or
            // error dialog; the page is left only on success.
            if (!await AlertUtil.ProcessCommonErrorsAsync(response))
            {
                if (response == ContactRequestResponse.Ok)
                {
                    await AlertUtil.SuccessDialogAsync(AppTexts.CarObdRequestCable_Success_Title, AppTexts.CarObdRequestCable_Success_Text);
                    await Navigation.PopAsyncIfCurrent(this, false);
                }
                else
                {
                    await AlertUtil.AlertAsync(AppTexts.CarObdRequestCable_Error_Title, AppTexts.CarObdRequestCable_Error_Text);
                }
            }

            IsBusy = false;
        }

        private async void CallSupport()
        {
            // Busy while the call helper runs, which disables Call and Submit.
            IsBusy = true;
            AnalyticsLogButtonClick(ButtonLabel.CallSupport);
            await CallPhoneHelper.CallSupport();
            IsBusy = false;
        }
    }
}
