using System.Linq;

namespace PelteTix.Helpers
{
    public static class PhoneFormatterHelper
    {
        /// <summary>
        /// The number as it can be dialled: digits and a leading '+' only.
        /// </summary>
        public static string Format(string number)
        {
            if (string.IsNullOrWhiteSpace(number))
                return null;
            var trimmed = number.Trim();
            return (trimmed.StartsWith("+") ? "+" : string.Empty) + new string(trimmed.Where(char.IsDigit).ToArray());
        }

        /// <summary>
        /// The number in international form, as the back end keeps it: a number without a '+'
        /// gets the tenant's international code.
        /// </summary>
        public static string Proper(string number)
        {
            var formatted = Format(number);
            return formatted == null || formatted.StartsWith("+") ? formatted : (Tenant.InternationalPhoneCode ?? string.Empty) + formatted;
        }
    }
}
