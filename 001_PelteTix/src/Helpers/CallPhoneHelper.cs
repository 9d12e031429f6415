/*
 * Opens the platform phone dialer. CallSupport dials Tenant.SupportPhone. The number is reduced to
 * digits and plus signs first, and a dialer failure is sent to crash tracking with the unfiltered
 * number instead of being thrown.
 */
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace PelteTix.Helpers
{
    public static class CallPhoneHelper
    {
        public static async Task CallSupport()
        {
            await CallPhone(Tenant.SupportPhone);
        }

        public static async Task CallPhone(string phoneNumber)
        {
            if (!string.IsNullOrWhiteSpace(phoneNumber))
            {
                // https://docs.microsoft.com/es-cl/xamarin/essentials/phone-dialer?tabs=android
                var regex = new Regex(@"[^+\d]");
                // Every character other than '+' and digits is removed, so "+56 (2) 123-4567"
                // becomes "+5621234567". Blank input skips the dialer entirely.
                string filteredPn = regex.Replace(phoneNumber, string.Empty);

                try
                {
                    PhoneDialer.Open(filteredPn);
                    await Task.Delay(250); // en caso de que el SO haya tardado en mostrar el diálogo.
                }
                catch (System.Exception e)
                {
                    CrashHelper.TrackError(e, new System.Collections.Generic.Dictionary<string, string>
                    {
                        {  "PhoneNumber", phoneNumber },
                    });
                    System.Diagnostics.Debugger.Break();
                }
            }
        }
    }
}
