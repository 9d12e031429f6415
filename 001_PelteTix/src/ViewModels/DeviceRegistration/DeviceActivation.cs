using System.Threading.Tasks;
using PelteTix.Helpers;
using PelteTix.I18N.Resources;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.Views.DeviceRegistration;
using Xamarin.Forms;

namespace PelteTix.ViewModels.DeviceRegistration
{
    /// <summary>
    /// Reads a device code (scanned or typed) and activates the device for the signed-in user;
    /// the QR scan and manual pages share it.
    /// </summary>
    public static class DeviceActivation
    {
        /// <summary>
        /// A code is the device id and its key joined by Tenant.DeviceCodeSeparator, within
        /// Tenant.DeviceCodeMinLength and DeviceCodeMaxLength characters, e.g. "100001-7QK2".
        /// </summary>
        public static bool TryRead(string code, QrScanData data)
        {
            code = code?.Trim() ?? string.Empty;
            var separator = string.IsNullOrEmpty(Tenant.DeviceCodeSeparator) ? -1 : code.IndexOf(Tenant.DeviceCodeSeparator, System.StringComparison.Ordinal);
            if (code.Length < Tenant.DeviceCodeMinLength || code.Length > Tenant.DeviceCodeMaxLength || separator <= 0
                || separator + Tenant.DeviceCodeSeparator.Length >= code.Length)
                return false;

            data.DeviceId = code.Substring(0, separator);
            data.DeviceKey = code.Substring(separator + Tenant.DeviceCodeSeparator.Length);
            return true;
        }

        /// <summary>
        /// Checks the device, activates it and, with the session restored, goes on to the car
        /// selection. Returns false after telling the user why the device was not activated.
        /// </summary>
        public static async Task<bool> ActivateAsync(INavigation navigation, QrScanData data)
        {
            var valid = await DataStorage.IsDeviceValidAsync(data.DeviceId, data.DeviceKey);
            if (await AlertUtil.ProcessCommonErrorsAsync(valid))
                return false;
            if (valid != IsValidDeviceResult.Valid)
            {
                await AlertUtil.AlertAsync(AppTexts.DeviceActivation_Error_Title, valid == IsValidDeviceResult.NoValid
                    ? AppTexts.DeviceActivation_NotValid_Message
                    : AppTexts.DeviceActivation_Error_Message);
                return false;
            }

            var result = await DataStorage.ActivateDeviceAsync(data.DeviceId, data.DeviceKey);
            if (await AlertUtil.ProcessCommonErrorsAsync(result))
                return false;
            switch (result)
            {
                case ActivateDeviceResult.Activated:
                    // The new service and device come with the session.
                    if (await SessionManager.RestoreSessionAsync(false) == RestStatusCode.Ok)
                    {
                        await navigation.PushAsync(new CarModelSelectionPage());
                        return true;
                    }
                    SessionManager.Logout();
                    await AlertUtil.AlertAsync(AppTexts.DeviceConnection_Restore_Session_Error_Title, AppTexts.DeviceConnection_Restore_Session_Error_Message);
                    LandingHelper.GoLandingPage(false);
                    return true;
                case ActivateDeviceResult.Paired:
                    await AlertUtil.AlertAsync(AppTexts.DeviceActivation_Error_Title, AppTexts.DeviceActivation_Paired_Message);
                    return false;
                case ActivateDeviceResult.TooManyDevices:
                    await AlertUtil.AlertAsync(AppTexts.DeviceActivation_Error_Title, AppTexts.DeviceActivation_TooManyDevices_Message);
                    return false;
                case ActivateDeviceResult.DeviceNotFound:
                    await AlertUtil.AlertAsync(AppTexts.DeviceActivation_Error_Title, AppTexts.DeviceActivation_NotValid_Message);
                    return false;
                case ActivateDeviceResult.Unauthorized:
                    // The session is no longer valid: back to the landing.
                    await AlertUtil.AlertAsync(AppTexts.DeviceConnection_Restore_Session_Error_Title, AppTexts.DeviceConnection_Restore_Session_Error_Message);
                    LandingHelper.GoLandingPage();
                    return true;
                default:
                    await AlertUtil.AlertAsync(AppTexts.DeviceActivation_Error_Title, AppTexts.DeviceActivation_Error_Message);
                    return false;
            }
        }
    }
}
