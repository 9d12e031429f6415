/*
 * End-to-end tests of sign-up, e-mail codes, log-in, blocking, password recovery and session
 * restore. They drive the app through Screen by typing, tapping and waiting for text, and they
 * read and edit the in-process server's Store directly. Most tests begin with Accounts.SignUp for
 * a fresh random account, then restart on the landing and walk one flow. Each alert is awaited
 * with Alert and dismissed with Screen.Answer before the next input. The test's own edits to
 * Store, such as expiring a code or blocking a user, are made under a lock on Store.
 */
using System;
using System.Linq;
using Android.Host;
using PelteTix.Server;
using Xunit;

namespace PelteTix.Tests
{
    public class AccountsTests
    {
        /// <summary>
        /// Every read goes to the live server state, so assertions see what the app's requests just
        /// did.
        /// </summary>
        static Store Store => ServerHost.Store;

        /// <summary>
        /// Ten hex characters of a new Guid make an address the server has not seen, so a test
        /// never meets another test's account.
        /// </summary>
        static string NewEmail() => "acc" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@example.com";

        /// <summary>
        /// Blocks until the screen text holds an ALERT and returns the whole text; the message is
        /// then searched within it.
        /// </summary>
        static string Alert() => Screen.WaitFor("ALERT");

        [Fact]
        public void RegisterWithTheEmailCodeSignsInOnTheDeviceRegistration()
        {
            var email = Accounts.SignUp();
            var user = Store.UserByEmail(email);
            // SignUp fills the form as Ana Ruiz, hence these expected names.
            Assert.Equal("Ana", user.Name);
            Assert.Equal("Ruiz", user.Surname);
            // A completed sign-up leaves the user signed in with an open server session.
            Assert.Contains(user, Store.Sessions.Values);
            Assert.StartsWith("== DeviceRegistrationWelcomePage", Screen.Text);
        }

        [Fact]
        public void RegistrationRefusesAKnownEmailAndAPasswordHoldingTheName()
        {
            var known = Accounts.SignUp();
            Accounts.OpenRegistrationForm(known);
            Assert.Contains("There is already an account with this e-mail.", Alert());
            // The form stays open after the alert, so only the e-mail and passwords are retyped;
            // the names stay Ana Ruiz, and "Ruiz2024x" holds the surname.
            Screen.Answer();

            Screen.Type("E-mail", NewEmail());
            Screen.Type("Password", "Ruiz2024x");
            Screen.Type("Repeat the password", "Ruiz2024x");
            Screen.Tap("Accept");
            Assert.Contains("The password is not secure enough.", Alert());
            Screen.Answer();
            Assert.StartsWith("== UserRegistrationPage", Screen.Text);
            // Cancel closes the form.
            Assert.Contains("Button \"Create account\"", Screen.Tap("Cancel"));
        }

        [Fact]
        public void CodePageRefusesWrongAndExpiredCodesAndResendsANewOne()
        {
            var email = NewEmail();
            Accounts.OpenRegistrationForm(email);
            Screen.WaitFor("Type the code we sent to " + email);
            var code = Store.CodeSentTo(email);

            // Picks a code that surely differs from the real one: if the server sent "000000",
            // "111111" is typed instead.
            Screen.Type("Code", code == "000000" ? "111111" : "000000");
            Screen.Tap("Accept");
            Assert.Contains("The code is not correct.", Alert());
            Screen.Answer();
            // A wrong code empties the entry.
            Assert.Contains("Entry \"Code\" = \"\"", Screen.WaitFor("Entry \"Code\" = \"\""));

            // The last code issued to this address is made to have expired a minute ago, so
            // retyping the correct code now hits the expiry check.
            lock (Store)
                Store.Codes.Last(c => c.Address == email).Expires = DateTime.UtcNow.AddMinutes(-1);
            Screen.Type("Code", code);
            Screen.Tap("Accept");
            Assert.Contains("The code has expired.", Alert());
            Screen.Answer();

            Screen.Tap("Send the code again");
            Assert.Contains("We have sent a new code.", Alert());
            Screen.Answer();
            // Neither a refused code nor a resend creates the user; it only appears once a code is
            // accepted.
            Assert.Null(Store.UserByEmail(email));
            Screen.Type("Code", Store.CodeSentTo(email));
            Screen.Tap("Accept");
            Assert.StartsWith("== DeviceRegistrationWelcomePage", Accounts.GoPast("== UserRegistrationEmailValidationPage"));
            Assert.NotNull(Store.UserByEmail(email));
        }

