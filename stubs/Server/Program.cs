// Stand-in for the app's back end: a small in-memory replacement of the API that
// 001_PelteTix/src/Services/DataStorage.cs calls, served under /API/, seeded from seed.json
// with what the operator and the cars' devices hold. Mail and SMS codes are printed here.
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;

namespace PelteTix.Server
{
    public static class ServerHost
    {
        /// <summary>The running back end's data, for the tests that look at what it holds.</summary>
        public static Store Store { get; private set; }

        public static void Main(string[] args)
        {
            Start(Environment.GetEnvironmentVariable("PELTETIX_SERVER_URL") ?? "http://127.0.0.1:5080").WaitForShutdown();
        }

        /// <summary>Starts the back end on the given address and returns once it listens.</summary>
        public static WebApplication Start(string url)
        {
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            var app = builder.Build();
            app.Urls.Add(url);
            Store = new Store(JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json"))));
            Api.Map(app, Store);
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }
    }
}
