using System;
using System.ComponentModel;
using System.Threading.Tasks;
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Views.Profile;
using PelteTix.Views.WifiZone;

namespace PelteTix.ViewModels.WifiZone
{
    /// <summary>
    /// The car's Wi-Fi: on/off, the data used of the plan and the days left, a warning when little
    /// data remains, and the way to its configuration. The data is the heartbeat's
    /// DeviceWifiStatus, refreshed when the page shows and on pull to refresh.
    /// </summary>
    public class WifiZoneViewModel : BaseViewModel, INavigationAware
    {
        private bool _warningClosed;

        /// <summary>Raised after each refresh, so the page can pick its banner groups.</summary>
        public event EventHandler UpdateBanner;

        public WifiZoneViewModel() : base(PageName.WifiZone)
        {
            OnOffCommand = new DelegateCommand(OnOff).ObservesCanExecute(() => IsNotBusy);
            CloseWarningCommand = new DelegateCommand(() =>
            {
                _warningClosed = true;
                RaisePropertyChanged(nameof(WarningOpened));
            });
            ConfigurationCommand = new DelegateCommand(Configure).ObservesCanExecute(() => IsNotBusy);
            ProfileCommand = CreatePushPageCommand(typeof(ProfilePage));
            WifiStatus.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(DeviceWifiStatus.DataThreshold) || args.PropertyName == nameof(DeviceWifiStatus.DataExhausted))
                    RaisePropertyChanged(nameof(WarningText), nameof(WarningOpened));
            };
        }

        public DelegateCommand OnOffCommand { get; }
        public DelegateCommand CloseWarningCommand { get; }
        public DelegateCommand ConfigurationCommand { get; }
        public DelegateCommand ProfileCommand { get; }

        public DeviceWifiStatus WifiStatus => HeartbeatService.Current.DeviceWifiStatus;

        /// <summary>
        /// Shown while the Wi-Fi is on and the data used reaches the high threshold, e.g. 90% of
        /// the plan; null otherwise.
        /// </summary>
        public string WarningText =>
            WifiStatus.HasError || WifiStatus.DataThreshold != DeviceWifiDataThresholdState.High ? null
            : WifiStatus.DataExhausted ? string.Format(AppTexts.WifiZone_DataExhausted_Warning, Tenant.WifiProductCommercialName)
            : string.Format(AppTexts.WifiZone_LowData_Warning, Tenant.WifiProductCommercialName, 100 - WifiStatus.DataUsagePercentage);

        public bool WarningOpened => !_warningClosed && WarningText != null;

        /// <summary>Fetches the Wi-Fi state now, whatever the refresh interval says.</summary>
        public async Task UpdateData()
        {
            WifiStatus.Invalidate();
            await HeartbeatService.Current.UpdateDeviceWifiStatusAsync();
            RaisePropertyChanged(nameof(WarningText), nameof(WarningOpened));
            UpdateBanner?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Turns the Wi-Fi the other way. The switch shows the change at once; when the device
        /// refuses it the state goes back, which puts the switch back too.
        /// </summary>
        private async void OnOff()
        {
            IsBusy = true;

            var enabled = !WifiStatus.Enabled;
            WifiStatus.Enabled = enabled;
            var result = await DataStorage.UpdateDeviceWifiConfigurationAsync(enabled, null, null);
            AnalyticsLogButtonClick(ButtonLabel.Submit);

            if (result != UpdateDeviceWifiResult.Ok)
            {
                WifiStatus.Enabled = !enabled;
                switch (result)
                {
                    case UpdateDeviceWifiResult.Timeout:
                        await AlertUtil.NoNetworkAlert();
                        break;
                    case UpdateDeviceWifiResult.ServiceUnavailable:
                        await AlertUtil.AlertAsync(AppTexts.WifiZoneConfiguration_Service_UnAvailable_Title,
                            string.Format(AppTexts.WifiZoneConfiguration_Service_UnAvailable_Message, Tenant.WifiProductCommercialName));
                        break;
                    default:
                        await AlertUtil.AlertAsync(AppTexts.WifiZoneConfiguration_Configure_Error_Title, AppTexts.WifiZoneConfiguration_Configure_Error_Message);
                        break;
                }
            }

            IsBusy = false;
        }

        /// <summary>
        /// A guest only sees the name and password. An owner edits them, and also the plan
        /// (billing day, data target, counter) unless the plan comes from SIM vouchers.
        /// </summary>
        private async void Configure()
        {
            IsBusy = true;
            AnalyticsLogButtonClick(ButtonLabel.Edit);

            if (!Settings.Current.CurrentUserIsOwner)
                await Navigation.PushAsync(new WifiZoneShowConfigurationPage());
            else if (Settings.Current.CurrentService?.WiFiType == ServiceWifiType.BillingIntegration)
                await Navigation.PushAsync(new WifiZoneEditConfigurationPage());
            else
                await Navigation.PushAsync(new WifiZoneEditFullConfigurationPage());

            IsBusy = false;
        }

        public void OnAppearing()
        {
            if (Settings.Current.CurrentService != null)
                _ = UpdateData();
        }

        public void OnDisappearing()
        {
        }

        public void WillAppear()
        {
        }

        public void HasDisappear()
        {
        }
    }
}
