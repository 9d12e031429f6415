// Part of the back-end stand-in (see Program.cs).
using Newtonsoft.Json.Linq;

namespace PelteTix.Server
{
    /// <summary>
    /// What the back end holds, in memory: the seed (enterprises, device and vehicle catalogues,
    /// insurers, promotions, ads, what each device records) and what users make through the app.
    /// One part per area of the app (Store.Accounts.cs, Store.Devices.cs…).
    /// </summary>
    public partial class Store
    {
        public readonly JObject Seed;

        public Store(JObject seed) => Seed = seed;
    }
}
