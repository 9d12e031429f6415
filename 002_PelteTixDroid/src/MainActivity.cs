/*
 * The launcher activity records the screen metrics, starts Forms and the shared App, then passes
 * the "extra" string of its launching intent to the shared notification handler. Because it
 * launches single-top, a later notification tap reaches the running activity through OnNewIntent
 * and takes the same path.
 */
using Android.App;
using Android.Content;
using Android.OS;
using PelteTix.Helpers;

namespace PelteTix.Droid
{
    [Activity(Label = "PelteTix", MainLauncher = true, LaunchMode = LaunchMode.SingleTop)]
    public class MainActivity : MainActivityBase
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            var metrics = Resources.DisplayMetrics;
            DeviceDisplayInfo.Init(metrics.WidthPixels, metrics.HeightPixels, metrics.Density, 0, 24);
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            LoadApplication(new App());
            OnNotificationIntent(Intent);
        }

        /// <summary>An opened notification reaches the running activity here (single top).</summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            OnNotificationIntent(intent);
        }

        private static void OnNotificationIntent(Intent intent)
        {
            // An intent without the extra, or no intent at all, hands null on to the handler.
            NotificationHelper.OnNotificationTapped(intent?.GetStringExtra("extra"));
        }
    }
}
