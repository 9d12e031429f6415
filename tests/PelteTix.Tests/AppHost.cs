using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Android.Host;
using PelteTix.Phone;
using PelteTix.Server;
using Xunit;

// One app and one back end a process, as on a phone: tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelteTix.Tests
{
    /// <summary>
    /// Starts the back-end stand-in on a free loopback port and the app as stubs/Phone does.
    /// </summary>
    public static class AppHost
    {
        static readonly object Gate = new object();
        static string _apiUrl;

        public static string ApiUrl
        {
            get
            {
                lock (Gate)
                {
                    if (_apiUrl == null)
                    {
                        var listener = new TcpListener(IPAddress.Loopback, 0);
                        listener.Start();
                        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
                        listener.Stop();
                        ServerHost.Start("http://127.0.0.1:" + port);
                        _apiUrl = "http://127.0.0.1:" + port + "/API/";
                        Environment.SetEnvironmentVariable("PELTETIX_API_URL", _apiUrl);
                        Environment.SetEnvironmentVariable("PELTETIX_DATA", Path.Combine(Path.GetTempPath(), "peltetix-tests-" + Guid.NewGuid().ToString("N")));
                        Screen.Output = null;
                        // A restart here stands for a new process, which has no heartbeat yet (the old one's timer ends with it).
                        // Nor the old one's message subscriptions (pages of the old app would still answer).
                        Android.Host.Phone.ProcessEnded += () => typeof(PelteTix.Services.HeartbeatService)
                            .GetField("_instance", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
                        Android.Host.Phone.ProcessEnded += () => typeof(Xamarin.Forms.MessagingCenter)
                            .GetMethod("ClearSubscribers", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null);
                    }
                    return _apiUrl;
                }
            }
        }

        /// <summary>Starts (or restarts) the app and returns its first idle screen.</summary>
        public static string Start()
        {
            _ = ApiUrl;
            return PhoneHost.Start();
        }

        /// <summary>Runs an action on the app's UI thread and waits for the app to settle.</summary>
        public static void OnUiThread(Action action)
        {
            Looper.Main.Invoke(action);
            Screen.WaitIdle();
        }
    }
}
