// Plays Android's part in starting the app: loads the app assembly, starts it, and hands over to the screen.
using System;
using System.Reflection;
using Android.Host;

namespace PelteTix.Phone
{
    public static class PhoneHost
    {
        /// <summary>Starts the app in this process; returns once its first screen is idle.</summary>
        public static string Start(string appAssembly = "PelteTix.Droid")
        {
            Android.Host.Phone.Boot(Assembly.Load(appAssembly));
            return Screen.Run("screen");
        }

        public static void Main(string[] args)
        {
            Start(args.Length > 0 ? args[0] : "PelteTix.Droid");
            Screen.CommandLoop(Console.In);
        }
    }
}
