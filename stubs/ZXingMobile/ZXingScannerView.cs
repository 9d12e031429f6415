// Stand-in for ZXing.Net.Mobile's Forms ZXingScannerView: reads the camera's picture, handed over by the host, with ZXing.Net.
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;
using ZXing.Mobile;

namespace ZXing.Net.Mobile.Forms
{
    public delegate void ScanResultDelegate(Result result);

    public class ZXingScannerView : View
    {
        private static readonly List<ZXingScannerView> Scanning = new List<ZXingScannerView>();

        public static readonly BindableProperty IsScanningProperty = BindableProperty.Create(nameof(IsScanning), typeof(bool), typeof(ZXingScannerView), false,
            propertyChanged: (b, o, n) =>
            {
                lock (Scanning)
                {
                    Scanning.Remove((ZXingScannerView)b);
                    if ((bool)n) Scanning.Add((ZXingScannerView)b);
                }
            });
        public static readonly BindableProperty IsAnalyzingProperty = BindableProperty.Create(nameof(IsAnalyzing), typeof(bool), typeof(ZXingScannerView), true);
        public static readonly BindableProperty IsTorchOnProperty = BindableProperty.Create(nameof(IsTorchOn), typeof(bool), typeof(ZXingScannerView), false);
        public static readonly BindableProperty ScanResultCommandProperty = BindableProperty.Create(nameof(ScanResultCommand), typeof(ICommand), typeof(ZXingScannerView));

        // The host's camera (`scan FILE.png`) hands its picture to the scanners.
        static ZXingScannerView() => global::Android.Host.DeviceState.CameraPictureChanged += (s, e) => Camera(global::Android.Host.DeviceState.CameraPicture);

        public event ScanResultDelegate OnScanResult;

        public bool IsScanning { get => (bool)GetValue(IsScanningProperty); set => SetValue(IsScanningProperty, value); }
        public bool IsAnalyzing { get => (bool)GetValue(IsAnalyzingProperty); set => SetValue(IsAnalyzingProperty, value); }
        public bool IsTorchOn { get => (bool)GetValue(IsTorchOnProperty); set => SetValue(IsTorchOnProperty, value); }
        public ICommand ScanResultCommand { get => (ICommand)GetValue(ScanResultCommandProperty); set => SetValue(ScanResultCommandProperty, value); }
        public MobileBarcodeScanningOptions Options { get; set; } = new MobileBarcodeScanningOptions();

        /// <summary>
        /// The host's entry point (`scan FILE.png`): the camera now sees this picture. Every scanner
        /// that is scanning and analyzing decodes it and, when it finds a code, raises OnScanResult
        /// and ScanResultCommand on the UI thread. Returns the text read, or null when no scanner is
        /// active or none found a code.
        /// </summary>
        public static string Camera(string pngPath)
        {
            ZXingScannerView[] scanners;
            lock (Scanning)
                scanners = Scanning.ToArray();

            string text = null;
            foreach (var scanner in scanners)
            {
                if (!scanner.IsAnalyzing)
                    continue;
                var result = scanner.Options.Decode(pngPath);
                if (result == null)
                    continue;
                text = result.Text;
                Device.BeginInvokeOnMainThread(() =>
                {
                    scanner.OnScanResult?.Invoke(result);
                    if (scanner.ScanResultCommand?.CanExecute(result) ?? false)
                        scanner.ScanResultCommand.Execute(result);
                });
            }
            return text;
        }

        public override string ToString() => "Camera " + (IsScanning ? IsAnalyzing ? "scanning" : "paused" : "off") + (IsTorchOn ? ", torch on" : "");
    }
}
