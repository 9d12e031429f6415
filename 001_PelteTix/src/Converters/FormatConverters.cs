using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using PelteTix.I18N.Resources;
using PelteTix.Models;

namespace PelteTix.Converters
{
    /// <summary>
    /// A distance (the bound value times Multiplier, in meters) as "850 m" or "12.3 km"; under a
    /// kilometre it shows ZeroText when that is set.
    /// </summary>
    public class DistanceMeters2NormalizedStringConverter : BaseValueConverter
    {
        public double Multiplier { get; set; } = 1;
        public string ZeroText { get; set; }

        public static string Format(double meters) =>
            meters < 1000 ? $"{meters:0} m" : string.Format(CultureInfo.CurrentCulture, "{0:0.#} km", meters / 1000);

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;
            var meters = System.Convert.ToDouble(value, CultureInfo.InvariantCulture) * Multiplier;
            return ZeroText != null && meters < 1000 ? ZeroText : Format(meters);
        }
    }

    /// <summary>A radius in meters shown, and edited, in hectometres.</summary>
    public class DistanceMetersToHectometersConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            System.Convert.ToDouble(value ?? 0, CultureInfo.InvariantCulture) / 100;

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            (int)Math.Round(System.Convert.ToDouble(value ?? 0, CultureInfo.InvariantCulture) * 100);
    }

    /// <summary>A size in bytes as "512 KB", "1.5 MB"… with KbMultiplier (1000 or 1024) bytes to the KB.</summary>
    public class Bytes2HumanizedStringConverter : BaseValueConverter
    {
        private static readonly string[] Units = { "B", "KB", "MB", "GB", "TB" };

        public double KbMultiplier { get; set; } = 1024;

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;
            var size = System.Convert.ToDouble(value, CultureInfo.InvariantCulture);
            var unit = 0;
            while (size >= KbMultiplier && unit < Units.Length - 1)
            {
                size /= KbMultiplier;
                unit++;
            }
            return string.Format(culture, "{0:0.#} {1}", size, Units[unit]);
        }
    }

    /// <summary>A date as its short date and time; no date gives no text.</summary>
    public class Date2ShortFormatConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is DateTime date ? date.ToLocalTime().ToString("g", culture) : null;
    }

    /// <summary>
    /// A time span, or milliseconds, formatted with the parameter's format, which takes the whole
    /// hours as {0} and the minutes as {1}, e.g. "{0} h {1:00} min".
    /// </summary>
    public class TimeSpanFormatConverter : BaseValueConverter
    {
        public static string Format(string format, TimeSpan time) => string.Format(format, (int)time.TotalHours, time.Minutes);

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var time = value is TimeSpan span ? span : TimeSpan.FromMilliseconds(System.Convert.ToDouble(value ?? 0, CultureInfo.InvariantCulture));
            return Format(parameter as string ?? "{0}:{1:00}", time);
        }
    }

    /// <summary>A phone number with its digits grouped in threes after the optional "+" prefix code, e.g. "+34 600 123 456".</summary>
    public class PhoneNumberFormatConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var phone = value as string;
            if (string.IsNullOrWhiteSpace(phone))
                return phone;
            phone = phone.Replace(" ", "");
            var prefix = "";
            if (phone.StartsWith("+") && phone.Length > 9)
            {
                prefix = phone.Substring(0, phone.Length - 9) + " ";
                phone = phone.Substring(phone.Length - 9);
            }
            return prefix + Regex.Replace(phone, @"(.{3})(?!$)", "$1 ");
        }
    }

    /// <summary>Text whose line breaks (new lines or &lt;br/&gt;) all become Separator (a new line unless set).</summary>
    public class AllNewLine2TextConverter : BaseValueConverter
    {
        public string Separator { get; set; } = "\n";

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is string text ? string.Join(Separator, Regex.Split(text, @"<br\s*/?>|\r?\n").Select(p => p.Trim()).Where(p => p.Length > 0)) : value;
    }

    /// <summary>A user's gender and birthday, e.g. "Female, 12/03/1985", with what is known of them.</summary>
    public class GenderBirthdayFormatConverter : BaseValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is UserModel user))
                return null;
            var gender = user.Gender == UserGender.Male ? AppTexts.Gender_Male : user.Gender == UserGender.Female ? AppTexts.Gender_Female : null;
            return string.Join(", ", new[] { gender, user.BirthdayDate?.ToString("d", culture) }.Where(p => !string.IsNullOrEmpty(p)));
        }
    }
}
