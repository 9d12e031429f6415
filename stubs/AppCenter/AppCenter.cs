// Stand-in for Visual Studio App Center (Microsoft.AppCenter, .Analytics, .Crashes): reports go to the console.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static bool Started { get; private set; }

        public static void Start(params Type[] services)
        {
            Started = true;
            Console.WriteLine("[AppCenter] started: " + string.Join(", ", services.Select(s => s.Name)));
        }

        internal static string Format(IDictionary<string, string> properties) =>
            properties == null || properties.Count == 0 ? "" : " {" + string.Join(", ", properties.Select(p => p.Key + "=" + p.Value)) + "}";
    }
}

namespace Microsoft.AppCenter.Analytics
{
    public static class Analytics
    {
        /// <summary>The events tracked so far, oldest first.</summary>
        public static List<(string name, IDictionary<string, string> properties)> Events { get; } = new List<(string, IDictionary<string, string>)>();

        public static void TrackEvent(string name, IDictionary<string, string> properties = null)
        {
            // Events are recorded and printed even if Start was never called, unlike App Center,
            // which drops reports from services that were not started.
            lock (Events) Events.Add((name, properties));
            Console.WriteLine("[Analytics] " + name + AppCenter.Format(properties));
        }
    }
}

namespace Microsoft.AppCenter.Crashes
{
    public static class Crashes
    {
        /// <summary>The errors reported so far, oldest first.</summary>
        public static List<(Exception error, IDictionary<string, string> properties)> Errors { get; } = new List<(Exception, IDictionary<string, string>)>();

        public static void TrackError(Exception exception, IDictionary<string, string> properties = null)
        {
            lock (Errors) Errors.Add((exception, properties));
            Console.WriteLine("[Crashes] " + exception?.GetType().Name + ": " + exception?.Message + AppCenter.Format(properties));
        }
    }
}
