/*
 * Sets up a page that limits its barcode scanner to QR codes and passes the supplied scan data to
 * its view model.
 */
using PelteTix.Controls;
using PelteTix.I18N.Resources;
using PelteTix.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;

namespace PelteTix.Views.DeviceRegistration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QrScanPage : FakeModalPage
    {
        public QrScanPage(QrScanData qrScanData)
        {
            InitializeComponent();
            // Add appends QR codes to any formats already listed instead of replacing them.
            ZXingScanner.Options.PossibleFormats.Add(BarcodeFormat.QR_CODE);
            ViewModel.Init(qrScanData);
        }
    }
}
