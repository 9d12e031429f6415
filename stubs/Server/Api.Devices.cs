// Part of the back-end stand-in (see Program.cs): device registration — checking and activating a
// device, the vehicle catalogue with its OBD port positions, creating the vehicle, the device's
// association with the car, and contact requests.
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace PelteTix.Server
{
    public static partial class Api
    {
        static partial void MapDevices(WebApplication app, Store store)
        {
            var makers = store.Seed["vehicles"];
            var models = makers.SelectMany(m => m["Models"]);
            var years = models.SelectMany(m => m["Years"]);

            app.MapPost("/API/device/canActivate", async (HttpRequest r) =>
            {
                var b = await Body(r);
                var device = store.CatalogueDevice((string)b["deviceId"], (string)b["deviceKey"]);
                return device == null ? Results.NotFound() : Results.NoContent();
            });

            app.MapPut("/API/user/activateDevice", async (HttpRequest r) =>
            {
                var user = store.UserFor(r);
                if (user == null) return Results.Unauthorized();
                var b = await Body(r);
                var device = store.CatalogueDevice((string)b["deviceId"], (string)b["deviceKey"]);
                if (device == null) return Results.NotFound();
                if (store.ServiceOf(device) != null) return Error(409, 1);
                var max = (int?)store.Enterprise(user.EnterpriseKey)?["MaxServicesPerUser"] ?? 0;
                lock (store)
                    if (max > 0 && store.Services.Count(s => s.Owner == user) >= max) return Error(409, 2);
                store.Activate(user, device);
                return Results.NoContent();
            });

            app.MapGet("/API/obd-location/maker", () => Json(makers.Select(m => new { Id = m["Id"], Maker = m["Maker"] })));
            app.MapGet("/API/obd-location/model/{id:long}", (long id) =>
                Json(makers.FirstOrDefault(m => (long)m["Id"] == id)?["Models"].Select(m => new { Id = m["Id"], Model = m["Model"] }) ?? Enumerable.Empty<object>()));
            app.MapGet("/API/obd-location/year/{id:long}", (long id) =>
                Json(models.FirstOrDefault(m => (long)m["Id"] == id)?["Years"].Select(y => new { Id = y["Id"], Year = y["Year"] }) ?? Enumerable.Empty<object>()));
            app.MapGet("/API/obd-location/info/{id:long}", (long id) =>
            {
                var year = (JObject)years.FirstOrDefault(y => (long)y["Id"] == id)?.DeepClone();
                if (year == null) return Results.NotFound();
                year.Remove("Id"); year.Remove("Year");
                return Json(year);
            });

            app.MapPost("/API/V2/vehicle/active", async (HttpRequest r) =>
            {
                var user = store.UserFor(r);
                if (user == null) return Results.Unauthorized();
                var b = await Body(r);
                var service = store.ServiceById((long?)b["ServiceId"] ?? 0);
                if (service?.Owner != user) return Results.NotFound();
                // A car from the catalogue gets its names from it.
                var maker = makers.FirstOrDefault(m => (long?)m["Id"] == (long?)b["OBDMakerId"]);
                var model = maker?["Models"].FirstOrDefault(m => (long?)m["Id"] == (long?)b["OBDModelId"]);
                var year = model?["Years"].FirstOrDefault(y => (long?)y["Id"] == (long?)b["OBDYearId"]);
                if (year != null)
                {
                    b["Maker"] = maker["Maker"]; b["Model"] = model["Model"]; b["ManufacturingYear"] = year["Year"];
                }
                store.SetCar(service, b);
                return Results.NoContent();
            });

            app.MapGet("/API/V2/device/association-status/{id:long}", (HttpRequest r, long id) =>
            {
                var user = store.UserFor(r);
                if (user == null) return Results.Unauthorized();
                var service = store.ServiceById(id);
                if (service?.Owner != user) return Results.NotFound();
                return Json(new { Status = store.AssociationStatus(service) });
            });

            app.MapPost("/API/contact", async (HttpRequest r) =>
            {
                var b = await Body(r);
                lock (store) store.ContactRequests.Add(b);
                System.Console.WriteLine("Contact request from " + b["email"] + ":\n" + b["content"]);
                return Results.NoContent();
            });
        }
    }
}
