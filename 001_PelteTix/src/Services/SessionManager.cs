using System.Threading.Tasks;
using PelteTix.Interfaces;
using PelteTix.Models;
using Xamarin.Forms;

namespace PelteTix.Services
{
    /// <summary>
    /// The signed-in session: log in, restore the stored one, log out. The session (token, session
    /// data, user) is kept in Settings; ending it sends MessageKey.LoggedOut with a SessionMessage.
    /// </summary>
    public static class SessionManager
    {
        private static string _pushId;

        public static bool IsLoggedIn => Settings.Current.SessionToken != null;

        /// <summary>blockTime is in seconds for a Blocked account (0 or less: blocked for good).</summary>
        public static async Task<(LoginResponse Response, int BlockTime)> LoginAsync(string email, string password)
        {
            var (response, login) = await DataStorage.LoginAsync(email, password);
            switch (response.StatusCode)
            {
                case RestStatusCode.Ok:
                case RestStatusCode.NoContent:
                    if (login?.Token == null)
                        return (LoginResponse.UnexpectedError, 0);
                    var status = await LoadUserAsync(login.Token, login.Data);
                    if (status == RestStatusCode.Ok)
                    {
                        _ = RegisterPushAsync();
                        return (LoginResponse.Ok, 0);
                    }
                    return (status == RestStatusCode.Timeout || status == RestStatusCode.ServiceUnavailable
                        ? (LoginResponse)status : LoginResponse.UnexpectedError, 0);
                case RestStatusCode.Unauthorized:
                    return (LoginResponse.Unauthorized, 0);
                case RestStatusCode.Forbidden:
                    return (LoginResponse.Blocked, response.AdditionalContent<int>());
                case RestStatusCode.Timeout:
                case RestStatusCode.ServiceUnavailable:
                    return ((LoginResponse)response.StatusCode, 0);
                default:
                    return (LoginResponse.UnexpectedError, 0);
            }
        }

        /// <summary>
        /// Reloads the stored session's data and user from the server. Ok when restored;
        /// Unauthorized when there is no stored session or the server no longer knows it (the
        /// stored one is then dropped); otherwise the failing call's status. registerPush also
        /// registers the device for pushes (at start).
        /// </summary>
        public static async Task<RestStatusCode> RestoreSessionAsync(bool registerPush)
        {
            var token = Settings.Current.SessionToken;
            if (token == null)
                return RestStatusCode.Unauthorized;

            var (status, data) = await DataStorage.GetSessionDataAsync(token);
            if (status == RestStatusCode.Ok && data != null)
                status = await LoadUserAsync(token, data);
            else if (status == RestStatusCode.Ok)
                status = RestStatusCode.NoContent;

            if (status == RestStatusCode.Unauthorized && token == Settings.Current.SessionToken)
                Clear();
            else if (status == RestStatusCode.Ok && registerPush)
                _ = RegisterPushAsync();
            return status;
        }

        /// <summary>Closes the session on the server (and its push registration) and forgets it.</summary>
        public static void Logout()
        {
            var token = Settings.Current.SessionToken;
            if (token == null)
                return;
            _ = CloseAsync(token, _pushId);
            End(token, false);
        }

        /// <summary>
        /// Removes, with the session's token, the push registrations of this phone (the token kept
        /// at sign-in and the current one, renewed since), then closes the session on the server.
        /// </summary>
        private static async Task CloseAsync(string token, string pushId)
        {
            var push = DependencyService.Get<IRegisterPushService>();
            var current = push == null ? null : (await push.RegisterForNotifications()).value;
            using var client = RestService.CreateHttpClientInstance(PelteTixApi.DefaultTimeout, token);
            foreach (var id in new[] { pushId, current })
                if (id != null)
                    await RestService.DeleteAsync("push/" + id, client);
            await DataStorage.LogoutAsync(token);
        }

        /// <summary>The server refused the session (a 401): it is forgotten and the landing shown.</summary>
        public static void OnSessionInvalidated()
        {
            var token = Settings.Current.SessionToken;
            if (token == null)
                return;
            End(token, true);
            Helpers.LandingHelper.GoLandingPage(false);
        }

        private static async Task<RestStatusCode> LoadUserAsync(string token, SessionData data)
        {
            var (response, user) = await DataStorage.GetUserDataAsync(token);
            if (response.StatusCode != RestStatusCode.Ok || user == null)
                return response.StatusCode == RestStatusCode.Ok ? RestStatusCode.NoContent : response.StatusCode;
            Settings.Current.SessionToken = token;
            Settings.Current.Session = data;
            Settings.Current.CurrentUser = user;
            return RestStatusCode.Ok;
        }

        private static void End(string token, bool invalidated)
        {
            Clear();
            PlatformSpecific.Current?.CancelAllNotifications();
            MessagingService.Current.SendMessage(MessageKey.LoggedOut, new SessionMessage(token, invalidated));
        }

        private static void Clear()
        {
            _pushId = null;
            Settings.Current.SessionToken = null;
            Settings.Current.Session = null;
            Settings.Current.CurrentUser = null;
        }

        private static async Task RegisterPushAsync()
        {
            var push = DependencyService.Get<IRegisterPushService>();
            if (push == null || !await push.IsPushNotificationAllowed())
                return;
            var (result, pushId) = await push.RegisterForNotifications();
            if (result == RegistrationResult.Success && await DataStorage.RegisterPushAsync(pushId))
                _pushId = pushId;
        }
    }
}
