/*
 * Opens web addresses either in the system browser or in an in-app web page, reporting failure
 * instead of throwing. Both methods return true on success. On an exception, including a malformed
 * address rejected by the Uri constructor, they send the error to CrashHelper with device model,
 * platform, version, idiom and app bundle and version, break into the debugger and return false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace PelteTix.Helpers
{
    public static class ExternalUrlHelper
    {
        public static async Task<bool> OpenUrl(string url, string title, bool asExternal)
        {
            try
            {
                // asExternal selects the system browser; otherwise the page opens through
                // AlertUtil with the given title, which the browser path ignores.
                if (asExternal)
                {
                    await Browser.OpenAsync(new Uri(url));
                }
                else
                {
                    await AlertUtil.ExternalWebPage(url, title);
                }

                return true;
            }
            catch (Exception e)
            {
                Dictionary<string, string> properties = new Dictionary<string, string>();
                properties.Add("ExtraInfo", string.Format("Model: {0}, {1}: {2}, Format: {3}, APP: {4} {5}",
                    DeviceInfo.Model, DeviceInfo.Platform, DeviceInfo.Version, DeviceInfo.Idiom,
                    Services.PlatformSpecific.Current.GetBundleName(),
                    Services.PlatformSpecific.Current.GetApplicationFullVersion()));
                CrashHelper.TrackError(e, properties);
                Debugger.Break();

                return false;
            }
        }

        public static async Task<bool> PlayVideo(string url)
        {
            try
            {
                // Videos always open in the system browser.
                await Browser.OpenAsync(new Uri(url));

                return true;
            }
            catch (Exception e)
            {
                Dictionary<string, string> properties = new Dictionary<string, string>();
                properties.Add("ExtraInfo", string.Format("Model: {0}, {1}: {2}, Format: {3}, APP: {4} {5}",
                    DeviceInfo.Model, DeviceInfo.Platform, DeviceInfo.Version, DeviceInfo.Idiom,
                    Services.PlatformSpecific.Current.GetBundleName(),
                    Services.PlatformSpecific.Current.GetApplicationFullVersion()));
                CrashHelper.TrackError(e, properties);
                Debugger.Break();

                return false;
            }
        }
    }
}
