/*
 * Chooses and shows the app's main screen from the state kept in Settings.Current: the service,
 * the device, the user and their invitations. GoFirstPageAsync walks these states in order and
 * ends at a registration step, an error or notice dialog, or the root page. GoRootPageAsync loads
 * the heartbeat cache alongside map setup and then swaps in the root page. Each path replaces
 * Application.Current.MainPage directly, and GoLandingPage and CancelRegistrationAsync log the
 * session out first.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using PelteTix.Controls;
using PelteTix.I18N.Resources;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views;
using PelteTix.Views.DeviceRegistration;

namespace PelteTix.Helpers
{
    public static class LandingHelper
    {
        /// <summary>
        /// Passing false keeps the session and only swaps the page.
        /// </summary>
        public static void GoLandingPage(bool logout = true)
        {
            if (logout)
            {
                SessionManager.Logout();
            }

            Xamarin.Forms.Application.Current.MainPage = new LandingPage();
        }

        /// <summary>
        /// Returns true when a registration page or the root page was shown, and false when the
        /// user is left at an error or guest notice dialog. The checks run in order, so earlier
        /// states win: a missing device is handled before any association state is read.
        /// </summary>
        public static async Task<bool> GoFirstPageAsync()
        {
            PageName pageName;
            string title, message;
            Type pageClass;

            if (Settings.Current.CurrentService == null)
            {
                // For a user with no service but pending invitations, the oldest invitation is
                // accepted and the session reloaded; on success the method calls itself to decide
                // again with the refreshed settings.
                if (Settings.Current.CurrentUser?.Invitations?.Length > 0)
                {
                    string button;
                    if (!await AutoAcceptInvitationAsync())
                    {
                        title = AppTexts.Application_Startup_GuestUser_Accept_Invitation_Error_Title;
                        // The message variant with a {0} placeholder gets the support phone at the
                        // dialog call; without a phone, a variant with no number is used.
                        message = Tenant.SupportPhone == null
                            ? AppTexts.Application_Startup_GuestUser_Accept_Invitation_No_Support_Error_Message
                            : AppTexts.Application_Startup_GuestUser_Accept_Invitation_Error_Message;
                        button = AppTexts.Application_Startup_GuestUser_Accept_Invitation_Error_Button;
                    }
                    else if (await SessionManager.RestoreSessionAsync(false) != RestStatusCode.Ok)
                    {
                        title = AppTexts.Application_Startup_GuestUser_Restore_Session_Error_Title;
                        message = Tenant.SupportPhone == null
                            ? AppTexts.Application_Startup_GuestUser_Restore_Session_Error_No_Support_Message
                            : AppTexts.Application_Startup_GuestUser_Restore_Session_Error_Message;
                        button = AppTexts.Application_Startup_GuestUser_Restore_Session_Error_Button;
                    }
                    else
                    {
                        return await GoFirstPageAsync();
                    }

                    await AlertUtil.ErrorDialogAsync(title, string.Format(message, Tenant.SupportPhone), button);
                    return false;
                }
                else
                {
                    // With no service and no invitations, registration starts from the welcome
                    // page.
                    pageName = PageName.UnfinishedRegistration;
                    title = AppTexts.Application_Startup_UnfinishedRegistration_Title;
                    message = AppTexts.Application_Startup_UnfinishedRegistration_Message;
                    pageClass = typeof(DeviceRegistrationWelcomePage);
                }
            }
            else if (Settings.Current.CurrentService.State == ServiceState.Suspended)
            {
                await AlertUtil.ErrorDialogAsync(AppTexts.Application_Startup_Service_Suspended_Error_Title,
                    AppTexts.Application_Startup_Service_Suspended_Error_Message);
                return false;
            }
            else if (Settings.Current.CurrentDevice == null || Settings.Current.CurrentService.ChangeDevice)
            {
                // Reached before ChangeVehicle is checked, so a service flagged for both changes
                // goes through device registration first.
                pageName = PageName.UnfinishedRegistrationDeviceChange;
                title = AppTexts.Application_Startup_DeviceChange_Title;
                message = AppTexts.Application_Startup_DeviceChange_Message;
                pageClass = typeof(DeviceRegistrationWelcomePage);
            }
            else if (Settings.Current.CurrentService.ChangeVehicle)
            {
                pageName = PageName.UnfinishedRegistrationVehicleChange;
                title = AppTexts.Application_Startup_VehicleChange_Title;
                message = AppTexts.Application_Startup_VehicleChange_Message;
                pageClass = typeof(CarModelSelectionPage);
            }
            else if (Settings.Current.CurrentDevice.AssociationState == DeviceAssociationStatus.Associated ||
                     Settings.Current.CurrentDevice.AssociationState == DeviceAssociationStatus.VehicleReplaced)
            {
                await GoRootPageAsync();
                return true;
            }
            else if (Settings.Current.CurrentDevice.AssociationState == DeviceAssociationStatus.IncorrectVin)
            {
                // With a mismatched VIN, only the owner sees the warning; every user still reaches
                // the root page.
                if (Settings.Current.CurrentUserIsOwner)
                {
                    Analytics.LogPage(PageName.UnauthorizedVehicleChange);
                    await AlertUtil.InfoDialogAsync(AppTexts.Application_Startup_Unauthorized_VehicleChanged_Title,
                        Tenant.SupportPhone == null
                            ? AppTexts.Application_Startup_Unauthorized_VehicleChanged_No_Support_Message
                            : string.Format(AppTexts.Application_Startup_Unauthorized_VehicleChanged_Message,
                                Tenant.SupportPhone),
                        AppTexts.Application_Startup_UnfinishedRegistration_Button);
                }

                await GoRootPageAsync();
                return true;
            }
            else
            {
                // Any other association state resumes registration at car model selection.
                pageName = PageName.UnfinishedRegistration;
                title = AppTexts.Application_Startup_UnfinishedRegistration_Title;
                message = AppTexts.Application_Startup_UnfinishedRegistration_Message;
                pageClass = typeof(CarModelSelectionPage);
            }

            // Only the owner may continue registration. Title and message take the brand as {0}
            // and the product as {1}, and the page is built by reflection, so each page class here
            // needs a parameterless constructor. Guests get a pending-registration notice instead.
            if (Settings.Current.CurrentUserIsOwner)
            {
                Analytics.LogPage(pageName);
                await AlertUtil.InfoDialogAsync(string.Format(title, Tenant.BrandName, Tenant.ProductName),
                    string.Format(message, Tenant.BrandName, Tenant.ProductName),
                    AppTexts.Application_Startup_UnfinishedRegistration_Button);
                Xamarin.Forms.Application.Current.MainPage =
                    new CustomNavigationPage((Xamarin.Forms.Page) Activator.CreateInstance(pageClass));
                return true;
            }

            await AlertUtil.InfoDialogAsync(AppTexts.Application_Startup_DeviceRegistrationPending_Guest_Notice_Title,
                AppTexts.Application_Startup_DeviceRegistrationPending_Guest_Notice_Message,
                AppTexts.Application_Startup_DeviceRegistrationPending_Guest_Notice_Button);
            return false;
        }

        /// <summary>
        /// Picks the Wi-Fi zone page for OnlyWifi services and RootPage otherwise, inside a themed
        /// navigation page; any exception gives null, which GoRootPageAsync answers by going to the
        /// landing page.
        /// </summary>
        private static Xamarin.Forms.Page CreateRootPage()
        {
            try
            {
                Xamarin.Forms.Page page;
                if (Settings.Current.CurrentServiceKind != ServiceKind.OnlyWifi)
                {
                    page = new RootPage();
                }
                else
                {
                    page = new Views.WifiOnly.WifiZoneRootPage();
                }

                return new CustomNavigationPage(page)
                {
                    BackgroundColor = Theme.DashboardBackgroundColor,
                    BarBackgroundColor = Theme.Primary,
                    BarTextColor = Theme.PrimaryContrast,
                    TransparentBackground = true
                };
            }
            catch (Exception)
            {
                System.Diagnostics.Debugger.Break();
                return null;
            }
        }

        public static async Task GoRootPageAsync()
        {
            // This task is performed in parallel
            var cacheTask = HeartbeatService.Current.LoadCacheAsync();

            MapsHelper.InitMapResult result;
            // Map setup is retried for as long as it reports NoPermissions; any other failure logs
            // out to the landing page, and OnlyWifi services skip maps entirely.
            while (true)
            {
                if (Settings.Current.CurrentServiceKind == ServiceKind.OnlyWifi)
                    result = MapsHelper.InitMapResult.Initialized;
                else
                    result = await MapsHelper.InitMapEngineAsync(true);

                if (result == MapsHelper.InitMapResult.NoPermissions)
                    continue;
                else if (result != MapsHelper.InitMapResult.Initialized)
                {
                    GoLandingPage();
                    return;
                }
                else
                {
                    break;
                }
            }

            // Sent once after map setup and again after the root page is built.
            MessagingService.Current.SendMessage(MessageKey.Progress);

            var rootPage = CreateRootPage();
            if (rootPage == null)
            {
                System.Diagnostics.Debugger.Break();
                GoLandingPage();
                return;
            }

            MessagingService.Current.SendMessage(MessageKey.Progress);

            // The cache load must finish, and any exception from it surfaces here, before the root
            // page replaces the current one.
            await cacheTask;
            PlatformSpecific.Current.SystemStatusBarTranslucent(false);
            // On Android the page now on top is found: the main navigation stack when no modal is
            // open, otherwise the first modal's navigation stack, or that modal itself when its
            // stack is empty. A content page there has its content shifted up by the top safe-area
            // inset, since the status bar has just been made non-translucent.
            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.Android)
            {
                var pages = Xamarin.Forms.Application.Current.MainPage.Navigation.ModalStack;
                if (pages.Count == 0)
                    pages = Xamarin.Forms.Application.Current.MainPage.Navigation.NavigationStack;
                else if (pages.First().Navigation.NavigationStack.Count > 0)
                    pages = pages.First().Navigation.NavigationStack;
                else
                    pages = new[] {pages.First()};

                if ((pages.LastOrDefault() ?? Xamarin.Forms.Application.Current.MainPage) is
                    Xamarin.Forms.ContentPage cpage)
                {
                    cpage.Content.TranslationY = -PlatformSpecific.Current.SafeAreaInSets.Top;
                }
            }

            Xamarin.Forms.Application.Current.MainPage = rootPage;
        }

        public static async Task<bool> CancelRegistrationAsync()
        {
            // Asks for confirmation; only a yes logs out, shows the landing page and returns true.
            if (await AlertUtil.QuestionAsync(AppTexts.DeviceRegistration_Cancel_Title,
                AppTexts.DeviceRegistration_Cancel_Explanation))
            {
                GoLandingPage();
                return true;
            }

            return false;
        }

        public static async Task<bool> AutoAcceptInvitationAsync()
        {
            // Accepts only the oldest invitation by sent date; Ok and NoContent both count as
            // success, and no invitations or any other status gives false.
            var invitations = Settings.Current.CurrentUser?.Invitations;
            if (invitations?.Length > 0)
            {
                var invitation = invitations.OrderBy(i => i.SentDate).FirstOrDefault();
                if (invitation != null)
                {
                    var status = await DataStorage.AcceptInvitationAsync(invitation.Id);
                    return status == RestStatusCode.Ok || status == RestStatusCode.NoContent;
                }
            }

            return false;
        }
    }
}
