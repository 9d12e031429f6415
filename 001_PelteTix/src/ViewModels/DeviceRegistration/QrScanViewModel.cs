/*
 * Scans the device's QR code with the camera and activates the device from the first code that
 * reads. It can also give up after a tenant-set timeout. IsScanning runs the camera and
 * IsAnalyzing decides whether results are handled. _scanSession is a counter that WaitTimeout and
 * OnDisappearing increment. Each scan result handler and each timer captures the counter's value
 * and stops once it has changed, so work left over from an earlier round cannot reopen analysis or
 * pop the page. Init must supply the QrScanData before the page appears.
 */
using System;
using System.Threading.Tasks;
using PelteTix.Commands;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Services.Analytics;
using Xamarin.Forms;
using ZXing;

namespace PelteTix.ViewModels.DeviceRegistration
{
    /// <summary>
    /// Reads the device's QR code with the camera. Scanning runs while the page shows; a read code
    /// pauses the analysis until it is checked. With no code read within Tenant.QrScanTimeout
    /// seconds the page closes, so the code can be typed instead.
    /// </summary>
    public class QrScanViewModel : BaseViewModel, ICancelablePage, INavigationAware
    {
        private QrScanData _qrScanData;
        private bool _isScanning;
        private bool _isAnalyzing;
        private bool _isTorchOn;
        /// <summary>
        /// Example: a timer starts when the counter is 3. A failed read then restarts the timer and
        /// the counter becomes 4. When the first timer wakes, it sees 3 != 4 and returns.
        /// </summary>
        private int _scanSession;

        public QrScanViewModel() : base(PageName.QrScan)
        {
            ScanResultCommand = new Command<Result>(OnScanResult);
            TorchToggleCommand = new DelegateCommand(() => IsTorchOn = !IsTorchOn);
            CancelCommand = CreateCancelCommand(ButtonLabel.Back);
        }

        public Command<Result> ScanResultCommand { get; }
        public DelegateCommand TorchToggleCommand { get; }
        public DelegateCommand CancelCommand { get; }

        public bool IsScanning { get => _isScanning; set => SetProperty(ref _isScanning, value); }
        public bool IsAnalyzing { get => _isAnalyzing; set => SetProperty(ref _isAnalyzing, value); }
        public bool IsTorchOn { get => _isTorchOn; set => SetProperty(ref _isTorchOn, value); }

        /// <summary>
        /// The QrScanData given here is the object that TryRead fills and ActivateAsync receives.
        /// </summary>
        public void Init(QrScanData qrScanData) => _qrScanData = qrScanData;

        private async void OnScanResult(Result result)
        {
            // Results that arrive while one is being checked, or after scanning stopped, are
            // dropped. The flag is cleared at once so the frames that follow are ignored.
            if (!IsAnalyzing)
                return;
            IsAnalyzing = false;
            // The counter is captured before the awaits so that leaving the page during the alert
            // or the activation is detected afterwards.
            var session = _scanSession;

            if (!DeviceActivation.TryRead(result?.Text, _qrScanData))
            {
                await AlertUtil.AlertAsync(AppTexts.DeviceActivation_Error_Title, AppTexts.DeviceActivation_NotValid_Message);
            }
            else
            {
                IsBusy = true;
                AnalyticsLogButtonClick(ButtonLabel.Submit);
                var done = await DeviceActivation.ActivateAsync(Navigation, _qrScanData);
                IsBusy = false;
                // When ActivateAsync reports success, the handler ends here and analysis stays
                // off.
                if (done)
                    return;
            }

            // Still on this page: read again.
            if (session == _scanSession && IsScanning)
            {
                // The restart also begins a new timeout period, because WaitTimeout increments the
                // counter and so cancels the previous timer.
                IsAnalyzing = true;
                WaitTimeout();
            }
        }

        private async void WaitTimeout()
        {
            // The counter is incremented even when the timeout is disabled, so any earlier timer
            // is cancelled either way. A timeout of zero or less never closes the page.
            var session = ++_scanSession;
            if (Tenant.QrScanTimeout <= 0)
                return;
            await Task.Delay(TimeSpan.FromSeconds(Tenant.QrScanTimeout));
            // The timer acts only if no newer round has started and analysis is still on, for
            // example not in the middle of checking a code.
            if (session != _scanSession || !IsAnalyzing)
                return;

            // Scanning stops before the alert so that no result is handled while the alert shows.
            IsAnalyzing = false;
            IsScanning = false;
            await AlertUtil.AlertAsync(AppTexts.QrScan_Timeout_Title, AppTexts.QrScan_Timeout_Message);
            await Navigation.PopAsync();
        }

        public void OnAppearing()
        {
            IsScanning = true;
            IsAnalyzing = true;
            WaitTimeout();
        }

        public void OnDisappearing()
        {
            // Incrementing the counter cancels a pending timer and stops an in-flight result
            // handler from resuming analysis after the page has gone. The torch is switched off
            // with the camera.
            _scanSession++;
            IsScanning = false;
            IsAnalyzing = false;
            IsTorchOn = false;
        }

        public void WillAppear()
        {
        }

        public void HasDisappear()
        {
        }
    }
}
