using PelteTix.Commands;
using PelteTix.Interfaces;
using PelteTix.Models;
using PelteTix.Services.Analytics;
using PelteTix.Views.DeviceRegistration;

namespace PelteTix.ViewModels.DeviceRegistration
{
    /// <summary>
    /// Explains how to find the device's QR code and leads to scanning it or typing it; both
    /// pages fill the same QrScanData.
    /// </summary>
    public class QrExplanationViewModel : BaseViewModel, ICancelablePage
    {
        private readonly QrScanData _qrScanData = new QrScanData();

        public QrExplanationViewModel() : base(PageName.QrExplanation)
        {
            ScanCommand = CreatePushPageCommand(typeof(QrScanPage), ButtonLabel.Next, () => new object[] { _qrScanData });
            ManualCommand = CreatePushPageCommand(typeof(QrManualPage), ButtonLabel.Edit, () => new object[] { _qrScanData });
            CancelCommand = CreateCancelCommand(ButtonLabel.Back);
        }

        public DelegateCommand ScanCommand { get; }
        public DelegateCommand ManualCommand { get; }
        public DelegateCommand CancelCommand { get; }
    }
}
