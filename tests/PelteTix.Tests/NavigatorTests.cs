using System;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Host;
using Xunit;

namespace PelteTix.Tests
{
    /// <summary>The navigator, opened from the Location tab: search a destination and plan a route.</summary>
    public class NavigatorTests
    {
        /// <summary>An owner on the Location tab with the phone in Madrid's Puerta del Sol; opens the navigator's search.</summary>
        static string OpenSearch()
        {
            LocationTests.OpenLocation();
            Screen.Run("gps 40.4168 -3.7038");
            var screen = Screen.Tap("Go to my car");
            Assert.StartsWith("== NavigatorSearchPage", screen);
            return screen;
        }

        /// <summary>The number of the nearest element before (or after) the line showing the text.</summary>
        static int Near(string text, bool after = false)
        {
            var lines = Screen.Text.Split('\n').ToList();
            var at = lines.FindIndex(l => l.Contains(text));
            var numbered = (after ? lines.Skip(at) : lines.Take(at + 1).Reverse()).Select(l => Regex.Match(l, @"^\s*\[(\d+)\]")).First(m => m.Success);
            return int.Parse(numbered.Groups[1].Value);
        }

        [Fact]
        public void SearchOffersMyCarWhenEmptySuggestsWhileTypingAndCompletesATerm()
        {
            var screen = OpenSearch();
            Assert.Contains("Label \"My car\"", screen);
            Assert.Contains("Label \"Plaza Mayor 1, 28012 Madrid\"", screen);

            screen = Screen.Type("Search for an address or place", "Car");
            Assert.Contains("Label \"\"<b>Car</b> repair\"\"", screen);
            Assert.Contains("Label \"City <b>Car</b> Repair\"", screen);
            Assert.Contains("Label \"Lakeside <b>Car</b> Wash\"", screen);
            // The arrow beside a suggested term completes the entry with it.
            screen = Screen.Run("tap " + Near("<b>Car</b> repair", after: true));
            Assert.Contains("Entry \"Search for an address or place\" = \"Car repair\"", screen);
            Assert.DoesNotContain("Wash", screen);
            Assert.Contains("Label \"North <b>Car Repair</b>\"", screen);
        }

        [Fact]
        public void ThePlaceChosenIsRoutedFromThePhoneWithAlternativesPerTransportMode()
        {
            OpenSearch();
            Screen.Type("Search for an address or place", "Retiro");
            var screen = Screen.Run("tap " + Near("<b>Retiro</b> Park"));
            Assert.StartsWith("== NavigatorPage", screen);
            Assert.Contains("objects: marker marker_navigator_generic @40.41530,-3.68450", screen);
            Assert.Contains("Label \"Plaza de la Independencia 7\\n28001 Madrid\"", screen);

            screen = Screen.Tap("How to get there");
            Assert.Contains("marker marker_route_start @40.41680,-3.70380; marker marker_route_end @40.41530,-3.68450; route 1.6 km 2 maneuvers (selected); route 1.8 km", screen);
            Assert.Contains("Label \"Your position\"", screen);
            Screen.Tap("Car");
            screen = Screen.WaitFor("Label \"2 min\"");
            Assert.Contains("Label \"Arrive at your destination\"", screen);
            Screen.Tap("Pedestrian");
            screen = Screen.WaitFor("Label \"20 min\"");
            Assert.Contains("route 1.6 km 2 maneuvers (selected)", screen);
        }
    
        /// <summary>From the search: the place found, chosen and routed by car ("How to get there").</summary>
        static string RouteTo(string place)
        {
            Screen.Type("Search for an address or place", place);
            Screen.Run("tap " + Near("<b>" + place + "</b>"));
            Screen.Tap("How to get there");
            // The mode last used is kept (Settings): by car.
            Screen.Tap("Car");
            return Screen.WaitFor("Button \"Start\"");
        }

        static int Count(string screen, string text) => Regex.Matches(screen, Regex.Escape(text)).Count;

