// Part of the back-end stand-in (see Program.cs): the profile endpoints (user data, password
// change, account deletion) and the invitations to share a service.
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace PelteTix.Server
{
    public static partial class Api
    {
        static bool Same(string a, string b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);

        static partial void MapProfile(WebApplication app, Store store)
        {
            // The "user" endpoint lists the pending invitations received by the user's e-mail.
            app.Use(async (context, next) =>
            {
                if (HttpMethods.IsGet(context.Request.Method) && context.Request.Path == "/API/user" && store.UserFor(context.Request) is User u)
                    u.Invitations = store.InvitesWhere(i => i.Status == 1 && Same(i.Value, u.Email))
                        .Select(i => (object)new { i.Id, i.ServiceId, i.SentDate }).ToList();
                await next();
            });

            app.MapPost("/API/user", async (HttpRequest request) =>
            {
                if (store.UserFor(request) is not User user)
                    return Results.StatusCode(401);
                var b = await Body(request);
                if (string.IsNullOrWhiteSpace((string)b["Name"]))
                    return Results.StatusCode(400);
                lock (store)
                {
                    user.Name = ((string)b["Name"]).Trim();
                    user.Surname = ((string)b["Surname"])?.Trim();
                    user.Gender = (int?)b["Gender"] ?? 0;
                    user.BirthdayDate = (long?)b["birthdayDate"];
                }
                return Results.StatusCode(204);
            });

            app.MapPost("/API/password/change", async (HttpRequest request) =>
            {
                if (store.UserFor(request) is not User user)
                    return Results.StatusCode(401);
                var b = await Body(request);
                lock (store)
                {
                    if (user.Password != (string)b["password"])
                        return Results.StatusCode(403);
                    user.Password = (string)b["newPassword"];
                }
                return Results.StatusCode(204);
            });

            app.MapPost("/API/V2/user/delete", async (HttpRequest request) =>
            {
                if (store.UserFor(request) is not User user)
                    return Results.StatusCode(401);
                var password = (string)(await Body(request))["password"];
                if ((bool?)store.Enterprise(user.EnterpriseKey)?["RequirePasswordInUserCancelation"] != false && password != user.Password)
                    return Results.StatusCode(401);
                store.DeleteUser(user);
                return Results.StatusCode(204);
            });

            app.MapPost("/API/V2/invitation/sent/query", async (HttpRequest request) =>
            {
                if (store.UserFor(request) is not User user)
                    return Results.StatusCode(401);
                var b = await Body(request);
                var serviceId = (long?)b["ServiceId"] ?? 0;
                if (!user.IsOwner || serviceId != Store.IdOf(user.Service))
                    return Results.StatusCode(403);
                var status = (int?)b["status"] ?? 7;
                return Json(store.InvitesWhere(i => i.ServiceId == serviceId && (i.Status & status) != 0)
                    .Select(i => new { i.Id, i.ServiceId, i.SentDate, i.Channel, i.Value, i.Status }));
            });

            app.MapPut("/API/V2/invitation", async (HttpRequest request) =>
            {
                if (store.UserFor(request) is not User user)
                    return Results.StatusCode(401);
                var b = await Body(request);
                var serviceId = (long?)b["ServiceId"] ?? 0;
                var value = ((string)b["value"])?.Trim();
                if (!user.IsOwner || serviceId == 0 || serviceId != Store.IdOf(user.Service) || (int?)b["channel"] != 1 || string.IsNullOrEmpty(value))
                    return Results.StatusCode(403);
                var sent = store.InvitesWhere(i => i.ServiceId == serviceId && (i.Status & 3) != 0);
                if (sent.Any(i => Same(i.Value, value)))
                    return Error(409, 2);
                // Whoever already uses a service (this one included) cannot be invited.
                if (Same(value, user.Email) || store.UserByEmail(value)?.Service != null)
                    return Error(412, 2);
                if (sent.Count >= ((int?)store.Enterprise(user.EnterpriseKey)?["MaxGuestsPerService"] ?? 0))
                    return Results.StatusCode(412);
                return Json(store.Invite(user, 1, value).Id);
            });

            app.MapDelete("/API/V2/invitation/sent/{id}", (HttpRequest request, long id) =>
            {
                if (store.UserFor(request) is not User user)
                    return Results.StatusCode(401);
                lock (store)
                {
                    var invite = store.Invites.FirstOrDefault(i => i.Id == id && i.Owner == user);
                    if (invite == null)
                        return Results.StatusCode(404);
                    store.Invites.Remove(invite);
                    // A revoked guest no longer follows the car.
                    var guest = invite.Status == 2 ? store.UserByEmail(invite.Value) : null;
                    if (guest != null && !guest.IsOwner)
                    {
                        guest.IsOwner = true;
                        guest.Service = guest.Device = guest.Vehicle = null;
                    }
                }
                return Results.StatusCode(204);
            });

            app.MapPost("/API/V2/invitation/accept", async (HttpRequest request) =>
            {
                if (store.UserFor(request) is not User user)
                    return Results.StatusCode(401);
                var id = (long?)(await Body(request))["id"] ?? 0;
                var invite = store.InvitesWhere(i => i.Id == id && i.Status == 1 && Same(i.Value, user.Email)).FirstOrDefault();
                if (invite == null)
                    return Results.StatusCode(404);
                if (user.Service != null)
                    return Results.StatusCode(412);
                store.Accept(user, invite);
                return Results.StatusCode(204);
            });
        }
    }
}
