/*
 * Changes the signed-in user's password. Three entry validation states, for the current password,
 * the new one and its confirmation, plus IsBusy, make up CanSubmit. The new password must pass the
 * shared password rules and differ from the current one, and the confirmation must equal the new
 * password. Submit sends both passwords. On Ok it shows a success dialog and pops the page;
 * otherwise it alerts and stays.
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

namespace PelteTix.ViewModels.Profile
{
    /// <summary>
    /// Changes the password: the current one, a new one that differs from it, and its
    /// confirmation.
    /// </summary>
    public class ChangePasswordViewModel : BaseViewModel, ICancelablePage
    {
        private string _currentPassword = string.Empty;
        private string _newPassword = string.Empty;
        private string _passwordConfirmation = string.Empty;
        private EntryValidationState _currentPasswordValidationState;
        private EntryValidationState _newPasswordValidationState;
        private EntryValidationState _confirmationValidationState;

        public ChangePasswordViewModel() : base(PageName.ChangePassword)
        {
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
        }

        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand CancelCommand { get; }

        /// <summary>
        /// These setters notify only about themselves. CanSubmit is refreshed by the validation
        /// state setters, not by the text itself.
        /// </summary>
        public string CurrentPassword { get => _currentPassword; set => SetProperty(ref _currentPassword, value); }
        public string NewPassword { get => _newPassword; set => SetProperty(ref _newPassword, value); }
        public string PasswordConfirmation { get => _passwordConfirmation; set => SetProperty(ref _passwordConfirmation, value); }

        /// <summary>
        /// All three entries must report Valid; a single entry that is not Valid keeps Submit
        /// disabled.
        /// </summary>
        public bool CanSubmit => !IsBusy
                                 && _currentPasswordValidationState == EntryValidationState.Valid
                                 && _newPasswordValidationState == EntryValidationState.Valid
                                 && _confirmationValidationState == EntryValidationState.Valid;

        public EntryValidationState CurrentPasswordValidationState
        {
            get => _currentPasswordValidationState;
            set { if (SetProperty(ref _currentPasswordValidationState, value)) RaisePropertyChanged(nameof(CanSubmit)); }
        }

        public EntryValidationState NewPasswordValidationState
        {
            get => _newPasswordValidationState;
            set { if (SetProperty(ref _newPasswordValidationState, value)) RaisePropertyChanged(nameof(CanSubmit)); }
        }

        public EntryValidationState ConfirmationValidationState
        {
            get => _confirmationValidationState;
            set { if (SetProperty(ref _confirmationValidationState, value)) RaisePropertyChanged(nameof(CanSubmit)); }
        }

        /// <summary>
        /// The shared ValidatorHelper rules run first, and ?? reaches the sameness check only when
        /// they return null, meaning valid. Example: with current password "Secret1", the new
        /// password "Secret1" passes the shared rules and then gets
        /// ChangePassword_Same_Password_Error.
        /// </summary>
        public EntryValidator NewPasswordValidator => new EntryValidator(input =>
            ValidatorHelper.PasswordValidator(input)
            ?? ((string)input == CurrentPassword ? AppTexts.ChangePassword_Same_Password_Error : null));

        /// <summary>
        /// The confirmation compares against NewPassword as it stands at validation time: empty
        /// input gives Validation_Required, and a different value gives
        /// Validation_Password_Mismatch.
        /// </summary>
        public EntryValidator ConfirmationValidator => new EntryValidator(input =>
            string.IsNullOrEmpty(input as string) ? AppTexts.Validation_Required
            : (string)input != NewPassword ? AppTexts.Validation_Password_Mismatch
            : null);

        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            if (args.PropertyName == nameof(IsBusy))
                RaisePropertyChanged(nameof(CanSubmit));
        }

        private async void Submit()
        {
            IsBusy = true;

            // Both passwords are sent as typed, without trimming.
            var result = await DataStorage.ChangePasswordAsync(CurrentPassword, NewPassword);
            AnalyticsLogButtonClick(ButtonLabel.Submit);

            if (!await AlertUtil.ProcessCommonErrorsAsync(result))
            {
                switch (result)
                {
                    case ChangePasswordResult.Ok:
                        await AlertUtil.SuccessDialogAsync(AppTexts.ChangePassword_Success_Title, AppTexts.ChangePassword_Success_Message);
                        // The page pops only after the success dialog is awaited; IsBusy is still
                        // reset afterwards.
                        await Navigation.PopAsync();
                        break;
                    // A wrong current password gets its own message, and the user stays on this
                    // page to correct it.
                    case ChangePasswordResult.IncorrectPassword:
                        await AlertUtil.AlertAsync(AppTexts.ChangePassword_Error_Title, AppTexts.ChangePassword_IncorrectPassword_Message);
                        break;
                    default:
                        await AlertUtil.AlertAsync(AppTexts.ChangePassword_Error_Title, AppTexts.ChangePassword_Error_Message);
                        break;
                }
            }

            IsBusy = false;
        }
    }
}
