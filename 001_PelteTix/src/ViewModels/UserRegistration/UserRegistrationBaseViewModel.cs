using System.Threading.Tasks;
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.UserRegistration;
using PelteTix.Views.UserRegistration;

namespace PelteTix.ViewModels.UserRegistration
{
    /// <summary>
    /// What the registration pages share: the form being registered and the handling of the
    /// server's answer, which signs the new user in, asks for a validation code or reports an error.
    /// </summary>
    public abstract class UserRegistrationBaseViewModel : BaseViewModel, ICancelablePage
    {
        private UserRegistrationModel _newUser = new UserRegistrationModel();

        protected UserRegistrationBaseViewModel(PageName pageName) : base(pageName)
        {
            // The form is the root of the modal it opens in; a code page is pushed over it.
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel, isModal: CodeType == null);
        }

        public DelegateCommand CancelCommand { get; }

        public UserRegistrationModel NewUser
        {
            get => _newUser;
            set => SetProperty(ref _newUser, value);
        }

        /// <summary>The code this page asks for, or null on the form page.</summary>
        protected virtual ValidationCodeType? CodeType => null;

        /// <summary>Called when the server refuses the typed code.</summary>
        protected virtual void OnCodeRefused()
        {
        }

        protected async Task RegisterAsync()
        {
            IsBusy = true;

            var (result, content) = await DataStorage.RegisterUserV3Async(NewUser.Firstname.Trim(), NewUser.Lastname.Trim(),
                NewUser.Email.Trim(), NewUser.Password, NewUser.Phone, NewUser.SmsValidationCode, NewUser.EmailValidationCode);
            AnalyticsLogButtonClick(ButtonLabel.Submit);

            if (!await AlertUtil.ProcessCommonErrorsAsync(result))
            {
                switch (result)
                {
                    case RegisterUserResult.Ok:
                        if (await SignInAsync())
                            return;
                        break;
                    case RegisterUserResult.ValidationRequired:
                        var type = ((UserRegistrationNextStepInfo)content).ValidationType;
                        if (type == CodeType)
                        {
                            OnCodeRefused();
                        }
                        else
                        {
                            await Navigation.PushAsync(type == ValidationCodeType.Email
                                ? (Xamarin.Forms.Page)new UserRegistrationEmailValidationPage(NewUser)
                                : new UserRegistrationPhoneValidationPage(NewUser));
                        }
                        break;
                    case RegisterUserResult.AlreadyRegistered:
                        await AlertUtil.AlertAsync(AppTexts.UserRegistration_Error_Title, AppTexts.UserRegistration_AlreadyRegistered_Message);
                        break;
                    case RegisterUserResult.ErrorSendingEmail:
                        await AlertUtil.AlertAsync(AppTexts.UserRegistration_Error_Title, AppTexts.UserRegistration_ErrorSendingEmail_Message);
                        break;
                    case RegisterUserResult.InsecurePassword:
                        await AlertUtil.AlertAsync(AppTexts.UserRegistration_Error_Title, AppTexts.UserRegistration_InsecurePassword_Message);
                        break;
                    case RegisterUserResult.ValidationFailed:
                        await AlertUtil.AlertAsync(AppTexts.UserRegistration_Error_Title, AppTexts.UserRegistration_ValidationFailed_Message);
                        OnCodeRefused();
                        break;
                    case RegisterUserResult.ValidationExpired:
                        await AlertUtil.AlertAsync(AppTexts.UserRegistration_Error_Title, AppTexts.UserRegistration_ValidationExpired_Message);
                        OnCodeRefused();
                        break;
                    default:
                        await AlertUtil.AlertAsync(AppTexts.UserRegistration_Error_Title, AppTexts.UserRegistration_Error_Message);
                        break;
                }
            }

            IsBusy = false;
        }

        /// <summary>
        /// The account now exists: logs in with its credentials and goes on as after a log-in
        /// (an owner with no service lands on the device registration).
        /// </summary>
        private async Task<bool> SignInAsync()
        {
            var (response, _) = await SessionManager.LoginAsync(NewUser.Email.Trim(), NewUser.Password);
            if (response == LoginResponse.Ok)
            {
                if (await LandingHelper.GoFirstPageAsync())
                    return true;
                SessionManager.Logout();
                return false;
            }

            if (!await AlertUtil.ProcessCommonErrorsAsync(response))
                await AlertUtil.AlertAsync(AppTexts.Login_Error_Title, AppTexts.Login_Error_Message);
            return false;
        }
    }
}
