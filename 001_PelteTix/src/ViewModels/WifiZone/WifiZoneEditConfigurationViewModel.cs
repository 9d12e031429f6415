/*
 * Edits the device's Wi-Fi name and password. Each time the page appears, Load fetches the current
 * settings from DataStorage, keeps them in _previousWifiInfo and fills the bound fields; a null
 * result shows an error and pops the page. Submit skips the remote update when neither value
 * changed. Otherwise it sends the new values with the existing Enabled flag. It then maps the
 * result to a success dialog and pop, a network alert, or an error alert. CanSubmit disables the
 * command while busy or when either field is Invalid.
 */
using System.ComponentModel;
using PelteTix.I18N.Resources;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.Models;
using PelteTix.Mvvm;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using PelteTix.Interfaces;

namespace PelteTix.ViewModels.WifiZone
{
    public class WifiZoneEditConfigurationViewModel : BaseViewModel, ICancelablePage, INavigationAware
    {
        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand CancelCommand { get; }

        /// <summary>
        /// Holds the settings last loaded; Submit compares against it and reuses its Enabled flag,
        /// and stays null until Load succeeds.
        /// </summary>
        private DeviceWifiInfo _previousWifiInfo;

        public WifiZoneEditConfigurationViewModel() : base(PageName.WifiZoneConfiguration)
        {
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel, null, null, false);
        }

        private string _wifiSsid;

        public string WifiSsid
        {
            get => _wifiSsid;
            set => SetProperty(ref _wifiSsid, value);
        }

        private string _wifiPassword;

        public string WifiPassword
        {
            get => _wifiPassword;
            set => SetProperty(ref _wifiPassword, value);
        }

        /// <summary>
        /// Only an Invalid state blocks submission, so fields whose state is still the default or
        /// anything other than Invalid allow it.
        /// </summary>
        public bool CanSubmit =>
            !IsBusy &&
            _wifiSsidValidationState != EntryValidationState.Invalid &&
            _wifiPasswordValidationState != EntryValidationState.Invalid;

        private EntryValidationState _wifiSsidValidationState;

        public EntryValidationState WifiSsidValidationState
        {
            get => _wifiSsidValidationState;
            set
            {
                if (SetProperty(ref _wifiSsidValidationState, value))
                {
                    RaisePropertyChanged(nameof(CanSubmit));
                }
            }
        }

        private EntryValidationState _wifiPasswordValidationState;

        public EntryValidationState WifiPasswordValidationState
        {
            get => _wifiPasswordValidationState;
            set
            {
                if (SetProperty(ref _wifiPasswordValidationState, value))
                {
                    RaisePropertyChanged(nameof(CanSubmit));
                }
            }
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            if (args.PropertyName == nameof(IsBusy))
            {
                RaisePropertyChanged(nameof(CanSubmit));
            }
        }
        
        private async void Submit()
        {
            // Submitting before Load has stored settings does nothing and leaves IsBusy untouched.
            if (_previousWifiInfo is null)
            {
                return;
            }

            IsBusy = true;

            UpdateDeviceWifiResult updateResult;

            // First check if entered values are the same to previous ones
            // if so -> success result (nothing is done)
            // otherwise -> request to update configuration
            if (_previousWifiInfo.SSID == _wifiSsid && _previousWifiInfo.Password == _wifiPassword)
            {
                updateResult = UpdateDeviceWifiResult.Ok;
            }
            else
            {
                // The stored Enabled flag is sent back unchanged, so only the SSID and password
                // are edited here.
                updateResult = await DataStorage.UpdateDeviceWifiConfigurationAsync(
                    _previousWifiInfo.Enabled,
                    _wifiSsid,
                    _wifiPassword
                );
            }

            // Logged after the update in both branches, including when no request was sent.
            AnalyticsLogButtonClick(ButtonLabel.Submit);

            switch (updateResult)
            {
                case UpdateDeviceWifiResult.Ok:
                    await AlertUtil.SuccessDialogAsync(
                        AppTexts.WifiZoneConfiguration_Success_Title, 
                        string.Format(
                            AppTexts.WifiZoneConfiguration_Success_Message, 
                            Tenant.WifiProductCommercialName
                        )
                    );
                    // Pops without animation once the success dialog has been dismissed.
                    await Navigation.PopAsync(false);
                    break;
                case UpdateDeviceWifiResult.Timeout:
                    await AlertUtil.NoNetworkAlert();
                    break;
                case UpdateDeviceWifiResult.ServiceUnavailable:
                    await AlertUtil.AlertAsync(
                        AppTexts.WifiZoneConfiguration_Service_UnAvailable_Title,
                        string.Format(
                            AppTexts.WifiZoneConfiguration_Service_UnAvailable_Message,
                            Tenant.WifiProductCommercialName
                        )
                    );
                    break;
                default:
                    await AlertUtil.AlertAsync(
                        AppTexts.WifiZoneConfiguration_Configure_Error_Title,
                        AppTexts.WifiZoneConfiguration_Configure_Error_Message
                    );
                    break;
            }

            IsBusy = false;
        }

        /// <summary>
        /// async void and started from OnAppearing, so it runs on every appearance and resets the
        /// fields to the stored values each time.
        /// </summary>
        private async void Load()
        {
            IsBusy = true;

            _previousWifiInfo = await DataStorage.GetDeviceWifiInfoAsync();

            if (_previousWifiInfo == null)
            {
                await AlertUtil.AlertAsync(
                    AppTexts.WifiZoneConfiguration_Loading_Error_Title,
                    AppTexts.WifiZoneConfiguration_Loading_Error_Message
                );
                // On a failed load the page is popped and the method returns before IsBusy is
                // cleared.
                await Navigation.PopAsync();
                return;
            }

            // Assigning through the properties raises change notifications so the bound entries
            // show the loaded values.
            WifiSsid = _previousWifiInfo.SSID;
            WifiPassword = _previousWifiInfo.Password;

            IsBusy = false;
        }

        public void WillAppear()
        {
        }

        public void HasDisappear()
        {
        }

        public void OnAppearing()
        {
            Load();
        }

        public void OnDisappearing()
        {
        }
    }
}
