using System;
using System.Globalization;
using System.Linq;
using PelteTix.I18N.Resources;

namespace PelteTix.I18N
{
    /// <summary>
    /// Picks the language of the texts and answers the culture-dependent names and formats.
    /// </summary>
    public static class Translator
    {
        /// <summary>
        /// Languages shipped in the resources; only the neutral (English) texts exist.
        /// </summary>
        private static readonly string[] SupportedLanguages = { "en" };

        private static CultureInfo _culture = CultureInfo.CurrentUICulture;

        /// <summary>
        /// Two-letter language code sent to the back end, e.g. "en".
        /// </summary>
        public static string CurrentLanguage { get; private set; } = SupportedLanguages[0];

        /// <summary>
        /// Keeps the device culture when its language is shipped; otherwise Tenant.DefaultLanguage
        /// (English when unset). A culture the runtime lacks falls back to the invariant one.
        /// </summary>
        public static void Init()
        {
            var culture = CultureInfo.CurrentUICulture;
            CurrentLanguage = culture.TwoLetterISOLanguageName;
            if (!SupportedLanguages.Contains(CurrentLanguage))
            {
                CurrentLanguage = Tenant.DefaultLanguage ?? SupportedLanguages[0];
                try
                {
                    culture = CultureInfo.GetCultureInfo(CurrentLanguage);
                }
                catch (CultureNotFoundException)
                {
                    culture = CultureInfo.InvariantCulture;
                }
            }

            _culture = culture;
            AppTexts.Culture = culture;
            DTCCodes.Culture = culture;
        }

        /// <summary>
        /// Text of a resource key, or null when the key does not exist.
        /// </summary>
        public static string GetString(string key) => AppTexts.ResourceManager.GetString(key, AppTexts.Culture);

        /// <summary>
        /// Short description of a failure code such as "P0301", or null for an unknown code.
        /// </summary>
        public static string GetDtcCodeShort(string code) => code == null ? null : DTCCodes.ResourceManager.GetString(code, DTCCodes.Culture);

        /// <summary>
        /// Month name for 1 to 12, e.g. "January".
        /// </summary>
        public static string MonthName(int month) => _culture.DateTimeFormat.GetMonthName(month);

        public static string WeekDayName(DayOfWeek day) => _culture.DateTimeFormat.GetDayName(day);

        /// <summary>
        /// The seven days starting at the culture's first day of the week.
        /// </summary>
        public static DayOfWeek[] DayOfWeekOrder =>
            Enumerable.Range(0, 7).Select(i => (DayOfWeek)(((int)_culture.DateTimeFormat.FirstDayOfWeek + i) % 7)).ToArray();

        /// <summary>
        /// True when the culture shows times on a 24-hour clock.
        /// </summary>
        public static bool Is24Hrs => _culture.DateTimeFormat.ShortTimePattern.Contains("H");
    }
}
