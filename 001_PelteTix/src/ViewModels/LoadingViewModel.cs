/*
 * Drives the startup screen. StartupSequence loads the remote configuration, tries to restore the
 * saved session, and then either opens the first page through LandingHelper or falls back to the
 * landing screen by raising TransformIntoLanding. Progress is a bound value set to fixed steps
 * along the way (0.25, 0.6, 0.75, 0.85, 0.95). It also grows by 0.125 for each progress message
 * received between WillAppear and HasDisappear. A timeout or service-unavailable result lets the
 * user retry, which repeats the restore attempt.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views;

namespace PelteTix.ViewModels
{
    public class LoadingViewModel : BaseViewModel, INavigationAware
    {
        /// <summary>
        /// Resolved once from DependencyService when the type is first used and shared by every
        /// instance.
        /// </summary>
        private static readonly IRemoteConfig RemoteConfig = DependencyService.Get<IRemoteConfig>();

        private double _progress;

        public event EventHandler TransformIntoLanding;

        public double Progress
        {
            get => _progress;
            set => SetProperty(ref _progress, value);
        }

        /// <summary>
        /// async void, so callers cannot await the sequence or observe its exceptions; it finishes
        /// through one of the break statements in the loop.
        /// </summary>
        public async void StartupSequence()
        {
            Progress = 0.25;

            // Yields once so the method resumes asynchronously after the first progress change and
            // before the synchronous configuration load.
            await Task.Delay(1);

            RemoteConfig.Load();
            Progress = 0.6;

            // The loop repeats only when the user chooses retry after a timeout or
            // service-unavailable result; every other path navigates and then breaks.
            while (true)
            {
                var restoreSessionResult = await SessionManager.RestoreSessionAsync(true);
                if (restoreSessionResult == RestStatusCode.Timeout || restoreSessionResult == RestStatusCode.ServiceUnavailable)
                {
                    var logout = await AlertUtil.QuestionAsync(
                        AppTexts.Application_Startup_UnableToRestoreSession_Title,
                        restoreSessionResult == RestStatusCode.Timeout
                            ? AppTexts.Application_Startup_UnableToRestoreSession_NoNetwork
                            : AppTexts.Application_Startup_UnableToRestoreSession_ServiceUnavailable,
                        AppTexts.Application_Startup_UnableToRestoreSession_Logout_Button,
                        AppTexts.Application_Startup_UnableToRestoreSession_Retry_Button
                    );
                    // A false answer is treated as retry and restarts the loop with a new restore
                    // attempt; true goes to the landing screen.
                    if (!logout)
                    {
                        continue;
                    }
                    await GoLanding();
                    break;
                }

                if (restoreSessionResult == RestStatusCode.Ok)
                {
                    Progress = 0.75;

                    // Force a delay here for avoiding "AppBar" problem.
                    await Task.Delay(1);
                }
                else
                {
                    // Any status other than Ok, Timeout or ServiceUnavailable goes straight to the
                    // landing screen without asking the user.
                    await GoLanding();
                    break;
                }

                await RemoteConfig.ApplyAsync();

                // Go to the first page has being the requested by the first time.
                if (await LandingHelper.GoFirstPageAsync())
                {
                    break;
                }

                // Restored and no first time performed then log out and show the landing.
                await GoLanding();
                break;
            }
        }

        private async Task GoLanding()
        {
            Progress = 0.85;

            // Unlike the call in StartupSequence, this one passes wait: true before the session
            // state is cleared.
            await RemoteConfig.ApplyAsync(wait: true);

            // If there are scheduled notifications from past session, cancel them.
            if (SessionManager.IsLoggedIn)
            {
                SessionManager.Logout();
            }
            else
            {
                PlatformSpecific.Current.CancelAllNotifications();
            }

            Progress = 0.95;

            Analytics.LogPage(PageName.Landing);

            TransformIntoLanding?.Invoke(this, EventArgs.Empty);
        }

        public void WillAppear()
        {
            // Each message adds 0.125 to whatever step is current, e.g. 0.6 plus two messages
            // gives 0.85.
            MessagingService.Current.Subscribe(
                MessageKey.Progress,
                _ => Progress += 0.125
            );
        }

        public void HasDisappear()
        {
            // Removes the subscription added in WillAppear so the handler is not kept after the
            // page is gone.
            MessagingService.Current.Unsubscribe(MessageKey.Progress);
        }

        public void OnAppearing()
        {
        }

        public void OnDisappearing()
        {
        }
    }
}
