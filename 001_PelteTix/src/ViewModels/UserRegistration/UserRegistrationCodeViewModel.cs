/*
 * Shared logic for the registration steps that ask for an e-mailed or SMS code. SubmitCommand runs
 * the base RegisterAsync, which sends NewUser, including the code that the subclass's Code
 * property stores in it. When the server refuses the code, the base calls OnCodeRefused, which
 * this class overrides to empty the code and raise FormReset. Resend asks for a new code of the
 * subclass's CodeType and, once it is sent, reuses the same reset.
 */
using System;
using System.ComponentModel;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.Services.Analytics;

namespace PelteTix.ViewModels.UserRegistration
{
    /// <summary>
    /// A registration step that asks for the code sent by e-mail or SMS; submitting registers
    /// again with the code. Subclasses say which code it is, where it is kept and its length.
    /// </summary>
    public abstract class UserRegistrationCodeViewModel : UserRegistrationBaseViewModel
    {
        private EntryValidationState _codeValidationState;

        /// <summary>Asks the page to clear the entry's validation and focus it again.</summary>
        public event EventHandler FormReset;

        protected UserRegistrationCodeViewModel(PageName pageName) : base(pageName)
        {
            // RegisterAsync manages IsBusy itself and handles every result, including pushing the
            // other code's page.
            SubmitCommand = new DelegateCommand(async () => await RegisterAsync()).ObservesCanExecute(() => CanSubmit);
            ResendCommand = new DelegateCommand(Resend).ObservesCanExecute(() => IsNotBusy);
        }

        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand ResendCommand { get; }

        /// <summary>
        /// The exact number of characters a valid code has, after trimming.
        /// </summary>
        protected abstract int CodeLength { get; }

        /// <summary>
        /// Where the code is read and written inside NewUser, so that RegisterAsync sends it.
        /// </summary>
        protected abstract string Code { get; set; }

        public bool CanSubmit => !IsBusy && _codeValidationState == EntryValidationState.Valid;

        public EntryValidationState CodeValidationState
        {
            get => _codeValidationState;
            set
            {
                if (SetProperty(ref _codeValidationState, value))
                    RaisePropertyChanged(nameof(CanSubmit));
            }
        }

        /// <summary>
        /// Empty or whitespace-only input gives Validation_Required, and any trimmed length other
        /// than CodeLength gives Validation_Invalid_Code. Example: with a CodeLength of 6, " 123456
        /// " is valid.
        /// </summary>
        public EntryValidator CodeValidator => new EntryValidator(input =>
        {
            var text = input as string;
            if (string.IsNullOrWhiteSpace(text))
                return AppTexts.Validation_Required;
            return text.Trim().Length != CodeLength ? AppTexts.Validation_Invalid_Code : null;
        });

        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            if (args.PropertyName == nameof(IsBusy))
                RaisePropertyChanged(nameof(CanSubmit));
        }

        /// <summary>
        /// Runs when the base gets ValidationFailed or ValidationExpired, or is asked again for
        /// this same code type, and also after a resend. The stale code is cleared in NewUser, and
        /// the page resets the entry.
        /// </summary>
        protected override void OnCodeRefused()
        {
            Code = string.Empty;
            FormReset?.Invoke(this, EventArgs.Empty);
        }

        private async void Resend()
        {
            IsBusy = true;

            // Subclasses return a non-null CodeType, so .Value has a value. The e-mail is trimmed
            // as in RegisterAsync, so both calls use the same address.
            var result = await DataStorage.ResendValidationCodeAsync(CodeType.Value, NewUser.Email.Trim(), NewUser.Phone);
            AnalyticsLogButtonClick(ButtonLabel.ResendContactValidationCode);

            // IsBusy is cleared before any dialog is shown.
            IsBusy = false;

            if (!await AlertUtil.ProcessCommonErrorsAsync(result))
            {
                switch (result)
                {
                    case ResendValidationCodeResult.Sent:
                        await AlertUtil.AlertAsync(AppTexts.UserRegistration_Code_Resent_Message);
                        // The old code is discarded once a new one has been sent.
                        OnCodeRefused();
                        break;
                    default:
                        await AlertUtil.AlertAsync(AppTexts.UserRegistration_Error_Title, AppTexts.UserRegistration_Error_Message);
                        break;
                }
            }
        }
    }
}
