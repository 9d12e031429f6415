using System;
using System.Linq;
using Android.Host;
using Newtonsoft.Json.Linq;
using PelteTix.Server;
using PelteTix.Views;
using Xamarin.Forms;
using Xamarin.Forms.HereMaps;
using Xunit;

namespace PelteTix.Tests
{
    /// <summary>The root page with its tabs, the dashboard and its widgets, and the heartbeat.</summary>
    public class RootTests
    {
        /// <summary>A new owner on the root page; returns the server's user and the records its device keeps.</summary>
        static (User User, JObject Records) OwnerOnRoot(string service = null)
        {
            var email = Owner.SignUpOwnerWithCar(service);
            var user = ServerHost.Store.UserByEmail(email);
            var records = ServerHost.Store.Records((long)((JObject)user.Device)["Id"]);
            Screen.WaitFor("== DashboardPage");
            return (user, records);
        }

        /// <summary>The car's last event as the device reports it: parked with the engine off, or moving.</summary>
        static JObject Status(double speed = 0) => JObject.FromObject(new
        {
            DeviceStatus = 1, TotalMileage = 48210.4,
            LastEvent = new { Type = speed > 0 ? 3 : 2, MinutesAgo = 0, Latitude = 40.4153, Longitude = -3.7074, Speed = speed }
        });

        static string[] TabIcons()
        {
            string[] icons = null;
            AppHost.OnUiThread(() => icons = ((RootPage)((NavigationPage)App.Current.MainPage).RootPage).Children
                .Select(p => ((FileImageSource)p.IconImageSource).File).ToArray());
            return icons;
        }

        /// <summary>The number of the tappable widget (or half) whose title is <paramref name="title"/>.</summary>
        static string Widget(string title) =>
            System.Text.RegularExpressions.Regex.Match(Screen.Run("screen"), @"\[(\d+)\] Grid \(tap\)\n(?:\s+Image .*\n)?\s+Label """ + title + "\"").Groups[1].Value;

        [Fact]
        public void RootPageShowsFiveTabsWithHomeFirstTracksPositionWhileAwakeAndBackSendsTheAppAway()
        {
            OwnerOnRoot();
            var screen = Screen.Run("screen");
            Assert.StartsWith("== DashboardPage \"Home\"", screen);
            Assert.Matches(@"tabs: \[\d+\] My car( \(badge\))? \[\d+\] Location \[\d+\] \*Home \[\d+\] Promotions \(badge\) \[\d+\] Profile\n", screen);
            // The selected tab's icon is "_on", the rest "_off"; unread promotions put a badge on theirs.
            var icons = TabIcons();
            Assert.StartsWith("img_bottom_bar_car_off", icons[0]);
            Assert.Equal(new[] { "img_bottom_bar_location_off", "img_bottom_bar_home_on", "img_bottom_bar_promotions_off_badge", "img_bottom_bar_profile_off" }, icons.Skip(1));

            Assert.StartsWith("== PromotionsPage", Screen.Tap("Promotions"));
            icons = TabIcons();
            Assert.Equal("img_bottom_bar_home_off", icons[2]);
            Assert.StartsWith("img_bottom_bar_promotions_on", icons[3]);

            Assert.True(MapServices.PositioningManager.IsActive);
            Screen.Run("sleep");
            Assert.False(MapServices.PositioningManager.IsActive);
            Screen.Run("resume");
            Assert.True(MapServices.PositioningManager.IsActive);

            // Back on the root page neither pops nor closes it: the app goes to the background.
            screen = Screen.Back();
            Assert.Contains("(in background)", screen);
            Assert.StartsWith("== PromotionsPage", screen);
            Assert.Contains("tabs:", Screen.Run("resume"));
        }

