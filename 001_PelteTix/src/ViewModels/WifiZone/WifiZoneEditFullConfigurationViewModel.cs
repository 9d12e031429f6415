/*
 * Loads the device's Wi-Fi settings each time the page appears and shows them in editable fields.
 * On submit it sends only the values that differ from what was loaded. _previousWifiInfo is the
 * snapshot Load stores and Submit compares against, and Submit does nothing until it exists. Name
 * and password go in one call; only if that succeeds or is skipped, the plan values (billing day,
 * data target, counter reset) go in a second call. The final result picks either a success dialog
 * and pop or one of three alerts.
 */
using System.ComponentModel;
using System.Globalization;
using PelteTix.Commands;
using PelteTix.Controls;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.Services.Analytics;

namespace PelteTix.ViewModels.WifiZone
{
    /// <summary>
    /// Edits the car's Wi-Fi name and password and its data plan: the last day of the billing
    /// period, the data target and a reset of the used-data counter. Only what changed is sent.
    /// </summary>
    public class WifiZoneEditFullConfigurationViewModel : BaseViewModel, ICancelablePage, INavigationAware
    {
        /// <summary>
        /// Snapshot from the last successful Load; while it is null, Submit returns at once.
        /// </summary>
        private DeviceWifiInfo _previousWifiInfo;
        private string _wifiSsid;
        private string _wifiPassword;
        /// <summary>
        /// -1 means no day has been loaded yet; Submit sends no billing day while this is negative.
        /// </summary>
        private int _bandwidthPeriodLastDay = -1;
        private string _targetBandwidth;
        private bool _resetCounts;
        private EntryValidationState _wifiSsidValidationState;
        private EntryValidationState _wifiPasswordValidationState;
        private EntryValidationState _bandwidthValidationState;

        public WifiZoneEditFullConfigurationViewModel() : base(PageName.WifiZoneConfiguration)
        {
            SubmitCommand = new DelegateCommand(Submit).ObservesCanExecute(() => CanSubmit);
            CancelCommand = CreateCancelCommand(ButtonLabel.Cancel, null, null, false);
        }

        public DelegateCommand SubmitCommand { get; }
        public DelegateCommand CancelCommand { get; }

        public string WifiSsid { get => _wifiSsid; set => SetProperty(ref _wifiSsid, value); }
        public string WifiPassword { get => _wifiPassword; set => SetProperty(ref _wifiPassword, value); }

        /// <summary>Picker index: 0 is the 1st of the month, 30 the 31st.</summary>
        public int BandwidthPeriodLastDay { get => _bandwidthPeriodLastDay; set => SetProperty(ref _bandwidthPeriodLastDay, value); }

        /// <summary>The plan's data target, in the unit the device reports it.</summary>
        public string TargetBandwidth { get => _targetBandwidth; set => SetProperty(ref _targetBandwidth, value); }

        public bool ResetCounts { get => _resetCounts; set => SetProperty(ref _resetCounts, value); }

        /// <summary>As on the name and password page, only an Invalid state blocks submit.</summary>
        public bool CanSubmit => !IsBusy
                                 && _wifiSsidValidationState != EntryValidationState.Invalid
                                 && _wifiPasswordValidationState != EntryValidationState.Invalid
                                 && _bandwidthValidationState != EntryValidationState.Invalid;

        public EntryValidationState WifiSsidValidationState
        {
            get => _wifiSsidValidationState;
            set { if (SetProperty(ref _wifiSsidValidationState, value)) RaisePropertyChanged(nameof(CanSubmit)); }
        }

        public EntryValidationState WifiPasswordValidationState
        {
            get => _wifiPasswordValidationState;
            set { if (SetProperty(ref _wifiPasswordValidationState, value)) RaisePropertyChanged(nameof(CanSubmit)); }
        }

        public EntryValidationState BandwidthValidationState
        {
            get => _bandwidthValidationState;
            set { if (SetProperty(ref _bandwidthValidationState, value)) RaisePropertyChanged(nameof(CanSubmit)); }
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            if (args.PropertyName == nameof(IsBusy))
                RaisePropertyChanged(nameof(CanSubmit));
        }

