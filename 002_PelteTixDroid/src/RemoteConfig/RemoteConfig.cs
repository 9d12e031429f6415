/*
 * Bridges Firebase Remote Config to the public static fields of Tenant, using reflection over
 * those fields both as the source of defaults and as the targets for fetched values. Load first
 * registers each field's current value as its default, then starts a fetch that ApplyAsync may
 * wait on. ApplyAsync activates what was fetched, writes the values back into the Tenant fields
 * according to each field's runtime type, and then sets or clears the window's Secure flag from
 * Tenant.UIPrivacyMode. Load must run before the first apply, because applying overwrites the very
 * fields the defaults are built from.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Firebase.RemoteConfig;
using Java.Lang;
using PelteTix.Helpers;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using String = System.String;

namespace PelteTix.Droid.RemoteConfig
{
    public static class RemoteConfig
    {
        /// <summary>
        /// Holds the bounded wait started by Load. It stays null if Load never ran or the fetch
        /// call threw, and in that case ApplyAsync does not wait.
        /// </summary>
        private static Task _fetchTask;
        /// <summary>
        /// StringEnumConverter writes enum values inside array and dictionary defaults by name
        /// rather than by number.
        /// </summary>
        private static readonly JsonSerializerSettings DictionariesSerializerSettings = new JsonSerializerSettings
        {
            Converters = new List<JsonConverter>
            {
                new StringEnumConverter()
            }
        };
        /// <summary>
        /// Sentinel stored as the default for fields whose value is null; ApplyConfiguration turns
        /// it back into null when it reads it.
        /// </summary>
        private const string NullValue = "`null`";

        public static void Load()
        {
            Init();

            try
            {
                // The cache expiration is given in seconds: 12 hours is 432,000,000,000 ticks,
                // divided by 10,000,000 ticks per second gives 43,200.
                var fetchTask = FirebaseRemoteConfig.Instance.FetchAsync(TimeSpan.FromHours(12).Ticks / TimeSpan.TicksPerSecond);
                // WhenAny against a one-second delay caps how long ApplyAsync(true) waits. A
                // slower fetch keeps running but is not awaited, and because WhenAny does not
                // fault, a failed fetch does not surface here either.
                _fetchTask = Task.WhenAny(fetchTask, Task.Delay(1000));
            }
            catch (System.Exception ex)
            {
                // A failure is logged and Load returns normally, with _fetchTask keeping its
                // previous value.
                CrashHelper.TrackError(ex);
                Debugger.Break();
            }
        }

        public static async Task<bool> ApplyAsync(bool wait)
        {
            if (wait && _fetchTask != null)
            {
                await _fetchTask;
            }
            // This runs even without waiting, so the values read afterwards come from whatever
            // fetch finished last, or else from the defaults registered in Init.
            FirebaseRemoteConfig.Instance.ActivateFetched();
            ApplyConfiguration();

            // UIPrivacyMode is read after ApplyConfiguration, so it reflects the remote value. The
            // Secure flag keeps the window out of screenshots and recent-app previews.
            if (Tenant.UIPrivacyMode)
            {
                MainActivityBase.Current?.Window.SetFlags(Android.Views.WindowManagerFlags.Secure, Android.Views.WindowManagerFlags.Secure);
            }
            else
            {
                MainActivityBase.Current?.Window.ClearFlags(Android.Views.WindowManagerFlags.Secure);
            }

            return true;
        }

        private static void Init()
        {
            using var builder = new FirebaseRemoteConfigSettings.Builder();

            builder.SetDeveloperModeEnabled(false);
            FirebaseRemoteConfig.Instance.SetConfigSettings(builder.Build());
            var defaults = new Dictionary<string, Java.Lang.Object>();

            // This is the same public static field set that ApplyConfiguration walks, so each key
            // registered here matches a field written back there.
            var tenantFields = typeof(Tenant).GetFields(BindingFlags.Public | BindingFlags.Static);
            foreach (var field in tenantFields)
            {
                var value = field.GetValue(null);
                var key = field.Name;

                switch (value)
                {
                    case null:
                        defaults[key] = NullValue;
                        break;
                    case string str:
                        defaults[key] = str;
                        break;
                    // Ints are stored widened to long and floats to double, matching the GetLong
                    // and GetDouble calls that read them back.
                    case int i:
                        defaults[key] = (long)i;
                        break;
                    case long l:
                        defaults[key] = l;
                        break;
                    case double d:
                        defaults[key] = d;
                        break;
                    case float f:
                        defaults[key] = (double)f;
                        break;
                    case bool b:
                        defaults[key] = b;
                        break;
                    case Regex regex:
                        defaults[key] = regex.ToString();
                        break;
                    // Stored as whole seconds with the fraction truncated, so 90.7 seconds becomes
                    // 90; ApplyConfiguration rebuilds it with FromSeconds.
                    case System.TimeSpan timeSpan:
                        defaults[key] = (long)timeSpan.TotalSeconds;
                        break;
                    // Arrays and any dictionary become JSON strings, which are read back with
                    // GetString and deserialized by type.
                    case string[] _:
                    case int[] _:
                    case System.Collections.IDictionary _:
                        defaults[key] = JsonConvert.SerializeObject(value, DictionariesSerializerSettings);
                        break;
                    // A field of an unlisted type gets no default entry.
                    default:
                        Debugger.Break();
                        break;
                }
            }
            FirebaseRemoteConfig.Instance.SetDefaults(defaults);
        }

        private static void ApplyConfiguration()
        {
            var tenantFields = typeof(Tenant).GetFields(BindingFlags.Public | BindingFlags.Static);
            foreach (var field in tenantFields)
            {
                var value = field.GetValue(null);
                var name = field.Name;
                try
                {
                    object newValue;
                    switch (value)
                    {
                        // A null field is read as a string: the sentinel becomes null again, and
                        // any other text is assigned as it is.
                        case null:
                        case string _:
                            var strValue = FirebaseRemoteConfig.Instance.GetString(name);
                            newValue = strValue == NullValue ? null : strValue;
                            break;
                        case int _:
                            newValue = (int)FirebaseRemoteConfig.Instance.GetLong(name);
                            break;
                        case long _:
                            newValue = FirebaseRemoteConfig.Instance.GetLong(name);
                            break;
                        case double _:
                            newValue = FirebaseRemoteConfig.Instance.GetDouble(name);
                            break;
                        case float _:
                            newValue = (float)FirebaseRemoteConfig.Instance.GetDouble(name);
                            break;
                        case bool _:
                            newValue = FirebaseRemoteConfig.Instance.GetBoolean(name);
                            break;
                        case Regex _:
                            // The Regex is rebuilt from the remote pattern; an invalid pattern
                            // throws, and the field keeps its old Regex.
                            newValue = new Regex(FirebaseRemoteConfig.Instance.GetString(name));
                            break;
                        case System.TimeSpan _:
                            newValue = System.TimeSpan.FromSeconds(FirebaseRemoteConfig.Instance.GetLong(name));
                            break;
                        case string[] _:
                            newValue = JsonConvert.DeserializeObject<string[]>(FirebaseRemoteConfig.Instance.GetString(name));
                            break;
                        case int[] _:
                            newValue = JsonConvert.DeserializeObject<int[]>(FirebaseRemoteConfig.Instance.GetString(name));
                            break;
                        // Dictionaries are refilled in place, and continue skips SetValue, so code
                        // holding the existing instance sees the new entries. Deserialization runs
                        // before Clear, so malformed JSON throws while the old entries are still
                        // intact.
                        case Dictionary<string, MessageKey> messageDict:
                            var deserializedMessage = JsonConvert.DeserializeObject<Dictionary<string, MessageKey>>(FirebaseRemoteConfig.Instance.GetString(name));
                            messageDict.Clear();
                            foreach (var (k, v) in deserializedMessage)
                            {
                                messageDict[k] = v;
                            }
                            continue;
                        case Dictionary<string, string> dict:
                            var deserialized = JsonConvert.DeserializeObject<Dictionary<string, string>>(FirebaseRemoteConfig.Instance.GetString(name));
                            dict.Clear();
                            foreach (var (k, v) in deserialized)
                            {
                                dict[k] = v;
                            }
                            continue;
                        case Dictionary<string, string[]> dict:
                            var deserializedArr = JsonConvert.DeserializeObject<Dictionary<string, string[]>>(FirebaseRemoteConfig.Instance.GetString(name));
                            dict.Clear();
                            foreach (var (k, v) in deserializedArr)
                            {
                                dict[k] = v;
                            }
                            continue;
                        // Fields of any other type keep their current value.
                        default:
                            Debugger.Break();
                            continue;
                    }
                    field.SetValue(null, newValue);
                }
                catch (System.Exception ex)
                {
                    // A failure on one field is logged with its name and raw remote string. That
                    // field keeps its prior value and the loop moves on to the rest.
                    CrashHelper.TrackError(ex, new Dictionary<string, string>
                    {
                        { "Name", name },
                        { "Value", FirebaseRemoteConfig.Instance.GetString(name) }
                    });
                    Debugger.Break();
                }
            }
        }
    }
}
