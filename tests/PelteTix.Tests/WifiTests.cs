/*
 * Tests of the Wi-Fi zone pages and of the emergency contact flow, run against the in-process
 * server store ServerHost.Store. Tests write Wi-Fi and voucher records in that store, drive the
 * app with text commands, and then read the store back to check what the app saved. Screen text
 * marks tappable elements with numbers in brackets, and NumberAt turns a visible text into such a
 * number for "tap", "toggle" or "refresh". OwnerWithWifi has to run before the Wi-Fi widget is
 * tapped, because the zone page shows the data set there.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Android.Host;
using Newtonsoft.Json.Linq;
using PelteTix.Server;
using Xunit;

namespace PelteTix.Tests
{
    public class WifiTests
    {
        static Store Store => ServerHost.Store;

        /// <summary>The number of the nearest element at or above the first line that shows the text.</summary>
        static string NumberAt(string text)
        {
            // Starting at the first line that contains the text, the loop walks upward to the
            // nearest line with "[n]". If no line contains the text, FindIndex gives -1, the loop
            // never runs, and the method throws with the current screen.
            var lines = Screen.Run("screen").Split('\n');
            for (var i = Array.FindIndex(lines, l => l.Contains(text)); i >= 0; i--)
                if (Regex.Match(lines[i], @"\[(\d+)\]") is { Success: true } m)
                    return m.Groups[1].Value;
            throw new ArgumentException("Nothing shows " + text + ":\n" + Screen.Text);
        }

        /// <summary>A new owner (its store user) whose device's Wi-Fi is on with the data given, in MB; service: see Owner.FreeDeviceCode.</summary>
        static User OwnerWithWifi(double used = 4900, double size = 5120, string service = null)
        {
            // The default figures are in MB. 4900 / 1024 gives "4.8 GB", 5120 / 1024 gives "of 5
            // GB", and the 220 MB left is about 4% of 5120.
            var email = Owner.SignUpOwnerWithCar(service);
            var user = Store.UserByEmail(email);
            var wifi = Store.Wifi(Store.IdOf(user.Device));
            wifi["Enabled"] = true;
            wifi["CurrentBandwidth"] = used;
            wifi["TargetBandwidth"] = size;
            return user;
        }

        [Fact]
        public void WifiZoneShowsTheDataUsedWarnsWhenLittleIsLeftAndTurnsTheWifiOff()
        {
            var user = OwnerWithWifi();
            var device = Store.IdOf(user.Device);
            Screen.Tap("WifiPartialWidget");
            var screen = Screen.WaitFor("PelteTix Wi-Fi has only 4% of its data left.");
            Assert.StartsWith("== WifiZonePage", screen);
            Assert.Contains("Label \"4.8 GB\"", screen);
            Assert.Contains("Label \"of 5 GB\"", screen);
            Assert.Contains("days left\"", screen);

            // Toggling the "Switch on" element turns the Wi-Fi off, which removes the low-data
            // warning and stores Enabled = false.
            screen = Screen.Run("toggle " + NumberAt("Switch on"));
            Assert.Contains("Switch off", screen);
            Assert.DoesNotContain("data left", screen);
            Assert.False((bool)Store.Wifi(device)["Enabled"]);

            // The device does not answer: the switch goes back.
            Store.WifiUnreachable.Add(device);
            Assert.Contains("ALERT \"Service unavailable\"", Screen.Run("toggle " + NumberAt("Switch off")));
            Assert.Contains("Switch off", Screen.Answer());
            Assert.False((bool)Store.Wifi(device)["Enabled"]);

            // A refresh reads the 1024 MB again, and it is shown as "1 GB".
            Store.Wifi(device)["CurrentBandwidth"] = 1024;
            Assert.Contains("Label \"1 GB\"", Screen.Run("refresh " + NumberAt("SfPullToRefresh")));
        }

        [Fact]
        public void FullConfigurationValidatesAndSavesTheNamePasswordAndPlan()
        {
            var user = OwnerWithWifi();
            Screen.Tap("WifiPartialWidget");
            Screen.WaitFor("Grid (tap)");
            var screen = Screen.Run("tap " + NumberAt("Network name and password"));
            Assert.StartsWith("== WifiZoneEditFullConfigurationPage", screen);
            Assert.Contains("Entry \"Network name: \" = \"" + Store.Wifi(Store.IdOf(user.Device))["SSID"] + "\"", screen);

            // "short" has 5 characters, below the 8 needed, so the message appears and Save stays
            // disabled.
            Assert.Contains("8 to 63 characters", Screen.Type("Password", "short"));
            Assert.Contains("Button \"Save\" (disabled)", Screen.Text);
            Screen.Type("Password", "longpassword1");
            Screen.Type("Network name", "CarNet");
            Screen.Pick("Day of the month", "1");
            Screen.Type("Monthly data target", "10240");
            // The final check expects the used data to be 0 after this tap and the save.
            Screen.Run("tap " + NumberAt("Data count"));
            Assert.Contains("Settings saved", Screen.Tap("Save"));
            // The new target of 10240 MB is shown as 10240 / 1024 = "10 GB".
            Assert.Contains("Label \"of 10 GB\"", Screen.Tap("Accept"));
            var wifi = Store.Wifi(Store.IdOf(user.Device));
            Assert.Equal(("CarNet", "longpassword1"), ((string)wifi["SSID"], (string)wifi["Password"]));
            Assert.Equal((1, 10240.0, 0.0), ((int)wifi["BandwidthPeriodLastDay"], (double)wifi["TargetBandwidth"], (double)wifi["CurrentBandwidth"]));
        }

        [Fact]
        public void VouchersAreThePlanOfABillingServiceAndAGuestOnlySeesTheConfiguration()
        {
            var user = OwnerWithWifi(service: "WiFiType");
            // Voucher amounts are in bytes: 2147483648 / 1024³ = 2 GB in total and 1073741824 = 1
            // GB left. The page shows these in place of the 5120 MB Wi-Fi target.
            Store.Vouchers[Store.IdOf(user.Service)] = new List<JObject>
            {
                new JObject { ["TotalData"] = 2147483648.0, ["RemainingData"] = 1073741824.0, ["Recurrent"] = true,
                              ["ExpirationDate"] = DateTimeOffset.UtcNow.AddDays(10).ToUnixTimeMilliseconds() }
            };
            Screen.Tap("WifiPartialWidget");
            var screen = Screen.WaitFor("Label \"of 2 GB\"");
            Assert.Contains("Label \"1 GB\"", screen);
            screen = Screen.Run("tap " + NumberAt("Network name and password"));
            // A billing service opens the reduced edit page, which has no monthly data target.
            Assert.StartsWith("== WifiZoneEditConfigurationPage", screen);
            Assert.DoesNotContain("Monthly data target", screen);

            // Once the store user is no longer an owner, the app is restarted so it reads that
            // change. The guest then gets the read-only page, which shows the password.
            user.IsOwner = false;
            AppHost.Start();
            Screen.WaitFor("tabs:");
            Screen.Tap("WifiPartialWidget");
            Screen.WaitFor("Grid (tap)");
            screen = Screen.Run("tap " + NumberAt("Network name and password"));
            Assert.StartsWith("== WifiZoneShowConfigurationPage", screen);
            Assert.Contains(": " + Store.Wifi(Store.IdOf(user.Device))["Password"], screen);
        }

        [Fact]
        public void AWifiOnlyServiceStartsOnTheWifiRootPageWithAProfileButton()
        {
            // With this service the app opens on the Wi-Fi root page with no tabs, and its toolbar
            // element leads to the profile.
            var user = OwnerWithWifi(service: "ServiceType");
            AppHost.Start();
            var screen = Screen.WaitFor("== WifiZoneRootPage");
            Assert.DoesNotContain("tabs:", screen);
            Screen.WaitFor("of 5 GB");
            Assert.StartsWith("== ProfilePage", Screen.Run("tap " + Regex.Match(Screen.Text, @"toolbar: \[(\d+)\]").Groups[1].Value));
        }

        [Fact]
        public void ECallContactIsEditedAndConfirmedWithTheCode()
        {
            Owner.SignUpOwnerWithCar("AssistanceService");
            Screen.WaitFor("PELTETIX SOS");
            Assert.StartsWith("== ECallPage", Screen.Run("tap " + NumberAt("PELTETIX SOS")));
            Screen.Tap("Emergency contact");
            Screen.Type("Contact name", "Maria");
            // "123" is rejected, which keeps Send code disabled, while the nine-digit number is
            // accepted.
            Assert.Contains("Enter a valid mobile number", Screen.Type("Contact phone", "123"));
            Assert.Contains("Button \"Send code\" (disabled)", Screen.Text);
            Screen.Type("Contact phone", "600123456");
            Assert.StartsWith("== ECallContactValidationPage", Screen.Tap("Send code"));

            Assert.Contains("Label \"Invalid code\"", Screen.Type("Code", "123"));
            Assert.Contains("Button \"Confirm\" (disabled)", Screen.Text);
            // The alert has an empty title and must be answered before more input is typed.
            Assert.Contains("ALERT \"\" \"We have sent a new code.\"", Screen.Tap("Send the code again"));
            Screen.Answer();
            Screen.Type("Code", "123456");
            Assert.Contains("Contact confirmed", Screen.Tap("Confirm"));
            Assert.StartsWith("== ECallPage", Screen.Tap("Accept"));
        }
    }
}
