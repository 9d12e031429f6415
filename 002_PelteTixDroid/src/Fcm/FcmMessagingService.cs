/*
 * Receives Firebase Cloud Messaging callbacks. A new token is sent to the server through
 * DataStorage when a user is logged in. Each incoming message becomes a local Android notification
 * that opens MainActivity. SendNotification drops a message when there is no session token, when
 * its "msgid" was already seen by this service instance, or when its body is empty. Notification
 * ids come from a static counter shared by every instance.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Firebase.Messaging;
using PelteTix.Services;
using Settings = PelteTix.Services.Settings;
using Exception = System.Exception;
#pragma warning disable 618

namespace PelteTix.Droid.Fcm
{
	[Service]
	[IntentFilter(new[] {"com.google.firebase.MESSAGING_EVENT"})]
	public class FcmMessagingService : FirebaseMessagingService
	{
		// Because this is async void, nothing awaits it, and any exception from registration is
		// swallowed below, so a failed upload of the token goes unreported.
		public override async void OnNewToken(string token)
		{
			base.OnNewToken(token);
			try
			{
				if (token != null && SessionManager.IsLoggedIn)
				{
					await DataStorage.RegisterPushAsync(token);
				}
			}
			catch (Exception)
			{
			}
		}

		public override void OnMessageReceived(RemoteMessage message)
		{
			SendNotification(message);
		}

		void SendNotification(RemoteMessage message)
		{
			if (Settings.Current.SessionToken == null)
			{
				return;
			}

			var data = message.Data;
			
			// A missing key leaves notificationId null, and null or blank ids skip de-duplication
			// entirely.
			data.TryGetValue("msgid", out var notificationId);
			if (!string.IsNullOrWhiteSpace(notificationId))
			{
				// The history lives only as long as this service object, so a repeat is caught
				// only within that lifetime.
				if (_notificationHistory.Contains(notificationId))
				{
					return;
				}

				_notificationHistory.Add(notificationId);
			}
			
			data.TryGetValue("message", out var messageBody);
			if (string.IsNullOrWhiteSpace(messageBody))
			{
				return;
			}

			// This is a per-message counter seeded from the clock. It serves as both the
			// notification id and the PendingIntent request code, so each message keeps its own
			// notification.
			var id = System.Threading.Interlocked.Increment(ref _lastNotificationId);
			var intent = new Android.Content.Intent(this, typeof(MainActivity))
				.SetFlags(Android.Content.ActivityFlags.SingleTop | Android.Content.ActivityFlags.ClearTop | Android.Content.ActivityFlags.NoAnimation | Android.Content.ActivityFlags.FromBackground);
			data.TryGetValue("extra", out var extra);
			if (extra != null)
			{
				intent.PutExtra("extra", "@" + extra);
			}

			// Both values go under the same "extra" key, so when both are present the marketing
			// tag replaces the "@"-prefixed extra.
			data.TryGetValue("mrktg", out var marketingTag);
			if (marketingTag != null)
			{
				intent.PutExtra("extra", marketingTag);
			}
				
			var bigTextStyle = new Notification.BigTextStyle();
			bigTextStyle.BigText(messageBody);
			
			using (var notificationBuilder = new Notification.Builder(this)
				.SetSmallIcon(Resource.Drawable.ic_notif)
				.SetContentText(messageBody)
				.SetStyle(bigTextStyle)
				.SetOnlyAlertOnce(true)
				.SetAutoCancel(true)
				.SetShowWhen(true)
				.SetContentIntent(
					PendingIntent.GetActivity(this, id, intent, PendingIntentFlags.OneShot)))
			{
				if ((int) Android.OS.Build.VERSION.SdkInt >= 21)
				{
					notificationBuilder.SetVisibility(NotificationVisibility.Public);
				}
				
				// From API 26 the channel, whose id is the package name, controls sound and
				// importance, which is why colour, sound and priority are set only in the else
				// branch.
				if ((int) Android.OS.Build.VERSION.SdkInt >= 26)
				{
					FcmHelper.CreateNotificationChannels(this);
					notificationBuilder
						.SetStyle(bigTextStyle)
						.SetChannelId(PackageName);
				}
				else
				{
					if ((int) Android.OS.Build.VERSION.SdkInt >= 21)
					{
						notificationBuilder?.SetColor((int) Android.OS.Build.VERSION.SdkInt >= 23 ? Android.Support.V4.Content.ContextCompat.GetColor(this, Resource.Color.primaryColor) : (int) Resources.GetColor(Resource.Color.primaryColor));
					}
				
					if (Android.Media.RingtoneManager.GetDefaultUri(Android.Media.RingtoneType.Notification) != null)
					{
						notificationBuilder.SetSound(Android.Media.RingtoneManager.GetDefaultUri((Android.Media.RingtoneType.Notification)));
					}

					notificationBuilder.SetPriority((int) NotificationPriority.Max);
				}

				var notificationManager = NotificationManager.FromContext(this);

				notificationManager.Notify(id, notificationBuilder.Build());
			}
		}

		readonly List<string> _notificationHistory = new List<string>();

		// The unchecked cast keeps the low 32 bits of the tick count, so the seed can be negative,
		// and Increment wraps around on overflow.
		static int _lastNotificationId = unchecked((int) DateTime.UtcNow.Ticks);
	}
}
