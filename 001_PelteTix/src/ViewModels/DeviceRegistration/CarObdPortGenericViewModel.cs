/*
 * Backs the page that is shown when the OBD port position is unknown. Submit pushes the device
 * connection page, Cancel goes back, and Help plays the tenant's OBD connection help video. IsBusy
 * stays true while the video helper runs, which disables Help, and the help page is logged to
 * analytics only once the helper returns. NewCar is a plain field with no change notification.
 */
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Mvvm;
using PelteTix.Services.Analytics;
using PelteTix.UserRegistration;
using PelteTix.Views.DeviceRegistration;

namespace PelteTix.ViewModels.DeviceRegistration
{
    public class CarObdPortGenericViewModel : BaseViewModel, ICancelablePage
    {
        // commands
        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand HelpCommand { get; }

        // properties
        public CarRegistrationModel NewCar;

        public CarObdPortGenericViewModel() : base(PageName.CarObdPortGeneric)
        {
            // No arguments are passed, so DeviceConnectionPage gets nothing from NewCar through
            // this command.
            SubmitCommand = CreatePushPageCommand(
                typeof(DeviceConnectionPage), 
                ButtonLabel.Submit);

            CancelCommand = CreateCancelCommand(ButtonLabel.Back);

            HelpCommand = new DelegateCommand(
                () => OpenUrl(Tenant.ObdConnectionHelpVideoUrl, 
                PageName.CarObdConnectionHelp, 
                ButtonLabel.Help))
                .ObservesCanExecute(() => IsNotBusy);
        }

        // internal logic

        private async void OpenUrl(string url, PageName page, ButtonLabel button)
        {
            // Help is disabled until the video call and the analytics log below have finished.
            IsBusy = true;
            AnalyticsLogButtonClick(button);
            await ExternalUrlHelper.PlayVideo(url);
            Analytics.LogPage(page);
            IsBusy = false;
        }
    }
}
