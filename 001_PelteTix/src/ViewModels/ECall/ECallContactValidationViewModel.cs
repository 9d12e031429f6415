/*
 * Backs the screen where the user enters a code that confirms a contact. The view reports the code
 * field's state through ValidationCodeValidationState, checked by CodeValidator, and that state
 * plus IsBusy decide CanSubmit and so the submit command. Submit and Resend pass a RestStatusCode
 * to AlertUtil.ProcessCommonErrorsAsync and then to a per-code switch that shows dialogs, clears
 * the code or leaves the page. ContactName and ContactPhoneNumber are plain properties that raise
 * no change notification.
 */
using System;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views.ECall;

namespace PelteTix.ViewModels.ECall
{
    public class ECallContactValidationViewModel : BaseViewModel, ICancelablePage
    {
        /// <summary>
        /// Starts as empty rather than null, and the Conflict and default branches of Submit reset
        /// it to empty so the user types the code again.
        /// </summary>
        private string _validationCode = string.Empty;
        private EntryValidationState _validationCodeValidationState;

        public ECallContactValidationViewModel() : base(PageName.ECallContactValidation)
        {
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
            ResendCommand = new DelegateCommand(Resend).ObservesCanExecute(() => IsNotBusy);

            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
        }

        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand ResendCommand { get; }

        public string ContactName { get; set; }

        public string ContactPhoneNumber { get; set; }

        public string ValidationCode
        {
            get => _validationCode;
            set => SetProperty(ref _validationCode, value);
        }

        /// <summary>
        /// Requires a Valid code state and no running action; IsBusy changes are forwarded in
        /// OnPropertyChanged so the button follows them.
        /// </summary>
        public bool CanSubmit => !IsBusy && _validationCodeValidationState == EntryValidationState.Valid;

        public EntryValidationState ValidationCodeValidationState
        {
            get => _validationCodeValidationState;
            set
            {
                if (SetProperty(ref _validationCodeValidationState, value))
                {
                    RaisePropertyChanged(nameof(CanSubmit));
                }
            }
        }

        /// <summary>
        /// A new validator is built on every read of this property. It returns a message text on
        /// failure and null on success. Blank input gives the required message, and any length
        /// other than Tenant.ECallValidationCodeLength gives the invalid-code message. If that
        /// length were 6, inputs of 5 or 7 characters would fail.
        /// </summary>
        public EntryValidator CodeValidator => new EntryValidator(input =>
        {
            // Input that is not a string becomes null through the as cast and is then reported as
            // required.
            string text = input as string;
            if (string.IsNullOrWhiteSpace(text))
            {
                return AppTexts.Validation_Required;
            }

            if (text.Length != Tenant.ECallValidationCodeLength)
            {
                return AppTexts.ECallContactValidation_Contact_FieldValidation_Invalid_Code;
            }
            
            return null;
        });

        protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);

            switch (args.PropertyName)
            {
                case nameof(IsBusy):
                    RaisePropertyChanged(nameof(CanSubmit));
                    break;
            }
        }

        private async void Submit()
        {
            IsBusy = true;

            RestStatusCode response = RestStatusCode.Ok;
            AnalyticsLogButtonClick(ButtonLabel.Submit);
            // Common error codes are shown by AlertUtil.ProcessCommonErrorsAsync; the switch below
            // runs only when that call returns false.
            if (!await AlertUtil.ProcessCommonErrorsAsync(response))
            {
                switch (response)
                {
                    case RestStatusCode.Ok:
                    case RestStatusCode.NoContent:                        
                        // Two pops without animation leave this page and the page below it before
                        // the success dialog is shown. When this page is reached from
                        // ECallEditContactViewModel.Submit, the page below it is the edit page.
                        // The dialog message includes Tenant.ECallProductCommercialName.
                        await Navigation.PopAsync(false);
                        await Navigation.PopAsync(false);
                        await AlertUtil.SuccessDialogAsync(AppTexts.ECallContactValidation_Contact_Validation_Success_Title,
                                                           string.Format(AppTexts.ECallContactValidation_Contact_Validation_Success_Message, Tenant.ECallProductCommercialName));
                        // This return skips the IsBusy reset at the end, since the page has
                        // already been left.
                        return;

                    // Forbidden is handled as an expired code: after the alert the page pops back
                    // one level, and it also returns before IsBusy is cleared.
                    case RestStatusCode.Forbidden:
                        await AlertUtil.AlertAsync(AppTexts.ECallContactValidation_ExpiredCode_Title, AppTexts.ECallContactValidation_ExpiredCode_Message);
                        await Navigation.PopAsync();
                        return;

                    case RestStatusCode.Conflict:
                        await AlertUtil.AlertAsync(AppTexts.ECallContactValidation_InvalidCode_Title, AppTexts.ECallContactValidation_InvalidCode_Message);
                        ValidationCode = string.Empty;
                        break;

                    default:
                        await AlertUtil.AlertAsync(AppTexts.ECallEditContact_Send_Code_Error_Title,
                                AppTexts.ECallEditContact_Send_Code_Error_Message);
                        ValidationCode = string.Empty;
                        break;
                }
            }

            // Reached after the Conflict and default branches, or when common error handling took
            // over; it re-enables the commands.
            IsBusy = false;
        }

        /// <summary>
        /// Unlike Submit, this method clears IsBusy before the result is handled, so the buttons
        /// are enabled again while the resend alerts are on screen.
        /// </summary>
        public async void Resend()
        {
            IsBusy = true;

            RestStatusCode response = RestStatusCode.Ok;
            AnalyticsLogButtonClick(ButtonLabel.ResendContactValidationCode);

            IsBusy = false;

            if (!await AlertUtil.ProcessCommonErrorsAsync(response))
            {
                switch (response)
                {
                    case RestStatusCode.Ok:
                    case RestStatusCode.NoContent:
                        await AlertUtil.AlertAsync(AppTexts.ECallContactValidation_Code_Resent_Success);
                        break;

                    default:
                        await AlertUtil.AlertAsync(AppTexts.ECallEditContact_Send_Code_Error_Title,
                                AppTexts.ECallEditContact_Send_Code_Error_Message);
                        break;
                }
            }
        }
    }
}
