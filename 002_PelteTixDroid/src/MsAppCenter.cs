/*
 * Starts Microsoft App Center with its Analytics and Crashes services registered together in one
 * call.
 */
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

namespace PelteTix.Shared
{
    public static class MsAppCenter
    {
        /// <summary>Starts crash reports and analytics.</summary>
        public static void Init()
        {
            AppCenter.Start(typeof(Analytics), typeof(Crashes));
        }
    }
}
