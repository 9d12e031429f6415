// Part of the back-end stand-in (see Program.cs): the car's Wi-Fi (on/off, name and password,
// data plan) and the service's active SIM vouchers.
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace PelteTix.Server
{
    public static partial class Api
    {
        static partial void MapWifi(WebApplication app, Store store)
        {
            // The caller's device's Wi-Fi, or the answer to give instead.
            (JObject wifi, IResult error) Wifi(HttpRequest request, long deviceId)
            {
                if (store.UserFor(request) is not User user)
                    return (null, Results.StatusCode(401));
                var wifi = Store.IdOf(user.Device) == deviceId ? store.Wifi(deviceId) : null;
                return (wifi, wifi == null ? Results.StatusCode(404) : null);
            }

            // Changing the Wi-Fi asks the device, which may not answer.
            async Task<IResult> Change(HttpRequest request, long deviceId, System.Action<JObject, JObject> change)
            {
                var (wifi, error) = Wifi(request, deviceId);
                if (error != null)
                    return error;
                if (store.WifiUnreachable.Contains(deviceId))
                    return Results.StatusCode(503);
                var b = await Body(request);
                lock (store)
                    change(wifi, b);
                return Results.StatusCode(204);
            }

            app.MapGet("/API/device/wifi/{id}", (HttpRequest request, long id) =>
            {
                var (wifi, error) = Wifi(request, id);
                lock (store)
                    return error ?? Json(wifi);
            });

            app.MapPost("/API/device/wifi/{id}", (HttpRequest request, long id) => Change(request, id, (wifi, b) =>
            {
                foreach (var p in new[] { "Enabled", "IPAddress", "SSID", "Password" })
                    if (b[p] != null)
                        wifi[p] = b[p];
            }));

            app.MapPost("/API/device/wifi/bandwidth/{id}", (HttpRequest request, long id) => Change(request, id, (wifi, b) =>
            {
                foreach (var p in new[] { "BandwidthPeriodLastDay", "TargetBandwidth" })
                    if (b[p] != null)
                        wifi[p] = b[p];
                if ((bool?)b["ResetCount"] == true)
                    wifi["CurrentBandwidth"] = 0;
            }));

            app.MapGet("/API/V2/sim/vouchers/active/{id}", (HttpRequest request, long id) =>
            {
                if (store.UserFor(request) is not User user)
                    return Results.StatusCode(401);
                if (Store.IdOf(user.Service) != id)
                    return Results.StatusCode(404);
                lock (store)
                    return Json(store.Vouchers.TryGetValue(id, out var vouchers) ? vouchers : new List<JObject>());
            });
        }
    }
}
