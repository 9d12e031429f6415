/*
 * Second recovery step: takes the code sent to the e-mail and checks only its trimmed length
 * against Tenant.PasswordRecoveryCodeLength before pushing the new password page with that code.
 * No server call checks the code here. _codeSubmitted records that the next page was opened, and
 * OnAppearing uses it to clear the form when the user comes back. Resend asks the server for a
 * fresh code for the same e-mail and, on success, also clears the form through ResetForm, which
 * empties the code and raises FormReset for the page.
 */
using System;
using System.ComponentModel;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views.PasswordRecovery;

namespace PelteTix.ViewModels.PasswordRecovery
{
    /// <summary>
    /// Second recovery step: takes the e-mailed code. The server checks it only with the new
    /// password, so a refused code brings the user back here with the form reset.
    /// </summary>
    public class PasswordRecoveryValidationCodeViewModel : BaseViewModel, ICancelablePage, INavigationAware
    {
        private string _email;
        private string _validationCode = string.Empty;
        private EntryValidationState _codeValidationState;
        /// <summary>
        /// Set just before the new password page is pushed, then read and cleared in OnAppearing.
        /// </summary>
        private bool _codeSubmitted;

        /// <summary>Asks the page to clear the entry's validation and focus it again.</summary>
        public event EventHandler FormReset;

        public PasswordRecoveryValidationCodeViewModel() : base(PageName.PasswordRecoveryValidationCode)
        {
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
            // Resend depends only on IsNotBusy, so it stays available while the code entry is
            // empty or invalid.
            ResendCommand = new DelegateCommand(Resend).ObservesCanExecute(() => IsNotBusy);
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
        }

        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand ResendCommand { get; }
        public DelegateCommand CancelCommand { get; }

        /// <summary>Set by the page before it shows; the explanation label formats it.</summary>
        public string Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        public string ValidationCode
        {
            get => _validationCode;
            set => SetProperty(ref _validationCode, value);
        }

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
        /// Whitespace-only or null input is reported as Validation_Required. Otherwise the trimmed
        /// length must equal the tenant length exactly, and the characters themselves are not
        /// checked. Example: with a length of 6, " 123456 " trims to 6 characters and is valid,
        /// while "12345" gives Validation_Invalid_Code.
        /// </summary>
        public EntryValidator CodeValidator => new EntryValidator(input =>
        {
            var text = input as string;
            if (string.IsNullOrWhiteSpace(text))
                return AppTexts.Validation_Required;
            return text.Trim().Length != Tenant.PasswordRecoveryCodeLength ? AppTexts.Validation_Invalid_Code : null;
        });

        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            if (args.PropertyName == nameof(IsBusy))
                RaisePropertyChanged(nameof(CanSubmit));
        }

        /// <summary>
        /// No server call happens here. The flag is set before the push, so that when this page
        /// appears again OnAppearing resets the form.
        /// </summary>
        private async void Submit()
        {
            IsBusy = true;
            AnalyticsLogButtonClick(ButtonLabel.Submit);
            _codeSubmitted = true;
            // The code is trimmed the same way the validator measured it, so the length that was
            // checked is the length that is sent.
            await Navigation.PushAsync(new PasswordRecoveryNewPasswordPage(Email, ValidationCode.Trim()));
            IsBusy = false;
        }

        private async void Resend()
        {
            IsBusy = true;

            var result = await DataStorage.RecoverPasswordAsync(Email);
            AnalyticsLogButtonClick(ButtonLabel.ResendContactValidationCode);

            // IsBusy is cleared before any dialog, so the buttons are already enabled again while
            // the alert shows.
            IsBusy = false;

            if (!await AlertUtil.ProcessCommonErrorsAsync(result))
            {
                if (result == PasswordRecoveryRequestResult.Ok)
                {
                    await AlertUtil.AlertAsync(AppTexts.PasswordRecovery_ValidationCode_Resent_Message);
                    // After a new code is sent, the old typed code is discarded.
                    ResetForm();
                }
                else
                {
                    await AlertUtil.AlertAsync(AppTexts.PasswordRecovery_Error_Title, AppTexts.PasswordRecovery_Error_Message);
                }
            }
        }

        /// <summary>
        /// The text is cleared first, then the page is told to reset the entry's validation and
        /// focus it again.
        /// </summary>
        private void ResetForm()
        {
            ValidationCode = string.Empty;
            FormReset?.Invoke(this, EventArgs.Empty);
        }

        public void OnAppearing()
        {
            // Back from the new password page (a refused code or the user went back): start over.
            if (_codeSubmitted)
            {
                // The flag is cleared before resetting, so later appearances that did not follow a
                // submit leave the form alone.
                _codeSubmitted = false;
                ResetForm();
            }
        }

        /// <summary>
        /// The remaining navigation callbacks are kept empty; only OnAppearing acts.
        /// </summary>
        public void OnDisappearing()
        {
        }

        public void WillAppear()
        {
        }

        public void HasDisappear()
        {
        }
    }
}
