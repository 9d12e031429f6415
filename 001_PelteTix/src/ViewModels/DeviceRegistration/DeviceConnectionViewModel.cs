/*
 * Waits on a page that polls the server until the device reports that it is associated with the
 * car. When the server reports the association, the VM restores the user session and opens the
 * finish page modally; on failure it logs out and returns to the landing page. The _paused and
 * _canceled flags are set by app lifecycle events and by Retry, and the polling loop checks them
 * about every 100 ms. OnAppearing and OnResume restart the wait, and _finished stops a restart
 * once the association has succeeded. The constructor also marks the session as a first use.
 */
using PelteTix.Commands;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using System.Threading.Tasks;
using PelteTix.Extensions;
using PelteTix.Helpers;
using PelteTix.Views.DeviceRegistration;
using Xamarin.Essentials;

namespace PelteTix.ViewModels.DeviceRegistration
{
    public class DeviceConnectionViewModel : BaseViewModel, IApplicationLifecycleAware, INavigationAware
    {
        // state
        private bool _paused;
        private bool _canceled;
        private bool _finished;

        // commands
        public DelegateCommand RetryCommand { get; }

        // constructor
        public DeviceConnectionViewModel() : base(PageName.DeviceConnection)
        {
            // Retry sets Canceled, which ends the polling loop and opens the help page; it stays
            // disabled until StartAwaiting clears Canceled again.
            RetryCommand = new DelegateCommand(() => Canceled = true).ObservesCanExecute(() => NotCanceled);

            // start session in a first use context
            Settings.Current.FirstUse = true;
        }

        // properties
        public bool NotCanceled => !_canceled;

        /// <summary>
        /// Raising NotCanceled lets Retry's CanExecute follow the change.
        /// </summary>
        public bool Canceled
        {
            get => _canceled;
            set
            {
                if (SetProperty(ref _canceled, value))
                    RaisePropertyChanged(nameof(NotCanceled));
            }
        }

        public bool Paused
        {
            get => _paused;
            set => SetProperty(ref _paused, value);
        }

        // internal logic
        private async void StartAwaiting()
        {
            // The screen is kept on only for the length of the wait.
            DeviceDisplay.KeepScreenOn = true;

            // Clearing Canceled re-enables Retry and lets the loop run; this is how coming back
            // from the help page restarts polling.
            Canceled = false;

            // waits for the car to be associated
            var response = await Wait4Association();

            DeviceDisplay.KeepScreenOn = false;

            switch (response)
            {
                // On Paused, OnResume starts a new wait later, so nothing is done here.
                case Wait4DeviceResponse.NotAssociated:
                case Wait4DeviceResponse.Paused:
                    // nothing to do
                    return;
                // Canceled stays true here, so OnResume does not restart polling while the help
                // page is open; OnAppearing does when the user returns.
                case Wait4DeviceResponse.Canceled:
                    AnalyticsLogButtonClick(ButtonLabel.Help);
                    await Navigation.PushAsync(new DeviceConnectionHelpPage());
                    break;
                case Wait4DeviceResponse.Associated:
                    // _finished is set so that OnAppearing after the later navigation does not
                    // start a new wait.
                    _finished = true;
                    // we don't need the device connection page anymore
                    await Navigation.GoBackToMeAsync(this, false);
                    Analytics.LogPage(PageName.DeviceConnectionEnded);
                    // If the session cannot be restored, the user is logged out and sent to the
                    // landing page instead of the finish page.
                    var result = await SessionManager.RestoreSessionAsync(false);
                    if (result == RestStatusCode.Ok)
                    {
                        await Navigation.PushModalAsync(new DeviceRegistrationFinishedPage());
                    }
                    else
                    {
                        SessionManager.Logout();
                        await AlertUtil.AlertAsync(
                            AppTexts.DeviceConnection_Restore_Session_Error_Title,
                            AppTexts.DeviceConnection_Restore_Session_Error_Message);
                        // go to the home page
                        LandingHelper.GoLandingPage(false);
                    }
                    break;
                // Reached on UnexpectedError: after the alert, the page is left if it is still on
                // top.
                default:
                    await AlertUtil.AlertAsync(AppTexts.DeviceConnection_Error_Title, AppTexts.DeviceConnection_Error_Message);
                    await Navigation.PopAsyncIfCurrent(this);
                    break;
            }
        }

