/*
 * Drives the delete-account screen: the user types their email and, when enterprise settings call
 * for it, their password, and the view reports each field's validation state back. `CanSubmit`
 * combines the busy flag with those states, and `OnPropertyChanged` re-raises it so
 * `SubmitCommand` stays in step. `Submit` checks the email against the signed-in user, asks for
 * confirmation, then calls `DataStorage.DeleteAccountAsync`. The result goes first to the shared
 * error handler and then to the screen's own messages. On success the app goes to the landing
 * page.
 */
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace PelteTix.ViewModels.Profile
{
    public class DeleteAccountViewModel : BaseViewModel, ICancelablePage
    {
        // Commands
        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand CancelCommand { get; }

        public DeleteAccountViewModel() : base(PageName.DeleteAccount)
        {
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
        }

        // Properties
        private string _email;
        public string Email { get => _email; set => SetProperty(ref _email, value); }

        private string _password;
        public string Password { get => _password; set => SetProperty(ref _password, value); }

        private EntryValidationState _emailValidationState;
        public EntryValidationState EmailValidationState { get => _emailValidationState; set => SetProperty(ref _emailValidationState, value); }

        private EntryValidationState _passwordValidationState;
        public EntryValidationState PasswordValidationState { get => _passwordValidationState; set => SetProperty(ref _passwordValidationState, value); }

        /// <summary>
        /// The password only stops being required when `EnterpriseData` exists and explicitly says
        /// false. If `EnterpriseData` is null, `null == false` is false, so the password state must
        /// be `Valid` too.
        /// </summary>
        public bool CanSubmit => !IsBusy && _emailValidationState == EntryValidationState.Valid && (Settings.Current.EnterpriseData?.Ask4PasswordInAccountCancellation == false || _passwordValidationState == EntryValidationState.Valid);

        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);

            // `CanSubmit` is computed, so nothing raises a change for it on its own. Without this
            // relay the command's can-execute would never update after a validation or busy
            // change.
            switch (args.PropertyName)
            {
                case nameof(IsBusy):
                case nameof(EmailValidationState):
                case nameof(PasswordValidationState):
                    RaisePropertyChanged(nameof(CanSubmit));
                    break;
            }
        }
        private async void Submit()
        {
            // When no password is asked, the typed email is the only check. A mismatch stops here
            // with a specific message before any confirmation or server call.
            if (Settings.Current.EnterpriseData?.Ask4PasswordInAccountCancellation == false && Email != Settings.Current.CurrentUser?.Email)
            {
                await AlertUtil.AlertAsync(AppTexts.DeleteAccount_Email_Mismatch_Title, AppTexts.DeleteAccount_Email_Mismatch_Message);
                return;
            }
            // Owners and regular users get different title and question texts. The question is
            // formatted with the typed email and the tenant's product name.
            if (!await AlertUtil.QuestionAsync(Settings.Current.CurrentUserIsOwner ? AppTexts.DeleteAccount_Ensure_Service_Title : AppTexts.DeleteAccount_Ensure_Account_Title, string.Format(Settings.Current.CurrentUserIsOwner ? AppTexts.DeleteAccount_Ensure_Service_Question : AppTexts.DeleteAccount_Ensure_Account_Question, Email, Tenant.ProductName), AppTexts.DeleteAccount_Ensure_Service_Question_Confirm_Button, AppTexts.DeleteAccount_Ensure_Service_Question_Cancel_Button))
                return;

            IsBusy = true;

            // If the email does not match the current user, the server is skipped and the result
            // is treated as `Unauthorized`, which shows the forbidden message below. Otherwise the
            // password is sent, and it may be null if the field was never filled.
            RestStatusCode response = Email != Settings.Current.CurrentUser?.Email ? RestStatusCode.Unauthorized : await DataStorage.DeleteAccountAsync(Password);
            AnalyticsLogButtonClick(ButtonLabel.Submit);
            // A true result means the shared handler already dealt with the status, so the
            // screen-specific messages are skipped. `IsBusy` is still cleared below.
            if (!await AlertUtil.ProcessCommonErrorsAsync(response))
            {
                switch (response)
                {
                    case RestStatusCode.Ok:
                    case RestStatusCode.NoContent:
                        await AlertUtil.SuccessDialogAsync(Settings.Current.CurrentUserIsOwner ? AppTexts.DeleteAccount_Service_Success_Title : AppTexts.DeleteAccount_Account_Success_Title, Settings.Current.CurrentUserIsOwner ? AppTexts.DeleteAccount_Service_Success_Message : AppTexts.DeleteAccount_Account_Success_Message);
                        // Navigation happens only after the success dialog's await completes. The
                        // `true` argument's meaning is defined by `LandingHelper`.
                        LandingHelper.GoLandingPage(true);
                        break;
                    case RestStatusCode.Unauthorized:
                        await AlertUtil.AlertAsync(AppTexts.DeleteAccount_Error_Title, AppTexts.DeleteAccount_Forbidden_Error_Message);
                        break;
                    default:
                        await AlertUtil.AlertAsync(AppTexts.DeleteAccount_Error_Title, AppTexts.DeleteAccount_Error_Message);
                        break;
                }
            }

            IsBusy = false;
        }
    }
}
