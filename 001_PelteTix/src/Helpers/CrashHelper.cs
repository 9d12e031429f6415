/*
 * Sends handled exceptions, with optional string properties, to App Center Crashes error tracking.
 */
using System;
using Microsoft.AppCenter.Crashes;
using System.Collections.Generic;

namespace PelteTix.Helpers
{
    public static class CrashHelper
    {
        public static void TrackError(Exception ex, IDictionary<string, string> properties = null)
            => Crashes.TrackError(ex, properties);
    }
}
