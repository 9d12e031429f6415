// Stand-in for the back end's location endpoints: the service's status and last position, the
// route list, a route's events, alerts and driven path, route deletion, the daily statistics of a
// year, and the navigator's daily usage count.
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace PelteTix.Server
{
    public static partial class Api
    {
        static partial void MapLocation(WebApplication app, Store store)
        {
            // The route of the signed-in user's device: (route, records), or an error answer.
            (JObject, IResult) Route(HttpRequest request, long id)
            {
                var user = store.UserFor(request);
                if (user == null)
                    return (null, Results.StatusCode(401));
                var route = store.Routes(store.DeviceRecords(user)).FirstOrDefault(r => (long)r["Id"] == id);
                return (route, route == null ? Results.StatusCode(404) : null);
            }

            app.MapGet("/API/V2/service/status/{svc}", (HttpRequest request, long svc) =>
            {
                var user = store.UserFor(request);
                var status = store.DeviceRecords(user, svc)?["status"];
                if (status == null)
                    return Results.StatusCode(user == null ? 401 : 404);
                var last = status["LastEvent"];
                var date = Store.Ms(DateTime.Now.AddMinutes(-(double)last["MinutesAgo"]));
                return Json(new
                {
                    DeviceStatus = (int)status["DeviceStatus"], LastReception = date, TotalMileage = (double)status["TotalMileage"],
                    LastEvent = new { Type = (int)last["Type"], Date = date, Latitude = (double)last["Latitude"], Longitude = (double)last["Longitude"], Speed = (double)last["Speed"] }
                });
            });

            app.MapPost("/API/V2/route/list", async (HttpRequest request) =>
            {
                var q = await Body(request);
                var user = store.UserFor(request);
                var records = store.DeviceRecords(user, (long?)q["ServiceId"] ?? 0);
                if (records == null)
                    return Results.StatusCode(user == null ? 401 : 404);
                long start = (long?)q["StartDate"] ?? long.MinValue, end = (long?)q["EndDate"] ?? long.MaxValue;
                var routes = store.Routes(records).Select(r => (Start: Store.Ms(Store.At(r, (string)r["Start"])), Route: r)).Where(r => r.Start >= start && r.Start < end);
                routes = (string)q["Order"] == "Ascending" ? routes.OrderBy(r => r.Start) : routes.OrderByDescending(r => r.Start);
                return Json(routes.Skip((int?)q["Skip"] ?? 0).Take((int?)q["Take"] ?? 30).Select(r => Store.RouteJson(r.Route)).ToList());
            });

            app.MapGet("/API/route/{id}/events", (HttpRequest request, long id) =>
            {
                var (route, error) = Route(request, id);
                return error ?? Json((route["Events"] ?? new JArray()).Select(e => Store.Dated(route, e, "Date")));
            });

            app.MapGet("/API/V2/route/{id}/alerts", (HttpRequest request, long id) =>
            {
                var (route, error) = Route(request, id);
                return error ?? Json((route["Alerts"] ?? new JArray()).Select(a => Store.Dated(route, a, "Date", "PositionDate")));
            });

            app.MapGet("/API/route/{id}/polygon-array", (HttpRequest request, long id) =>
            {
                var (route, error) = Route(request, id);
                if (error != null)
                    return error;
                var path = store.Path(route);
                return path == null ? Results.StatusCode(412) : Json(path);
            });

            app.MapDelete("/API/V2/route/{id}", (HttpRequest request, long id) =>
            {
                var (route, error) = Route(request, id);
                if (error != null)
                    return error;
                if (!store.UserFor(request).IsOwner)
                    return Results.StatusCode(403);
                lock (store)
                    route.Remove();
                return Results.StatusCode(204);
            });

            app.MapGet("/API/V2/quality/data/{svc}/{year}", (HttpRequest request, long svc, int year) =>
            {
                var user = store.UserFor(request);
                var records = store.DeviceRecords(user, svc);
                return records == null ? Results.StatusCode(user == null ? 401 : 404) : Json(store.Statistics(records, year));
            });

            app.MapPut("/API/app/usage/daily", async (HttpRequest request) =>
            {
                if (store.UserFor(request) == null)
                    return Results.StatusCode(401);
                var b = await Body(request);
                lock (store)
                    store.AppUsage.Add(((long?)b["serviceId"] ?? 0, (int?)b["type"] ?? 0, (int?)b["hits"] ?? 1));
                return Results.StatusCode(204);
            });
        }
    }
}
