// Part of the back-end stand-in (see Program.cs): the promotions (new ones, read marks, tags, the
// list with its tag and map filters, details, images, landing and lead reports) and the ad server
// (an ad for groups and formats, its file, click reports). Images are blank placeholders.
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace PelteTix.Server
{
    public static partial class Api
    {
        static readonly byte[] BlankPng = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNkYPhfDwAChwGA60e6kgAAAABJRU5ErkJggg==");

        static partial void MapMarketing(WebApplication app, Store store)
        {
            static bool OnlyRedeemable(JObject b) => (bool?)b["onlyRedeemable"] == true;

            app.MapPost("/API/V2/marketing/promotions/new", async (HttpRequest request) =>
                store.UserFor(request) is User user ? Json(store.NewPromotions(user, OnlyRedeemable(await Body(request)))) : Results.StatusCode(401));

            app.MapPost("/API/V2/marketing/promotions/set-read", async (HttpRequest request) =>
            {
                if (store.UserFor(request) is not User user)
                    return Results.StatusCode(401);
                store.MarkRead(user, (await Body(request))["participants"]?.Values<long>() ?? Enumerable.Empty<long>());
                return Results.Ok();
            });

            app.MapGet("/API/V2/marketing/promotions/tags/{lang}", (HttpRequest request, string lang) =>
                store.UserFor(request) == null ? Results.StatusCode(401) : Json(store.PromotionTags().Select((t, i) => new { Id = i + 1, Tag = t })));

            app.MapPost("/API/V2/marketing/promotions/list", async (HttpRequest request) =>
            {
                if (store.UserFor(request) == null)
                    return Results.StatusCode(401);
                var b = await Body(request);
                var tagNames = store.PromotionTags();
                var tags = b["tags"]?.Type == JTokenType.Array ? b["tags"].Values<int>().Select(i => i >= 1 && i <= tagNames.Count ? tagNames[i - 1] : null).ToList() : null;
                var near = (bool?)b["near"] == true;
                double distance = (double?)b["distance"] ?? 0, lat = (double?)b["latitude"] ?? 0, lon = (double?)b["longitude"] ?? 0;
                var list = store.Promotions(OnlyRedeemable(b))
                    .Where(p => tags == null || tags.Count == 0 || p["Tags"]?.Values<string>().Intersect(tags).Any() == true)
                    .Select(p => new
                    {
                        ParticipantId = (long)p["ParticipantId"], Title = (string)p["Title"], Synopsis = (string)p["Synopsis"],
                        ImageId = (long?)p["ImagesIds"]?.FirstOrDefault() ?? 0, EndDate = Store.EndDate(p),
                        // On the map only the places within the distance count.
                        Places = (p["Places"] ?? new JArray()).Where(pl => !near || Store.Km(lat, lon, (double)pl["Latitude"], (double)pl["Longitude"]) <= distance).ToList()
                    })
                    .Where(p => !near || p.Places.Count > 0)
                    .Skip((int?)b["skip"] ?? 0).Take((int?)b["take"] ?? 10);
                return Json(list);
            });

            IResult Details(HttpRequest request, long participantId)
            {
                if (store.UserFor(request) == null)
                    return Results.StatusCode(401);
                if (store.Promotion(participantId) is not JObject p)
                    return Results.StatusCode(404);
                var details = (JObject)p.DeepClone();
                details.Remove("EndsInDays");
                details.Remove("Tags");
                details.Remove("Redeemable");
                details["EndDate"] = Store.EndDate(p);
                return Json(details);
            }

            app.MapGet("/API/marketing/promotions/details/{lang}/{participantId:long}", (HttpRequest request, long participantId) => Details(request, participantId));
            app.MapGet("/API/marketing/promotions/details/{lang}/{participantId:long}/{notificationId:long}", (HttpRequest request, long participantId) => Details(request, participantId));

            app.MapGet("/API/V2/marketing/promotions/image/{token}/{imageId}/image", (string token, long imageId) =>
            {
                lock (store)
                    return store.Sessions.ContainsKey(token) ? Results.Bytes(BlankPng, "image/png") : Results.StatusCode(401);
            });

            IResult Report(HttpRequest request, string what)
            {
                if (store.UserFor(request) == null)
                    return Results.StatusCode(401);
                store.Report(what);
                return Results.Ok();
            }

            app.MapGet("/API/marketing/landing/{participantId:long}", (HttpRequest request, long participantId) => Report(request, "landing " + participantId));
            app.MapGet("/API/marketing/landing/{participantId:long}/{notificationId:long}", (HttpRequest request, long participantId, long notificationId) =>
                Report(request, "landing " + participantId + "/" + notificationId));
            app.MapGet("/API/marketing/lead/{participantId:long}", (HttpRequest request, long participantId) => Report(request, "lead " + participantId));
            app.MapGet("/API/marketing/lead/{participantId:long}/{notificationId:long}/{lang}", (HttpRequest request, long participantId, long notificationId, string lang) =>
                Report(request, "lead " + participantId + "/" + notificationId + "/" + lang));

            app.MapPost("/API/V2/marketing/adserver/ad", async (HttpRequest request) =>
            {
                if (store.UserFor(request) == null)
                    return Results.StatusCode(401);
                var b = await Body(request);
                var ad = store.Ad(b["groups"]?.Values<string>().ToList() ?? new(), b["formats"]?.Values<string>().ToList() ?? new());
                if (ad == null)
                    return Results.StatusCode(204);
                return Json(new
                {
                    Id = (long)ad["Id"], GroupCode = (string)ad["GroupCode"], Language = (string)b["language"], Content = (string)ad["Content"],
                    FormatCode = (string)ad["FormatCode"], AspectRatio = (double?)ad["AspectRatio"] ?? 0, ActionURL = (string)ad["ActionURL"],
                    File = $"{request.Scheme}://{request.Host}/API/V2/marketing/adserver/file/{ad["Id"]}.png", FileMIME = "image/png"
                });
            });

            app.MapGet("/API/V2/marketing/adserver/file/{name}", () => Results.Bytes(BlankPng, "image/png"));

            app.MapPost("/API/V2/marketing/adserver/set-clicked", async (HttpRequest request) =>
            {
                var b = await Body(request);
                return Report(request, "click " + b["advertisementId"] + " " + b["formatCode"]);
            });
        }
    }
}
