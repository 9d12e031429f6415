// Stand-in for ZXing.Net.Mobile's ZXing.Mobile.MobileBarcodeScanningOptions: the options a scanner decodes with.
using System.Collections.Generic;
using ZXing;

[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ZXing.Net.Mobile.Forms")]

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public List<BarcodeFormat> PossibleFormats { get; set; } = new List<BarcodeFormat>();
        public bool? TryHarder { get; set; }
        public bool? AutoRotate { get; set; }
        public bool UseNativeScanning { get; set; }
        public bool DisableAutofocus { get; set; }

        /// <summary>Reads a barcode from a camera picture (a PNG file); null when none is found.</summary>
        internal Result Decode(string pngPath)
        {
            var (rgba, width, height) = Png.Read(pngPath);
            var reader = new BarcodeReaderGeneric { AutoRotate = AutoRotate ?? false };
            reader.Options.TryHarder = TryHarder ?? false;
            if (PossibleFormats.Count > 0)
                reader.Options.PossibleFormats = PossibleFormats;
            return reader.Decode(new RGBLuminanceSource(rgba, width, height, RGBLuminanceSource.BitmapFormat.RGBA32));
        }
    }
}
