// Stand-in for the Android system's part: starts the app from its [Application] and launcher [Activity],
// routes intents and links, pushes, tokens, memory trim and the app's trip to the background.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;

namespace Android.Host
{
    public static class Phone
    {
        public static Assembly AppAssembly { get; private set; }
        public static Application App { get; private set; }
        public static Activity Activity { get; private set; }
        public static bool InBackground { get; private set; }
        /// <summary>How many times the app's process has started.</summary>
        public static int Boots { get; private set; }
        /// <summary>Raised on a restart when the old process ends: what a new process would not have can go.</summary>
        public static event Action ProcessEnded;
        public static List<Dialog> OpenDialogs { get; } = new List<Dialog>();
        static Firebase.Messaging.FirebaseMessagingService messaging;
        static Type launcher;

        /// <summary>Starts the app as Android does from its manifest; returns once the first screen is idle.</summary>
        public static void Boot(Assembly appAssembly)
        {
            AppAssembly = appAssembly;
            var types = appAssembly.GetTypes();
            var appType = types.First(t => t.GetCustomAttribute<ApplicationAttribute>() != null);
            launcher = types.First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            Looper.Main.Invoke(() =>
            {
                // A restart ends the running app as the system does: it goes to the background first.
                if (Activity != null && !InBackground) Activity.Pause();
                if (App != null) ProcessEnded?.Invoke();
                Activity = null; messaging = null; InBackground = false; OpenDialogs.Clear(); Boots++;
                App = (Application)Create(appType);
                Application.Context = App;
                App.OnCreate();
                StartActivity(new Intent(App, launcher));
            });
            Screen.WaitIdle();
        }

        static object Create(Type type)
        {
            var jni = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(Android.Runtime.JniHandleOwnership) }, null);
            return jni != null ? jni.Invoke(new object[] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer }) : Activator.CreateInstance(type, true);
        }

        /// <summary>Starts the intent's activity, or hands the intent to the running one (single top).</summary>
        public static void StartActivity(Intent intent) => Looper.Main.Post(() =>
        {
            if (Activity != null && Activity.GetType() == intent.Component)
            {
                Foreground();
                Activity.NewIntent(intent);
                return;
            }
            Activity?.Pause();
            Activity = (Activity)Create(intent.Component);
            Activity.Intent = intent;
            Activity.Create(null);
            Activity.Resume();
        });

        /// <summary>The user opens a link to the app (an invitation e-mail's "@INVITATION?email=…"): its launcher activity gets the link as the intent's "extra".</summary>
        public static void OpenLink(string link) => StartActivity(new Intent(App, launcher).PutExtra("extra", link));

        public static void Background()
        {
            if (InBackground || Activity == null) return;
            InBackground = true;
            Activity.Pause();
        }

        public static void Foreground()
        {
            if (!InBackground) return;
            InBackground = false;
            Activity.Resume();
        }

        static Firebase.Messaging.FirebaseMessagingService Messaging =>
            messaging ??= (Firebase.Messaging.FirebaseMessagingService)Create(AppAssembly.GetTypes().First(t =>
                t.GetCustomAttribute<ServiceAttribute>() != null &&
                t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains("com.google.firebase.MESSAGING_EVENT"))));

        public static void Push(IDictionary<string, string> data) => Messaging.OnMessageReceived(new Firebase.Messaging.RemoteMessage(data));

        public static void Token(string token)
        {
            Firebase.Iid.FirebaseInstanceId.Instance.Token = token;
            Messaging.OnNewToken(token);
        }

        public static void Trim() => App.OnTrimMemory(TrimMemory.RunningLow);

        public static List<(int id, Notification notification)> Notifications
        {
            get { lock (NotificationManager.Posted) return NotificationManager.Posted.ToList(); }
        }

        /// <summary>The user opens a notification from the shade (auto-cancel removes it).</summary>
        public static void OpenNotification(int index)
        {
            var (id, n) = Notifications[index];
            lock (NotificationManager.Posted) NotificationManager.Posted.RemoveAll(p => p.id == id);
            n.ContentIntent?.Send();
        }
    }
}
