using Android.App;
using Android.Content;

namespace PelteTix.Droid.Fcm
{
    public static class FcmHelper
    {
        /// <summary>The app's one notification channel, named after the package (API 26 and newer).</summary>
        public static void CreateNotificationChannels(Context context)
        {
            var channel = new NotificationChannel(context.PackageName, "PelteTix", NotificationImportance.High);
            NotificationManager.FromContext(context).CreateNotificationChannel(channel);
        }
    }
}
