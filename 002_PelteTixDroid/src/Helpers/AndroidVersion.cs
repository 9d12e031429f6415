/*
 * Tells whether the device runs Android 5.0 Lollipop (API 21) or newer.
 */
using Android.OS;

namespace PelteTix.Droid.Helpers
{
    public static class AndroidVersion
    {
        public static bool IsLollipopOrNewer => Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop;
    }
}
