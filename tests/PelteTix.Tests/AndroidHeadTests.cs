/*
 * Drives the app through Screen commands and checks the Android-side effects on shared static
 * state: the phone's notification list, the server store's push ids, the recorded analytics events
 * and crash errors, the entry renderer's output and the image memory cache. Each test reaches a
 * known screen through the Accounts or Owner helpers, then acts with Screen.Run or Screen.Tap and
 * asserts on the returned screen text or on those statics. Tests that change shared state (seeded
 * promotions, the notifications-enabled flag, recorded events or errors) restore it in finally or
 * clear it first, because the app and server live on across tests.
 */
using System;
using System.Linq;
using Android.Host;
using Newtonsoft.Json.Linq;
using PelteTix.Server;
using Xunit;
using AppCenterAnalytics = Microsoft.AppCenter.Analytics.Analytics;
using Crashes = Microsoft.AppCenter.Crashes.Crashes;

namespace PelteTix.Tests
{
    /// <summary>The Android head: pushes and notifications, the push token, analytics, crash reports, memory trim, renderers.</summary>
    public class AndroidHeadTests
    {
        /// <summary>
        /// Looks up the server's record for the user, so tests check what the app registered on the
        /// back end rather than what it displays.
        /// </summary>
        static User ServerUser(string email) => ServerHost.Store.UserByEmail(email);

        [Fact]
        public void PushBecomesOneNotificationWhileSignedInAndOpeningItRoutesToMyCar()
        {
            Accounts.StartOnLanding();
            // Sent on the landing page before anyone has signed in, this push must not produce a
            // notification.
            Screen.Run("push message=Your car reports a failure msgid=f1 extra=MYCAR_FAILURE");
            Assert.Empty(Android.Host.Phone.Notifications);

            Owner.SignUpOwnerWithCar();
            // Moving to Profile first means the later "*My car" check shows that opening the
            // notification changed tabs.
            Screen.Tap("Profile");
            Screen.Run("push message=Your car reports a failure msgid=f2 extra=MYCAR_FAILURE");
            // A repeat of a message id is dropped, and so is a message with no text.
            Screen.Run("push message=Your car reports a failure msgid=f2 extra=MYCAR_FAILURE");
            Screen.Run("push msgid=f3 extra=MYCAR_FAILURE");
            // Of f2, the repeated f2 and the textless f3, only the first f2 is kept, so the list
            // holds exactly one entry, numbered 1.
            Assert.Equal("== notifications\n  (1) \"Your car reports a failure\"\n", Screen.Run("notifications"));

            // Opening notification 1 must show My car as the current tab and remove the
            // notification from the phone's list.
            Assert.Contains("*My car", Screen.Run("open 1"));
            Assert.Empty(Android.Host.Phone.Notifications);
        }

        [Fact]
        public void MarketingPushOpensThePromotionAndABrokenOfferLinkIsReportedAsACrash()
        {
            // Reading ApiUrl starts the server once, so ServerHost.Store exists before its seed is
            // edited.
            _ = AppHost.ApiUrl;
            var store = ServerHost.Store;
            // The store is shared with the running server, so the seed is changed under its lock;
            // participant 190 gets an ExternalUrl that is not a URI, which the tap below is
            // expected to fail on.
            lock (store)
                ((JArray)store.Seed["promotions"]).Add(JObject.FromObject(new
                {
                    ParticipantId = 190, Title = "Broken offer", Synopsis = "s", Description = "d", Conditions = "c", PromotionalCode = "X",
                    CodeType = 0, ButtonText = "Open the offer", ExternalUrl = "no address here", ImagesIds = new long[0], EndsInDays = 5,
                    Tags = new[] { "Fuel" }, Places = new object[0]
                }));
            // The finally block removes participant 190 again, so later tests see the original
            // promotions even when an assertion here fails.
            try
            {
                Owner.SignUpOwnerWithCar();
                // The mrktg extra starts with 190, the ParticipantId seeded above, and opening the
                // notification must land on that promotion's details page.
                Screen.Run("push message=A new offer for you msgid=m1 mrktg=190/7");
                Assert.StartsWith("== PromotionDetailsPage", Screen.Run("open 1"));
                Screen.WaitFor("Broken offer");

                // Errors recorded earlier are cleared under the list's lock, so Assert.Single sees
                // only what tapping the offer button reports.
                lock (Crashes.Errors) Crashes.Errors.Clear();
                Screen.Tap("Open the offer");
                var (error, properties) = Assert.Single(Crashes.Errors);
                Assert.IsType<UriFormatException>(error);
                Assert.Contains("Broken offer", properties["Advertisement"]);
            }
            finally
            {
                lock (store)
                    store.Seed["promotions"].First(p => (long)p["ParticipantId"] == 190).Remove();
            }
        }

