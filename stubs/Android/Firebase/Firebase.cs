// Stand-in for Firebase (Messaging, Iid, Remote Config) and Play services tasks; Remote Config has no remote values.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Android.Gms.Tasks
{
    public class Task : Java.Lang.Object
    {
        internal Task(System.Threading.Tasks.Task<Java.Lang.Object> inner) { Inner = inner; }
        internal System.Threading.Tasks.Task<Java.Lang.Object> Inner { get; }
    }
}

namespace Android.Gms.Extensions
{
    public static class TasksExtensions
    {
        public static async System.Threading.Tasks.Task<TResult> AsAsync<TResult>(this Android.Gms.Tasks.Task task) where TResult : class
            => (TResult)(object)await task.Inner;
    }
}

namespace Firebase.Iid
{
    public interface IInstanceIdResult { string Token { get; } }

    public class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();
        /// <summary>The device's push token (the host's "token" command replaces it).</summary>
        public string Token { get; set; } = "push-token-" + Android.Host.DeviceState.PackageName;
        public Android.Gms.Tasks.Task GetInstanceId() => new Android.Gms.Tasks.Task(System.Threading.Tasks.Task.FromResult<Java.Lang.Object>(new Result { Token = Token }));

        class Result : Java.Lang.Object, IInstanceIdResult { public string Token { get; set; } }
    }
}

namespace Firebase.Messaging
{
    public class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(IDictionary<string, string> data) { Data = data; }
        public IDictionary<string, string> Data { get; }
    }

    public class FirebaseMessagingService : Android.App.Service
    {
        public virtual void OnNewToken(string token) { }
        public virtual void OnMessageReceived(RemoteMessage message) { }
    }
}

namespace Firebase.RemoteConfig
{
    public class FirebaseRemoteConfigSettings : Java.Lang.Object
    {
        public bool IsDeveloperModeEnabled { get; private set; }

        public class Builder : Java.Lang.Object
        {
            bool developerMode;
            public Builder SetDeveloperModeEnabled(bool enabled) { developerMode = enabled; return this; }
            public FirebaseRemoteConfigSettings Build() => new FirebaseRemoteConfigSettings { IsDeveloperModeEnabled = developerMode };
        }
    }

    /// <summary>Remote Config with no remote values: every getter answers the registered default.</summary>
    public class FirebaseRemoteConfig : Java.Lang.Object
    {
        readonly Dictionary<string, object> defaults = new Dictionary<string, object>();
        public static FirebaseRemoteConfig Instance { get; } = new FirebaseRemoteConfig();
        public FirebaseRemoteConfigSettings Settings { get; private set; }
        public void SetConfigSettings(FirebaseRemoteConfigSettings settings) => Settings = settings;
        public void SetDefaults(IDictionary<string, Java.Lang.Object> values)
        {
            lock (defaults) foreach (var kv in values) defaults[kv.Key] = kv.Value?.Value;
        }
        // Nothing is fetched: there is no remote project.
        public System.Threading.Tasks.Task FetchAsync(long cacheExpirationSeconds) => System.Threading.Tasks.Task.CompletedTask;
        public bool ActivateFetched() => false;
        object Get(string key) { lock (defaults) return defaults.TryGetValue(key, out var v) ? v : null; }
        public string GetString(string key) => Get(key) is object v ? Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture) : "";
        /// <summary>
        /// A default stored as a string gives 0 here, as in GetDouble; Firebase parses string
        /// values, so a default of "5" would read as 5.
        /// </summary>
        public long GetLong(string key) => Get(key) is object v && !(v is string) ? Convert.ToInt64(v) : 0;
        public double GetDouble(string key) => Get(key) is object v && !(v is string) ? Convert.ToDouble(v) : 0;
        /// <summary>
        /// Only a stored bool counts here; Firebase also reads strings such as "true" or "1" as
        /// true.
        /// </summary>
        public bool GetBoolean(string key) => Get(key) is bool b && b;
    }
}
