// Stand-in for Syncfusion.Licensing: keeps the key it is given and validates none, so the
// controls run as unlicensed ones and say so once.
using System;

namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        static string _key;
        static bool _noticeShown;

        public static void RegisterLicense(string licenseKey) => _key = licenseKey;

        /// <summary>Called by each control when created; the first one prints the notice.</summary>
        public static void ControlCreated()
        {
            if (_noticeShown) return;
            _noticeShown = true;
            Console.WriteLine("Syncfusion: no valid license key is registered; this application uses the controls unlicensed.");
        }
    }
}
