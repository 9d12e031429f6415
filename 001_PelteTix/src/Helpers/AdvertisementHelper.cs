/*
 * Handles a tap on an advertisement. It takes the explicit url, or else the advertisement's
 * trimmed landing URL, logs the click and then routes on the URL prefix. A promotion link sends a
 * Marketing message with the parsed id. An application link sends the message key mapped to its
 * route. Any other URL opens in the browser. After routing, the landing is recorded through
 * DataStorage, and any exception from routing or recording is reported with the user id, the
 * serialized advertisement and the url.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using PelteTix.Models;
using PelteTix.Services;
using PelteTix.Services.Analytics;
using Xamarin.Essentials;

namespace PelteTix.Helpers
{
    public static class AdvertisementHelper
    {
        /// <summary>
        /// The method is async void, so the caller gets control back at the first await and cannot
        /// await completion or observe exceptions.
        /// </summary>
        public static async void AdvertisementTapped(Advertisement advertisement, (PageName, ButtonLabel)? analytics, string url = null)
        {
            if (string.IsNullOrWhiteSpace(url))
                url = advertisement.LandingUrl?.Trim();

            // When neither source gives a non-blank URL, nothing is logged, routed or recorded.
            if (string.IsNullOrWhiteSpace(url))
                return;

            if (analytics != null)
                Analytics.LogButtonClick(analytics.Value.Item1, analytics.Value.Item2);

            try
            {
                if (url.StartsWith(Tenant.PromotionProtocol))
                {
                    // If the text after the prefix is "42", the message carries (42L, 0L). A
                    // non-numeric suffix sends nothing, but the landing is still recorded below.
                    if (long.TryParse(url.Substring(Tenant.PromotionProtocol.Length), out var promotionId))
                        MessagingService.Current.SendMessage(MessageKey.Marketing, (promotionId, 0L));
                }
                else if (url.StartsWith(Tenant.ApplicationProtocol))
                {
                    var applicationRoute = url.Substring(Tenant.ApplicationProtocol.Length);
                    // A route missing from PromotionsInAppUrl sends no message, yet still falls
                    // through to the landing record.
                    if (!string.IsNullOrWhiteSpace(applicationRoute) && Tenant.PromotionsInAppUrl.TryGetValue(applicationRoute, out MessageKey messageKey))
                        MessagingService.Current.SendMessage(messageKey, applicationRoute);
                }
                else
                    await Browser.OpenAsync(url);

                // Registrar la acción de "Landing"...
                await DataStorage.MarketingAdvertisementLandingAsync(advertisement.Id, advertisement.FormatCode);
            }
            catch (System.Exception e)
            {
                CrashHelper.TrackError(e, new Dictionary<string, string>
                {
                    { "UserId", Settings.Current.CurrentUserId.ToString() },
                    { "Advertisement", JsonConvert.SerializeObject(advertisement) },
                    { "url", url },
                });
                System.Diagnostics.Debugger.Break();
            }
        }
    }
}
