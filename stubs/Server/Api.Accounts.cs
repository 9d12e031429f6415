// Stand-in for the back end's account endpoints: register with e-mail (and SMS) codes, log in,
// session data, user, log out, password recovery, push registration. Also the JSON helpers the
// other areas' endpoints use (Newtonsoft, as the app reads it).
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelteTix.Server
{
    public static partial class Api
    {
        public static async Task<JObject> Body(HttpRequest request)
        {
            using var reader = new StreamReader(request.Body);
            var text = await reader.ReadToEndAsync();
            return string.IsNullOrWhiteSpace(text) ? new JObject() : JObject.Parse(text);
        }

        public static IResult Json(object value, int status = 200) =>
            Results.Content(JsonConvert.SerializeObject(value), "application/json", null, status);

        /// <summary>An error answer as RestResponseMessage reads it.</summary>
        public static IResult Error(int status, int subCode, object additionalContent = null) =>
            Json(new { ErrorSubCode = subCode, AdditionalContent = additionalContent }, status);

        static object SessionData(Store store, User user) => new
        {
            user.IsOwner, user.Service, user.Device, user.Vehicle, Enterprise = store.Enterprise(user.EnterpriseKey)
        };

        /// <summary>The server's own rule: a password may not contain the user's name, surname or e-mail name.</summary>
        static bool Insecure(string password, params string[] words) =>
            words.Any(w => w?.Trim().Length >= 3 && password.Contains(w.Trim(), StringComparison.OrdinalIgnoreCase));

        static partial void MapAccounts(WebApplication app, Store store)
        {
            app.MapPost("/API/user/register", async (HttpRequest request) =>
            {
                var b = await Body(request);
                string email = ((string)b["email"])?.Trim(), phone = (string)b["phoneNumber"], password = (string)b["password"] ?? "";
                string key = (string)b["enterpriseKey"], emailCode = (string)b["emailValidationCode"], smsCode = (string)b["smsValidationCode"];
                if (store.Enterprise(key) == null || string.IsNullOrEmpty(email))
                    return Results.StatusCode(400);
                if (store.UserByEmail(email) != null)
                    return Error(409, -3002);
                if (Insecure(password, (string)b["firstname"], (string)b["lastname"], email.Split('@')[0]))
                    return Results.StatusCode(422);
                if (string.IsNullOrEmpty(emailCode))
                {
                    store.SendCode("email", email);
                    return Json(new { ValidationType = 0 }, 202);
                }
                var refused = store.CheckCode("email", email, emailCode);
                if (refused == null && !string.IsNullOrEmpty(phone))
                {
                    if (string.IsNullOrEmpty(smsCode))
                    {
                        store.SendCode("sms", phone);
                        return Json(new { ValidationType = 1 }, 202);
                    }
                    refused = store.CheckCode("sms", phone, smsCode);
                }
                if (refused != null)
                    return Error(409, refused == "expired" ? -3006 : -3005);
                User user;
                lock (store)
                {
                    if (store.Users.Any(u => string.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase)))
                        return Error(409, -3002);
                    user = new User
                    {
                        Id = store.Users.Count + 1, EnterpriseKey = key, Email = email, Password = password, Phone = phone,
                        Name = ((string)b["firstname"])?.Trim(), Surname = ((string)b["lastname"])?.Trim(), Language = (string)b["language"]
                    };
                    store.Users.Add(user);
                }
                return Json(new { Token = store.OpenSession(user), Data = SessionData(store, user) });
            });

            app.MapPost("/API/user/retryEmail", (Delegate)(async (HttpRequest request) => Resend(await Body(request), "email", "email")));
            app.MapPost("/API/user/retrySMS", (Delegate)(async (HttpRequest request) => Resend(await Body(request), "sms", "phoneNumber")));
            IResult Resend(JObject b, string kind, string field)
            {
                var address = ((string)b[field])?.Trim();
                if (string.IsNullOrEmpty(address) || store.Users.Any(u => string.Equals(u.Email, (string)b["email"], StringComparison.OrdinalIgnoreCase))
                    || !store.Codes.Any(c => c.Kind == kind && string.Equals(c.Address, address, StringComparison.OrdinalIgnoreCase)))
                    return Results.StatusCode(404);
                store.SendCode(kind, address);
                return Results.StatusCode(204);
            }

            app.MapPut("/API/V2/session/login", async (HttpRequest request) =>
            {
                var b = await Body(request);
                var user = store.UserByEmail((string)b["userName"]);
                if (user == null || user.EnterpriseKey != (string)b["enterpriseKey"])
                    return Results.StatusCode(401);
                lock (store)
                {
                    if (user.BlockedForGood)
                        return Error(403, 0, 0);
                    var left = (int)Math.Ceiling((user.BlockedUntil - DateTime.UtcNow).TotalSeconds);
                    if (left > 0)
                        return Error(403, 0, left);
                    if (user.Password != (string)b["password"])
                    {
                        if (++user.Failures < Store.MaxFailures)
                            return Results.StatusCode(401);
                        user.Failures = 0;
                        user.BlockedUntil = DateTime.UtcNow.AddSeconds(Store.BlockSeconds);
                        return Error(403, 0, Store.BlockSeconds);
                    }
                    user.Failures = 0;
                }
                return Json(new { Token = store.OpenSession(user), Data = SessionData(store, user) });
            });

            app.MapGet("/API/V2/session", (HttpRequest request) =>
                store.UserFor(request) is User user ? Json(SessionData(store, user)) : Results.StatusCode(401));

            app.MapGet("/API/user", (HttpRequest request) =>
                store.UserFor(request) is User u
                    ? Json(new { u.Id, u.Name, u.Surname, u.Email, CellPhoneNumber = u.Phone, u.Gender, u.BirthdayDate, u.Invitations })
                    : Results.StatusCode(401));

            app.MapPost("/API/session/logout", (HttpRequest request) =>
            {
                lock (store)
                    return store.Sessions.Remove(request.Headers["Token"].ToString()) ? Results.StatusCode(204) : Results.StatusCode(401);
            });

            app.MapPost("/API/password", async (HttpRequest request) =>
            {
                var b = await Body(request);
                var user = store.UserByEmail((string)b["email"]);
                if (user == null || user.EnterpriseKey != (string)b["enterpriseKey"])
                    return Results.StatusCode(404);
                store.SendCode("password", user.Email);
                return Results.StatusCode(204);
            });

            app.MapPost("/API/password/reset", async (HttpRequest request) =>
            {
                var b = await Body(request);
                var user = store.UserByEmail((string)b["email"]);
                if (user == null || store.CheckCode("password", user.Email, (string)b["token"]) != null)
                    return Results.StatusCode(401);
                lock (store)
                {
                    user.Password = (string)b["password"];
                    user.Failures = 0;
                    user.BlockedUntil = default;
                    user.BlockedForGood = false;
                    store.Codes.RemoveAll(c => c.Kind == "password" && c.Address == user.Email);
                }
                return Results.StatusCode(204);
            });

            app.MapPut("/API/push", async (HttpRequest request) =>
            {
                if (store.UserFor(request) is not User user)
                    return Results.StatusCode(401);
                var pushId = (string)(await Body(request))["pushId"];
                lock (store)
                    user.PushIds.Add(pushId);
                return Results.StatusCode(204);
            });

            app.MapDelete("/API/push/{pushId}", (HttpRequest request, string pushId) =>
            {
                if (store.UserFor(request) is not User user)
                    return Results.StatusCode(401);
                lock (store)
                    user.PushIds.Remove(pushId);
                return Results.StatusCode(204);
            });
        }
    }
}
