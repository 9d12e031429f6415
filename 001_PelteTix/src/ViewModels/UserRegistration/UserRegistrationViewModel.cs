/*
 * Holds the sign-up form's state and decides when Submit may run. Each entry's validation state
 * comes in through its setter. A real change of any state, of IsBusy, or of the terms flag on
 * NewUser raises CanSubmit, which the submit command observes to enable or disable itself.
 * ConfirmationValidator checks the confirmation text against NewUser.Password, and the submit
 * command runs RegisterAsync.
 */
using System.ComponentModel;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Services.Analytics;

namespace PelteTix.ViewModels.UserRegistration
{
    /// <summary>
    /// The sign-up form: every field must be Valid and the terms accepted before submitting.
    /// </summary>
    public class UserRegistrationViewModel : UserRegistrationBaseViewModel
    {
        private string _passwordConfirmation = string.Empty;
        private EntryValidationState _firstnameValidationState;
        private EntryValidationState _lastnameValidationState;
        private EntryValidationState _emailValidationState;
        private EntryValidationState _passwordValidationState;
        private EntryValidationState _passwordConfirmationValidationState;

        public UserRegistrationViewModel() : base(PageName.UserRegistration)
        {
            // The command's enabled state follows CanSubmit through ObservesCanExecute, so
            // CanSubmit must be raised whenever any of its inputs change.
            SubmitCommand = new DelegateCommand(async () => await RegisterAsync()).ObservesCanExecute(() => CanSubmit);
            TermsOfUseCommand = new DelegateCommand(OpenTerms);
            // The terms checkbox value lives on NewUser rather than here, so its change is relayed
            // as a CanSubmit change; without this, accepting the terms would not re-enable Submit.
            NewUser.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(NewUser.AcceptanceTerms))
                    RaisePropertyChanged(nameof(CanSubmit));
            };
        }

        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand TermsOfUseCommand { get; }

        public string PasswordConfirmation
        {
            get => _passwordConfirmation;
            set => SetProperty(ref _passwordConfirmation, value);
        }

        /// <summary>
        /// Stricter than the Wi-Fi edit page, which blocks only on Invalid: here every state other
        /// than Valid blocks, and so does an unaccepted terms flag or IsBusy.
        /// </summary>
        public bool CanSubmit => !IsBusy
                                 && NewUser.AcceptanceTerms
                                 && _firstnameValidationState == EntryValidationState.Valid
                                 && _lastnameValidationState == EntryValidationState.Valid
                                 && _emailValidationState == EntryValidationState.Valid
                                 && _passwordValidationState == EntryValidationState.Valid
                                 && _passwordConfirmationValidationState == EntryValidationState.Valid;

        public EntryValidationState FirstnameValidationState
        {
            get => _firstnameValidationState;
            // SetProperty returns true only when the value actually changed, so CanSubmit is
            // raised once per real change and not on repeated identical writes.
            set { if (SetProperty(ref _firstnameValidationState, value)) RaisePropertyChanged(nameof(CanSubmit)); }
        }

        public EntryValidationState LastnameValidationState
        {
            get => _lastnameValidationState;
            set { if (SetProperty(ref _lastnameValidationState, value)) RaisePropertyChanged(nameof(CanSubmit)); }
        }

        public EntryValidationState EmailValidationState
        {
            get => _emailValidationState;
            set { if (SetProperty(ref _emailValidationState, value)) RaisePropertyChanged(nameof(CanSubmit)); }
        }

        public EntryValidationState PasswordValidationState
        {
            get => _passwordValidationState;
            set { if (SetProperty(ref _passwordValidationState, value)) RaisePropertyChanged(nameof(CanSubmit)); }
        }

        public EntryValidationState PasswordConfirmationValidationState
        {
            get => _passwordConfirmationValidationState;
            set { if (SetProperty(ref _passwordConfirmationValidationState, value)) RaisePropertyChanged(nameof(CanSubmit)); }
        }

        /// <summary>
        /// Builds a new validator on each read. Its rule returns the required text for null, empty
        /// or non-string input (as string yields null), the mismatch text when the text differs
        /// from NewUser.Password, and null on a match. For example, password "abc1" with input
        /// "abc2" gives the mismatch text.
        /// </summary>
        public EntryValidator ConfirmationValidator => new EntryValidator(input =>
            string.IsNullOrEmpty(input as string) ? AppTexts.Validation_Required
            : (string)input != NewUser.Password ? AppTexts.Validation_Password_Mismatch
            : null);

        /// <summary>
        /// IsBusy belongs to the base class, so its change is caught here and relayed as CanSubmit,
        /// keeping Submit disabled while IsBusy is true.
        /// </summary>
        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            if (args.PropertyName == nameof(IsBusy))
                RaisePropertyChanged(nameof(CanSubmit));
        }

        /// <summary>
        /// Opens the tenant's terms URL, passing the link text and the tenant's external flag along
        /// with it.
        /// </summary>
        private async void OpenTerms()
        {
            await ExternalUrlHelper.OpenUrl(Tenant.TermsAndLegalUrl, AppTexts.ProfileHelp_TermsAndConditions_Link, Tenant.TermsAndLegalUrlIsExternal);
        }
    }
}
