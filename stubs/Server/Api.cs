// Part of the back-end stand-in (see Program.cs).
using Microsoft.AspNetCore.Builder;

namespace PelteTix.Server
{
    /// <summary>
    /// The endpoints, one part per area of the app (Api.Accounts.cs, Api.Devices.cs…), each under /API/.
    /// </summary>
    public static partial class Api
    {
        public static void Map(WebApplication app, Store store)
        {
            MapAccounts(app, store);
            MapDevices(app, store);
            MapMyCar(app, store);
            MapLocation(app, store);
            MapMarketing(app, store);
            MapProfile(app, store);
            MapWifi(app, store);
        }

        static partial void MapAccounts(WebApplication app, Store store);
        static partial void MapDevices(WebApplication app, Store store);
        static partial void MapMyCar(WebApplication app, Store store);
        static partial void MapLocation(WebApplication app, Store store);
        static partial void MapMarketing(WebApplication app, Store store);
        static partial void MapProfile(WebApplication app, Store store);
        static partial void MapWifi(WebApplication app, Store store);
    }
}
