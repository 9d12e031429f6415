using System.Collections.Generic;
using System.Threading.Tasks;
using PelteTix.Services;
using Xamarin.Forms;

namespace PelteTix.Interfaces
{
    /// <summary>
    /// What the platform head does for the shared code (status bar, safe area, permissions,
    /// application identity...). The Android head registers it as a Dependency.
    /// </summary>
    public interface IPlatformSpecific
    {
        /// <summary>Hides the screen content from screenshots and the recent-apps preview.</summary>
        bool PrivacyMode { get; set; }
        Thickness SafeAreaInSets { get; }
        bool IsGeolocationEnabled { get; }

        /// <summary>Sets the status bar colour and returns the previous one.</summary>
        Color SystemStatusBarColor(Color color);
        void SystemStatusBarTranslucent(bool translucent);
        void SystemStatusBarShow();
        void KeyboardClick();
        bool HasCamera();
        void SendToBackground();
        void CancelAllNotifications();
        string GetApplicationId();
        string GetBundleName();
        string GetApplicationFullVersion();
        Task<AddressBookContact> PickContactAsync();
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);
        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);
    }
}
