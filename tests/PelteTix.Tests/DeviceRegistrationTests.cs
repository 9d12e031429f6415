/*
 * Takes a new account through device registration in the app and checks both the screens and the
 * server store: entering a device code by typing or by camera scan, code validation, choosing a
 * car from the catalogue or by hand, the OBD port pages, extension-cable requests and the
 * connection wait. The helpers build on each other: TypeCode signs up and submits a code,
 * Activated calls it and waits for car selection, and ChooseCar fills the car form from that page.
 * Assertions read ServerHost.Store directly (services, sessions, contact requests and poll
 * counts), so they rely on the server and the app running in the same process.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using Android.Host;
using Newtonsoft.Json.Linq;
using PelteTix.Server;
using Xamarin.Forms;
using Xunit;
using ZXing.Common;
using ZXing.Net.Mobile.Forms;

namespace PelteTix.Tests
{
    public class DeviceRegistrationTests
    {
        /// <summary>
        /// Reads ServerHost.Store on every access, so helpers and tests see the store that the
        /// running server writes to.
        /// </summary>
        static Store Store => ServerHost.Store;

        /// <summary>A new account on the device code page, having typed the code.</summary>
        static string TypeCode(string code, string email = null)
        {
            // With no e-mail a fresh account is signed up; when one is given, the caller must
            // already be signed in on a screen that shows Start.
            email ??= Accounts.SignUp();
            Screen.Tap("Start");
            // Start, then manual entry, then the code and Accept is the path from a new account to
            // a submitted code.
            Screen.Tap("Type the code instead");
            Screen.Type("Device code", code);
            Screen.Tap("Accept");
            return email;
        }

        /// <summary>A new account whose device is active, on the car selection.</summary>
        static Service Activated(string code = null)
        {
            // Without a code, a free catalogue code is used, so activation succeeds and the app
            // moves on to car selection.
            var email = TypeCode(code ?? Owner.FreeDeviceCode());
            Screen.WaitFor("== CarModelSelectionPage");
            // Single fails if the new owner has zero or several services, so it also checks that
            // activation created exactly one.
            return Store.Services.Single(s => s.Owner == Store.UserByEmail(email));
        }

        /// <summary>
        /// Codes have the form "&lt;id&gt;-&lt;suffix&gt;", and the two halves look up the
        /// catalogue device: "999999-NOPE" splits into "999999" and "NOPE". A code without '-'
        /// throws IndexOutOfRangeException.
        /// </summary>
        static JObject Device(string code) => Store.CatalogueDevice(code.Split('-')[0], code.Split('-')[1]);

        static void ChooseCar(string maker, string model, string year)
        {
            // Make, model and year are picked in that order, because each picker depends on the
            // one before it; changing Make empties Model, as a later test checks.
            Owner.Retry(() => Screen.Pick("Make", maker));
            Owner.Retry(() => Screen.Pick("Model", model));
            Owner.Retry(() => Screen.Pick("Year", year));
            // The plate is typed with a space, and the server stores it as "1234BCD", as the first
            // test checks.
            Screen.Type("License plate", "1234 BCD");
            Screen.Tap("Continue");
        }

        /// <summary>What the app writes on the console (the browser and dialer stand-ins) while it acts.</summary>
        static string Printed(Action action)
        {
            // Console.Out is swapped for a StringWriter and restored in finally, so a failing
            // action still leaves the console as it was.
            var console = Console.Out;
            var text = new StringWriter();
            Console.SetOut(text);
            try { action(); }
            finally { Console.SetOut(console); }
            // Only the text written during the action is returned; the tests search it for BROWSER
            // and DIAL lines.
            return text.ToString();
        }

        static string QrPicture(string text)
        {
            // Each picture gets a unique temporary path, so repeated scans never reuse a file.
            var path = Path.Combine(Path.GetTempPath(), "qr-" + Guid.NewGuid().ToString("N") + ".png");
            // ZXing encodes the text as a 240x240 QR image, and the view's Source is a
            // StreamImageSource that supplies the PNG.
            var view = new ZXingBarcodeImageView { BarcodeOptions = new EncodingOptions { Width = 240, Height = 240 }, BarcodeValue = text };
            // Result blocks until the stream is ready; the PNG is copied to the file, and both
            // streams are disposed before the path is returned.
            using (var png = ((StreamImageSource)view.Source).Stream(CancellationToken.None).Result)
            using (var file = File.Create(path))
                png.CopyTo(file);
            return path;
        }

        [Fact]
        public void AnOwnerRegistersADeviceByTypedCodeAndACarAndTheSessionReportsThem()
        {
            var email = Owner.SignUpOwnerWithCar();
            var user = Store.UserByEmail(email);
            var service = Store.Services.Single(s => s.Owner == user);
            // The plate typed as "1234 BCD" is stored without the space.
            Assert.Equal("1234BCD", (string)service.Car["Plate"]);
            Assert.Equal("Ibiza", (string)service.Car["Model"]);

            string token;
            // The last session entry that belongs to this user supplies a token, so the test can
            // call the API as the app does; the lock guards the shared dictionary while it is
            // read.
            lock (Store) token = Store.Sessions.Last(s => s.Value == user).Key;
            using var http = new HttpClient();
            http.DefaultRequestHeaders.Add("Token", token);
            // With that token, V2/session must report the same service, device and vehicle ids,
            // and AssociationState 1 for the device.
            var session = JObject.Parse(http.GetStringAsync(AppHost.ApiUrl + "V2/session").Result);
            Assert.Equal(service.Id, (long)session["Service"]["Id"]);
            Assert.Equal((long)service.Device["Id"], (long)session["Device"]["Id"]);
            Assert.Equal(1, (int)session["Device"]["AssociationState"]);
            Assert.Equal((long)service.Car["VehicleId"], (long)session["Vehicle"]["Id"]);
        }

        [Fact]
        public void TheCameraReadsTheDeviceQrAndActivatesIt()
        {
            var email = Accounts.SignUp();
            Screen.Tap("Start");
            Screen.Tap("Scan code");
            Assert.Contains("Camera scanning", Screen.WaitFor("== QrScanPage"));

            // A picture with no code is not read; a code of another shape is refused.
            var blank = Path.Combine(Path.GetTempPath(), "blank-" + Guid.NewGuid().ToString("N") + ".png");
            File.WriteAllBytes(blank, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAAAAAA6fptVAAAACklEQVR4nGP4DwABAQEAsTj2FAAAAABJRU5ErkJggg=="));
            Screen.Run("scan " + blank);
            // Screen.Text is read without waiting: a picture with no code must leave the scan page
            // open and raise no alert.
            Assert.StartsWith("== QrScanPage", Screen.Text);
            Assert.DoesNotContain("ALERT", Screen.Text);
            // A readable QR whose text is not a device code is refused with an alert.
            Screen.Run("scan " + QrPicture("not a device"));
            Assert.Contains("This device code is not valid", Screen.WaitFor("ALERT"));
            Screen.Answer("Accept");

            // A QR holding a free catalogue code activates the device and moves on to car
            // selection, creating exactly one service for the user.
            Screen.Run("scan " + QrPicture(Owner.FreeDeviceCode()));
            Screen.WaitFor("== CarModelSelectionPage");
            Assert.Single(Store.Services, s => s.Owner == Store.UserByEmail(email));
        }

        [Fact]
        public void TheScanClosesWhenNoCodeIsReadInTime()
        {
            Accounts.SignUp();
            // QrScanTimeout is static, so the old value is kept and restored in finally; otherwise
            // later tests would see 1.
            var timeout = PelteTix.Tenant.QrScanTimeout;
            PelteTix.Tenant.QrScanTimeout = 1;
            try
            {
                Screen.Tap("Start");
                Screen.Tap("Scan code");
                // With the timeout set to 1, the alert must appear within the 5 seconds WaitFor
                // allows.
                Assert.Contains("ALERT", Screen.WaitFor("ALERT", TimeSpan.FromSeconds(5)));
                Screen.Answer("Accept");
                // Accepting the alert returns to the explanation page shown before scanning.
                Assert.StartsWith("== QrExplanationPage", Screen.WaitFor("== QrExplanationPage"));
            }
            finally { PelteTix.Tenant.QrScanTimeout = timeout; }
        }

        [Fact]
        public void TypedCodesAreCheckedByShapeCatalogueOwnerAndDevicesPerUser()
        {
            // Too short, or with no separator: the code can't be sent.
            var email = TypeCode("12");
            // Accept stays disabled for "12", and also for "100001RVG38KFE", which is long enough
            // but has no '-'.
            Assert.Contains("Button \"Accept\" (disabled)", Screen.Text);
            Screen.Type("Device code", "100001RVG38KFE");
            Assert.Contains("Button \"Accept\" (disabled)", Screen.Text);

            // Well formed but not in the catalogue.
            Screen.Type("Device code", "999999-NOPE");
            // A well-formed code is sent, and the server answers "not valid" because the catalogue
            // has no such device.
            Screen.Tap("Accept");
            Assert.Contains("This device code is not valid", Screen.WaitFor("ALERT"));
            Screen.Answer("Accept");

            // Another owner's device.
            var other = new User { Id = -4, EnterpriseKey = "PTX-ES-7F3A21", Email = "other4@example.com" };
            var code = Owner.FreeDeviceCode();
            // Activate binds the device to a user other than the signed-in one, so the app's
            // request for this code is refused as belonging to another account.
            Store.Activate(other, Device(code));
            Screen.Type("Device code", code);
            Screen.Tap("Accept");
            Assert.Contains("already registered to another account", Screen.WaitFor("ALERT"));
            Screen.Answer("Accept");

            // A second device for an owner who already has the enterprise's one.
            Store.Activate(Store.UserByEmail(email), Device(Owner.FreeDeviceCode()));
            Screen.Type("Device code", Owner.FreeDeviceCode());
            Screen.Tap("Accept");
            Assert.Contains("already has the maximum number of devices", Screen.WaitFor("ALERT"));
            Screen.Answer("Accept");

            // The session ended on the server: back to the landing.
            lock (Store) Store.Sessions.Clear();
            Screen.Tap("Accept");
            Screen.WaitFor("ALERT");
            Screen.Answer("Accept");
            Assert.Contains("Button \"Create account\"", Screen.WaitFor("== LandingPage"));
        }

        [Fact]
        public void TheChosenCarLeadsToItsPortPageOrToTheIncompatibleAlert()
        {
            Activated();
            ChooseCar("Renault", "Twizy", "2020");
            // An incompatible car shows an alert with the support phone number instead of a port
            // page.
            Assert.Contains("900 100 200", Screen.WaitFor("ALERT"));
            Screen.Answer("Accept");

            // A position with no picture of its own: the generic port page, with the help video.
            ChooseCar("Renault", "Clio", "2018");
            Screen.WaitFor("== CarObdPortGenericPage");
            // Printed captures the BROWSER line that the help button writes, naming the video it
            // opens.
            Assert.Contains("BROWSER https://www.peltetix.example/videos/obd.mp4", Printed(() => Screen.Tap("Help me find it")));
            Screen.Back();
            // Another make: the Model picker opens again on its models.
            Assert.Contains("Picker \"Model\" = \"\"\n", Screen.Pick("Make", "Seat"));

            // A known position without a cable, then one that needs it.
            ChooseCar("Seat", "Ibiza", "2017");
            // The 2017 Ibiza has a known port position with no cable advice; the 2021 one has
            // another position and recommends the cable.
            var port = Screen.WaitFor("== CarObdPortInformationPage");
            Assert.Contains("img_obd_position_steering_wheel_under_left", port);
            Assert.DoesNotContain("Extension cable recommended", port);
            Screen.Back();
            ChooseCar("Seat", "Ibiza", "2021");
            Assert.Contains("img_obd_position_dashboard_console_right", Screen.WaitFor("== CarObdPortInformationPage"));
            Assert.Contains("Extension cable recommended", Screen.Text);
        }

        [Fact]
        public void ACarNotInTheCatalogueIsTypedAndCreatedByHand()
        {
            var service = Activated();
            // Manual entry accepts any make and model; the server removes the plate's hyphens, so
            // M-1234-AB becomes M1234AB.
            Screen.Tap("I can't find my car");
            Screen.WaitFor("== CarModelManualPage");
            Screen.Type("Make", "Lada");
            Screen.Type("Model", "Niva");
            Screen.Type("Year", "1999");
            Screen.Type("License plate", "M-1234-AB");
            Screen.Tap("Continue");
            Screen.WaitFor("== CarObdPortGenericPage");
            // The car may be saved after the page changes, so the check runs through Retry; if Car
            // or its Model is still null, an ArgumentException is thrown.
            Owner.Retry(() => Assert.Equal("Niva", (string)service.Car?["Model"] ?? throw new ArgumentException()));
            Assert.Equal("Lada", (string)service.Car["Maker"]);
            Assert.Equal(1999, (int)service.Car["ManufacturingYear"]);
            Assert.Equal("M1234AB", (string)service.Car["Plate"]);
            // A car typed by hand has no catalogue year, so OBDYearId is stored as JSON null.
            Assert.Equal(JTokenType.Null, service.Car["OBDYearId"].Type);
        }

        [Fact]
        public void AnExtensionCableIsRequestedAndSupportCalled()
        {
            Activated();
            ChooseCar("Seat", "Ibiza", "2021");
            Screen.WaitFor("== CarObdPortInformationPage");
            Screen.Tap("Request an extension cable");
            var form = Screen.WaitFor("== CarObdRequestCablePage");
            // Passing the form as the message prints the whole screen if the owner's name is
            // missing.
            Assert.True(form.Contains("Ana Ruiz"), form);
            // Tapping the number writes a DIAL line with the digits and no spaces.
            Assert.Contains("DIAL 900100200", Printed(() => Screen.Tap("900 100 200")));

            // Counting the requests first lets Skip(before).Single() isolate the one this send
            // adds, whatever earlier tests stored.
            var before = Store.ContactRequests.Count;
            Screen.Tap("Send request");
            Screen.WaitFor("== AlertDialog");
            // The alert's button label is not hard-coded: the last line containing "] Button" is
            // taken and its first quoted text tapped, so a line with Button "OK" taps OK.
            Screen.Tap(Screen.Text.Split('\n').Last(l => l.Contains("] Button")).Split('"')[1]);
            Assert.StartsWith("== CarObdPortInformationPage", Screen.WaitFor("== CarObdPortInformationPage"));
            // The stored request carries the contact name from the form and the car model in its
            // content.
            var request = Store.ContactRequests.Skip(before).Single();
            Assert.Equal("Ana Ruiz", (string)request["name"]);
            Assert.Contains("Ibiza", (string)request["content"]);
        }

        [Fact]
        public void ThreeIncorrectVinAnswersEndTheWaitWithAnError()
        {
            // With the code from FreeDeviceCode(3), the wait ends in an error after the four polls
            // checked below.
            var service = Activated(Owner.FreeDeviceCode(3));
            ChooseCar("Seat", "Ibiza", "2017");
            Screen.WaitFor("== CarObdPortInformationPage");
            Screen.Tap("Continue");
            Screen.WaitFor("== DeviceConnectionPage");
            // The alert arrives only after several polls, hence the 20-second limit.
            Screen.WaitFor("ALERT", TimeSpan.FromSeconds(20));
            Assert.Equal(4, service.Polls);
            Screen.Answer("Accept");
            // Accepting the error returns to the port page, from which the owner can try again.
            Assert.StartsWith("== CarObdPortInformationPage", Screen.WaitFor("== CarObdPortInformationPage"));
        }

        [Fact]
        public void TheWaitPausesAsleepAndItsHelpPageGoesBackOrCancelsTheRegistration()
        {
            // A device that never sees the car: the app keeps asking.
            var service = Activated(Owner.FreeDeviceCode(0));
            ChooseCar("Renault", "Clio", "2018");
            Screen.WaitFor("== CarObdPortGenericPage");
            Screen.Tap("Continue");
            Screen.WaitFor("== DeviceConnectionPage");

            // Asleep, the app doesn't ask; awake, it asks again.
            Screen.Run("sleep");
            // Polls are counted before and after each wait: unchanged while the app is asleep,
            // higher after it resumes.
            var polls = service.Polls;
            Screen.Run("wait 3");
            Assert.Equal(polls, service.Polls);
            Screen.Run("resume");
            Screen.Run("wait 3");
            Assert.True(service.Polls > polls);

            // The help page stops the wait: its video, back to the wait, then cancel the registration.
            Screen.Tap("Need help?");
            Screen.WaitFor("== DeviceConnectionHelpPage");
            Assert.Contains("BROWSER https://www.peltetix.example/videos/help.mp4", Printed(() => Screen.Tap("Watch the video")));
            // On the help page the count must stay the same, which shows that the wait stops
            // there.
            polls = service.Polls;
            Screen.Run("wait 3");
            Assert.Equal(polls, service.Polls);
            // Back returns to the connection wait; Cancel on the help page asks for confirmation
            // and, after Yes, ends on the landing page.
            Screen.Tap("Back");
            Screen.WaitFor("== DeviceConnectionPage");
            Screen.Tap("Need help?");
            Screen.WaitFor("== DeviceConnectionHelpPage");
            Screen.Tap("Cancel");
            Assert.Contains("Cancel registration", Screen.WaitFor("ALERT"));
            Screen.Answer("Yes");
            Assert.Contains("Button \"Create account\"", Screen.WaitFor("== LandingPage"));
        }
    }
}
