/*
 * Exercises the My car tab and its settings pages through Screen, against device data that the
 * server keeps in a per-device records JObject. Tests fill these records before the page opens and
 * edit them afterwards. OpenMyCar signs up an owner and passes the records to an optional callback
 * before tapping My car. It returns the car's Service and the records object, so assertions can
 * read back what the app saved. Num turns visible text into an element number from the numbered
 * screen dump, and Failure builds failure entries. MyCarSettingsTests reuses these helpers,
 * opening the alerts page from the toolbar and checking each settings page against the records it
 * changes.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Host;
using Newtonsoft.Json.Linq;
using PelteTix.Server;
using Xunit;

namespace PelteTix.Tests
{
    /// <summary>My Car: status, failures, checkups, VTI date, car profile.</summary>
    public class MyCarTests
    {
        /// <summary>A new owner with a car on the My Car tab; the device's records are set up first.</summary>
        internal static (Service Service, JObject Records) OpenMyCar(Action<JObject> records = null)
        {
            AppHost.Start();
            var store = ServerHost.Store;
            var user = store.UserByEmail(Owner.SignUpOwnerWithCar());
            // Records are looked up by the id taken from the new user's Device, so changes here
            // apply to that owner's car.
            var rec = store.Records(Store.IdOf(user.Device));
            // The callback runs before My car is tapped, so the first load of the page already
            // sees the prepared records; with no callback they stay as the store made them.
            records?.Invoke(rec);
            Screen.Tap("My car");
            Screen.WaitFor("Car profile");
            // The tests later read Service.Car and these records to see what the app saved, and
            // edit the records for the app to load on refresh.
            return (store.ServiceById(Store.IdOf(user.Service)), rec);
        }

        /// <summary>
        /// DaysAgo is fractional, so 0.5 is half a day back. The screen shows Code as P plus four
        /// hex digits, for example 0x0301 as P0301.
        /// </summary>
        internal static JObject Failure(long id, int code, double daysAgo, bool solved = false) =>
            new JObject { ["Id"] = id, ["Code"] = code, ["DaysAgo"] = daysAgo, ["Solved"] = solved };

        /// <summary>The number of the last element before (or, with after, the first after) the text on screen.</summary>
        internal static string Num(string text, bool after = false)
        {
            // Works on the raw dump text. Without after, it returns the last "[n]" before the
            // first occurrence of the text, normally the element showing it, since numbers come
            // first. With after, it returns the first "[n]" from the text onward, which is the
            // next element. Example: in "[4] Label "Towing"" followed by "[5] ...", Num("Towing")
            // gives 4 and Num("Towing", after: true) gives 5.
            var t = Screen.Run("screen");
            var i = t.IndexOf(text, StringComparison.Ordinal);
            // The assert message carries the screen. If the needed side holds no number, indexing
            // the empty match collection throws ArgumentOutOfRangeException.
            Assert.True(i >= 0, "no \"" + text + "\" on\n" + t);
            var m = Regex.Matches(after ? t.Substring(i) : t.Substring(0, i), @"\[(\d+)\]");
            return (after ? m[0] : m[m.Count - 1]).Groups[1].Value;
        }

        [Fact]
        public void MyCarShowsTheCarItsActiveFailuresAndTheVtiAndRefreshes()
        {
            // One active failure recorded a day ago is enough to fill the failure group and the
            // car summary.
            var (_, rec) = OpenMyCar(r => r["failures"] = new JArray(Failure(1, 0x0301, 1)));
            var screen = Screen.WaitFor("Code P0301");
            Assert.StartsWith("== MyCarPage", screen);
            Assert.Contains("Label \"Seat Ibiza\"", screen);
            Assert.Contains("1234BCD", screen);
            Assert.Contains("Ignition and misfires", screen);
            Assert.Contains("Vehicle inspection: Date not set", screen);

            // A failure the device records later shows on pull to refresh; a solved one doesn't.
            ((JArray)rec["failures"]).Add(Failure(2, 0x0420, 0.5));
            ((JArray)rec["failures"]).Add(Failure(3, 0x0171, 0.2, true));
            Screen.Run("refresh " + Num("SfPullToRefresh"));
            screen = Screen.WaitFor("Code P0420");
            Assert.DoesNotContain("P0171", screen);
        }

        [Fact]
        public void FailureDetailsThenResolveThenTheHistoryWithItsDateFilter()
        {
            // The solved failure from 40 days ago is absent from the active list and appears only
            // in the history.
            var (_, rec) = OpenMyCar(r => r["failures"] = new JArray(Failure(1, 0x0301, 1), Failure(2, 0x0171, 40, true)));
            Screen.WaitFor("Code P0301");
            // Tapping the element showing the category opens the failure details.
            Screen.Tap(Num("Ignition and misfires"));
            var screen = Screen.WaitFor("== FailureDetailsPage");
            Assert.Contains("Code P0301 Misfire in cylinder 1", screen);
            Screen.Tap("Accept");

            // The element right after the active code is its resolve action; once it is used, the
            // row leaves the list.
            Screen.Tap(Num("Code P0301", after: true));
            Screen.WaitFor("Failure history");
            Assert.DoesNotContain("P0301", Screen.Run("wait 1"));
            // The stored failure itself is marked solved, which shows the app sent the resolve to
            // the server.
            Assert.True((bool)rec["failures"][0]["Solved"]);

            Screen.Tap("Failure history");
            // Load more is needed before the 40-day-old failure appears next to the one solved
            // just now.
            Screen.Tap("Load more");
            screen = Screen.WaitFor("Code P0171");
            Assert.Contains("Code P0301", screen);
            Assert.Contains("Mixture too lean", screen);

            // A range that ends before the old failure keeps only the one solved now.
            Screen.Tap(Num("toolbar:", after: true));
            // The range runs from ten days ago to today. P0301, solved today, falls inside it;
            // P0171, solved 40 days ago, does not.
            Screen.Run("date " + Num("From", after: true) + " " + DateTime.Today.AddDays(-10).ToString("yyyy-MM-dd"));
            Screen.Run("date " + Num("To", after: true) + " " + DateTime.Today.ToString("yyyy-MM-dd"));
            screen = Screen.Tap("Apply");
            Assert.Contains("Code P0301", screen);
            Assert.DoesNotContain("Code P0171", screen);
            // Clear drops the range, and the old failure returns.
            Assert.Contains("Code P0171", Screen.Tap("Clear"));
        }
        [Fact]
        public void CheckupsAreCreatedByKilometresThenMarkedDoneAndDeleted()
        {
            var (service, _) = OpenMyCar();
            // The vehicle id singles out this car's checkups in the store's shared list.
            var vehicle = (long)service.Car["VehicleId"];
            Screen.Tap("New reminder");
            Screen.WaitFor("== CheckupEditPage");
            Screen.Pick("Type", "Oil change");
            // The name entry exists only for type Other, so it must be absent for Oil change.
            Assert.DoesNotContain("Entry \"Name\"", Screen.Text);  // a name only for type Other
            Screen.Type(Num("Entry \"Kilometres\""), "15000");
            // Type Other needs its name before it can be saved.
            Assert.Contains("Button \"Save\" (disabled)", Screen.Pick("Type", "Other"));
            Screen.Pick("Type", "Oil change");
            Screen.Tap("Save");
            Screen.WaitFor("Oil change: 15000 km");
            var checkup = ServerHost.Store.Checkups.Single(c => (long)c["VehicleId"] == vehicle);
            // The label Oil change is saved as type "Oil", with no other-type name.
            Assert.Equal("Oil", (string)checkup["InspectionType"]);
            Assert.Null(checkup["OtherTypeName"]);

            // Done: the server marks it passed and the row goes.
            Screen.Tap(Num("Oil change"));
            Screen.Answer("Mark as done");
            // checkup is the stored object, so its Status reflects the server's update right away.
            Assert.Equal("Passed", (string)checkup["Status"]);
            Assert.DoesNotContain("Oil change", Screen.Run("wait 1"));

            // A Brakes checkup is added behind the app's back, under the lock, at 30000 km from a
            // base of 0; it shows only after the refresh below.
            lock (ServerHost.Store)
                ServerHost.Store.Checkups.Add(new JObject { ["Id"] = 777, ["VehicleId"] = vehicle, ["Status"] = "Created", ["InspectionType"] = "Brakes", ["Kilometers"] = 30000, ["BaseKilometers"] = 0 });
            Screen.Run("refresh " + Num("SfPullToRefresh"));
            Screen.WaitFor("Brakes");
            Screen.Tap(Num("Brakes"));
            Screen.Answer("Delete");
            Assert.DoesNotContain("Brakes", Screen.Run("wait 1"));
            // No checkup in Created status is left for this vehicle once the delete is confirmed.
            Assert.DoesNotContain(ServerHost.Store.Checkups, c => (long)c["VehicleId"] == vehicle && (string)c["Status"] == "Created");
        }

        [Fact]
        public void CheckupOfTypeOtherIsNamedAndLimitedByDateThenEditedToBothLimits()
        {
            var (service, _) = OpenMyCar();
            var vehicle = (long)service.Car["VehicleId"];
            Screen.Tap("New reminder");
            Screen.Pick("Type", "Other");
            Screen.Type(Num("Entry \"Name\""), "Wipers");
            Screen.Tap("Date");
            var date = DateTime.Today.AddDays(60);
            Screen.Run("date " + Num("BorderlessDatePicker") + " " + date.ToString("yyyy-MM-dd"));
            Screen.Tap("Save");
            Screen.WaitFor("Wipers: " + date.ToString("d"));
            var checkup = ServerHost.Store.Checkups.Single(c => (long)c["VehicleId"] == vehicle);
            Assert.Equal("Wipers", (string)checkup["OtherTypeName"]);
            // Date is saved as the Unix milliseconds of the picked day's local midnight:
            // DateTime.Today plus 60 days keeps Kind Local, so the DateTimeOffset takes the
            // machine's offset.
            Assert.Equal(new DateTimeOffset(date).ToUnixTimeMilliseconds(), (long)checkup["Date"]);
            // A date-only limit leaves Kilometers unset.
            Assert.Null(checkup["Kilometers"]);

            // Edit: the form opens filled; both limits need the kilometres too, and another type drops the name.
            Screen.Tap(Num("Wipers"));
            Screen.Answer("Edit");
            Assert.Contains("Entry \"Name\" = \"Wipers\"", Screen.WaitFor("== CheckupEditPage \"Edit reminder\""));
            // Choosing Both disables Save until kilometres are entered as well.
            Assert.Contains("Button \"Save\" (disabled)", Screen.Tap("Both"));
            Screen.Type(Num("Entry \"Kilometres\""), "20000");
            Screen.Pick("Type", "Brakes");
            Assert.DoesNotContain("Entry \"Name\"", Screen.Text);
            Screen.Tap("Save");
            // A checkup with both limits is listed as type, date, then kilometres.
            Screen.WaitFor("Brakes: " + date.ToString("d") + ", 20000 km");
            Assert.Equal("Brakes", (string)checkup["InspectionType"]);
            Assert.Null((string)checkup["OtherTypeName"]);
            Assert.Equal(20000, (int)checkup["Kilometers"]);
        }

        [Fact]
        public void PushesOpenTheVtiTheCarProfileAndTheAlerts()
        {
            OpenMyCar();
            Screen.Tap("Profile");
            // Each push template is sent with the same value as its extra, paired with the page
            // the notification should open.
            foreach (var (template, page) in new[] { ("MYCAR_ITV", "EditVtiPage"), ("MYCAR_PROFILE", "EditCarProfilePage"), ("MYCAR_ALERTS", "AlertsConfigurationPage") })
            {
                Screen.Run("push message=Your car msgid=" + template + " extra=" + template);
                Screen.Run("open 1");
                Screen.WaitFor("== " + page);
                Screen.Run("back");
                // Going back returns to My car with its tab still marked as current.
                Assert.Contains("*My car", Screen.WaitFor("== MyCarPage"));
            }
        }

        [Fact]
        public void VtiDateIsSavedFromTheInspectionRow()
        {
            var (service, _) = OpenMyCar();
            Screen.WaitFor("Vehicle inspection: Date not set");
            Screen.Tap(Num("Vehicle inspection: Date not set"));
            Screen.WaitFor("== EditVtiPage");
            // The earliest day the dialog offers is tomorrow: today is not taken.
            var picker = Num("BorderlessDatePicker");
            // The picker's earliest day is tomorrow, so setting today makes the date command throw
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => Screen.Run("date " + picker + " " + DateTime.Today.ToString("yyyy-MM-dd")));
            var date = DateTime.Today.AddMonths(3);
            Screen.Run("date " + picker + " " + date.ToString("yyyy-MM-dd"));
            Screen.Tap("Save");
            Screen.WaitFor("== MyCarPage");
            // Saved in the same form as checkup dates: Unix milliseconds of local midnight, three
            // months ahead.
            Assert.Equal(new DateTimeOffset(date).ToUnixTimeMilliseconds(), (long)service.Car["vtiDate"]);
            Assert.DoesNotContain("Date not set", Screen.Run("wait 1"));
        }

        [Fact]
        public void CarProfileSendsOnlyTheChangedFields()
        {
            var (service, _) = OpenMyCar();
            Screen.Tap("Car profile");
            Screen.WaitFor("== EditCarProfilePage");
            Screen.Type("License plate", "9876ZZZ");
            Screen.Type("Mileage (km)", "42000");
            Screen.Tap("Save");
            var screen = Screen.WaitFor("9876ZZZ");
            // Only the edited plate and mileage reach the server; untouched fuel type and insurer
            // stay null on the car.
            Assert.Contains("42", screen);
            Assert.Equal(42000, (double)service.Car["Mileage"]);
            Assert.Null(service.Car["FuelType"]);
            Assert.Null(service.Car["InsuranceCompany"]);
        }

        [Fact]
        public void RegistrationEndsOnTheSimplifiedProfileWhoseFuelAndInsuranceMyCarShows()
        {
            // With completeProfile, registration ends on the simplified car profile instead of the
            // main tabs.
            Owner.SignUpOwnerWithCar(completeProfile: true);
            Assert.Contains("Complete your car profile", Screen.Text);
            Screen.Pick("Insurance company", "Atlas Auto");
            Screen.Pick("Insurance renewal month", "March");
            Screen.Tap("Third party");
            Screen.Pick("Fuel type", "Diesel");
            Screen.Tap("Save");
            Screen.WaitFor("tabs:");
            Screen.Tap("My car");
            // The profile summary reads insurer, insurance kind and renewal month on one line, and
            // year, fuel and plate on another.
            Assert.Contains("Atlas Auto · Third party · March", Screen.WaitFor("2017 · Diesel · 1234BCD"));
        }

        [Fact]
        public void CarProfileTakesACatalogueOrManualModelAndTheInsurance()
        {
            var (service, _) = OpenMyCar();
            Screen.Tap("Car profile");
            // The make, model and year picks go through Owner.Retry; each later picker depends on
            // the choice before it.
            Owner.Retry(() => Screen.Pick("Make", "Toyota"));
            Owner.Retry(() => Screen.Pick("Model", "Corolla"));
            // With a make and model but no year, Save stays disabled.
            Assert.Contains("Button \"Save\" (disabled)", Screen.Text);  // a year is needed
            Owner.Retry(() => Screen.Pick("Year", "2020"));
            Screen.Pick("Fuel type", "Diesel");
            Screen.Pick("Insurance company", "Atlas Auto");
            Screen.Pick("Insurance renewal month", "March");
            Screen.Tap("Third party");
            Screen.Tap("Save");
            Screen.WaitFor("Toyota Corolla");
            Assert.Contains("Atlas Auto · Third party · March", Screen.WaitFor("2020 · Diesel · 1234BCD"));
            var car = service.Car;
            // Diesel is stored as FuelType 2 and Third party as InsuranceType 2. The renewal month
            // is stored as a date whose month is 3.
            Assert.Equal(30102, (long)car["OBDYearId"]);
            Assert.Equal(2, (int)car["FuelType"]);
            Assert.Equal(2, (int)car["InsuranceType"]);
            Assert.Equal(3, DateTimeOffset.FromUnixTimeMilliseconds((long)car["InsuranceExpirationDate"]).Month);

            // A car not in the catalogue: typed names go, the catalogue ids are cleared.
            Screen.Tap("Car profile");
            // The form reopens with the saved values already filled in.
            Assert.Contains("Picker \"Insurance renewal month\" = \"March\"", Screen.WaitFor("== EditCarProfilePage"));
            // The manual-entry switch replaces the catalogue pickers with typed entries.
            Screen.Tap("I can't find my car");
            Screen.Type("Make", "Lada");
            Screen.Type("Model", "Niva");
            Screen.Type(Num("Entry \"Year\""), "1990");
            Screen.Tap("Save");
            Screen.WaitFor("Lada Niva");
            Assert.Equal(1990, (int)service.Car["ManufacturingYear"]);
            // After a manual model, the catalogue year id is cleared and the typed year is stored
            // instead.
            Assert.Null((long?)service.Car["OBDYearId"]);
        }
    }
}

namespace PelteTix.Tests
{
    /// <summary>My Car settings: alerts, usage hours, speed alert, places, device info, repair shops.</summary>
    public class MyCarSettingsTests
    {
        /// <summary>
        /// Opens My car with the given records, then the alerts page, and returns the records for
        /// checks.
        /// </summary>
        static JObject OpenAlerts(Action<JObject> records = null)
        {
            var (_, rec) = MyCarTests.OpenMyCar(records);
            // The first element after the toolbar marker is the button that opens the alerts
            // configuration.
            Screen.Tap(MyCarTests.Num("toolbar:", after: true));
            Screen.WaitFor("== AlertsConfigurationPage");
            return rec;
        }

        /// <summary>
        /// Single throws when the records hold no alert, or several, of the given type.
        /// </summary>
        static JToken Alert(JObject rec, int type) => rec["alerts"].Single(a => (int)a["EventType"] == type);

        [Fact]
        public void AlertsToggleOnTheServerAndShowOnlyTheLinksTheServerHas()
        {
            // Removing every alert of type 9 before the page opens hides the Speed limit link,
            // while Places and Usage hours stay.
            var rec = OpenAlerts(r => ((JArray)r["alerts"]).Where(a => (int)a["EventType"] == 9).ToList().ForEach(a => a.Remove()));
            var screen = Screen.Run("screen");
            Assert.Contains("Button \"Places\"", screen);
            Assert.Contains("Button \"Usage hours\"", screen);
            Assert.DoesNotContain("Speed limit", screen);
            Assert.False((bool)Alert(rec, 4)["Active"]);
            Screen.Toggle(MyCarTests.Num("Towing", after: true));
            // Toggling the element after Towing flips alert type 4 in the records, so the change
            // reached the server.
            Assert.True((bool)Alert(rec, 4)["Active"]);
        }

        [Fact]
        public void UsageHoursOfAWeekdayAreSavedAsMillisecondsFromMidnight()
        {
            var rec = OpenAlerts();
            Screen.Tap("Usage hours");
            Screen.WaitFor("== UsageHoursPage");
            Screen.Toggle(MyCarTests.Num("Label \"Tuesday\"", after: true));
            // The first numbered element after the Tuesday label serves as the toggle and the
            // start-time picker, and the end-time picker is the next number.
            var start = int.Parse(MyCarTests.Num("Label \"Tuesday\"", after: true));
            Screen.Run("time " + start + " 08:30");
            Screen.Run("time " + (start + 1) + " 18:00");
            Screen.Tap("Save");
            Screen.WaitFor("== AlertsConfigurationPage");
            var hours = rec["usageHours"];
            Assert.False((bool)hours["Tuesday"]);
            // Times are stored as milliseconds from midnight: 08:30 is 8.5 × 3,600,000 =
            // 30,600,000, and 18:00 is 18 × 3,600,000 = 64,800,000.
            Assert.Equal(30600000, (int)hours["TuesdayStart"]);
            Assert.Equal(64800000, (int)hours["TuesdayEnd"]);
            // The toggled Tuesday flag is saved as false, while Monday stays true.
            Assert.True((bool)hours["Monday"]);
        }

        [Fact]
        public void SpeedLimitBelow50IsRefusedByTheServerAndOneOfAtLeast50IsSaved()
        {
            var rec = OpenAlerts();
            Screen.Tap("Speed limit");
            Screen.WaitFor("== MaxSpeedAlertConfigurationPage");
            // Below 50 the form warns, and the server refuses it.
            var screen = Screen.Type("Speed limit (km/h)", "40");
            // Below 50 the form warns, but Save still sends the value.
            Assert.Contains("Enter a valid speed", screen);
            Screen.Tap("Save");
            Screen.WaitFor("ALERT \"Alerts\" \"Your alert settings could not be saved. Please try again later.\"");
            // Answer dismisses the server-refusal alert, and the app stays on the speed page.
            Assert.StartsWith("== MaxSpeedAlertConfigurationPage", Screen.Answer());
            // Read as int?, so a missing maxSpeed counts as null and still differs from 40.
            Assert.NotEqual(40, (int?)rec["maxSpeed"]);
            Screen.Type("Speed limit (km/h)", "90");
            Screen.Tap("Save");
            Screen.WaitFor("== AlertsConfigurationPage");
            Assert.Equal(90, (int)rec["maxSpeed"]);
        }

        [Fact]
        public void PlacesAreAddedFromTheLastPositionAndDeletedBySwipe()
        {
            // The records hold one place, Work, with id 5001, a radius of 300 and only the arrival
            // alert on.
            var rec = OpenAlerts(r => r["places"] = JArray.Parse("[{\"Id\":5001,\"PlaceName\":\"Work\",\"PlaceSearch\":\"Gran Via 1\",\"Latitude\":40.42,\"Longitude\":-3.70,\"Radius\":300,\"InAlert\":true,\"OutAlert\":false,\"StopAlert\":false,\"Active\":true}]"));
            Screen.Tap("Places");
            Screen.WaitFor("Work");
            Screen.Tap("New place");
            Screen.WaitFor("== PlaceEditPage");
            Screen.Type("Name", "Gym");
            Screen.Tap("Save");
            Screen.WaitFor("Gym");
            // The new place takes the last known position, so its latitude must not be zero.
            Assert.Contains(rec["places"], p => (string)p["PlaceName"] == "Gym" && (double)p["Latitude"] != 0);

            Screen.Run("swipe " + MyCarTests.Num("Label \"Work\""));
            var screen = Screen.Run("screen");
            // The swipe may show a Delete action or go straight to a confirm alert, so both paths
            // are handled: tap Delete if no alert shows yet, then confirm if an alert appears.
            if (!screen.Contains("ALERT")) screen = Screen.Tap("Delete");
            if (screen.Contains("ALERT")) Screen.Answer("Delete");
            Assert.DoesNotContain("Work", Screen.Run("wait 1"));
            // The place is gone from the records as well as from the list.
            Assert.DoesNotContain(rec["places"], p => (string)p["PlaceName"] == "Work");
        }

        [Fact]
        public void PlaceIsMovedBySearchAndLongPressWithItsAlertsAndPosted()
        {
            var rec = OpenAlerts(r => r["places"] = JArray.Parse("[{\"Id\":5001,\"PlaceName\":\"Work\",\"PlaceSearch\":\"Gran Via 1\",\"Latitude\":40.42,\"Longitude\":-3.70,\"Radius\":300,\"InAlert\":true,\"OutAlert\":false,\"StopAlert\":false,\"Active\":true}]"));
            Screen.Tap("Places");
            Screen.Tap(MyCarTests.Num("Label \"Work\""));
            Screen.WaitFor("== PlaceEditPage");

            // A place picked in the search takes its name, address and position.
            Screen.Tap(MyCarTests.Num("ic_toolbar_search"));
            Screen.Type(MyCarTests.Num("Search for an address"), "Retiro");
            Screen.Tap(MyCarTests.Num("Retiro</b> Park"));
            var screen = Screen.WaitFor("Label \"Plaza de la Independencia 7 28001 Madrid\"");
            Assert.Contains("Entry \"Name\" = \"Retiro Park\"", screen);
            // The search result sets name, address and circle centre, while the radius stays at
            // the place's 300.
            Assert.Contains("circle r=300 @40.41530,-3.68450", screen);

            // A long press moves it there with the address found, keeping the name.
            Screen.Run("mappress " + MyCarTests.Num("Map center") + " 40.4190 -3.6925");
            Assert.Contains("Plaza de Cibeles 1", Screen.WaitFor("circle r=300 @40.41900,-3.69250"));

            Screen.Tap("Set up alerts");
            // Arrival was on and is toggled off, and stopping is toggled on, giving the (false,
            // false, true) checked below.
            Screen.Toggle(MyCarTests.Num("When my car arrives", after: true));
            Screen.Toggle(MyCarTests.Num("When my car stops here", after: true));
            Screen.Run("back");
            Screen.Tap("Save");
            Screen.WaitFor("== PlacesPage");
            // Still a single place with id 5001, so the edit updated it rather than adding a new
            // one.
            var place = Assert.Single(rec["places"]);
            Assert.Equal(5001, (long)place["Id"]);
            Assert.Equal("Retiro Park", (string)place["PlaceName"]);
            Assert.StartsWith("Plaza de Cibeles 1", (string)place["PlaceSearch"]);
            Assert.Equal(40.419, (double)place["Latitude"]);
            Assert.Equal((false, false, true), ((bool)place["InAlert"], (bool)place["OutAlert"], (bool)place["StopAlert"]));
        }

        [Fact]
        public void DeviceInfoShowsImeiAndSimNumber()
        {
            MyCarTests.OpenMyCar();
            var screen = Screen.Tap("My device");
            Assert.Contains("IMEI: 3569380356", screen);
            Assert.Contains("Phone number: 89340711", screen);
        }

        [Fact]
        public void RepairShopsNearTheMapCentreShowOnTheMapAndInTheList()
        {
            MyCarTests.OpenMyCar();
            // The position is set before the page opens; the 2.6 km distance shown depends on it.
            Screen.Run("gps 40.4168 -3.7038");
            Screen.Tap("Repair shops");
            var screen = Screen.WaitFor("How to get there");
            Assert.Contains("marker_car_repair_shop", screen);
            // The distance label must follow the shop's name label directly, with only indentation
            // between them.
            Assert.Matches("Label \"City Car Repair\"\\n *Label \"2.6 km\"", screen);

            // A shop picked in the list shows on top, to call or to drive to.
            screen = Screen.Tap(MyCarTests.Num("Label \"City Car Repair\""));
            Assert.Contains("marker_car_repair_shop_big @40.39880,-3.68330", screen);
            Assert.DoesNotContain("See more", screen);
            // Captures the console the same way Printed does in the marketing tests, restoring it
            // even if the tap throws.
            var console = Console.Out;
            var printed = new System.IO.StringWriter();
            Console.SetOut(System.IO.TextWriter.Synchronized(printed));
            try { Screen.Tap("+34910000103"); }
            finally { Console.SetOut(console); }
            Assert.Contains("DIAL +34910000103", printed.ToString());
            Screen.Run("wait 1");
            Screen.Tap("How to get there");
            // The navigator page opens showing the chosen shop's name.
            Assert.Contains("Label \"City Car Repair\"", Screen.WaitFor("== NavigatorPage"));
        }
    }
}
