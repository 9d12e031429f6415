using System;
using System.Collections.Generic;

namespace PelteTix.Services.Analytics
{
    /// <summary>The parameters of an analytics event, by name.</summary>
    public class AnalyticsEventParameters : Dictionary<string, string>
    {
    }

    /// <summary>
    /// Page views and button clicks. The platform head decides what each becomes by setting
    /// CreatePageEvent and CreateButtonClickEvent (the Android head hands on
    /// MainApplicationBase's methods); an event with no name is not sent.
    /// </summary>
    public static class Analytics
    {
        public static Func<PageName, (string eventName, AnalyticsEventParameters eventParams)> CreatePageEvent { get; set; }

        public static Func<PageName, ButtonLabel, (string eventName, AnalyticsEventParameters eventParams)> CreateButtonClickEvent { get; set; }

        public static void LogPage(PageName pageName) => Track(CreatePageEvent?.Invoke(pageName));

        public static void LogButtonClick(PageName pageName, ButtonLabel buttonLabel) =>
            Track(CreateButtonClickEvent?.Invoke(pageName, buttonLabel));

        private static void Track((string eventName, AnalyticsEventParameters eventParams)? analyticsEvent)
        {
            if (!string.IsNullOrEmpty(analyticsEvent?.eventName))
                Microsoft.AppCenter.Analytics.Analytics.TrackEvent(analyticsEvent.Value.eventName, analyticsEvent.Value.eventParams);
        }
    }
}
