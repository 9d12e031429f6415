/*
 * First recovery step: the page reports whether the typed e-mail is valid, and CanSubmit combines
 * that state with IsBusy. Submit trims the e-mail and asks the server to send a recovery code. On
 * Ok it pushes the code page with that same trimmed e-mail. NotFound and every other error show an
 * alert and keep the user here.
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
using PelteTix.Views.PasswordRecovery;

namespace PelteTix.ViewModels.PasswordRecovery
{
    /// <summary>
    /// First recovery step: asks the server to send a code to the typed e-mail, then moves on to
    /// the code page.
    /// </summary>
    public class PasswordRecoveryViewModel : BaseViewModel, ICancelablePage
    {
        private string _email = string.Empty;
        private EntryValidationState _emailValidationState;

        public PasswordRecoveryViewModel() : base(PageName.PasswordRecovery)
        {
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel);
        }

        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand CancelCommand { get; }

        public string Email
        {
            get => _email;
            set => SetProperty(ref _email, value);
        }

        public bool CanSubmit => !IsBusy && _emailValidationState == EntryValidationState.Valid;

        public EntryValidationState EmailValidationState
        {
            get => _emailValidationState;
            set
            {
                if (SetProperty(ref _emailValidationState, value))
                    RaisePropertyChanged(nameof(CanSubmit));
            }
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            if (args.PropertyName == nameof(IsBusy))
                RaisePropertyChanged(nameof(CanSubmit));
        }

        private async void Submit()
        {
            IsBusy = true;

            // The e-mail is trimmed once, so the address the request uses and the address handed
            // to the next page are identical.
            var email = Email.Trim();
            var result = await DataStorage.RecoverPasswordAsync(email);
            AnalyticsLogButtonClick(ButtonLabel.Submit);

            if (!await AlertUtil.ProcessCommonErrorsAsync(result))
            {
                switch (result)
                {
                    case PasswordRecoveryRequestResult.Ok:
                        // After the push completes, the break reaches IsBusy = false, so the
                        // button works again if the user comes back to this page.
                        await Navigation.PushAsync(new PasswordRecoveryValidationCodePage(email));
                        break;
                    // An unknown address gets its own message instead of the generic error.
                    case PasswordRecoveryRequestResult.NotFound:
                        await AlertUtil.AlertAsync(AppTexts.PasswordRecovery_Error_Title, AppTexts.PasswordRecovery_NotFound_Message);
                        break;
                    default:
                        await AlertUtil.AlertAsync(AppTexts.PasswordRecovery_Error_Title, AppTexts.PasswordRecovery_Error_Message);
                        break;
                }
            }

            IsBusy = false;
        }
    }
}
