using System;
using System.Text.RegularExpressions;
using Android.Host;
using PelteTix.Server;

namespace PelteTix.Tests
{
    /// <summary>
    /// A fresh account through the app's own screens, for the tests of every area.
    /// </summary>
    public static class Accounts
    {
        /// <summary>
        /// Restarts the app on the landing (the server forgets every open session, so the stored one
        /// is refused), registers a new account with the e-mail code the server sent, and returns its
        /// e-mail once the app shows the user's first page (a new owner: DeviceRegistrationWelcomePage).
        /// </summary>
        public static string SignUp(string email = null, string password = "Secret123")
        {
            email ??= "user" + Guid.NewGuid().ToString("N").Substring(0, 10) + "@example.com";
            OpenRegistrationForm(email, password);
            Screen.WaitFor("== UserRegistrationEmailValidationPage");
            Screen.Type("Code", ServerHost.Store.CodeSentTo(email));
            Screen.Tap("Accept");
            var screen = GoPast("== UserRegistrationEmailValidationPage");
            if (!screen.StartsWith("== DeviceRegistrationWelcomePage"))
                throw new InvalidOperationException("Signed up on another page:\n" + screen);
            return email;
        }

        /// <summary>Restarts the app on the landing and logs in; returns the user's first page once it shows.</summary>
        public static string LogIn(string email, string password)
        {
            StartOnLanding();
            Screen.Tap("Log in");
            Screen.Type("E-mail", email);
            Screen.Type("Password", password);
            Screen.Tap("Log in");
            return GoPast("== LoginPage");
        }

        /// <summary>From the landing, fills in the sign-up form as Ana Ruiz and sends it; returns the screen after Accept.</summary>
        public static string OpenRegistrationForm(string email, string password = "Secret123")
        {
            StartOnLanding();
            Screen.Tap("Create account");
            Screen.Type("First name", "Ana");
            Screen.Type("Last name", "Ruiz");
            Screen.Type("E-mail", email);
            Screen.Type("Password", password);
            Screen.Type("Repeat the password", password);
            Screen.Tap("ic_checkbox_off");
            return Screen.Tap("Accept");
        }

        /// <summary>Restarts the app with no session the server still knows, so it shows the landing.</summary>
        public static string StartOnLanding()
        {
            _ = AppHost.ApiUrl;
            lock (ServerHost.Store)
                ServerHost.Store.Sessions.Clear();
            AppHost.Start();
            return Screen.WaitFor("Button \"Create account\"");
        }

        /// <summary>Waits while the page stays, answering the start-up notices (unfinished registration…) on the way.</summary>
        public static string GoPast(string page)
        {
            var end = DateTime.UtcNow.AddSeconds(20);
            while (Screen.Run("screen").StartsWith(page) || Screen.Text.StartsWith("== AlertDialog"))
            {
                if (Screen.Text.Contains("ALERT") || DateTime.UtcNow > end)
                    throw new InvalidOperationException("Not signed in:\n" + Screen.Text);
                if (Screen.Text.StartsWith("== AlertDialog"))
                    Screen.Tap(Regex.Match(Screen.Text, @"\[(\d+)\] Button").Groups[1].Value);
                System.Threading.Thread.Sleep(100);
            }
            return Screen.Text;
        }
    }
}
