/*
 * Builds analytics events as pairs of an event name and its parameters, storing the page and, for
 * clicks, the button label as their ToString text.
 */
using System.Collections.Generic;
using PelteTix.Services.Analytics;

namespace Selvabex.Shared
{
	public static class SelvabexAnalytics
	{
		public static (string eventName, AnalyticsEventParameters parameters) CreatePageEvent(PageName pageName)
		{
			var eventName = "ScreenView";

			var parameters = new AnalyticsEventParameters();
			// Both event kinds use this same PageName key and text, so a click carries the same
			// page value as that page's ScreenView event.
			parameters.Add("PageName", pageName.ToString());

			return (eventName, parameters);
		}

		public static (string eventName, AnalyticsEventParameters parameters) CreateButtonClickEvent(PageName pageName, ButtonLabel buttonLabel)
		{
			var eventName = "Click";

			var parameters = new AnalyticsEventParameters();
			parameters.Add("PageName", pageName.ToString());
			// ClickLabel is the only parameter a click adds beyond the screen-view payload.
			parameters.Add("ClickLabel", buttonLabel.ToString());

			return (eventName, parameters);
		}

		public static IDictionary<string, string> CreateUserProperties(string userId = null, string cellNumber = null, bool notificationsEnabled = false, string instanceId = null)
		{
			return null;
		}
	}
}
