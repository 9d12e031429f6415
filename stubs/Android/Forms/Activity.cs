// Stand-in for Xamarin.Forms.Platform.Android's FormsAppCompatActivity: hosts the Forms Application on the host's screen.
using System;
using System.Reflection;
using Android.Host;
using Android.OS;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : global::Android.Support.V7.App.AppCompatActivity
    {
        Application application;
        bool started, paused;

        protected override void OnCreate(Bundle savedInstanceState) => base.OnCreate(savedInstanceState);

        protected void LoadApplication(Application application)
        {
            this.application = application ?? throw new ArgumentNullException(nameof(application));
            Application.Current = application;
            Screen.Attach(this, application);
            // As on Android, a new main page replaces the whole window, modal pages included: they
            // are gone before the new page appears.
            application.PropertyChanging += (s, e) =>
            {
                if (e.PropertyName != nameof(Application.MainPage) || application.MainPage == null) return;
                var modals = application.MainPage.Navigation;
                while (modals.ModalStack.Count > 0) modals.PopModalAsync(false);
            };
            if (!started) { started = true; application.SendStart(); }
        }

        protected override void OnPause()
        {
            base.OnPause();
            if (paused) return;
            paused = true;
            application?.SendSleep();
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (!paused) return;
            paused = false;
            application?.SendResume();
        }

        public override void OnBackPressed()
        {
            if (!Screen.BackKey()) base.OnBackPressed();
        }
    }
}
