using System;
using System.Globalization;
using System.Linq;
using Android.Host;
using Newtonsoft.Json.Linq;
using PelteTix.Server;
using Xunit;

namespace PelteTix.Tests
{
    /// <summary>The Location tab: the car on the map, statistics, last trips, route history and route details.</summary>
    public class LocationTests
    {
        /// <summary>
        /// A new owner whose device recorded the seed car's status, routes, statistics and places
        /// (device 100001's), on the Location tab; returns the device's records.
        /// </summary>
        internal static JObject OpenLocation()
        {
            var device = long.Parse(Owner.FreeDeviceCode().Split('-')[0]);
            var store = ServerHost.Store;
            var seed = store.Records(100001);
            var records = store.Records(device);
            lock (store)
                foreach (var key in new[] { "status", "routes", "statistics", "places" })
                    records[key] = seed[key].DeepClone();
            Owner.SignUpOwnerWithCar();
            Screen.Tap("Location");
            Screen.WaitFor("Label \"Calle de Serrano 70\\n28006 Madrid\"");
            return records;
        }

        static int Rows(string screen) => screen.Split('\n').Count(l => l.Contains("Grid (tap) (swipe)"));

        static long Day(JToken route) => Store.Ms(Store.At(route, "00:00"));

        [Fact]
        public void LocationTabShowsTheParkedCarItsAddressStatisticsAndTheLastFourTrips()
        {
            var records = OpenLocation();
            var screen = Screen.Run("screen");
            Assert.Contains("*Location", screen);
            Assert.Contains("Label \"Engine off\"", screen);
            Assert.Contains("Label \"Plaza Mayor 1\\n28012 Madrid\"", screen);
            Assert.Contains("objects: marker marker_stopped @40.41530,-3.70740", screen);
            // The four newest trips, newest first, each with its end address.
            var last = records["routes"].Take(4).Select(r => $"{Store.At(r, (string)r["Start"]):d}  {r["Start"]} - {r["End"]}").ToList();
            var shown = last.Select(t => screen.IndexOf("Label \"" + t + "\"", StringComparison.Ordinal)).ToList();
            Assert.DoesNotContain(-1, shown);
            Assert.Equal(shown.OrderBy(i => i), shown);

            // This week's totals, then last week's; the next period can't be after this one.
            Assert.Contains("Button \"›\" (disabled)", screen);
            var week = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7));
            foreach (var start in new[] { week, week.AddDays(-7) })
            {
                var trips = records["routes"].Where(r => Day(r) >= Store.Ms(start) && Day(r) < Store.Ms(start.AddDays(7))).ToList();
                screen = Screen.WaitFor($"Label \"{trips.Count} routes\"");
                Assert.Contains($"Label \"{Math.Round(trips.Sum(r => (double)r["Distance"]), 0)} km\"", screen);
                Screen.Tap("‹");
            }
            Assert.Matches(@"Chart [A-Z]{3} \d+ km, [A-Z]{3} ", Screen.Tap("›"));
            // The units and period pickers stand just before "‹".
            Assert.Matches(@"Chart [A-Z]{3} \d+h \d\dm, [A-Z]{3} ", Screen.Run($"pick {Screen.Find("‹") - 2} Time"));
            Assert.Matches(@"Chart \d+ [A-Z]{3}-\d+ [A-Z]{3} \d+h \d\dm,", Screen.Run($"pick {Screen.Find("‹") - 1} Month"));