        [Fact]
        public void FullSearchPagesAsTheListScrollsAndTheChosenPlaceIsKeptInTheHistory()
        {
            OpenSearch();
            Screen.Type("Search for an address or place", "Madrid");
            // The search button: five a page, the next page loads as the last row shows.
            var screen = Screen.Tap(Screen.Text.Split('\n').Last(l => l.StartsWith("  toolbar:")).Split('[', ']')[1]);
            Assert.InRange(Count(screen, "Image \"\""), 5, 10);
            Screen.WaitFor("Airport Terminal Parking");
            Assert.Equal(21, Count(Screen.Run("screen"), "Image \"\""));
            Screen.Run("tap " + Near("Label \"Museum of Fine Arts\""));

            // Back on the Location tab and in again: the place heads the history, below My car.
            Screen.Back();
            Assert.StartsWith("== LocationPage", Screen.Back());
            screen = Screen.Tap("Go to my car");
            Assert.True(screen.IndexOf("Label \"My car\"") < screen.IndexOf("Label \"Museum of Fine Arts\""));

            // Typing after a search by the button suggests again, and each term searched from a
            // suggestion joins the history beside the others.
            Screen.Type("Search for an address or place", "Madrid");
            Screen.Tap(Screen.Text.Split('\n').Last(l => l.StartsWith("  toolbar:")).Split('[', ']')[1]);
            Screen.Type("Search for an address or place", "Park");
            Screen.Run("tap " + Near("\"<b>Park</b>ing\""));
            Screen.Type("Search for an address or place", "Car");
            Screen.Run("tap " + Near("\"<b>Car</b> repair\""));
            screen = Screen.Type("Search for an address or place", "");
            Assert.Contains("Label \"Parking\"", screen);
            Assert.Contains("Label \"Car repair\"", screen);
            Assert.StartsWith("== NavigatorPage", Screen.Run("tap " + Near("Museum of Fine Arts")));
        }

        [Fact]
        public void RouterSwapsItsEndsAndRecalculatesWithTheSavedRouteOptions()
        {
            OpenSearch();
            var screen = RouteTo("Retiro");
            // Alternatives by duration, the fastest selected; a tap on the map selects the next.
            Assert.Contains("route 1.6 km 2 maneuvers (selected); route 1.8 km 3 maneuvers; route 2.0 km 3 maneuvers", screen);
            Assert.Contains("route 1.8 km 3 maneuvers (selected)", Screen.Run("maptap 1 40.43 -3.72"));

            // An option avoided is saved and the routes are calculated again, the fastest selected.
            Screen.Tap("Route options");
            Screen.Toggle("1");
            Screen.Back();
            Assert.Contains("route 1.6 km 2 maneuvers (selected)", Screen.WaitFor("Button \"Start\""));
            Assert.Contains("[1] Switch off", Screen.Tap("Route options"));
            Screen.Back();

            // Swapped: from the park to the phone.
            screen = Screen.Run("tap " + Near("Label \"Retiro Park\"", after: true));
            Assert.True(screen.IndexOf("Label \"Retiro Park\"") < screen.IndexOf("Label \"Your position\""));
            Assert.Contains("marker marker_route_start @40.41530,-3.68450; marker marker_route_end @40.41680,-3.70380", Screen.WaitFor("Button \"Start\""));
            // Options are for cars only.
            Screen.Tap("Pedestrian");
            Assert.Contains("Button \"Route options\" (disabled)", Screen.WaitFor("Button \"Start\""));
        }

        [Fact]
        public void RouterSaysWhenThereIsNoRouteAndWhenTheDestinationIsOutOfReach()
        {
            OpenSearch();
            // Already where the car is: nothing to route.
            Screen.Run("gps 40.4153 -3.7074");
            Screen.Run("tap " + Near("Label \"My car\""));
            Screen.Tap("How to get there");
            Screen.Tap("Car");
            var screen = Screen.WaitFor("No route by car was found.");
            Assert.DoesNotContain(" maneuvers", screen);

            // 70 km away: by car, but not on foot.
            Screen.Back();
            Screen.Run("gps 39.8628 -4.0273");
            Screen.Tap("How to get there");
            Screen.WaitFor("Button \"Start\"");
            Screen.Tap("Pedestrian");
            screen = Screen.WaitFor("The destination can't be reached with this means of transport.");
            Assert.Contains("No walking route was found.", screen);
            // The car route's time, distance, maneuvers and Start are gone with it.
            Assert.DoesNotContain("Start", screen);
            Assert.DoesNotContain("Arrive at your destination", screen);
            Assert.DoesNotContain(" km\"", screen);
            Assert.Contains("Button \"Start\"", Screen.Tap("Car"));
        }

        /// <summary>Reprints the screen until the next maneuver is nearer than the metres given.</summary>
        static string WaitForDistanceBelow(int metres)
        {
            var end = DateTime.UtcNow.AddSeconds(20);
            while (true)
            {
                var screen = Screen.Run("screen");
                var distance = Regex.Match(screen, @"Image ""ic_nav_maneuver_\w+""\n  Label ""(\d+) m""");
                if (distance.Success && int.Parse(distance.Groups[1].Value) < metres) return screen;
                if (DateTime.UtcNow > end) throw new TimeoutException("The maneuver never came nearer than " + metres + " m:\n" + screen);
                System.Threading.Thread.Sleep(100);
            }
        }