        [Fact]
        public void PushTokenIsRegisteredOnlyForASignedInUserWhoAllowsNotificationsAndDroppedOnLogOut()
        {
            Accounts.StartOnLanding();
            // The token arrives while nobody is signed in; the app keeps it and registers it at a
            // later sign-in, as the tok-landing check shows.
            Screen.Run("token tok-landing");
            // Notifications are switched off for the next sign-up only; the finally block switches
            // them back on for the rest of this test and for other tests.
            Android.Support.V4.App.NotificationManagerCompat.Enabled = false;
            try
            {
                // Notifications not allowed: signing up registers no push.
                var blocked = ServerUser(Accounts.SignUp());
                Assert.Empty(blocked.PushIds);
            }
            finally { Android.Support.V4.App.NotificationManagerCompat.Enabled = true; }

            var email = Owner.SignUpOwnerWithCar();
            var user = ServerUser(email);
            // An owner who signs up with notifications allowed gets the token that arrived on the
            // landing page.
            Assert.Equal(new[] { "tok-landing" }, user.PushIds);
            Screen.Run("token tok-renewed");
            // A renewed token is added alongside the old one; OrderBy makes the check independent
            // of the order the server stores them in.
            Assert.Equal(new[] { "tok-landing", "tok-renewed" }, user.PushIds.OrderBy(p => p));

            Screen.Tap("Profile");
            Screen.Tap("Log out");
            Screen.Answer("Yes");
            Screen.WaitFor("== LandingPage");
            // Confirming the log-out removes every push id of that user on the server.
            Assert.Empty(user.PushIds);
            // Signed out, a new token is not sent.
            Screen.Run("token tok-out");
            Assert.DoesNotContain("tok-out", user.PushIds);
        }

        [Fact]
        public void PageViewsAndClicksReachTheAnalyticsStandInAsThisBrandNamesThem()
        {
            Accounts.StartOnLanding();
            // Events from earlier steps are cleared, so the list holds only what the Log in tap
            // produces.
            lock (AppCenterAnalytics.Events) AppCenterAnalytics.Events.Clear();
            Screen.Tap("Log in");
            Screen.WaitFor("== LoginPage");
            // Each event is flattened to "name key=value,key=value", so whole events can be
            // matched as single strings.
            var events = AppCenterAnalytics.Events.Select(e => e.name + " " + string.Join(",", e.properties.Select(p => p.Key + "=" + p.Value))).ToList();
            Assert.Contains("Click PageName=Landing,ClickLabel=Login", events);
            Assert.Contains("ScreenView PageName=Login", events);
        }

        [Fact]
        public void TheAppsEntryRendererIsAttachedToTheFieldsShownAndFollowsTheirValidation()
        {
            Accounts.StartOnLanding();
            // Tap returns the screen text, where each Entry line shows its label, its value, its
            // flags and the icon the renderer set.
            var screen = Screen.Tap("Create account");
            // BorderlessEntryRenderer sets up each field as it shows (OnElementChanged): a password toggle, nothing yet for the e-mail.
            Assert.Contains("Entry \"Password\" = \"\" (password) (icon ic_entry_password_show)\n", screen);
            Assert.Contains("Entry \"E-mail\" = \"\"\n", screen);
            // It follows the field's validation as it changes (OnElementPropertyChanged).
            Assert.Contains("Entry \"E-mail\" = \"ana\" (icon ic_entry_invalid)\n", Screen.Type("E-mail", "ana"));
            // A valid address replaces the invalid icon with the valid one on the same field.
            Assert.Contains("Entry \"E-mail\" = \"ana@example.com\" (icon ic_entry_valid)\n", Screen.Type("E-mail", "ana@example.com"));
        }

        [Fact]
        public void MemoryTrimEmptiesTheImageMemoryCache()
        {
            Owner.SignUpOwnerWithCar();
            Screen.Tap("Promotions");
            Screen.WaitFor("10% off your next refuel");
            // The promotions list loads images, so the memory cache holds entries before the trim
            // command runs.
            Assert.NotEqual(0, FFImageLoading.ImageService.Instance.MemoryCacheCount);
            Screen.Run("trim");
            Assert.Equal(0, FFImageLoading.ImageService.Instance.MemoryCacheCount);
        }
    }
}