        [Fact]
        public void DashboardWidgetsShowTheCarRefreshOnPullAndOpenTheirScreens()
        {
            var (_, records) = OwnerOnRoot();
            // The device has reported nothing yet.
            lock (ServerHost.Store)
                records.Remove("status");
            var screen = Screen.Run("refresh 1");
            Assert.Contains("Label \"Location not available\"", screen);
            Assert.Contains("Label \"No failures\"", screen);
            Assert.Contains("WifiPartialWidget (tap)", screen);
            Assert.DoesNotContain("SOS", screen);

            lock (ServerHost.Store)
                records["status"] = Status();
            screen = Screen.Run("refresh 1");
            Assert.Contains("Label \"Engine off\"", screen);
            Assert.Contains("Label \"Plaza Mayor 1\\n28012 Madrid\"", screen);
            Assert.Contains("objects: marker marker_stopped @40.41530,-3.70740", screen);

            // The location widget opens the Location tab, the My Car half its tab, the Wi-Fi half its page.
            Assert.Contains("*Location", Screen.Run("tap " + Widget("Location")));
            Screen.Tap("Home");
            Assert.Contains("*My car", Screen.Run("tap " + Widget("My car")));
            Screen.Tap("Home");
            Assert.StartsWith("== WifiZonePage", Screen.Tap("WifiPartialWidget"));
            Assert.StartsWith("== DashboardPage", Screen.Back());
            // The widgets' taps are logged on the dashboard.
            var clicks = Microsoft.AppCenter.Analytics.Analytics.Events.Select(e => e.name + " " + string.Join(",", e.properties.Select(p => p.Key + "=" + p.Value))).ToList();
            Assert.Contains("Click PageName=Dashboard,ClickLabel=WidgetLocation", clicks);
            Assert.Contains("Click PageName=Dashboard,ClickLabel=WidgetWifi", clicks);
            // The owner's alert button opens the alerts on the My Car tab.
            Screen.Tap("ic_my_car_alert_edit");
            Assert.StartsWith("== AlertsConfigurationPage", Screen.WaitFor("== AlertsConfigurationPage"));
            Screen.Back();
            Screen.Tap("Home");
            // The navigator button opens the navigator's search over the navigator.
            Assert.StartsWith("== NavigatorSearchPage", Screen.Tap("Go to my car"));
        }

        [Fact]
        public void ECallWidgetShowsWhenTheServiceOffersAssistanceAndOpensECall()
        {
            OwnerOnRoot("AssistanceService");
            var screen = Screen.Run("screen");
            Assert.Contains("Label \"PELTETIX SOS\"", screen);
            Assert.StartsWith("== ECallPage", Screen.Run("tap " + Widget("PELTETIX SOS")));
        }

        [Fact]
        public void HeartbeatRefreshesOnlyInTheForegroundAndA401EndsTheSession()
        {
            var (user, records) = OwnerOnRoot();
            var store = ServerHost.Store;
            lock (store)
                records["status"] = Status();
            // Log out and in again with a one-second heartbeat (this brand beats every minute).
            Screen.Tap("Profile");
            Screen.Tap("Log out");
            Screen.Answer("Yes");
            Screen.WaitFor("== LandingPage");
            AppHost.OnUiThread(() => Tenant.HeartbeatInterval = Tenant.ServiceStatusRefreshInterval = TimeSpan.FromSeconds(1));
            Screen.Tap("Log in");
            Screen.Type("E-mail", user.Email);
            Screen.Type("Password", user.Password);
            Screen.Tap("Log in");
            Screen.WaitFor("Label \"Engine off\"");

            lock (store)
                records["status"] = Status(50);
            Screen.WaitFor("Label \"50 km/h\"");

            Screen.Run("sleep");
            lock (store)
                records["status"] = Status();
            Assert.Contains("Label \"50 km/h\"", Screen.Run("wait 3"));
            Screen.Run("resume");
            Screen.WaitFor("Label \"Engine off\"");

            // The server no longer knows the session: the next beat's 401 ends it.
            lock (store)
                store.Sessions.Clear();
            Screen.WaitFor("== LandingPage");
            Assert.Contains("Button \"Log in\"", Screen.Run("wait 2"));
        }
    }
}
