// Stand-in for Android.Content (with .PM's package information), Android.OS, Android.Net, Android.Database, Android.Provider and Android.Media.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        protected Context() { }
        protected Context(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { }
        public virtual Context ApplicationContext => Android.App.Application.Context;
        public ContentResolver ContentResolver => ContentResolver.Instance;
        public string PackageName => Android.Host.DeviceState.PackageName;
        public PM.PackageManager PackageManager => PM.PackageManager.Instance;
        public Res.Resources Resources => Res.Resources.Instance;
        public void StartActivity(Intent intent) => Android.Host.Phone.StartActivity(intent);
    }

    [Flags]
    public enum ActivityFlags { NoAnimation = 0x10000, SingleTop = 0x20000000, ClearTop = 0x4000000, NewTask = 0x10000000, FromBackground = 0x4 }

    public class Intent : Java.Lang.Object
    {
        readonly Dictionary<string, string> extras = new Dictionary<string, string>();
        public Intent(Context context, Type type) { Component = type; }
        public Type Component { get; }
        public ActivityFlags Flags { get; private set; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public string GetStringExtra(string name) => extras.TryGetValue(name, out var v) ? v : null;
        public override string ToString() => string.Join(" ", extras.Select(e => e.Key + "=" + e.Value));
    }

    /// <summary>The contacts provider: reads the JSON file named by PELTETIX_CONTACTS,
    /// a list of { "name": "...", "phones": ["..."], "emails": ["..."] }.</summary>
    public class ContentResolver
    {
        internal static readonly ContentResolver Instance = new ContentResolver();

        /// <summary>
        /// This stub serves only the contacts from the file and ignores projection and sortOrder.
        /// It reads a selection as a single "column = ?" compared with the first argument, whereas
        /// Android's resolver passes the query to the provider for full SQL filtering.
        /// </summary>
        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            var rows = new List<Dictionary<string, string>>();
            var file = Environment.GetEnvironmentVariable("PELTETIX_CONTACTS");
            var contacts = file != null && File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
            int id = 0;
            foreach (var c in contacts)
            {
                var cid = (++id).ToString();
                if (uri == Android.Provider.ContactsContract.Contacts.ContentUri)
                    rows.Add(new Dictionary<string, string> { ["_id"] = cid, ["display_name"] = (string)c["name"] });
                else
                {
                    var key = uri == Android.Provider.ContactsContract.CommonDataKinds.Phone.ContentUri ? "phones" : "emails";
                    foreach (var v in c[key] ?? new JArray())
                        rows.Add(new Dictionary<string, string> { ["contact_id"] = cid, ["data1"] = (string)v });
                }
            }
            // Selections of the form "column = ?" are bound to their argument.
            if (!string.IsNullOrEmpty(selection))
            {
                var column = selection.Split('=')[0].Trim();
                rows = rows.Where(r => r.TryGetValue(column, out var v) && v == selectionArgs?[0]).ToList();
            }
            return new Android.Database.RowCursor(rows);
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum PackageInfoFlags { }

    /// <summary>The installed packages: the app's own, with the version the device state keeps.</summary>
    public class PackageManager
    {
        internal static readonly PackageManager Instance = new PackageManager();

        /// <summary>
        /// An unknown package throws ArgumentException in this stub, whereas Android throws
        /// PackageManager.NameNotFoundException.
        /// </summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => packageName == Android.Host.DeviceState.PackageName
            ? new PackageInfo { VersionName = Android.Host.DeviceState.VersionName, LongVersionCode = Android.Host.DeviceState.VersionCode }
            : throw new ArgumentException("no package " + packageName);
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; set; }
        public long LongVersionCode { get; set; }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        internal static readonly Resources Instance = new Resources();
        public Android.Util.DisplayMetrics DisplayMetrics => new Android.Util.DisplayMetrics();
        /// <summary>
        /// Every colour id gives opaque black in this stub, whereas Android returns the resource's
        /// own colour.
        /// </summary>
        public int GetColor(int id) => unchecked((int)0xFF000000);

        /// <summary>A resource id from the app's generated Resource class (0 when there is none).</summary>
        public int GetIdentifier(string name, string defType, string defPackage) =>
            ResourceClass(defType)?.GetField(name)?.GetValue(null) is int id ? id : 0;

        /// <summary>The name of a resource id, as the app's Resource class declares it.</summary>
        public string GetResourceEntryName(int id) => Android.Host.Phone.AppAssembly?.GetTypes()
            .Where(t => t.DeclaringType?.Name == "Resource").SelectMany(t => t.GetFields())
            .FirstOrDefault(f => f.IsLiteral && (int)f.GetValue(null) == id)?.Name;

        static Type ResourceClass(string type) => Android.Host.Phone.AppAssembly?.GetTypes()
            .FirstOrDefault(t => t.DeclaringType?.Name == "Resource" && t.Name.Equals(type, StringComparison.OrdinalIgnoreCase));
    }

    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(int defaultColor) { DefaultColor = defaultColor; }
        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList(color.ToArgb());
        public int DefaultColor { get; }
    }
}

namespace Android.Database
{
    public interface ICursor : IDisposable
    {
        int Count { get; }
        bool MoveToNext();
        int GetColumnIndex(string columnName);
        string GetString(int columnIndex);
        void Close();
    }

    internal class RowCursor : Java.Lang.Object, ICursor
    {
        readonly List<Dictionary<string, string>> rows;
        readonly List<string> columns;
        int position = -1;
        public RowCursor(List<Dictionary<string, string>> rows)
        {
            this.rows = rows;
            columns = rows.SelectMany(r => r.Keys).Distinct().ToList();
        }
        public int Count => rows.Count;
        public bool MoveToNext() => ++position < rows.Count;
        public int GetColumnIndex(string columnName) => columns.IndexOf(columnName);
        public string GetString(int columnIndex) => rows[position].TryGetValue(columns[columnIndex], out var v) ? v : null;
        public void Close() { }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => text;
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object { }

    public enum BuildVersionCodes { Lollipop = 21, LollipopMr1 = 22, M = 23, O = 26, P = 28 }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// The level is fixed at P (API 28) in this stub, so every Lollipop check passes;
            /// Android reports the device's own API level.
            /// </summary>
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }
}

namespace Android.Provider
{
    public static class ContactsContract
    {
        public static class Contacts
        {
            public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse("content://com.android.contacts/contacts");
            public static class InterfaceConsts
            {
                public const string Id = "_id";
                public const string DisplayName = "display_name";
            }
        }

        public static class CommonDataKinds
        {
            public static class Phone
            {
                public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse("content://com.android.contacts/data/phones");
                public static class InterfaceConsts
                {
                    public const string Data1 = "data1";
                }
            }

            public static class Email
            {
                public static readonly Android.Net.Uri ContentUri = Android.Net.Uri.Parse("content://com.android.contacts/data/emails");
            }
        }
    }
}

namespace Android.Media
{
    public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4 }

    public static class RingtoneManager
    {
        /// <summary>
        /// This stub ignores the type, whereas Android gives a different default URI for ringtones,
        /// notifications and alarms.
        /// </summary>
        public static Android.Net.Uri GetDefaultUri(RingtoneType type) => Android.Net.Uri.Parse("content://settings/system/notification_sound");
    }
}
