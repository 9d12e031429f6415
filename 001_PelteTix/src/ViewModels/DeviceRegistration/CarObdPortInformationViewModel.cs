/*
 * Backs the page that shows where the OBD port is for a known position. Submit moves on to the
 * device connection page, Cancel goes back, and Help plays the tenant's help video while keeping
 * the VM busy. The cable request command passes NewCar to the cable request page. NewCar raises
 * change notification, so bindings on it refresh when it is replaced.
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
    public class CarObdPortInformationViewModel : BaseViewModel, ICancelablePage
    {
        // commands
        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand CancelCommand { get; }
        public DelegateCommand HelpCommand { get; }
        public DelegateCommand CableRequestCommand { get; }

        // properties
        private CarRegistrationModel _newCar;
        public CarRegistrationModel NewCar
        {
            get => _newCar;
            set => SetProperty(ref _newCar, value);
        }

        // constructor
        public CarObdPortInformationViewModel() : base(PageName.CarObdPortInformation)
        {
            SubmitCommand = CreatePushPageCommand(
                typeof(DeviceConnectionPage), 
                ButtonLabel.Submit);

            CancelCommand = CreateCancelCommand(ButtonLabel.Back);

            HelpCommand = new DelegateCommand(() => OpenUrl(Tenant.ObdConnectionHelpVideoUrl, 
                PageName.CarObdConnectionHelp, ButtonLabel.Help)).ObservesCanExecute(() => IsNotBusy);

            // Hands the current NewCar to the cable request page, so a request marked there
            // appears on the same record.
            CableRequestCommand = CreatePushPageCommand(
                typeof(CarObdRequestCablePage), 
                ButtonLabel.CableRequest,
                () => new object[] { NewCar });
        }

        // internal logic
        private async void OpenUrl(string url, PageName page, ButtonLabel button)
        {
            // Help stays disabled until the video helper returns; the help page view is logged
            // afterwards.
            IsBusy = true;
            AnalyticsLogButtonClick(button);
            await ExternalUrlHelper.PlayVideo(url);
            Analytics.LogPage(page);
            IsBusy = false;
        }
    }
}
