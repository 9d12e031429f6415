// Stand-in for Xamarin.Essentials' Preferences, SecureStorage and FileSystem: values persist to
// JSON files under PELTETIX_DATA (default: ~/.peltetix), so they survive a restart as on a phone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Text.Json;

namespace Xamarin.Essentials
{
    internal class JsonStore
    {
        internal static readonly string DataDirectory = Directory.CreateDirectory(
            Environment.GetEnvironmentVariable("PELTETIX_DATA") is { Length: > 0 } dir ? dir
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".peltetix")).FullName;

        static readonly JsonSerializerOptions Options = new JsonSerializerOptions
        {
            WriteIndented = true,
            Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };

        readonly string _path;
        readonly Dictionary<string, string> _values;

        internal JsonStore(string name)
        {
            _path = Path.Combine(DataDirectory, name);
            _values = File.Exists(_path)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(_path)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }

        internal string Get(string key)
        {
            lock (_values)
                return _values.TryGetValue(key, out var value) ? value : null;
        }

        internal bool Set(string key, string value)
        {
            lock (_values)
            {
                var had = _values.Remove(key);
                if (value != null)
                    _values[key] = value;
                File.WriteAllText(_path, JsonSerializer.Serialize(_values, Options));
                return had;
            }
        }
    }

    public static class Preferences
    {
        /// <summary>
        /// Kept in a JSON file under the data directory rather than in Android shared preferences.
        /// </summary>
        static readonly JsonStore Store = new JsonStore("preferences.json");

        public static string Get(string key, string defaultValue) => Store.Get(key) ?? defaultValue;
        public static bool Get(string key, bool defaultValue) => bool.TryParse(Store.Get(key), out var v) ? v : defaultValue;
        public static void Set(string key, string value) => Store.Set(key, value);
        public static void Set(string key, bool value) => Store.Set(key, value.ToString());
        public static void Remove(string key) => Store.Set(key, null);
    }

    public static class SecureStorage
    {
        /// <summary>
        /// Stored as plain text in a JSON file, unlike Xamarin.Essentials, which encrypts values
        /// with the Android key store.
        /// </summary>
        static readonly JsonStore Store = new JsonStore("secure_storage.json");

        public static Task<string> GetAsync(string key) => Task.FromResult(Store.Get(key));
        public static Task SetAsync(string key, string value)
        {
            Store.Set(key, value ?? throw new ArgumentNullException(nameof(value)));
            return Task.CompletedTask;
        }
        public static bool Remove(string key) => Store.Set(key, null);
    }

    public static class FileSystem
    {
        public static string CacheDirectory { get; } = Directory.CreateDirectory(Path.Combine(JsonStore.DataDirectory, "cache")).FullName;
    }
}
