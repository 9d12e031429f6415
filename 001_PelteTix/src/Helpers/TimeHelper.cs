using System;
using System.Globalization;

namespace PelteTix.Helpers
{
    public static class TimeHelper
    {
        /// <summary>
        /// Milliseconds since the Unix epoch, the form the back end takes dates in. A local or
        /// unspecified date is taken as local time.
        /// </summary>
        public static long Timestamp(DateTime date) => new DateTimeOffset(date).ToUnixTimeMilliseconds();

        /// <summary>
        /// The first day of the date's week, as the current culture starts weeks.
        /// </summary>
        public static DateTime WeekStart(this DateTime date)
        {
            var firstDay = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            return date.Date.AddDays(-(((int)date.DayOfWeek - (int)firstDay + 7) % 7));
        }

        /// <summary>
        /// The last day of the date's week.
        /// </summary>
        public static DateTime WeekEnd(this DateTime date) => WeekStart(date).AddDays(6);
    }
}