        [Fact]
        public void LogInOpensTheUsersFirstPage()
        {
            var email = Accounts.SignUp();
            Assert.StartsWith("== DeviceRegistrationWelcomePage", Accounts.LogIn(email, "Secret123"));
            // StartOnLanding cleared every session, so the sign-up session is gone and exactly one
            // session, the one from this log-in, belongs to the user.
            Assert.Single(Store.Sessions.Values, Store.UserByEmail(email));
        }

        [Fact]
        public void WrongPasswordsAlertAndTheFifthBlocksTheAccountForAWhileOrForGood()
        {
            var email = Accounts.SignUp();
            Accounts.StartOnLanding();
            Screen.Tap("Log in");
            Screen.Type("E-mail", email);
            // Four wrong passwords give only the generic message; the fifth starts the temporary
            // block.
            for (var i = 1; i <= 4; i++)
            {
                Screen.Type("Password", "Wrong" + i + "pass");
                Screen.Tap("Log in");
                Assert.Contains("\"The e-mail or password is not correct.\"", Alert());
                Screen.Answer();
            }
            Screen.Type("Password", "Wrong5pass");
            Screen.Tap("Log in");
            Assert.Contains("Please try again in 5 minutes.", Alert());
            Screen.Answer();
            // Blocked: even the right password is refused.
            Screen.Type("Password", "Secret123");
            Screen.Tap("Log in");
            Assert.Contains("Please try again in 5 minutes.", Alert());
            Screen.Answer();

            // Setting BlockedForGood directly tests the lasting block without more attempts; the
            // tap below resends the correct password still typed in the entry.
            lock (Store)
                Store.UserByEmail(email).BlockedForGood = true;
            Screen.Tap("Log in");
            Assert.Contains("Your account is blocked. Please reset your password to unlock it.", Alert());
            Screen.Answer();
            Assert.StartsWith("== LoginPage", Screen.Text);
            // A refused log-in opens no session.
            Assert.DoesNotContain(Store.UserByEmail(email), Store.Sessions.Values);
        }

        [Fact]
        public void RecoverThePasswordOfABlockedAccountAndLogInWithTheNewOne()
        {
            var email = Accounts.SignUp();
            lock (Store)
                Store.UserByEmail(email).BlockedForGood = true;
            Accounts.StartOnLanding();
            Screen.Tap("Log in");
            Screen.Tap("Forgot your password?");
            Screen.Type("E-mail", email);
            Screen.Tap("Send");
            Screen.WaitFor("Type the code we sent to " + email);
            Screen.Type("Code", Store.CodeSentTo(email));
            Screen.Tap("Accept");
            Screen.WaitFor("== PasswordRecoveryNewPasswordPage");
            Screen.Type("New password", "Changed456");
            Screen.Type("Repeat the new password", "Changed456");
            Screen.Tap("Accept");
            Screen.WaitFor("Your new password is ready.");
            // The dialog's button is tapped by the number shown before "Button" in the screen
            // text.
            Screen.Tap(System.Text.RegularExpressions.Regex.Match(Screen.Text, @"\[(\d+)\] Button").Groups[1].Value);

            var screen = Screen.WaitFor("== LoginPage");
            // The log-in page comes back with the recovered e-mail already filled in.
            Assert.Contains("Entry \"E-mail\" = \"" + email + "\"", screen);
            Screen.Type("Password", "Changed456");
            Screen.Tap("Log in");
            Assert.StartsWith("== DeviceRegistrationWelcomePage", Accounts.GoPast("== LoginPage"));
        }

