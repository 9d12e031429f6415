/*
 * Read-only view of the device's Wi-Fi name and password. OnAppearing starts Load, which fetches
 * the device Wi-Fi info and fills the two bound properties. If the fetch fails, Load shows an
 * error and pops the page instead.
 */
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Services;
using PelteTix.Services.Analytics;

namespace PelteTix.ViewModels.WifiZone
{
    /// <summary>Shows the car's Wi-Fi name and password, loaded each time the page shows.</summary>
    public class WifiZoneShowConfigurationViewModel : BaseViewModel, INavigationAware
    {
        private string _wifiSsid;
        private string _wifiPassword;

        public WifiZoneShowConfigurationViewModel() : base(PageName.WifiZoneConfiguration)
        {
        }

        public string WifiSsid
        {
            get => _wifiSsid;
            set => SetProperty(ref _wifiSsid, value);
        }

        public string WifiPassword
        {
            get => _wifiPassword;
            set => SetProperty(ref _wifiPassword, value);
        }

        private async void Load()
        {
            // IsBusy is raised for the fetch and cleared only after both fields are set.
            IsBusy = true;

            var info = await DataStorage.GetDeviceWifiInfoAsync();
            // A null result means the fetch failed; the fields keep their previous values and the
            // page closes.
            if (info == null)
            {
                await AlertUtil.AlertAsync(AppTexts.WifiZoneConfiguration_Loading_Error_Title, AppTexts.WifiZoneConfiguration_Loading_Error_Message);
                await Navigation.PopAsync();
                return;
            }

            WifiSsid = info.SSID;
            WifiPassword = info.Password;

            IsBusy = false;
        }

        public void OnAppearing()
        {
            Load();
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
