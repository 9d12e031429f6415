/*
 * Drives the app through the shared Screen helper to check promotions and ads end to end. Each
 * test signs up an owner with a car, taps through pages and asserts on three things: the screen
 * text, the console lines the app prints for browser and dialer hand-offs, and the in-process
 * server's Store. Above and Below turn visible text into an element number by scanning the
 * numbered screen dump. Printed captures console output during one action. Store is static and
 * shared, so tests that add seed promotions or ads lock it and remove their additions in a finally
 * block, and reads of reports and read marks take the same lock.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Host;
using Newtonsoft.Json.Linq;
using PelteTix.Server;
using Xunit;

namespace PelteTix.Tests
{
    /// <summary>Promotions (list, map, details, places map) and ads (banners, interstitial), from the app's start.</summary>
    public class MarketingTests
    {
        /// <summary>
        /// Every access goes through ServerHost's single Store, so changes made here are seen by
        /// the server and by every other test in the run.
        /// </summary>
        static Store Store => ServerHost.Store;

        /// <summary>What the app printed (browser, dialer) while the action ran.</summary>
        static string Printed(Action action)
        {
            // The previous writer is kept so the finally block can put it back even when the
            // action throws; otherwise later output would keep landing in this buffer.
            var console = Console.Out;
            var text = new StringWriter();
            // Wrapped as synchronized so that writes from any thread during the action go through
            // one lock on the buffer.
            Console.SetOut(TextWriter.Synchronized(text));
            try { action(); }
            finally { Console.SetOut(console); }
            return text.ToString();
        }

        /// <summary>The number of the nearest element a user can act on at or above the last line showing text.</summary>
        static string Above(string text, string kind = "")
        {
            // Each numbered line of the dump reads "[n] Kind ...", which is the shape the regex
            // below expects; with the default empty kind, any numbered line matches.
            var lines = Screen.Run("screen").Split('\n');
            for (var i = Array.FindLastIndex(lines, l => l.Contains(text)); i >= 0; i--)
                if (Regex.Match(lines[i], @"\[(\d+)\] " + kind) is { Success: true } m)
                    return m.Groups[1].Value;
            // The current screen text goes into the message so a failing lookup shows what was
            // actually displayed.
            throw new ArgumentException("Nothing to act on above \"" + text + "\":\n" + Screen.Text);
        }

        /// <summary>The number of the first "kind" element below the first line showing text.</summary>
        static string Below(string text, string kind)
        {
            var lines = Screen.Run("screen").Split('\n');
            // Only the first line with the text counts. If none has it, the index is -1 and
            // Skip(0) scans the whole dump instead.
            var i = Array.FindIndex(lines, l => l.Contains(text));
            // First throws InvalidOperationException when no later line matches the kind, rather
            // than returning an empty number.
            var m = lines.Skip(i + 1).Select(l => Regex.Match(l, @"\[(\d+)\] " + kind)).First(x => x.Success);
            return m.Groups[1].Value;
        }

        /// <summary>
        /// Read under the Store lock that the tests also take when changing shared store state.
        /// Reports are joined one per line so assertions can look for substrings such as "lead
        /// 101".
        /// </summary>
        static string Reports() { lock (Store) return string.Join("\n", Store.MarketingReports); }

        static void OpenPromotions()
        {
            Owner.SignUpOwnerWithCar();
            Screen.Tap("Promotions");
            // Waiting for a known card makes sure the list has loaded before callers scan the dump
            // for elements.
            Screen.WaitFor("Car wash 2x1");
        }

        static void OpenDetails(string title)
        {
            OpenPromotions();
            // The excerpt element sits at or above its title line, so Above finds the card whose
            // tap opens the details page.
            Screen.Tap(Above(title, "PromotionExcerptView"));
            Screen.WaitFor("== PromotionDetailsPage");
        }

        [Fact]
        public void PromotionsListShowsNewCardsMarksThemReadAndFiltersByTag()
        {
            // The email is kept for the second log-in at the end, which checks that read marks
            // outlast the session.
            var email = Owner.SignUpOwnerWithCar();
            // On the first heartbeat, which beats as the root page shows.
            Assert.Contains("Promotions (badge)", Screen.WaitFor("Promotions (badge)"));

            var screen = Screen.Tap("Promotions");
            screen = Screen.WaitFor("Car wash 2x1");
            Assert.Contains("10% off your next refuel", screen);
            Assert.Contains("Free brake check", screen);
            // Only redeemable promotions; the one ending within three days says so.
            Assert.DoesNotContain("Insurance for less", screen);
            // Three cards carry the New bubble, and the server's read record checked below must
            // hold the same three.
            Assert.Equal(3, Regex.Matches(screen, "Label \"New\"").Count);
            // Seen: the server hears it and the badge goes; the bubbles stay until the list reloads.
            Assert.DoesNotContain("Promotions (badge)", Screen.WaitFor("*Promotions"));
            // The last value in PromotionsRead is what the app reported as seen; it must contain
            // three entries.
            lock (Store)
                Assert.Equal(3, Store.PromotionsRead.Values.Last().Count);

            // Tag buttons filter the loaded list: Workshop keeps the brake check and hides the car
            // wash, and All brings it back.
            screen = Screen.Tap("Workshop");
            Assert.Contains("Free brake check", screen);
            Assert.DoesNotContain("Car wash 2x1", screen);
            screen = Screen.Tap("All");
            Assert.Contains("Car wash 2x1", screen);

            // Favourite, kept across a pull to refresh, which also drops the read bubbles.
            screen = Screen.Tap(Below("Car wash 2x1", "Button \"☆\""));
            Assert.Contains("Button \"★\"", screen);
            // The refresh command needs the pull-to-refresh container's number, found at or above
            // the card.
            screen = Screen.Run("refresh " + Above("Car wash 2x1", "SfPullToRefresh"));
            screen = Screen.WaitFor("Car wash 2x1");
            Assert.Contains("Button \"★\"", screen);
            Assert.DoesNotContain("Label \"New\"", screen);
            // Once the New bubble is gone, the Last days bubble of the promotion that ends soon is
            // what shows.
            Assert.Contains("Label \"Last days\"", screen);

            // Read stays read after a new log-in: no badge, no bubbles.
            Assert.DoesNotContain("Promotions (badge)", Accounts.LogIn(email, "Secret123"));
            Screen.Tap("Promotions");
            Assert.DoesNotContain("Label \"New\"", Screen.WaitFor("Car wash 2x1"));
        }

        [Fact]
        public void MoreThanAPageLoadsByHandAndATagWithoutRedeemablePromotionsSaysSo()
        {
            // Only the property access matters, since its value is discarded; it is made before
            // the seed is changed.
            _ = AppHost.ApiUrl;
            // Adds ten promotions, with ParticipantId 900 to 909 and one image each, tagged only
            // Extra, so the list runs past one page.
            lock (Store)
                for (var i = 0; i < 10; i++)
                    ((JArray)Store.Seed["promotions"]).Add(JObject.FromObject(new { ParticipantId = 900 + i, Title = "Extra offer " + i, Synopsis = "More.", ImagesIds = new[] { 9000 + i }, Tags = new[] { "Extra" } }));
            try
            {
                OpenPromotions();
                var screen = Screen.Run("screen");
                // The first page ends at Extra offer 6, so Extra offer 7 appears only after Load
                // more. The last one, Extra offer 9, is waited for rather than read at once.
                Assert.Contains("Extra offer 6", screen);
                Assert.DoesNotContain("Extra offer 7", screen);
                screen = Screen.Tap("Load more");
                Assert.Contains("Extra offer 9", Screen.WaitFor("Extra offer 9"));

                // Insurance holds only a promotion that can't be redeemed.
                screen = Screen.Tap("Insurance");
                Assert.Contains("No promotions match your filter.", screen);
            }
            finally
            {
                // Removes every promotion with ParticipantId 900 or more, so later tests see the
                // original seed. ToList snapshots the matches first, because removing tokens while
                // enumerating the array would break the enumeration.
                lock (Store)
                    foreach (var p in Store.Seed["promotions"].Where(p => (long)p["ParticipantId"] >= 900).ToList())
                        p.Remove();
            }
        }

        [Fact]
        public void MapModeShowsNearbyPlacesAndAPlacePanelThatCallsNavigatesAndOpensItsPromotions()
        {
            OpenPromotions();
            var screen = Screen.Tap("Nearby");
            // The places within 10 km of the map centre; the car wash in Barcelona is not one.
            Assert.Equal(4, Regex.Matches(screen, "marker marker_promotion @").Count);
            Assert.DoesNotContain("@41.40360", screen);

            // Above with no kind takes the nearest numbered element at or above the Map center
            // line. A maptap at the station's coordinates selects it, and its marker becomes the
            // big one.
            screen = Screen.Run("maptap " + Above("Map center") + " 40.4229 -3.6789");
            Assert.Contains("marker marker_promotion_big @40.42290,-3.67890", screen);
            Assert.Contains("Label \"Central Petrol Station\"", screen);
            Assert.Contains("km away", screen);
            Assert.Contains("Calle de Alcalá 120, 28009 Madrid", screen);
            // The dial hand-off is visible only as a DIAL line on the console, which Printed
            // captures.
            Assert.Contains("DIAL +34910000101", Printed(() => Screen.Tap("+34 910 000 101")));
            Screen.Run("wait 1");

            // The promotion entry inside the place panel is located through its synopsis text.
            Screen.Tap(Above("Save on fuel at our partner stations.", "StackLayout"));
            Assert.Contains("== PromotionDetailsPage \"10% off your next refuel\"", Screen.WaitFor("== PromotionDetailsPage"));
            Screen.Back();
            Screen.Tap(Below("Central Petrol Station", "Button \"How to get there\""));
            Assert.StartsWith("== NavigatorPage", Screen.WaitFor("== NavigatorPage"));
        }

        [Fact]
        public void DetailsShowTheCodeAndTheNearestPlaceAndMoreOpensTheBrowserThenReportsTheLead()
        {
            OpenDetails("10% off your next refuel");
            var screen = Screen.Run("screen");
            Assert.Contains("Label \"FUEL10\"", screen);
            Assert.Contains("Show the code at the till and get 10% off a full tank.", screen);
            Assert.Contains("One use per customer.", screen);
            // The nearer of its two places, on the mini-map.
            Assert.Contains("Label \"Central Petrol Station\"", screen);
            Assert.Contains("marker marker_promotion_big @40.42290,-3.67890", screen);
            Assert.Contains("DIAL +34910000101", Printed(() => Screen.Tap(Above("How to get there", "Button \"\""))));
            Screen.Run("wait 1");

            // The favourite toggle in the toolbar; the promotion opens again as a favourite.
            Assert.Contains("\"★\"", Screen.Tap("☆"));
            // Back on the list, its card shows it too.
            Assert.Equal("★", Regex.Match(Screen.Back(), "10% off your next refuel\"\n(?:.*\n)*?.*Button \"([☆★])\"").Groups[1].Value);
            Screen.Tap(Above("10% off your next refuel", "PromotionExcerptView"));
            Assert.Contains("toolbar: [", Screen.WaitFor("\"★\""));

            // Opening More offers both prints the browser hand-off and makes the server record a
            // lead for promotion 101.
            Assert.Contains("BROWSER https://offers.peltetix.example/fuel", Printed(() => Screen.Tap("More offers")));
            Assert.Contains("lead 101", Reports());
            Screen.Tap("How to get there");
            Assert.StartsWith("== NavigatorPage", Screen.WaitFor("== NavigatorPage"));
        }

        [Fact]
        public void QrCodeAndInAppMoreAndBarcodeWithAllPlaces()
        {
            OpenDetails("Free brake check");
            var screen = Screen.Run("screen");
            // This promotion's code is drawn as a QR code.
            Assert.Contains("QR_CODE \"BRAKECHECK\"", screen);
            // Opened while new: its new bubble wins over its last days.
            Assert.Contains("Label \"New\"", screen);
            // One place: no places map.
            Assert.DoesNotContain("Available in", screen);
            // peltetix://mycar/itv is an in-app route: the ITV check-up on My car.
            Screen.Tap("Book your check-up");
            // The in-app route lands on the inspection editor, and the lead is reported just as
            // for a web link.
            Screen.WaitFor("== EditVtiPage");
            Assert.Contains("lead 102", Reports());

            Screen.Back();
            Screen.Tap("Promotions");
            Screen.Tap(Above("Car wash 2x1", "PromotionExcerptView"));
            screen = Screen.WaitFor("== PromotionDetailsPage \"Car wash 2x1\"");
            // The car wash shows a CODE_128 barcode with its code also as text, and it has no More
            // offers link.
            Assert.Contains("CODE_128 \"WASH2X1\"", screen);
            Assert.Contains("Label \"WASH2X1\"", screen);
            Assert.DoesNotContain("More offers", screen);
            // The Grid holding the "Available in 2 places" row is what opens the places map.
            Screen.Tap(Above("Available in 2 places", "Grid"));
            Assert.StartsWith("== PromotionPlacesMapPage \"Car wash 2x1\"", Screen.WaitFor("== PromotionPlacesMapPage"));
        }

        [Fact]
        public void PlacesMapListsPlacesByDistanceAndFollowsTheTappedMarker()
        {
            OpenDetails("Car wash 2x1");
            Screen.Tap(Above("Available in 2 places", "Grid"));
            var screen = Screen.WaitFor("== PromotionPlacesMapPage");
            // Nearest first and selected; Barcelona after it.
            Assert.True(screen.IndexOf("Sparkle Car Wash\"") < screen.IndexOf("Sparkle Car Wash Barcelona"), screen);
            Assert.Contains("marker marker_promotion_big @40.45600,-3.70300", screen);

            // Tapping the Barcelona marker makes it the big one and turns the Madrid marker back
            // to normal size.
            screen = Screen.Run("maptap " + Above("Map center") + " 41.4036 2.1744");
            Assert.Contains("marker marker_promotion_big @41.40360,2.17440", screen);
            Assert.Contains("marker marker_promotion @40.45600,-3.70300", screen);
            Assert.Contains("DIAL +34930000115", Printed(() => Screen.Tap("+34930000115")));
            Screen.Run("wait 1");
            Screen.Tap(Below("Sparkle Car Wash Barcelona", "Button \"How to get there\""));
            Assert.StartsWith("== NavigatorPage", Screen.WaitFor("== NavigatorPage"));
        }

        [Fact]
        public void AMarketingNotificationOpensItsPromotionAndTheLeadNamesTheNotification()
        {
            Owner.SignUpOwnerWithCar();
            // The notification carries a mrktg value of 101/5, and "open 1" opens the first
            // notification shown.
            Screen.Run("push message=New_offer mrktg=101/5");
            Screen.Run("open 1");
            var screen = Screen.WaitFor("== PromotionDetailsPage");
            Assert.Contains("\"10% off your next refuel\"", screen);
            Printed(() => Screen.Tap("More offers"));
            // The lead report carries the notification's mrktg value, followed by /en.
            Assert.Contains("lead 101/5/en", Reports());
        }

        [Fact]
        public void BannersRouteTheirTapAndReportTheClick()
        {
            Owner.SignUpOwnerWithCar();
            // The dashboard's banner leads to a promotion.
            var screen = Screen.WaitFor("adserver/file/1.png");
            Screen.Tap(Above("adserver/file/1.png"));
            Assert.Contains("\"10% off your next refuel\"", Screen.WaitFor("== PromotionDetailsPage"));
            // A banner tap is reported as a click with the ad's number and BANNER.
            Assert.Contains("click 1 BANNER", Reports());
            Screen.Back();

            // My car's banner leads to a web page.
            Screen.Tap("My car");
            Screen.WaitFor("adserver/file/2.png");
            Assert.Contains("BROWSER https://offers.peltetix.example/insurance", Printed(() => Screen.Tap(Above("adserver/file/2.png"))));
            Assert.Contains("click 2 BANNER", Reports());
        }

        [Fact]
        public void TheDashboardShowsItsInterstitialAdWhoseTapOpensTheLandingAndReportsTheClick()
        {
            var email = Owner.SignUpOwnerWithCar();
            // Ad 9 is a DASHBOARD interstitial with inline HTML and a landing URL; the same
            // JObject is kept so the finally block can remove it.
            var ad = JObject.FromObject(new { Id = 9, GroupCode = "DASHBOARD", FormatCode = "INTERSTITIAL", Content = "<html><body><h1>Winter tyres</h1></body></html>", ActionURL = "https://offers.peltetix.example/tyres" });
            lock (Store)
                ((JArray)Store.Seed["ads"]).Add(ad);
            try
            {
                // The interstitial appears on the dashboard that follows this second log-in, after
                // the ad has been added to the seed.
                Accounts.LogIn(email, "Secret123");
                Screen.WaitFor("== InterstitialAdvertisementPage");
                Assert.Contains("BROWSER https://offers.peltetix.example/tyres", Printed(() => Screen.Tap(Above("ContentView (tap)"))));
                Assert.Contains("click 9 INTERSTITIAL", Reports());
                // After the landing page opens, the app is back on the dashboard.
                Assert.StartsWith("== DashboardPage", Screen.WaitFor("== DashboardPage"));
            }
            finally
            {
                // Removes the ad under the lock so later logins in other tests get no
                // interstitial.
                lock (Store)
                    ad.Remove();
            }
        }
    }
}
