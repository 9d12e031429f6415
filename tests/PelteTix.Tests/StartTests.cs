/*
 * Tests drive the app through the text screen helper, whose output starts with "== " and the page
 * name. Both tests begin with Accounts.StartOnLanding. The first checks that the landing form at
 * start and the landing page reached by navigation show the same buttons. The second checks the
 * Sleep event, the background flag and when Settings.Current.IsConnected follows connectivity.
 */
using Android.Host;
using PelteTix.Helpers;
using PelteTix.Services;
using Xunit;

namespace PelteTix.Tests
{
    public class StartTests
    {
        [Fact]
        public void AppStartsOnTheLandingFormAndLandingPageShowsTheSameForm()
        {
            // At start the text is headed LoadingPage even though it already shows the landing
            // form, and no element on it may be disabled.
            var screen = Accounts.StartOnLanding();
            Assert.StartsWith("== LoadingPage", screen);
            Assert.Contains("Button \"Create account\"", screen);
            Assert.DoesNotContain("(disabled)", screen);

            // Navigation runs on the UI thread, and its result is read afterwards with a separate
            // "screen" command.
            AppHost.OnUiThread(() => LandingHelper.GoLandingPage(false));
            screen = Screen.Run("screen");
            Assert.StartsWith("== LandingPage", screen);
            Assert.Contains("Button \"Create account\"", screen);
            Assert.Contains("Button \"Log in\"", screen);
        }

        [Fact]
        public void SleepAndResumeFollowTheAppAndConnectivityIsReadAgainOnResume()
        {
            Accounts.StartOnLanding();
            var sleeps = 0;
            // The handler is added on the UI thread so that `sleeps` counts each Sleep event;
            // exactly one is expected after "sleep".
            AppHost.OnUiThread(() => App.Current.Sleep += (s, e) => sleeps++);

            Screen.Run("offline");
            Assert.False(Settings.Current.IsConnected);
            Screen.Run("online");
            Assert.True(Settings.Current.IsConnected);

            Assert.Contains("(in background)", Screen.Run("sleep"));
            Assert.True(App.Background);
            Assert.Equal(1, sleeps);
            // Asleep, the app does not follow connectivity; it reads it again on resume.
            Screen.Run("offline");
            Assert.True(Settings.Current.IsConnected);
            Screen.Run("resume");
            Assert.False(App.Background);
            // Resume reads connectivity again, so the "offline" set while asleep only shows up
            // now.
            Assert.False(Settings.Current.IsConnected);
            Screen.Run("online");
            Assert.True(Settings.Current.IsConnected);
        }
    }
}
