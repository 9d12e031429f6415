// Stand-in for Xamarin.Forms.Platform.Android's start-up (Forms.Init): platform services on the host's main looper.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Host;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static void Init(Context activity, Bundle bundle)
        {
            Device.PlatformServices = new HostPlatformServices();
            Device.Info = new HostDeviceInfo();
            // The idiom is always Phone here; Android's Forms.Init picks Tablet or Phone from the
            // screen's smallest width.
            Device.SetIdiom(TargetIdiom.Phone);
            Ticker.SetDefault(new HostTicker());
            DependencyService.Register<ISystemResourcesProvider, HostSystemResources>();
            // Only renderers are registered here; Xamarin.Forms on Android also registers cell,
            // image source handler and font export attributes.
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            IsInitialized = true;
        }
    }

    class HostPlatformServices : IPlatformServices
    {
        static readonly HttpClient http = new HttpClient();
        public bool IsInvokeRequired => !Looper.Main.IsCurrent;
        public string RuntimePlatform => Device.Android;
        /// <summary>
        /// The theme is always Light here, where Android reads it from the device's UI mode.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public void BeginInvokeOnMainThread(Action action) => Looper.Main.Post(action);
        public Ticker CreateTicker() => new HostTicker();

        /// <summary>The app's assemblies: those loaded, and those the app assembly references.</summary>
        public Assembly[] GetAssemblies()
        {
            var all = AppDomain.CurrentDomain.GetAssemblies().GroupBy(a => a.FullName).ToDictionary(g => g.Key, g => g.First());
            var pending = new Stack<Assembly>(all.Values.Where(a => !IsFramework(a.GetName())));
            while (pending.Count > 0)
                foreach (var name in pending.Pop().GetReferencedAssemblies())
                {
                    if (IsFramework(name) || all.ContainsKey(name.FullName)) continue;
                    try { var a = Assembly.Load(name); all[name.FullName] = a; pending.Push(a); } catch (Exception) { }
                }
            return all.Values.ToArray();
        }

        static bool IsFramework(AssemblyName name) =>
            name.Name.StartsWith("System") || name.Name.StartsWith("Microsoft.") || name.Name == "netstandard" || name.Name == "mscorlib";

        public string GetHash(string input) => GetMD5Hash(input);
        public string GetMD5Hash(string input) =>
            string.Concat(System.Security.Cryptography.MD5.HashData(System.Text.Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));

        // Android's sizes for the named font sizes.
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10, NamedSize.Small => 14, NamedSize.Medium => 17, NamedSize.Large => 22,
            NamedSize.Body => 16, NamedSize.Header => 14, NamedSize.Title => 24, NamedSize.Subtitle => 16, NamedSize.Caption => 12,
            _ => 14,
        };

        public Color GetNamedColor(string name) => Color.Default;
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => http.GetStreamAsync(uri, cancellationToken);
        public IIsolatedStorageFile GetUserStoreForApplication() => new HostStorage();
        /// <summary>
        /// The URI is only printed to the console here; Android starts an activity to open it.
        /// </summary>
        public void OpenUriAction(Uri uri) => Console.WriteLine("OPEN " + uri);
        public void QuitApplication() => Phone.Background();

        // A timer ends with the process that started it: a restart is a new process.
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            var boot = Phone.Boots;
            void Tick() { if (boot == Phone.Boots && callback()) Looper.Main.Post(Tick, interval); }
            Looper.Main.Post(Tick, interval);
        }

        // Views are not drawn: a leaf asks for a line of text's size.
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            var width = double.IsInfinity(widthConstraint) ? 100 : Math.Min(100, widthConstraint);
            return new SizeRequest(new Size(width, 40));
        }
    }

    class HostDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(DeviceState.ScreenWidth, DeviceState.ScreenHeight);
        public override Size ScaledScreenSize => new Size(DeviceState.ScreenWidth / DeviceState.Density, DeviceState.ScreenHeight / DeviceState.Density);
        public override double ScalingFactor => DeviceState.Density;
    }

    /// <summary>Animations finish at once, as on a phone with animations switched off.</summary>
    class HostTicker : Ticker
    {
        Timer timer;
        public override bool SystemEnabled => false;
        protected override void EnableTimer() => timer = new Timer(_ => Looper.Main.Post(() => SendSignals(16)), null, 16, 16);
        protected override void DisableTimer() { timer?.Dispose(); timer = null; }
    }

    class HostSystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            var resources = new ResourceDictionary();
            foreach (var key in new[] { Device.Styles.TitleStyleKey, Device.Styles.SubtitleStyleKey, Device.Styles.BodyStyleKey,
                Device.Styles.CaptionStyleKey, Device.Styles.ListItemTextStyleKey, Device.Styles.ListItemDetailTextStyleKey })
                resources[key] = new Style(typeof(Label));
            return resources;
        }
    }

    /// <summary>The app's private storage, in a folder under PELTETIX_DATA (or the temp folder).</summary>
    class HostStorage : IIsolatedStorageFile
    {
        static readonly string root = Path.Combine(Environment.GetEnvironmentVariable("PELTETIX_DATA") ?? Path.GetTempPath(), "isolated");
        static string P(string path) => Path.Combine(root, path);
        public Task CreateDirectoryAsync(string path) { Directory.CreateDirectory(P(path)); return Task.CompletedTask; }
        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(P(path)));
        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(P(path)));
        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(P(path))));
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => OpenFileAsync(path, mode, access, FileShare.Read);
        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(P(path)));
            return Task.FromResult<Stream>(new FileStream(P(path), mode, access, share));
        }
    }
}
