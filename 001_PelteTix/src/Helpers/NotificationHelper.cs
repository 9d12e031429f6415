using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PelteTix.Interfaces;
using PelteTix.Services;
using Xamarin.Forms;

namespace PelteTix.Helpers
{
    public enum NotificationType
    {
        /// <summary>A notification with a template: "@TEMPLATE".</summary>
        Notification,
        /// <summary>A notification with a template and variables: "@TEMPLATE?name=value&amp;…".</summary>
        DeepLink,
        /// <summary>A marketing tag: "PARTICIPANT[/NOTIFICATION]"; Template holds the tag.</summary>
        Marketing
    }

    public class NotificationEventArgs : EventArgs
    {
        public NotificationType Type { get; set; }
        public string Template { get; set; }
    }

    public class DeepLinkingNotificationEventArgs : NotificationEventArgs
    {
        public Dictionary<string, string> Vars { get; set; }
    }

    public static class NotificationHelper
    {
        private static bool _reminded;

        /// <summary>Raised when the user opens a notification, before it is routed.</summary>
        public static event EventHandler<NotificationEventArgs> NotificationTapped;

        /// <summary>
        /// The platform hands on the "extra" of an opened notification. Listeners of
        /// NotificationTapped hear it first; then a template is routed to the MessageKey that
        /// Tenant.DeepLinks (deep links) or Tenant.Notifications maps it to, with the template as
        /// argument, and a marketing tag to MessageKey.Marketing with (participant, notification).
        /// </summary>
        public static void OnNotificationTapped(string extra)
        {
            if (string.IsNullOrWhiteSpace(extra))
                return;

            NotificationEventArgs args;
            if (extra.StartsWith("@"))
            {
                var parts = extra.Substring(1).Split(new[] { '?' }, 2);
                args = parts.Length == 1
                    ? new NotificationEventArgs { Type = NotificationType.Notification, Template = parts[0] }
                    : new DeepLinkingNotificationEventArgs
                    {
                        Type = NotificationType.DeepLink,
                        Template = parts[0],
                        Vars = parts[1].Split('&').Select(v => v.Split(new[] { '=' }, 2))
                            .ToDictionary(v => Uri.UnescapeDataString(v[0]), v => v.Length > 1 ? Uri.UnescapeDataString(v[1]) : string.Empty)
                    };
            }
            else
                args = new NotificationEventArgs { Type = NotificationType.Marketing, Template = extra };

            NotificationTapped?.Invoke(null, args);

            if (args.Type == NotificationType.Marketing)
            {
                var ids = extra.Split('/');
                if (long.TryParse(ids[0], out var participantId))
                    MessagingService.Current.SendMessage(MessageKey.Marketing,
                        (participantId, ids.Length > 1 && long.TryParse(ids[1], out var notificationId) ? notificationId : 0L));
            }
            else if ((args.Type == NotificationType.DeepLink ? Tenant.DeepLinks : Tenant.Notifications).TryGetValue(args.Template, out var key))
                MessagingService.Current.SendMessage(key, args.Template);
        }

        /// <summary>
        /// When pushes are not allowed on the device, reminds the user to allow them: once while the
        /// app runs, or every time with always.
        /// </summary>
        public static async Task NotificationsReminder(string title, string message, bool always = false)
        {
            var push = DependencyService.Get<IRegisterPushService>();
            if (push == null || (_reminded && !always) || await push.IsPushNotificationAllowed())
                return;
            _reminded = true;
            await AlertUtil.AlertAsync(title, message);
        }
    }
}
