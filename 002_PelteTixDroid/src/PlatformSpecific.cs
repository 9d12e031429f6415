/*
 * This is the Android implementation of IPlatformSpecific, registered for Xamarin.Forms'
 * DependencyService by the assembly attribute. Window-level work, such as the privacy flag and
 * sending the app to the background, goes through MainActivityBase.Current and does nothing while
 * no activity exists. Notification and version details come from the application context. Status
 * bar calls are only recorded in fields, and permission answers come from a static dictionary that
 * every request fills with Granted.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Views;
using PelteTix.Droid.Helpers;
using PelteTix.Interfaces;
using PelteTix.Services;
using Xamarin.Forms;
using Application = Android.App.Application;
using Color = Xamarin.Forms.Color;

[assembly: Dependency(typeof(PelteTix.Droid.PlatformSpecific))]
namespace PelteTix.Droid
{
    /// <summary>What the Android head does for the shared code.</summary>
    public class PlatformSpecific : IPlatformSpecific
    {
        private static Color _statusBarColor = Color.Default;
        /// <summary>
        /// The dictionary is static, so all instances share it; a permission that has not yet been
        /// requested reads as Unknown.
        /// </summary>
        private static readonly Dictionary<Permission, PermissionStatus> Permissions = new Dictionary<Permission, PermissionStatus>();

        public static string ApplicationId() => Application.Context.PackageName;

        public bool PrivacyMode
        {
            get => MainActivityBase.Current != null && (MainActivityBase.Current.Window.Flags & WindowManagerFlags.Secure) != 0;
            set
            {
                // When no activity exists yet, the value is simply lost, and the getter then
                // reports false.
                if (value)
                    MainActivityBase.Current?.Window.SetFlags(WindowManagerFlags.Secure, WindowManagerFlags.Secure);
                else
                    MainActivityBase.Current?.Window.ClearFlags(WindowManagerFlags.Secure);
            }
        }

        /// <summary>The status bar (24 dp) is the only inset on this device.</summary>
        public Thickness SafeAreaInSets => new Thickness(0, 24, 0, 0);

        public bool IsGeolocationEnabled => true;

        public bool StatusBarTranslucent { get; private set; }

        public bool StatusBarVisible { get; private set; } = true;

        /// <summary>
        /// Swaps the recorded colour and returns the old one. For example, a first call with Red
        /// returns Color.Default, and a following call with Blue returns Red.
        /// </summary>
        public Color SystemStatusBarColor(Color color)
        {
            var previous = _statusBarColor;
            _statusBarColor = color;
            return previous;
        }

        public void SystemStatusBarTranslucent(bool translucent) => StatusBarTranslucent = translucent;

        /// <summary>
        /// StatusBarVisible starts true and is only ever set to true.
        /// </summary>
        public void SystemStatusBarShow() => StatusBarVisible = true;

        // The keyboard click is a sound; the device has nothing to play it on.
        public void KeyboardClick()
        {
        }

        public bool HasCamera() => true;

        /// <summary>
        /// Passing true moves the task back even when this activity is not the root of its task.
        /// </summary>
        public void SendToBackground() => MainActivityBase.Current?.MoveTaskToBack(true);

        public void CancelAllNotifications() => NotificationManager.FromContext(Application.Context).CancelAll();

        public string GetApplicationId() => ApplicationId();

        public string GetBundleName() => "PelteTix";

        public string GetApplicationFullVersion()
        {
            var info = Application.Context.PackageManager.GetPackageInfo(Application.Context.PackageName, 0);
            // The result reads, for example, "1.2.0 (42)": the version name followed by the
            // version code in brackets.
            return $"{info.VersionName} ({info.LongVersionCode})";
        }

        /// <summary>Lists the address book's contacts and answers the one the user picks (null when cancelled).</summary>
        public async Task<AddressBookContact> PickContactAsync()
        {
            var contacts = ContactsImplementation.GetContacts(null).ToList();
            var page = Xamarin.Forms.Application.Current.MainPage;
            var choice = await page.DisplayActionSheet(null, PelteTix.I18N.Resources.AppTexts.ButtonCancel, null, contacts.Select(c => c.DisplayName).ToArray());
            // The pick is matched by display name, so when two contacts share a name, the first
            // one listed is returned.
            return contacts.FirstOrDefault(c => c.DisplayName == choice);
        }

        /// <summary>Permissions are granted when asked for, as the user does on this device.</summary>
        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission) =>
            Task.FromResult(Permissions.TryGetValue(permission, out var status) ? status : PermissionStatus.Unknown);

        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            foreach (var permission in permissions)
                Permissions[permission] = PermissionStatus.Granted;
            // Distinct keeps ToDictionary from throwing when the same permission is requested
            // twice; an empty request gives an empty dictionary.
            return Task.FromResult(permissions.Distinct().ToDictionary(p => p, p => Permissions[p]));
        }
    }
}
