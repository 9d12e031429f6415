// Stand-in for Android.App: application, activity, service, notifications and the date picker dialog.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public enum TrimMemory { Complete = 80, Moderate = 60, Background = 40, UiHidden = 20, RunningCritical = 15, RunningLow = 10, RunningModerate = 5 }
    public enum LaunchMode { Multiple = 0, SingleTop = 1, SingleTask = 2, SingleInstance = 3 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public string Label { get; set; }
        public LaunchMode LaunchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
    }

    public class Application : Context
    {
        public Application() { }
        protected Application(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer) { }
        /// <summary>The running application; set when the host creates it.</summary>
        public static Context Context { get; internal set; }
        public virtual void OnCreate() { }
        public virtual void OnTrimMemory(TrimMemory level) { }
    }

    public class Activity : Context
    {
        public Intent Intent { get; set; }
        public Android.Views.Window Window { get; } = new Android.Views.Window();
        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnPause() { }
        protected virtual void OnResume() { }
        public virtual void OnBackPressed() { MoveTaskToBack(true); }
        public bool MoveTaskToBack(bool nonRoot) { Android.Host.Phone.Background(); return true; }
        // The host drives the lifecycle as Android does.
        internal void Create(Bundle bundle) => OnCreate(bundle);
        internal void NewIntent(Intent intent) { Intent = intent; OnNewIntent(intent); }
        internal void Pause() => OnPause();
        internal void Resume() => OnResume();
    }

    public class Service : Context { }

    public enum NotificationVisibility { Private = 0, Public = 1, Secret = -1 }
    public enum NotificationPriority { Default = 0, High = 1, Max = 2 }
    public enum NotificationImportance { Default = 3, High = 4, Max = 5 }
    [Flags] public enum PendingIntentFlags { OneShot = 0x40000000, UpdateCurrent = 0x8000000 }

    public class Notification : Java.Lang.Object
    {
        public string Text { get; internal set; }
        public PendingIntent ContentIntent { get; internal set; }
        public string ChannelId { get; internal set; }

        public abstract class Style : Java.Lang.Object { internal string Text; }
        public class BigTextStyle : Style
        {
            public BigTextStyle BigText(string text) { Text = text; return this; }
        }

        public class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            /// <summary>
            /// This stub's builder keeps only the text, style text, content intent and channel id.
            /// Android's builder also keeps the icon, colour, sound, priority, visibility and
            /// alerting settings it is given.
            /// </summary>
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetContentText(string text) { n.Text = text; return this; }
            public Builder SetStyle(Style style) { n.Text = style.Text ?? n.Text; return this; }
            public Builder SetOnlyAlertOnce(bool value) => this;
            public Builder SetAutoCancel(bool value) => this;
            public Builder SetShowWhen(bool value) => this;
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Builder SetVisibility(NotificationVisibility visibility) => this;
            public Builder SetChannelId(string channelId) { n.ChannelId = channelId; return this; }
            public Builder SetColor(int argb) => this;
            public Builder SetSound(Android.Net.Uri sound) => this;
            public Builder SetPriority(int priority) => this;
            public Notification Build() => n;
        }
    }

    public class NotificationChannel : Java.Lang.Object
    {
        /// <summary>
        /// The importance argument is dropped in this stub, whereas Android's NotificationChannel
        /// keeps it as the channel's importance.
        /// </summary>
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; }
        public string Id { get; }
        public string Name { get; }
        public string Description { get; set; }
    }

    public class PendingIntent : Java.Lang.Object
    {
        public Intent Intent { get; private set; }
        /// <summary>
        /// This stub ignores the request code and flags and makes a new pending intent on each
        /// call. Android instead returns one shared pending intent for an equal intent and request
        /// code, with UpdateCurrent replacing its extras.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent { Intent = intent };
        public void Send() => Android.Host.Phone.StartActivity(Intent);
    }

    /// <summary>The notification shade: posted notifications stay until opened or cancelled.</summary>
    public class NotificationManager : Java.Lang.Object
    {
        static readonly NotificationManager instance = new NotificationManager();
        public static NotificationManager FromContext(Context context) => instance;
        public static List<(int id, Notification notification)> Posted { get; } = new List<(int, Notification)>();
        public Dictionary<string, NotificationChannel> Channels { get; } = new Dictionary<string, NotificationChannel>();

        public void Notify(int id, Notification notification)
        {
            lock (Posted) { Posted.RemoveAll(p => p.id == id); Posted.Add((id, notification)); }
        }
        public void CancelAll() { lock (Posted) Posted.Clear(); }
        public void CreateNotificationChannel(NotificationChannel channel) => Channels[channel.Id] = channel;
    }

    public class Dialog : Java.Lang.Object
    {
        public bool IsShowing { get; private set; }
        public event EventHandler CancelEvent;
        public virtual void Show() { IsShowing = true; Android.Host.Phone.OpenDialogs.Add(this); }
        public void Hide() { IsShowing = false; Android.Host.Phone.OpenDialogs.Remove(this); }
        public void Dismiss() => Hide();
        public void Cancel() { Hide(); CancelEvent?.Invoke(this, EventArgs.Empty); }
    }

    public class DialogClickEventArgs : EventArgs { }

    public class DatePickerDialog : Dialog
    {
        readonly EventHandler<DateSetEventArgs> callBack;
        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth)
        {
            this.callBack = callBack;
            DatePicker = new Android.Widget.DatePicker { Year = year, Month = monthOfYear, DayOfMonth = dayOfMonth };
        }
        public Android.Widget.DatePicker DatePicker { get; }
        public EventHandler<DialogClickEventArgs> NeutralButton { get; private set; }
        public string NeutralText { get; private set; }
        public void SetButton3(string text, EventHandler<DialogClickEventArgs> handler) { NeutralText = text; NeutralButton = handler; }
        /// <summary>
        /// The user picks a date (the host's "date" command). As on Android, the dialog offers only
        /// the days from the picker's MinDate to its MaxDate; another one is not taken.
        /// </summary>
        public void Pick(DateTime date)
        {
            DateTime Day(long millis) => DateTimeOffset.FromUnixTimeMilliseconds(millis).LocalDateTime.Date;
            if (date.Date < Day(DatePicker.MinDate) || date.Date > Day(DatePicker.MaxDate))
                throw new ArgumentException("the dialog offers only " + Day(DatePicker.MinDate).ToString("yyyy-MM-dd") + " to " + Day(DatePicker.MaxDate).ToString("yyyy-MM-dd"));
            Hide();
            callBack?.Invoke(this, new DateSetEventArgs(date));
        }

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(DateTime date) { Date = date; }
            public DateTime Date { get; }
        }
    }
}
