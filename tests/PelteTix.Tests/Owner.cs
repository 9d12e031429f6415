using System;
using System.IO;
using System.Linq;
using System.Threading;
using Android.Host;
using Newtonsoft.Json.Linq;
using PelteTix.Server;

namespace PelteTix.Tests
{
    /// <summary>
    /// A signed-in owner with an active device and car, registered through the app's own screens,
    /// for the tests of every area.
    /// </summary>
    public static class Owner
    {
        /// <summary>
        /// Signs up a fresh account (Accounts.SignUp), registers a free seed device by its typed code
        /// and a catalogue car (Seat Ibiza 2017, port under the steering wheel), waits for the device
        /// to link, and returns the e-mail once the app shows the page after registration (RootPage,
        /// or WifiZoneRootPage for a Wi-Fi-only device), the car's fuel and insurance left for later
        /// ("Not now"), or, with completeProfile, on that form. <paramref name="service"/>: see FreeDeviceCode.
        /// </summary>
        public static string SignUpOwnerWithCar(string service = null, bool completeProfile = false)
        {
            var email = Accounts.SignUp();
            Screen.Tap("Start");
            Screen.Tap("Type the code instead");
            Screen.Type("Device code", FreeDeviceCode(service: service));
            Screen.Tap("Accept");
            Screen.WaitFor("== CarModelSelectionPage");
            Retry(() => Screen.Pick("Make", "Seat"));
            Retry(() => Screen.Pick("Model", "Ibiza"));
            Retry(() => Screen.Pick("Year", "2017"));
            Screen.Type("License plate", "1234 BCD");
            Screen.Tap("Continue");
            Screen.WaitFor("== CarObdPortInformationPage");
            Screen.Tap("Continue");
            Screen.WaitFor("== DeviceRegistrationFinishedPage", TimeSpan.FromSeconds(30));
            Screen.Tap("Start");
            if (service != "ServiceType")
            {
                Screen.WaitFor("Button \"Not now\"\n", TimeSpan.FromSeconds(30));
                if (completeProfile)
                    return email;
                Screen.Tap("Not now");
            }
            Screen.WaitFor(service == "ServiceType" ? "== WifiZoneRootPage" : "tabs:", TimeSpan.FromSeconds(30));
            return email;
        }

        /// <summary>
        /// The code ("id-key") of a seed device no one has activated, that answers the association
        /// status given once it has seen the car (1: Associated; 0: never sees it; 3: IncorrectVin),
        /// and whose seed entry gives its service the field named (ServiceType: Wi-Fi only;
        /// AssistanceService: eCall; WiFiType: vouchers), or none of them.
        /// </summary>
        static readonly JToken SeedRecords = JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json")))["records"];
        static readonly string[] Kinds = { "ServiceType", "AssistanceService", "WiFiType" };

        public static string FreeDeviceCode(int status = 1, string service = null)
        {
            _ = AppHost.ApiUrl;
            var store = ServerHost.Store;
            // Not a device the seed gives records: each test sets the records it reads.
            var device = store.Seed["devices"].First(d => ((int?)d["AssociationStatus"] ?? 1) == status && store.ServiceOf((JObject)d) == null
                && SeedRecords[(string)d["Id"]] == null && (service == null ? Kinds.All(k => d[k] == null) : d[service] != null));
            return device["Id"] + "-" + device["Key"];
        }

        /// <summary>Runs a screen action until the list it needs has loaded (up to 10 s).</summary>
        public static void Retry(Action action)
        {
            for (var end = DateTime.UtcNow.AddSeconds(10); ; Thread.Sleep(100))
                try { action(); return; }
                catch (ArgumentException) when (DateTime.UtcNow < end) { Screen.Run("screen"); }
        }
    }
}