        [Fact]
        public void RecoveryRefusesAnUnknownEmailAndABadCodeAndResendsTheCode()
        {
            var email = Accounts.SignUp();
            Accounts.StartOnLanding();
            Screen.Tap("Log in");
            var unknown = NewEmail();
            Screen.Type("E-mail", unknown);
            Screen.Tap("Forgot your password?");
            // The e-mail typed on the log-in page is carried over to the recovery form.
            Screen.WaitFor("Entry \"E-mail\" = \"" + unknown + "\"");
            Screen.Tap("Send");
            Assert.Contains("There is no account with this e-mail.", Alert());
            Screen.Answer();

            Screen.Type("E-mail", email);
            Screen.Tap("Send");
            Screen.WaitFor("Type the code we sent to " + email);
            var first = Store.CodeSentTo(email);
            Screen.Tap("Send the code again");
            Assert.Contains("We have sent a new code.", Alert());
            Screen.Answer();
            // A resend issues a different code from the first one.
            Assert.NotEqual(first, Store.CodeSentTo(email));

            // The superseded code still gets past the code page; the refusal only comes when the
            // new password is sent, and the app then goes back to the code page with an empty
            // entry.
            Screen.Type("Code", first);
            Screen.Tap("Accept");
            Screen.WaitFor("== PasswordRecoveryNewPasswordPage");
            Screen.Type("New password", "Changed456");
            Screen.Type("Repeat the new password", "Changed456");
            Screen.Tap("Accept");
            Assert.Contains("The code is not correct or has expired.", Alert());
            Screen.Answer();
            var screen = Screen.WaitFor("== PasswordRecoveryValidationCodePage");
            Assert.Contains("Entry \"Code\" = \"\"", screen);
            // The refused recovery leaves the old password in place.
            Assert.Equal("Secret123", Store.UserByEmail(email).Password);
        }

        [Fact]
        public void RestartSkipsTheLandingWithAKnownSessionAsksWhileOfflineAndShowsItWhenTheServerForgotIt()
        {
            var email = Accounts.SignUp();
            // With no network the session can't be restored: the app asks, and a retry once online goes on.
            Screen.Run("offline");
            AppHost.Start();
            // Offline, restoring the stored session fails with a retry prompt; the network is
            // switched back on before Retry is answered so the retry succeeds.
            Assert.Contains("ALERT \"Unable to start\" \"There is no connection.", Screen.WaitFor("ALERT"));
            Screen.Run("online");
            Screen.Answer("Retry");
            Assert.StartsWith("== DeviceRegistrationWelcomePage", Accounts.GoPast("== LoadingPage"));

            lock (Store)
                Store.Sessions.Clear();
            AppHost.Start();
            var screen = Screen.WaitFor("Button \"Create account\"");
            // With the server's sessions cleared, the restart shows the Create account button
            // while the page is still LoadingPage, and the account itself is kept.
            Assert.StartsWith("== LoadingPage", screen);
            Assert.NotNull(Store.UserByEmail(email));
        }

        [Fact]
        public void CancellingTheRegistrationLogsOutOnTheServerAndTheRestartShowsTheLanding()
        {
            var email = Accounts.SignUp();
            var user = Store.UserByEmail(email);
            // Counts the user's open sessions under the Store lock.
            int Open() { lock (Store) return Store.Sessions.Values.Count(u => u == user); }
            var open = Open();
            Screen.Tap("Cancel");
            Assert.Contains("ALERT \"Cancel registration\"", Screen.Text);
            Screen.Answer("Yes");
            Assert.StartsWith("== LandingPage", Screen.WaitFor("== LandingPage"));
            // The server-side log-out may arrive after the landing shows, so the count is polled
            // for up to 10 seconds and must then have dropped by exactly one.
            var end = DateTime.UtcNow.AddSeconds(10);
            while (Open() == open && DateTime.UtcNow < end)
                System.Threading.Thread.Sleep(100);
            Assert.Equal(open - 1, Open());

            // With its session logged out, the restarted app lands where Create account is
            // offered.
            AppHost.Start();
            Assert.StartsWith("== LoadingPage", Screen.WaitFor("Button \"Create account\""));
        }
    }
}