        [Fact]
        public void GuidanceFollowsThePhoneManeuverByManeuverReroutesAndStopsOnConfirmation()
        {
            OpenSearch();
            RouteTo("Retiro");
            Screen.Run("maptap 1 40.43 -3.72");
            Screen.Tap("Start");
            var screen = Screen.WaitFor("Label \"Plaza de la Independencia 7\"");
            Assert.Matches(@"Image ""ic_nav_maneuver_lightleft""\n  Label ""\d+ m""\n  Label ""Plaza de la Independencia 7""", screen);
            // The road driven, its limit and the arrival time once the position is read.
            screen = Screen.WaitFor("Label \"(50)\"");
            Assert.Contains("Label \"Paseo del Prado 8\"", screen);
            Assert.Matches(@"Label ""\d\d:\d\d""", screen);

            // Halfway to the junction, then twice more: the distance follows each move.
            Screen.Run("gps 40.41496 -3.69917");
            Assert.Matches(@"Label ""\d+ km/h""", WaitForDistanceBelow(600));
            Screen.Run("gps 40.41400 -3.69700");
            WaitForDistanceBelow(300);

            // The maneuver list loses the junction once it is passed.
            screen = Screen.Tap("Maneuvers");
            Assert.Contains("Label \"At the junction, bear left\"", screen);
            Assert.Contains("Label \"Arrive at your destination\"", screen);
            Screen.Run("gps 40.41421 -3.68952");
            screen = Screen.WaitFor("  Image \"ic_nav_maneuver_end\"\n  Label \"Arrive at your destination\"");
            Assert.DoesNotContain("junction", screen);
            Screen.Back();

            // Off the route: a new route from where the phone is.
            Screen.Run("gps 40.4250 -3.6900");
            Assert.Contains("route 1.2 km 2 maneuvers", Screen.WaitFor("Label \"1.2 km\""));
            Assert.Contains("ALERT \"Stop guidance\"", Screen.Tap("Stop guidance"));
            Assert.Contains("Button \"Maneuvers\"", Screen.Answer("No"));
            Screen.Tap("Stop guidance");
            screen = Screen.Answer("Yes");
            Assert.Contains("Label \"Search for an address or place\"", screen);
            Assert.DoesNotContain("route ", screen);
        }

        [Fact]
        public void FavouritesAreNamedTypedMarkedOnTheMapListedAfterMyCarAndDeleted()
        {
            OpenSearch();
            Screen.Type("Search for an address or place", "North");
            Screen.Run("tap " + Near("<b>North</b> Car Repair"));
            // The toolbar's add button; a name and a type are both needed.
            var screen = Screen.Tap(Screen.Text.Split('\n').Last(l => l.StartsWith("  toolbar:")).Split('[', ']')[1]);
            Assert.StartsWith("== NavigatorEditFavoritePage \"New favourite\"", screen);
            Assert.Contains("Button \"Save\" (disabled)", Screen.Type("Name", "Garage"));
            Screen.Tap("Work");
            screen = Screen.Tap("Save");
            Assert.Contains("objects: marker marker_navigator_favorite_work @40.45870,-3.69810", screen);
            Assert.Contains("Label \"Search for an address or place\"", screen);

            // In the search, favourites come first, My car at their head.
            screen = Screen.Run("tap " + Near("Search for an address or place"));
            Assert.True(screen.IndexOf("Label \"My car\"") < screen.IndexOf("Label \"Garage\""));
            Screen.Back();

            // The favourites page: My car can't be deleted, Garage can; a tap selects.
            screen = Screen.Tap(Screen.Text.Split('\n').Last(l => l.StartsWith("  toolbar:")).Split('[', ']')[1]);
            Assert.StartsWith("== NavigatorFavoritesPage", screen);
            Assert.True(screen.IndexOf("Label \"My car\"") < screen.IndexOf("Label \"Garage\""));
            Screen.Run("swipe 1");
            Assert.Contains("ALERT \"\" \"The position of your car cannot be deleted.\"", Screen.Tap("Delete"));
            Screen.Answer();
            Screen.Run("swipe " + Near("Label \"Garage\""));
            Assert.DoesNotContain("Garage", Screen.Tap("Delete"));
            screen = Screen.Run("tap 1");
            Assert.StartsWith("== NavigatorPage", screen);
            Assert.DoesNotContain("favorite_work", screen);
            Assert.Contains("Label \"Plaza Mayor 1\\n28012 Madrid\"", screen);
        }
    }
}
