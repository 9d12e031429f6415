/*
 * Exposes push-notification checks to shared Xamarin.Forms code through the dependency service. It
 * reports whether the user has notifications enabled and fetches a Firebase instance-id token,
 * retrying with short delays.
 */
using System.Diagnostics;
using System.Threading.Tasks;
using Android.Gms.Extensions;
using Firebase.Iid;
using PelteTix.Interfaces;
using PelteTix.Services;

[assembly: Xamarin.Forms.Dependency(typeof(PelteTix.Droid.Fcm.RegisterPushService))]
namespace PelteTix.Droid.Fcm
{
	public class RegisterPushService : IRegisterPushService
	{
		public async Task<bool> IsPushNotificationAllowed()
		{
			var allowed = true;
			// Below API 22 notifications are assumed to be allowed without asking the system.
			if ((int) Android.OS.Build.VERSION.SdkInt >= 22)
			{
				allowed = Android.Support.V4.App.NotificationManagerCompat.From(MainActivityBase.Current).AreNotificationsEnabled();
			}

			return await Task.FromResult(allowed);
		}

		public async Task<(RegistrationResult registrationResult, string value)> RegisterForNotifications()
		{
			if (!Settings.Current.PushNotificationsEnabled)
			{
				return (RegistrationResult.Unavailable, null);
			}
			
			// This makes four attempts, for i = 1 to 4, with delays of 100, 200, 300 and 400 ms,
			// about 1 s in all. The delay also follows the last failed attempt before Error is
			// returned.
			for (var i = 1; i < 5; i++)
			{
				try
				{
					var token = (await FirebaseInstanceId.Instance.GetInstanceId().AsAsync<IInstanceIdResult>()).Token;
					if (!string.IsNullOrWhiteSpace(token))
					{
						return (RegistrationResult.Success, token);
					}
				}
				catch (System.Exception)
				{
					Debugger.Break();
				}

				await Task.Delay(100 * i);
			}

			return (RegistrationResult.Error, null);
		}
	}
}