        private async Task<Wait4DeviceResponse> Wait4Association()
        {
            // The loop waits 100 ms per turn and polls only on every 25th turn, so the server is
            // asked about every 2.5 s plus the request time, while the flags are still checked
            // every 100 ms through continue.
            var result = Wait4DeviceResponse.NotAssociated;
            var count = 0;
            var retries = 0;
            do
            {
                await Task.Delay(100);

                // The status check is skipped until 25 delays have passed; the counter is then
                // reset.
                if (++count < 25)
                    continue;

                count = 0;

                var (statusCode, status) = await DataStorage.GetAssociationStatusAsync();
                
                // Ok and NoContent are read from the association status, Timeout and
                // ServiceUnavailable just wait for the next poll, and any other status code fails
                // the wait at once.
                switch (statusCode)
                {
                    case RestStatusCode.Ok:
                    case RestStatusCode.NoContent:
                        switch (status)
                        {
                            case DeviceAssociationStatus.NotAssociated:
                                // wait a bit before checking again
                                retries = 0;
                                break;
                            case DeviceAssociationStatus.Associated:
                            case DeviceAssociationStatus.VirtualVin:
                                // we're done!
                                result = Wait4DeviceResponse.Associated;
                                break;
                            // Only consecutive IncorrectVin replies count, since NotAssociated and
                            // timeouts reset the counter. IncorrectVin, IncorrectVin,
                            // NotAssociated, IncorrectVin gives 1, 2, 0, 1 and keeps waiting,
                            // while three in a row give UnexpectedError.
                            case DeviceAssociationStatus.IncorrectVin:
                                // too many times
                                if (++retries >= 3)
                                    result = Wait4DeviceResponse.UnexpectedError;
                                break;
                            default:
                                break;
                        }
                        break;
                    case RestStatusCode.Timeout:
                    case RestStatusCode.ServiceUnavailable:
                        // just do it again
                        retries = 0;
                        break;
                    default:
                        result = Wait4DeviceResponse.UnexpectedError;
                        break;
                }

            } while (result == Wait4DeviceResponse.NotAssociated && !_paused && !_canceled);

            // A set flag overrides any result except Associated, including UnexpectedError, and
            // Paused wins when both flags are set. _paused is then cleared, while _canceled stays
            // set for the caller.
            if(result != Wait4DeviceResponse.Associated)
            {
                // take paused & canceled into account
                if(_paused || _canceled)
                    result = _paused ? Wait4DeviceResponse.Paused : Wait4DeviceResponse.Canceled;
            }
            // reset flags
            _paused = false;

            return result;
        }

        // internal classes
        private enum Wait4DeviceResponse
        {
            NotAssociated,
            Associated,
            UnexpectedError,
            Paused,
            Canceled
        }

        /// <summary>
        /// Lets the loop end within about 100 ms with a Paused result.
        /// </summary>
        public void OnSleep()
        {
            _paused = true;
        }

        /// <summary>
        /// Polling restarts unless the user has pressed Retry.
        /// </summary>
        public void OnResume()
        {
            _paused = false;

            if(!_canceled)
                StartAwaiting();
        }

        public void WillAppear()
        {
        }

        public void HasDisappear()
        {
        }

        /// <summary>
        /// Each appearance starts a wait until the association has succeeded once.
        /// </summary>
        public void OnAppearing()
        {
            if (!_finished)
            {
                StartAwaiting();
            }
        }

        public void OnDisappearing()
        {
        }
    }
}
