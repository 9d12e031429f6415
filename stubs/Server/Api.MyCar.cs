// Stand-in for the back end's My Car endpoints: failures, checkups, insurers, alert settings,
// usage hours, speed limit and places of the signed-in user's device and vehicle.
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace PelteTix.Server
{
    public static partial class Api
    {
        static partial void MapMyCar(WebApplication app, Store store)
        {
            // Runs the action for a signed-in caller (401 otherwise), under the store's lock.
            IResult Signed(HttpRequest request, Func<User, IResult> action)
            {
                var user = store.UserFor(request);
                if (user == null)
                    return Results.StatusCode(401);
                lock (store)
                    return action(user);
            }
            JArray Failures(User user) => (JArray)store.Records(Store.IdOf(user.Device))["failures"];
            long Date(JToken failure) => (long?)failure["Date"] ?? store.StartedAt - (long)((double)failure["DaysAgo"] * 86400000);
            JToken[] Query(User user, JObject q) => Failures(user).Where(f =>
                (q["Solved"]?.Type != JTokenType.Boolean || (bool)f["Solved"] == (bool)q["Solved"]) &&
                (q["StartDate"]?.Type != JTokenType.Integer || Date(f) >= (long)q["StartDate"]) &&
                (q["EndDate"]?.Type != JTokenType.Integer || Date(f) < (long)q["EndDate"])).ToArray();

            // The car as the devices' POST V2/vehicle/active keeps it; a VTI date is posted as vtiDate, a mileage dates itself.
            app.MapGet("/API/V2/vehicle/active/{service:long}", (HttpRequest r, long service) => Signed(r, u =>
            {
                var car = (JObject)store.ServiceById(service)?.Car?.DeepClone();
                if (car == null || Store.IdOf(u.Service) != service)
                    return Results.StatusCode(404);
                if (car.ContainsKey("vtiDate"))
                    car["NextVTIDate"] = car["vtiDate"];
                if ((double?)car["Mileage"] > 0)
                    car["MileageUpdateDate"] ??= store.StartedAt;
                return Json(car);
            }));
            app.MapGet("/API/V2/insurance/insurancers", (HttpRequest r) => Signed(r, u => Json(store.Seed["insurers"])));

            app.MapPost("/API/V2/failure/list", async (HttpRequest r) =>
            {
                var q = await Body(r);
                return Signed(r, u =>
                {
                    var list = Query(u, q).OrderBy(Date).Select(f => new { Date = Date(f), Id = (long)f["Id"], Code = (int)f["Code"], Solved = (bool)f["Solved"] });
                    if ((string)q["Order"] != "Ascending")
                        list = list.Reverse();
                    return Json(list.Skip((int?)q["Skip"] ?? 0).Take((int?)q["Take"] ?? 100));
                });
            });
            app.MapPost("/API/V2/failure/count", async (HttpRequest r) =>
            {
                var q = await Body(r);
                return Signed(r, u => Json(Query(u, q).Length));
            });
            app.MapDelete("/API/V2/failure/{id:long}", (HttpRequest r, long id) => Signed(r, u =>
            {
                if (!u.IsOwner)
                    return Results.StatusCode(403);
                var failure = Failures(u).FirstOrDefault(f => (long)f["Id"] == id);
                if (failure == null)
                    return Results.StatusCode(404);
                failure["Solved"] = true;
                return Results.NoContent();
            }));

            app.MapGet("/API/vehicle/checkup/list/{vehicle:long}", (HttpRequest r, long vehicle) =>
                Signed(r, u => Json(store.Checkups.Where(c => (long)c["VehicleId"] == vehicle))));
            app.MapPut("/API/vehicle/checkup", async (HttpRequest r) =>
            {
                var b = await Body(r);
                return Signed(r, u =>
                {
                    b["Id"] = store.NewMyCarId();
                    b["Status"] = "Created";
                    b["CreationDate"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                    b["BaseKilometers"] = (int)((double?)store.ServiceById(Store.IdOf(u.Service))?.Car?["Mileage"] ?? 0);
                    store.Checkups.Add(b);
                    return Results.NoContent();
                });
            });
            app.MapPost("/API/vehicle/checkup", async (HttpRequest r) =>
            {
                var b = await Body(r);
                return Signed(r, u =>
                {
                    var checkup = store.Checkups.FirstOrDefault(c => (long)c["Id"] == (long)b["Id"]);
                    if (checkup == null)
                        return Results.StatusCode(404);
                    foreach (var key in new[] { "InspectionType", "OtherTypeName", "Date", "Kilometers" })
                        checkup[key] = b[key];
                    return Results.NoContent();
                });
            });
            app.MapDelete("/API/vehicle/checkup/{id:long}", (HttpRequest r, long id) =>
                Signed(r, u => store.Checkups.RemoveAll(c => (long)c["Id"] == id) > 0 ? Results.NoContent() : Results.StatusCode(404)));
            app.MapPost("/API/vehicle/checkup/status", async (HttpRequest r) =>
            {
                var b = await Body(r);
                return Signed(r, u =>
                {
                    var checkup = store.Checkups.FirstOrDefault(c => (long)c["Id"] == (long)b["id"]);
                    if (checkup == null)
                        return Results.StatusCode(404);
                    checkup["Status"] = b["status"];
                    return Results.NoContent();
                });
            });

            app.MapGet("/API/notification/device/{device:long}", (HttpRequest r, long device) => Signed(r, u => Json(store.Records(device)["alerts"])));
            app.MapPost("/API/notification/update", async (HttpRequest r) =>
            {
                var b = await Body(r);
                return Signed(r, u =>
                {
                    var alerts = (JArray)store.Records((long)b["deviceId"])["alerts"];
                    foreach (var e in b["events"])
                    {
                        var alert = alerts.FirstOrDefault(a => (int)a["EventType"] == (int)e["EventType"]);
                        if (alert == null)
                            return Results.StatusCode(400);
                        alert["Active"] = e["Active"];
                        alert["Recipients"] = e["Recipients"];
                    }
                    return Results.NoContent();
                });
            });

            app.MapGet("/API/device/usageTimeZones/{device:long}", (HttpRequest r, long device) => Signed(r, u => Json(store.Records(device)["usageHours"])));
            app.MapPost("/API/device/usageTimeZones", async (HttpRequest r) =>
            {
                var b = await Body(r);
                return Signed(r, u =>
                {
                    store.Records((long)b["DeviceId"])["usageHours"] = b;
                    return Results.NoContent();
                });
            });

            app.MapGet("/API/device/maxSpeed/{device:long}", (HttpRequest r, long device) => Signed(r, u => Json(store.Records(device)["maxSpeed"])));
            app.MapPost("/API/device/maxSpeed", async (HttpRequest r) =>
            {
                var b = await Body(r);
                return Signed(r, u =>
                {
                    if ((int)b["speedLimit"] < 50)
                        return Results.StatusCode(400);
                    store.Records((long)b["deviceId"])["maxSpeed"] = b["speedLimit"];
                    return Results.NoContent();
                });
            });

            // A place as the app reads it, from the body the app sends.
            JObject Place(long id, JObject b) => new JObject
            {
                ["Id"] = id, ["PlaceName"] = b["placeName"], ["PlaceSearch"] = b["placeSearch"], ["Latitude"] = b["latitude"], ["Longitude"] = b["longitude"],
                ["Radius"] = b["radius"], ["InAlert"] = b["inAlert"], ["OutAlert"] = b["outAlert"], ["StopAlert"] = b["stopAlert"], ["Active"] = true
            };
            app.MapGet("/API/place/device/{device:long}", (HttpRequest r, long device) => Signed(r, u => Json(store.Records(device)["places"])));
            app.MapPut("/API/place", async (HttpRequest r) =>
            {
                var b = await Body(r);
                return Signed(r, u =>
                {
                    ((JArray)store.Records((long)b["DeviceId"])["places"]).Add(Place(store.NewMyCarId(), b));
                    return Results.NoContent();
                });
            });
            app.MapPost("/API/place/{id:long}", async (HttpRequest r, long id) =>
            {
                var b = await Body(r);
                return Signed(r, u =>
                {
                    var place = store.PlaceById(id, out _);
                    if (place == null)
                        return Results.StatusCode(404);
                    place.Replace(Place(id, b));
                    return Results.NoContent();
                });
            });
            app.MapDelete("/API/place/{id:long}", (HttpRequest r, long id) => Signed(r, u =>
            {
                var place = store.PlaceById(id, out var places);
                if (place == null)
                    return Results.StatusCode(404);
                places.Remove(place);
                return Results.NoContent();
            }));
        }
    }
}
