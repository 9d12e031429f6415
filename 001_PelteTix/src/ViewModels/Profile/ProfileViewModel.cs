/*
 * Backs the profile tab by building its commands once in the constructor. Edit, invitations,
 * password, help and account deletion each push their own page. FAQ and terms open the tenant's
 * links. Log out asks for confirmation before handing over to the landing flow. User and
 * ApplicationVersion are read on each access, so raising User's change on appearing makes the
 * bindings re-read the stored user.
 */
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views.Profile;

namespace PelteTix.ViewModels.Profile
{
    /// <summary>
    /// The profile tab: the signed-in user's data, links to edit it, the password, help,
    /// invitations, FAQ and terms, log out and account deletion.
    /// </summary>
    public class ProfileViewModel : BaseViewModel, INavigationAware
    {
        public ProfileViewModel() : base(PageName.Profile)
        {
            EditProfileCommand = CreatePushPageCommand(typeof(ProfileEditPage), ButtonLabel.Edit);
            InvitationsCommand = CreatePushPageCommand(typeof(InvitationsPage));
            ChangePasswordCommand = CreatePushPageCommand(typeof(ChangePasswordPage));
            HelpCommand = CreatePushPageCommand(typeof(ProfileHelpPage), ButtonLabel.Help);
            DeleteAccountCommand = CreatePushPageCommand(typeof(DeleteAccountPage));
            // Each link is opened with its own title and the tenant's flag for whether it is
            // external. FAQ, Terms and Logout are disabled while IsNotBusy is false.
            FaqCommand = new DelegateCommand(async () => await ExternalUrlHelper.OpenUrl(Tenant.FaqUrl, AppTexts.ProfileHelp_FAQ_Link, Tenant.FaqUrlIsExternal)).ObservesCanExecute(() => IsNotBusy);
            TermsCommand = new DelegateCommand(async () => await ExternalUrlHelper.OpenUrl(Tenant.TermsAndLegalUrl, AppTexts.ProfileHelp_TermsAndConditions_Link, Tenant.TermsAndLegalUrlIsExternal)).ObservesCanExecute(() => IsNotBusy);
            LogoutCommand = new DelegateCommand(Logout).ObservesCanExecute(() => IsNotBusy);
        }

        public DelegateCommand EditProfileCommand { get; }
        public DelegateCommand InvitationsCommand { get; }
        public DelegateCommand ChangePasswordCommand { get; }
        public DelegateCommand HelpCommand { get; }
        public DelegateCommand FaqCommand { get; }
        public DelegateCommand TermsCommand { get; }
        public DelegateCommand LogoutCommand { get; }
        public DelegateCommand DeleteAccountCommand { get; }

        /// <summary>The stored user; the edit page updates this same instance.</summary>
        public UserModel User => Settings.Current.CurrentUserModel;

        /// <summary>Only an owner whose enterprise allows guests invites.</summary>
        public bool CanInvite => Settings.Current.CurrentUserIsOwner && Settings.Current.EnterpriseData?.MaxGuestsPerService > 0;

        /// <summary>Back from the edit page, the user's labels show what was saved.</summary>
        public void OnAppearing() => RaisePropertyChanged(nameof(User));
        /// <summary>
        /// The page needs no work on these other navigation callbacks.
        /// </summary>
        public void OnDisappearing() { }
        public void WillAppear() { }
        public void HasDisappear() { }

        /// <summary>
        /// Asked of the platform on each read; nothing here stores it.
        /// </summary>
        public string ApplicationVersion => PlatformSpecific.Current.GetApplicationFullVersion();

        private async void Logout()
        {
            // Declining the question leaves the session and the busy state as they were.
            if (await AlertUtil.QuestionAsync(AppTexts.Profile_Close_Session_Button, AppTexts.Profile_Logout_Question))
            {
                // Busy is set around the landing call so the FAQ, Terms and Logout commands cannot
                // run meanwhile. It is cleared as soon as GoLandingPage returns.
                IsBusy = true;
                LandingHelper.GoLandingPage(true);
                IsBusy = false;
            }
        }
    }
}
