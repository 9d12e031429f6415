// Stand-in for ZXing.Net.Mobile's Forms ZXingBarcodeImageView: an Image of the barcode, encoded with ZXing.Net.
using System.IO;
using Xamarin.Forms;
using ZXing.Common;
using ZXing.Mobile;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingBarcodeImageView : Image
    {
        private BarcodeFormat _barcodeFormat = BarcodeFormat.QR_CODE;
        private string _barcodeValue;
        private EncodingOptions _barcodeOptions = new EncodingOptions();

        /// <summary>
        /// These three are plain properties, whereas ZXing.Net.Mobile declares them as
        /// BindableProperties, so XAML bindings cannot target them in this stub.
        /// </summary>
        public BarcodeFormat BarcodeFormat { get => _barcodeFormat; set { _barcodeFormat = value; Regenerate(); } }
        public string BarcodeValue { get => _barcodeValue; set { _barcodeValue = value; Regenerate(); } }
        public EncodingOptions BarcodeOptions { get => _barcodeOptions; set { _barcodeOptions = value; Regenerate(); } }

        private void Regenerate()
        {
            if (string.IsNullOrEmpty(_barcodeValue))
            {
                Source = null;
                return;
            }

            var matrix = new BarcodeWriterGeneric { Format = _barcodeFormat, Options = _barcodeOptions ?? new EncodingOptions() }.Encode(_barcodeValue);
            var png = Png.Write(matrix);
            Source = ImageSource.FromStream(() => new MemoryStream(png));
        }

        public override string ToString() => $"{_barcodeFormat} \"{_barcodeValue}\"";
    }
}
