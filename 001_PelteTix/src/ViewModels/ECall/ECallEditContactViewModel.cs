/*
 * Backs the contact edit form: name and phone fields, their validation states set by the view, and
 * a submit command that moves on to the code validation page. CanSubmit needs both states Valid,
 * no running action, and at least one value that differs from PreviousContactName or
 * PreviousContactPhoneNumber. Those two are public fields set from outside this class. The
 * UpdateValidation event fires the first time each validation state leaves None, so the view can
 * react once per field.
 */
using Xamarin.Forms;

namespace PelteTix.ViewModels.ECall
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using Commands;
    using Controls;
    using Helpers;
    using I18N.Resources;
    using Interfaces;
    using Mvvm;
    using Services;
    using Services.Analytics;
    using Views.ECall;

    public class ECallEditContactViewModel : BaseViewModel, ICancelablePage
    {
        /// <summary>
        /// These start empty rather than null, so CanSubmit compares strings against the previous
        /// values even before any input.
        /// </summary>
        private string _contactName = string.Empty;
        private string _contactPhoneNumber = string.Empty;
        private EntryValidationState _contactNameValidationState;
        private EntryValidationState _contactPhoneNumberValidationState;

        public event EventHandler<string> UpdateValidation;

        public ECallEditContactViewModel() : base(PageName.ECallEdit)
        {
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
        }
        public String PreviousContactName;
        public String PreviousContactPhoneNumber;

        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand CancelCommand { get; }

        public string ContactName
        {
            get => _contactName;
            set => SetProperty(ref _contactName, value);
        }

        public string ContactPhoneNumber
        {
            get => _contactPhoneNumber;
            set => SetProperty(ref _contactPhoneNumber, value);
        }

        /// <summary>
        /// Strings are compared by value. If both current values equal the previous ones, submit
        /// stays off even when both fields are valid; changing only the phone number is enough to
        /// enable it.
        /// </summary>
        public bool CanSubmit => !IsBusy && _contactNameValidationState == EntryValidationState.Valid && _contactPhoneNumberValidationState == EntryValidationState.Valid && (_contactName != PreviousContactName || _contactPhoneNumber != PreviousContactPhoneNumber);

        public EntryValidationState ContactNameValidationState
        {
            get => _contactNameValidationState;
            set
            {
                // Captured before SetProperty overwrites the field, so the check sees the old
                // state rather than the new one.
                var wasNone = _contactNameValidationState == EntryValidationState.None;
                if (SetProperty(ref _contactNameValidationState, value))
                {
                    RaisePropertyChanged(nameof(CanSubmit));

                    if (wasNone)
                    {
                        // Only first change the state from none
                        OnUpdateValidation();
                    }
                }
            }
        }

        public EntryValidationState ContactPhoneNumberValidationState
        {
            get => _contactPhoneNumberValidationState;
            set
            {
                var wasNone = _contactPhoneNumberValidationState == EntryValidationState.None;
                if (SetProperty(ref _contactPhoneNumberValidationState, value))
                {
                    RaisePropertyChanged(nameof(CanSubmit));

                    if (wasNone)
                    {
                        // Only first change the state from none
                        OnUpdateValidation();
                    }
                }
            }
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);

            switch (args.PropertyName)
            {
                case nameof(IsBusy):
                // ContactName and ContactPhoneNumber feed the comparison in CanSubmit, so their
                // changes re-raise it, as IsBusy changes do.
                case nameof(ContactName):
                case nameof(ContactPhoneNumber):
                    RaisePropertyChanged(nameof(CanSubmit));
                    break;
            }
        }

        private async void Submit()
        {
            IsBusy = true;

            RestStatusCode response = RestStatusCode.Ok;
            AnalyticsLogButtonClick(ButtonLabel.Submit);

            if (!await AlertUtil.ProcessCommonErrorsAsync(response))
            {
                switch (response)
                {
                    case RestStatusCode.Ok:
                    case RestStatusCode.NoContent:
                        // On success the entered name and phone go to the validation page, which
                        // asks for the code; IsBusy is cleared only after the push returns.
                        await Navigation.PushAsync(new ECallContactValidationPage(ContactName, ContactPhoneNumber));
                        break;

                    default:
                        await AlertUtil.AlertAsync(AppTexts.ECallEditContact_Send_Code_Error_Title,
                                                    AppTexts.ECallEditContact_Send_Code_Error_Message);
                        break;
                }
            }

            IsBusy = false;
        }

        /// <summary>
        /// CallerMemberName fills in the calling member. A call from the ContactNameValidationState
        /// setter passes "ContactNameValidationState", so handlers can tell the two fields apart.
        /// </summary>
        protected virtual void OnUpdateValidation([CallerMemberName] string validatorName = null)
        {
            UpdateValidation?.Invoke(this, validatorName);
        }
    }
}
