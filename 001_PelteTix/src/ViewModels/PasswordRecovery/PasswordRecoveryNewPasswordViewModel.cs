/*
 * Final step of password recovery: takes a new password and its confirmation, then sends them to
 * the server with the code and e-mail collected in earlier steps. The page's entries report their
 * validation states here, and those states, together with IsBusy, make up CanSubmit, which gates
 * SubmitCommand. On Ok, the e-mail is broadcast for the log-in page and the stack pops to its
 * root. A refused code pops back one page to the code step. Any other error leaves the user here
 * to try again.
 */
using System.ComponentModel;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.Services.Analytics;

namespace PelteTix.ViewModels.PasswordRecovery
{
    /// <summary>
    /// Last recovery step: sets the new password with the code. On success the log-in page, the
    /// root of this navigation, is shown again with the e-mail filled in.
    /// </summary>
    public class PasswordRecoveryNewPasswordViewModel : BaseViewModel, ICancelablePage
    {
        private string _password = string.Empty;
        private string _passwordConfirmation = string.Empty;
        private EntryValidationState _passwordValidationState;
        private EntryValidationState _confirmationValidationState;

        public PasswordRecoveryNewPasswordViewModel() : base(PageName.PasswordRecoveryNewPassword)
        {
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
        }

        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand CancelCommand { get; }

        /// <summary>
        /// Email and ValidationCode are plain auto-properties that raise no change notification;
        /// Submit sends them to the server exactly as they are.
        /// </summary>
        public string Email { get; set; }

        public string ValidationCode { get; set; }

        public string Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }

        public string PasswordConfirmation
        {
            get => _passwordConfirmation;
            set => SetProperty(ref _passwordConfirmation, value);
        }

        /// <summary>
        /// CanSubmit is computed, not stored, so it raises no event of its own. Every setter that
        /// affects it, and every IsBusy change, raises CanSubmit explicitly so that SubmitCommand
        /// re-evaluates.
        /// </summary>
        public bool CanSubmit => !IsBusy
                                 && _passwordValidationState == EntryValidationState.Valid
                                 && _confirmationValidationState == EntryValidationState.Valid;

        public EntryValidationState PasswordValidationState
        {
            get => _passwordValidationState;
            set
            {
                // CanSubmit is raised only when SetProperty reports a real change, so setting the
                // same state again causes no extra re-evaluation.
                if (SetProperty(ref _passwordValidationState, value))
                    RaisePropertyChanged(nameof(CanSubmit));
            }
        }

        public EntryValidationState ConfirmationValidationState
        {
            get => _confirmationValidationState;
            set
            {
                if (SetProperty(ref _confirmationValidationState, value))
                    RaisePropertyChanged(nameof(CanSubmit));
            }
        }

        /// <summary>
        /// A new validator is built on each get, and it compares against Password as it stands when
        /// it runs. Null means valid. Example: with Password "abc1", the input "" gives
        /// Validation_Required, "abc2" gives Validation_Password_Mismatch, and "abc1" gives null.
        /// </summary>
        public EntryValidator ConfirmationValidator => new EntryValidator(input =>
            string.IsNullOrEmpty(input as string) ? AppTexts.Validation_Required
            : (string)input != Password ? AppTexts.Validation_Password_Mismatch
            : null);

        /// <summary>
        /// IsBusy lives in the base class, so its change is caught here to refresh CanSubmit; this
        /// disables the button while a request is running.
        /// </summary>
        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            if (args.PropertyName == nameof(IsBusy))
                RaisePropertyChanged(nameof(CanSubmit));
        }

        /// <summary>
        /// IsBusy goes up first, so CanSubmit turns false and a second tap cannot start another
        /// request.
        /// </summary>
        private async void Submit()
        {
            IsBusy = true;

            // The password is sent exactly as typed, without trimming.
            var result = await DataStorage.ResetPasswordAsync(ValidationCode, Email, Password);
            // The button click is logged after the call returns, whatever the result.
            AnalyticsLogButtonClick(ButtonLabel.Submit);

            // When this returns true, the result was a common error that has already been handled,
            // so the switch is skipped.
            if (!await AlertUtil.ProcessCommonErrorsAsync(result))
            {
                switch (result)
                {
                    case PasswordRecoveryResult.Ok:
                        await AlertUtil.SuccessDialogAsync(AppTexts.PasswordRecovery_Success_Title, AppTexts.PasswordRecovery_Success_Message);
                        // The message carries the e-mail so that the log-in page can fill it in;
                        // it is sent before the navigation away.
                        MessagingService.Current.SendMessage(MessageKey.UpdateLoginEmailMessage, Email);
                        // The return skips resetting IsBusy, because this page is leaving the
                        // stack.
                        await Navigation.PopToRootAsync();
                        return;
                    case PasswordRecoveryResult.BadCode:
                        // The code page resets its form when it shows again.
                        await AlertUtil.AlertAsync(AppTexts.PasswordRecovery_BadCode_Title, AppTexts.PasswordRecovery_BadCode_Message);
                        // The return again skips resetting IsBusy, since the page is popped.
                        await Navigation.PopAsync();
                        return;
                    default:
                        await AlertUtil.AlertAsync(AppTexts.PasswordRecovery_Error_Title, AppTexts.PasswordRecovery_Error_Message);
                        // The break leads to IsBusy = false, which re-enables Submit for another
                        // try.
                        break;
                }
            }

            IsBusy = false;
        }
    }
}