        private async void Submit()
        {
            if (_previousWifiInfo is null)
                return;

            IsBusy = true;

            // Starts as Ok so that, when name and password are unchanged, the plan step still
            // runs.
            var updateResult = UpdateDeviceWifiResult.Ok;
            // A change to either value resends both, with the loaded Enabled flag so the on/off
            // state stays as it was.
            if (_previousWifiInfo.SSID != _wifiSsid || _previousWifiInfo.Password != _wifiPassword)
                updateResult = await DataStorage.UpdateDeviceWifiConfigurationAsync(_previousWifiInfo.Enabled, _wifiSsid, _wifiPassword);

            // If the first call fails, the plan step is skipped and that failure is the result
            // reported below.
            if (updateResult == UpdateDeviceWifiResult.Ok)
            {
                // Maps the picker index to a day, so index 14 sends 15. Nothing is sent when the
                // picked day equals the stored one after 0 is mapped to 31. For example, a stored
                // 0 with index 30 counts as unchanged.
                int? lastDay = _bandwidthPeriodLastDay >= 0 && _bandwidthPeriodLastDay + 1 != PeriodLastDay(_previousWifiInfo) ? _bandwidthPeriodLastDay + 1 : (int?)null;
                // Parsed with the invariant culture to match how Load formatted it. Text that does
                // not parse, or that equals DataSize exactly ("20" against 20.0), sends no target.
                double? target = double.TryParse(_targetBandwidth, NumberStyles.Float, CultureInfo.InvariantCulture, out var t) && t != _previousWifiInfo.DataSize ? t : (double?)null;
                // The second call happens only if at least one plan value is set; the reset flag
                // is sent as true or null, never false.
                if (lastDay.HasValue || target.HasValue || _resetCounts)
                    updateResult = await DataStorage.UpdateDeviceWifiBandwidthConfigurationAsync(_resetCounts ? true : (bool?)null, lastDay, target);
            }

            AnalyticsLogButtonClick(ButtonLabel.Submit);

            // The last call's result decides here; when nothing changed and no call was made, the
            // result is still Ok and the success path runs.
            switch (updateResult)
            {
                case UpdateDeviceWifiResult.Ok:
                    // Marks the heartbeat's Wi-Fi status stale, the same step
                    // WifiZoneViewModel.UpdateData takes before fetching, so the overview does not
                    // keep the old values.
                    HeartbeatService.Current.DeviceWifiStatus.Invalidate();
                    await AlertUtil.SuccessDialogAsync(AppTexts.WifiZoneConfiguration_Success_Title,
                        string.Format(AppTexts.WifiZoneConfiguration_Success_Message, Tenant.WifiProductCommercialName));
                    // Pops without animation; IsBusy is cleared only after the pop completes.
                    await Navigation.PopAsync(false);
                    break;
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

            IsBusy = false;
        }

        /// <summary>A period day of 0 means the month's last day, shown as the 31st.</summary>
        private static int PeriodLastDay(DeviceWifiInfo info) => info.PeriodLastDay == 0 ? 31 : info.PeriodLastDay;

        /// <summary>Runs on every appearance, so coming back reloads the stored values.</summary>
        private async void Load()
        {
            // Raising IsBusy first keeps Submit disabled until the fields hold the loaded values.
            IsBusy = true;

            _previousWifiInfo = await DataStorage.GetDeviceWifiInfoAsync();
            // On a failed load the page shows an error and leaves, so no field is filled and the
            // snapshot stays null.
            if (_previousWifiInfo == null)
            {
                await AlertUtil.AlertAsync(AppTexts.WifiZoneConfiguration_Loading_Error_Title, AppTexts.WifiZoneConfiguration_Loading_Error_Message);
                await Navigation.PopAsync();
                return;
            }

            WifiSsid = _previousWifiInfo.SSID;
            WifiPassword = _previousWifiInfo.Password;
            // Maps the stored day to a picker index: 0 becomes 31 and then index 30; 15 becomes
            // index 14.
            BandwidthPeriodLastDay = PeriodLastDay(_previousWifiInfo) - 1;
            // Invariant format so that Submit's invariant parse reads the same number back, e.g.
            // 2.5 as "2.5" whatever the device culture.
            TargetBandwidth = _previousWifiInfo.DataSize.ToString(CultureInfo.InvariantCulture);
            // The reset toggle starts off on each load, so a reset is sent only when it is chosen
            // during this visit.
            ResetCounts = false;

            IsBusy = false;
        }

        /// <summary>
        /// Starts Load without awaiting it; Load is async void and keeps running after this method
        /// returns.
        /// </summary>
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
