/*
 * Tests of the Profile tab, each starting from a fresh owner made by Owner.SignUpOwnerWithCar:
 * showing and editing the profile, changing the password, writing to support, sending, picking and
 * revoking invitations, registering a guest from an invitation link, and deleting the account.
 * Each test drives the app through Screen and then checks what the server's Store holds. Some
 * tests also change the Store directly to set up what the app reads next. Number and RowOf read
 * element numbers from a fresh screen dump for the commands that take a number.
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
    public class ProfileTests
    {
        /// <summary>
        /// Read through ServerHost on each use rather than kept in a field.
        /// </summary>
        static Store Store => ServerHost.Store;

        /// <summary>The number of the first line of the screen that matches the pattern.</summary>
        static string Number(string pattern) => Regex.Match(Screen.Run("screen"), @"\[(\d+)\] " + pattern).Groups[1].Value;

        /// <summary>The number of the list row (a swipeable view) that shows the text.</summary>
        static string RowOf(string text)
        {
            // Reads a fresh dump rather than Screen.Text. It walks up from the first line holding
            // the text to the nearest line marked (swipe), since the row's own line comes before
            // the lines of what it shows. For example, "[7] Grid (swipe)" above a label with the
            // address gives "7".
            var lines = Screen.Run("screen").Split('\n');
            for (var i = Array.FindIndex(lines, l => l.Contains(text)); i >= 0; i--)
                if (lines[i].Contains("(swipe)"))
                    return Regex.Match(lines[i], @"\[(\d+)\]").Groups[1].Value;
            // Also reached when no line holds the text, as FindIndex then gives -1 and the loop
            // never runs. ArgumentException is the type Owner.Retry waits out.
            throw new ArgumentException("No row shows " + text + ":\n" + Screen.Text);
        }

        /// <summary>
        /// Must be called on the invitations page. It waits for the confirmation and taps Accept on
        /// it, so the caller can check the list next.
        /// </summary>
        static void Invite(string email)
        {
            Screen.Tap("Invite someone");
            Screen.Type("E-mail", email);
            Assert.Contains("Invitation sent", Screen.Tap("Send invitation"));
            Screen.Tap("Accept");
        }

        [Fact]
        public void ProfileTabShowsTheUserAndTheEditIsSavedOnlyWhenSomethingChanged()
        {
            var email = Owner.SignUpOwnerWithCar();
            var user = Store.UserByEmail(email);
            var screen = Screen.Tap("Profile");
            Assert.StartsWith("== ProfilePage", screen);
            Assert.Contains("Label \"My account \"", screen);
            Assert.Contains("Label \"Ana Ruiz\"", screen);
            Assert.Contains("Label \"" + email + "\"", screen);
            Assert.Contains("Button \"Invitations\"", screen);
            Assert.Contains("Button \"Delete my account and service\"", screen);
            Assert.Contains("Label \"Version 1.0.0 (1)\"", screen);

            // Unchanged, nothing is sent: what the server holds stays.
            user.Name = "Server";
            // The first unlabelled button opens the edit form. Saving it untouched must leave the
            // name set on the server just above, which shows that no update was sent.
            Screen.Run("tap " + Number("Button \"\""));
            Assert.StartsWith("== ProfilePage", Screen.Tap("Save"));
            Assert.Equal("Server", user.Name);

            Screen.Run("tap " + Number("Button \"\""));
            // The trailing space is trimmed before saving, so the server gets "Anna".
            Screen.Type("First name", "Anna ");
            Screen.Tap("Female");
            Screen.Run("date " + Number("BorderlessDatePicker") + " 1990-05-17");
            screen = Screen.Tap("Save");
            Assert.Contains("Label \"Anna Ruiz\"", screen);
            // The label uses the current culture's short date, as "d" does here.
            Assert.Contains("Label \"Female, " + new DateTime(1990, 5, 17).ToString("d") + "\"", screen);
            // Female is stored as gender 2.
            Assert.Equal(("Anna", 2), (user.Name, user.Gender));
            // The birthday is sent as Unix milliseconds of local midnight on that day, since the
            // DateTime has no kind and DateTimeOffset takes the local offset.
            Assert.Equal(new DateTimeOffset(new DateTime(1990, 5, 17)).ToUnixTimeMilliseconds(), user.BirthdayDate);
        }

        [Fact]
        public void ChangePasswordRefusesTheSamePasswordAndAWrongCurrentOneThenChangesIt()
        {
            var email = Owner.SignUpOwnerWithCar();
            Screen.Tap("Profile");
            Screen.Tap("Change password");
            // Secret123 is taken here as the signed-up owner's password. A new password equal to
            // it is refused while typing, before any request.
            Screen.Type("Current password", "Secret123");
            Assert.Contains("Must differ from the current password", Screen.Type("New password", "Secret123"));

            Screen.Type("Current password", "Wrong1234");
            Screen.Type("New password", "Newpass456");
            Screen.Type("Repeat the new password", "Newpass456");
            // With a wrong current password the server's refusal comes back as an alert, and
            // Answer with no button dismisses it.
            Assert.Contains("ALERT \"Change password\" \"The current password is not correct.\"", Screen.Tap("Save"));
            Screen.Answer();

            // The new password fields keep their values, so only the current one is typed again.
            Screen.Type("Current password", "Secret123");
            Assert.Contains("Password changed", Screen.Tap("Save"));
            Assert.StartsWith("== ProfilePage", Screen.Tap("Accept"));
            Assert.Equal("Newpass456", Store.UserByEmail(email).Password);
            Assert.Contains("tabs:", Accounts.LogIn(email, "Newpass456"));
        }

        [Fact]
        public void HelpSendsTheReasonAndMessageToSupport()
        {
            var email = Owner.SignUpOwnerWithCar();
            Screen.Tap("Profile");
            // Renamed first: the request carries the new name.
            Screen.Run("tap " + Number("Button \"\""));
            Screen.Type("First name", "Anna");
            Screen.Tap("Save");
            Screen.Tap("Help");
            Screen.Pick("Reason", "Problem with my device");
            // Send stays disabled until a message is typed; the reason alone is not enough.
            Assert.Contains("Button \"Send\" (disabled)", Screen.Text);
            Screen.Type("Message", "The app does not show my car");
            Assert.Contains("Message sent", Screen.Tap("Send"));
            Assert.StartsWith("== ProfilePage", Screen.Tap("Accept"));
            // The latest request carries the profile's current name and joins reason and message
            // with a blank line.
            var request = Store.ContactRequests.Last();
            Assert.Equal((email, "Anna Ruiz"), ((string)request["email"], (string)request["name"]));
            Assert.Equal("Problem with my device\n\nThe app does not show my car", (string)request["content"]);
        }

        [Fact]
        public void InvitationsAreSentToATypedOrPickedEmailRefusedTwiceAndRevoked()
        {
            var email = Owner.SignUpOwnerWithCar();
            // A fresh address on each run, made from 8 hex characters of a GUID, so runs against
            // the same store don't meet it as already invited.
            var friend = "friend" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";
            var contacts = Path.GetTempFileName();
            // Carl has only a phone, and Bea has two e-mails built from the friend address. The
            // variable is set before the contacts are chosen.
            File.WriteAllText(contacts, "[{\"name\":\"Carl\",\"phones\":[\"600333444\"]},{\"name\":\"Bea\",\"emails\":[\"b1" + friend + "\",\"b2" + friend + "\"]}]");
            Environment.SetEnvironmentVariable("PELTETIX_CONTACTS", contacts);
            Screen.Tap("Profile");
            Assert.Contains("You can invite up to 3 people", Screen.Tap("Invitations"));
            Invite(friend);
            Assert.Contains("Label \"Pending\"", Screen.Text);
            Assert.Contains("Label \"" + friend + "\"", Screen.Text);
            // Status 1 is the pending invitation shown above.
            Assert.Contains(Store.Invites, i => i.Value == friend && i.Owner.Email == email && i.Status == 1);

            // The same address again is refused as it is typed.
            Screen.Tap("Invite someone");
            // Refused while typing, with Send kept disabled, before any request.
            Assert.Contains("Label \"Already invited\"", Screen.Type("E-mail", friend));
            Assert.Contains("Button \"Send invitation\" (disabled)", Screen.Text);

            // From the phone's contacts: one without e-mail, then one of a contact's two.
            Screen.Tap("Choose from contacts");
            Assert.Contains("ALERT \"No e-mail\"", Screen.Answer("Carl"));
            Screen.Answer();
            Screen.Tap("Choose from contacts");
            Assert.Contains("ACTIONS \"Choose an e-mail\"", Screen.Answer("Bea"));
            Assert.Contains("Entry \"E-mail\" = \"b2" + friend + "\"", Screen.Answer("b2" + friend));
            Screen.Tap("Send invitation");
            Screen.Tap("Accept");

            // Someone who already uses a service cannot be invited (the server refuses).
            var other = new User { Email = "other" + friend, Service = new JObject { ["Id"] = 999999 } };
            // Locked because the running server uses the same store. The user's service makes the
            // server refuse the invitation.
            lock (Store) Store.Users.Add(other);
            Screen.Tap("Invite someone");
            Screen.Type("E-mail", other.Email);
            Assert.Contains("already uses another PelteTix Connect service", Screen.Tap("Send invitation"));
            Screen.Answer();
            Screen.Back();

            // Swipe and delete revokes; a pull to refresh shows what the server holds.
            Screen.Run("swipe " + RowOf(friend));
            Assert.Contains("will no longer have access", Screen.Tap("Delete"));
            Screen.Answer("Yes");
            Assert.DoesNotContain(Store.Invites, i => i.Value == friend);
            // Changed on the server only. An invitation with status 4 is not listed after the
            // refresh, and with friend revoked no address of this test is left.
            Store.Invites.Single(i => i.Value == "b2" + friend).Status = 4;
            // Screen.Find gives the number of the pull-to-refresh view for the refresh command.
            var screen = Screen.Run("refresh " + Screen.Find("SfPullToRefresh"));
            Assert.DoesNotContain("@example.com\"", screen);
        }

        [Fact]
        public void AGuestOpensTheInvitationLinkRegistersAndFollowsTheOwnersCar()
        {
            var email = Owner.SignUpOwnerWithCar();
            var owner = Store.UserByEmail(email);
            var guest = "guest" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@example.com";
            Screen.Tap("Profile");
            Screen.Tap("Invitations");
            Invite(guest);

            // The link in the invitation e-mail opens the app, at its landing on the guest's phone.
            Accounts.StartOnLanding();
            Screen.Run("link @INVITATION?email=" + Uri.EscapeDataString(guest));
            Assert.Contains("Entry \"E-mail\" = \"" + guest + "\"", Screen.WaitFor("== UserRegistrationPage"));
            Screen.Type("First name", "Gil");
            Screen.Type("Last name", "Soto");
            Screen.Type("Password", "Guest1234");
            Screen.Type("Repeat the password", "Guest1234");
            Screen.Tap("ic_checkbox_off");
            Screen.Tap("Accept");
            Screen.WaitFor("== UserRegistrationEmailValidationPage");
            // The validation code is read from what the server sent to the guest.
            Screen.Type("Code", Store.CodeSentTo(guest));
            Screen.Tap("Accept");
            Screen.WaitFor("tabs:", TimeSpan.FromSeconds(30));

            var screen = Screen.Tap("Profile");
            // A guest sees a Guest account, can delete only the account and cannot invite.
            Assert.Contains("Label \"My account Guest\"", screen);
            Assert.Contains("Button \"Delete my account\"", screen);
            Assert.DoesNotContain("Button \"Invitations\"", screen);
            var user = Store.UserByEmail(guest);
            Assert.False(user.IsOwner);
            // The guest joins the owner's service rather than getting one, and the invitation
            // moves to status 2.
            Assert.Equal(Store.IdOf(owner.Service), Store.IdOf(user.Service));
            Assert.Equal(2, Store.Invites.Single(i => i.Value == guest).Status);
        }

        [Fact]
        public void DeleteAccountAsksTheEmailAndPasswordThenGoesToTheLanding()
        {
            var email = Owner.SignUpOwnerWithCar();
            // The device's id is kept now, since the user and its link to the device are gone
            // after deletion.
            var device = Store.IdOf(Store.UserByEmail(email).Device);
            Screen.Tap("Profile");
            Assert.StartsWith("== DeleteAccountPage \"Delete service\"", Screen.Tap("Delete my account and service"));
            Screen.Type("E-mail", email);
            Screen.Type("Password", "Wrong1234");
            Assert.Contains("will be deleted, together with all its data and guests", Screen.Tap("Delete"));
            // The wrong password is found only on confirming the warning, and the user stays on
            // the server.
            Assert.Contains("ALERT \"Delete account\" \"The password is not correct.\"", Screen.Answer("Delete"));
            Screen.Answer();
            Assert.NotNull(Store.UserByEmail(email));

            Screen.Type("Password", "Secret123");
            Screen.Tap("Delete");
            Assert.Contains("Service deleted", Screen.Answer("Delete"));
            Assert.StartsWith("== LandingPage", Screen.Tap("Accept"));
            Assert.Null(Store.UserByEmail(email));
            // Deleting the service leaves the device without one, which is the state
            // Owner.FreeDeviceCode looks for.
            Assert.Null(Store.ServiceOf((JObject)Store.Seed["devices"].First(d => (long)d["Id"] == device)));
        }
    }
}
