// Stand-in for the app's back end: a small in-memory replacement of the API that
// 001_PelteTix/src/Services/DataStorage.cs calls, served under /API/. Its endpoints
// arrive with the jobs that reach them.
using System;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace PelteTix.Server
{
    public static class ServerHost
    {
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
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }
    }
}
