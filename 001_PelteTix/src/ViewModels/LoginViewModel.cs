/*
 * Backs the login form. Email and Password are bound inputs, and their validation states are set
 * from outside. CanSubmit combines those states with IsBusy to enable SubmitCommand. Submit calls
 * SessionManager.LoginAsync and lets AlertUtil handle common errors first. Otherwise it maps the
 * response to navigation or an alert. While the page is shown, email update messages are forwarded
 * to the view through UpdateEmailValidation.
 */
using System;
using System.ComponentModel;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views.PasswordRecovery;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;

namespace PelteTix.ViewModels
{
    public class LoginViewModel : BaseViewModel, INavigationAware, ICancelablePage
    {
        private EntryValidationState _emailValidationState;
        private EntryValidationState _passwordValidationState;

        public event EventHandler<string> UpdateEmailValidation;
        public DelegateCommand PasswordRecoveryCommand { get; }
        public DelegateCommand CancelCommand { get; }

        public DelegateCommand SubmitCommand { get; }

        private string _email = string.Empty;
        private string _password = string.Empty;

        public LoginViewModel() : base(PageName.Login)
        {
            // CanSubmit is computed, so the command only re-evaluates when a PropertyChanged for
            // CanSubmit is raised; the validation setters and OnPropertyChanged raise it for that
            // reason.
            SubmitCommand = new DelegateCommand(
                Submit
            ).ObservesCanExecute(() => CanSubmit);

            // The lambda reads Email when the command runs, so the recovery page receives the
            // address typed at that moment.
            PasswordRecoveryCommand = CreatePushPageCommand(
                typeof(PasswordRecoveryPage),
                ButtonLabel.PasswordRecovery,
                () => new object[] {Email}
            );
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
        }

        /// <summary>
        /// Both fields must be exactly Valid; any other validation state keeps the submit command
        /// disabled.
        /// </summary>
        public bool CanSubmit =>
            !IsBusy &&
            _emailValidationState == EntryValidationState.Valid &&
            _passwordValidationState == EntryValidationState.Valid;

        public EntryValidationState EmailValidationState
        {
            get => _emailValidationState;
            set
            {
                // SetProperty returns true only when the value actually changed, so CanSubmit is
                // re-announced only on real changes.
                if (SetProperty(ref _emailValidationState, value))
                {
                    RaisePropertyChanged(nameof(CanSubmit));
                }
            }
        }

        public EntryValidationState PasswordValidationState
        {
            get => _passwordValidationState;
            set
            {
                if (SetProperty(ref _passwordValidationState, value))
                {
                    RaisePropertyChanged(nameof(CanSubmit));
                }
            }
        }

        public string Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        public string Password
        {
            get => _password;
            set => SetProperty(ref _password, value);
        }

        private async void Submit()
        {
            IsBusy = true;

            var (response, blockTime) = await SessionManager.LoginAsync(Email, Password);

            AnalyticsLogButtonClick(ButtonLabel.Submit);

            // When the common-error handler reports that it handled the response, the switch is
            // skipped and only IsBusy is reset.
            if (!await AlertUtil.ProcessCommonErrorsAsync(response))
            {
                switch (response)
                {
                    case LoginResponse.Ok:
                        // A successful login with a first page to show returns right after
                        // navigating; otherwise the fresh session is logged out and the form stays
                        // usable.
                        if (await LandingHelper.GoFirstPageAsync())
                        {
                            return;
                        }
                        SessionManager.Logout();
                        break;
                    case LoginResponse.Blocked:
                        // A positive blockTime is divided by 60 and rounded to one decimal for the
                        // message, e.g. 150 becomes 2.5; zero or less selects the permanent block
                        // text.
                        await AlertUtil.AlertAsync(
                            AppTexts.Login_Error_Title,
                            blockTime > 0
                                ? string.Format(
                                    AppTexts.Login_Temporal_Block_Error,
                                    Math.Round(blockTime / 60.0, 1)
                                )
                                : AppTexts.Login_Permanent_Block_Error
                        );
                        break;
                    case LoginResponse.Unauthorized:
                        await AlertUtil.AlertAsync(
                            AppTexts.Login_Error_Title,
                            AppTexts.Login_Authorization_Error
                        );
                        break;
                    default:
                        await AlertUtil.AlertAsync(
                            AppTexts.Login_Error_Title,
                            AppTexts.Login_Error_Message
                        );
                        break;
                }
            }

            IsBusy = false;
        }

        /// <summary>
        /// IsBusy is raised by the base class, so this hook is where busy changes are turned into a
        /// CanSubmit notification.
        /// </summary>
        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            if (args.PropertyName == nameof(IsBusy))
            {
                RaisePropertyChanged(nameof(CanSubmit));
            }
        }

        public void WillAppear()
        {
            // The string payload of each message is passed on unchanged to UpdateEmailValidation
            // subscribers.
            MessagingService.Current.Subscribe<string>(
                MessageKey.UpdateLoginEmailMessage,
                (_, email) => UpdateEmailValidation?.Invoke(this, email)
            );
        }

        public void HasDisappear()
        {
            MessagingService.Current.Unsubscribe<string>(MessageKey.UpdateLoginEmailMessage);
        }

        public void OnAppearing()
        {
        }

        public void OnDisappearing()
        {
        }
    }
}