            // A day of last year: the year chart goes back to it, also after the next start, which
            // reads that year from the cache as complete.
            var lastYear = new DateTime(DateTime.Today.Year - 1, 6, 15);
            lock (ServerHost.Store)
            {
                ((JArray)records["statistics"]).Add(new JObject { ["DaysAgo"] = (DateTime.Today - lastYear).Days, ["Distance"] = 30.0, ["Minutes"] = 40, ["Routes"] = 1 });
                ((JObject)ServerHost.Store.Users.Last().Service)["FirstYearWithStatistics"] = lastYear.Year;
            }
            for (var start = 0; start < 2; start++)
            {
                AppHost.Start();
                Screen.WaitFor("tabs:");
                Screen.Tap("Location");
                Screen.WaitFor("Label \"Calle de Serrano 70\\n28006 Madrid\"");
                Assert.DoesNotContain("Button \"‹\" (disabled)", Screen.Run($"pick {Screen.Find("‹") - 1} Year"));
                Assert.Contains("Button \"‹\" (disabled)", Screen.Tap("‹"));
            }
        }

        [Fact]
        public void TheCentreButtonSwapsBetweenTheCarAndThePhone()
        {
            OpenLocation();
            Assert.Contains("[1] Map center 40.41530,-3.70740", Screen.Run("gps 40.43 -3.70"));
            // Positioning reads the GPS a few times a second.
            Screen.Run("wait 0.5");
            var centre = Screen.Find("Go to my car") + 1;
            Assert.Contains("Map center 40.43000,-3.70000", Screen.Run("tap " + centre));
            Assert.Contains("Map center 40.41530,-3.70740", Screen.Run("tap " + centre));
        }

        [Fact]
        public void RouteHistoryListsEveryTripByDayFiltersByDaysAndTheOwnerDeletesOne()
        {
            var records = OpenLocation();
            var count = records["routes"].Count();
            // Pages of 30: the rest loads when the last row shows.
            var screen = Screen.Tap("Route history");
            Assert.StartsWith("== RoutesHistoricPage", screen);
            Assert.Equal(count, Rows(screen));
            var days = records["routes"].Select(r => $"Label \"{Store.At(r, "00:00"):d}\"").Distinct().ToList();
            Assert.Equal(days.Select(d => screen.IndexOf(d, StringComparison.Ordinal)).OrderBy(i => i), days.Select(d => screen.IndexOf(d, StringComparison.Ordinal)));

            // Two days picked: both whole days (the end day is sent as the next midnight).
            var from = Store.At(records["routes"][3], "00:00");
            var to = Store.At(records["routes"][0], "00:00");
            Screen.Tap(Screen.Text.Split('\n').Last(l => l.StartsWith("  toolbar:")).Split('[', ']')[1]);
            Screen.Run($"date {Screen.Find("Clear") - 2} {from:yyyy-MM-dd}");
            Screen.Run($"date {Screen.Find("Clear") - 1} {to:yyyy-MM-dd}");
            screen = Screen.Tap("Apply");
            Assert.Equal(4, Rows(screen));

            // Swipe the newest away: the server forgets it and the Location tab's last trips follow.
            var newest = records["routes"][0];
            Screen.Run("swipe " + (Screen.Find("Apply") + 3));
            Assert.Contains("ALERT \"Delete route\"", Screen.Tap("Delete"));
            screen = Screen.Answer("Yes");
            Assert.Equal(3, Rows(screen));
            Assert.DoesNotContain(records["routes"], r => r["Id"].Equals(newest["Id"]));
            screen = Screen.Back();
            Assert.DoesNotContain($"{Store.At(newest, "00:00"):d}  {newest["Start"]} - {newest["End"]}", screen);
        }

        [Fact]
        public void RouteDetailsDrawThePathPlacesAndAlertsWithTheTimelineAndTheMapOptionsHideThem()
        {
            OpenLocation();
            // The newest trip: its path, the place it entered and where the alert was raised.
            var screen = Screen.Tap(Screen.Find("Route history") - 4 + "");
            Assert.StartsWith("== RouteDetailsPage", screen);
            screen = Screen.WaitFor("marker_route_end");
            Assert.Contains("circle r=200 @40.41530,-3.70740; marker marker_alert @40.41600,-3.70600;", screen);
            Assert.Contains("line 8 points 40.43770,-3.69220..40.41560,-3.70710", screen);
            Assert.Contains("marker marker_route_start @40.43800,-3.69200", screen);
            Assert.Contains("Label \"0 h 26 min\"", screen);
            Assert.DoesNotContain("Label \"Engine on\"", screen);
            screen = Screen.Run("swipe " + Screen.Find("SlideUpPanel"));
            var timeline = new[] { "Engine on", "Driving for 26 min at 46 km/h", "Engine off" }.Select(t => screen.IndexOf("Label \"" + t + "\"", StringComparison.Ordinal)).ToList();
            Assert.DoesNotContain(-1, timeline);
            Assert.Equal(timeline.OrderBy(i => i), timeline);

            screen = Screen.Tap(Screen.Text.Split('\n').Last(l => l.StartsWith("  toolbar:")).Split('[', ']')[1]);
            Assert.StartsWith("== RouteDetailsMapConfigurationPage", screen);
            Screen.Toggle("2");
            screen = Screen.Back();
            Assert.DoesNotContain("marker_alert", screen);
            Assert.Contains("circle r=200", screen);
        }

        [Fact]
        public void RouteDetailsWaitWhileThePathIsCalculatedAndLeaveWithAnAlertWhenTheRouteIsGone()
        {
            var records = OpenLocation();
            // The second newest trip's path is still being calculated when first asked for.
            Assert.Equal(1, (int)records["routes"][1]["Calculating"]);
            Screen.Tap(Screen.Find("Route history") - 3 + "");
            Assert.Contains("line 8 points 40.41560,-3.70710..40.43770,-3.69220", Screen.WaitFor("marker_route_end"));
            Screen.Back();

            // A trip deleted meanwhile (from another phone) can't be shown.
            lock (ServerHost.Store)
                records["routes"][2].Remove();
            var screen = Screen.Tap(Screen.Find("Route history") - 2 + "");
            Assert.Contains("ALERT \"", Screen.WaitFor("ALERT"));
            Assert.Contains("*Location", Screen.Answer());
        }
    }
}
