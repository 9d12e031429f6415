using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace PelteTix.Droid
{
    /// <summary>
    /// The Forms activity; keeps the running instance for the code that needs the activity or its
    /// Window (privacy mode, contacts, notification settings).
    /// </summary>
    public class MainActivityBase : FormsAppCompatActivity
    {
        public static MainActivityBase Current { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            Current = this;
            base.OnCreate(savedInstanceState);
        }
    }
}
