using System;
using System.Linq;
using PelteTix.Controls;
using PelteTix.I18N.Resources;
using PelteTix.Services;

namespace PelteTix.Helpers
{
    /// <summary>
    /// The field validators the forms share; each returns null for a valid value and the message
    /// to show otherwise.
    /// </summary>
    public static class ValidatorHelper
    {
        /// <summary>A value is required: null, blank text and no selection fail.</summary>
        public static readonly EntryValidator RequiredValidator = input =>
            input == null || input is string text && string.IsNullOrWhiteSpace(text) ? AppTexts.Validation_Required : null;

        /// <summary>Accepts anything, so the field only shows it holds a value.</summary>
        public static readonly EntryValidator EmptyValidator = input => null;

        public static readonly EntryValidator EmailValidator = input =>
            RequiredValidator(input) ?? (Tenant.ValidEmailRegEx.IsMatch(((string)input).Trim()) ? null : AppTexts.Validation_Invalid_Email);

        public static readonly EntryValidator PasswordValidator = input =>
            RequiredValidator(input) ?? (Tenant.ValidPasswordRegEx.IsMatch((string)input) ? null : AppTexts.Validation_Invalid_Password);

        public static readonly EntryValidator WifiPasswordValidator = input =>
            RequiredValidator(input) ?? (Tenant.ValidWifiPasswordRegEx.IsMatch((string)input) ? null : AppTexts.Validation_Invalid_WifiPassword);

        public static readonly EntryValidator PhoneValidator = input =>
            RequiredValidator(input) ?? (Tenant.ValidRegistrationPhoneRegEx.IsMatch(((string)input).Replace(" ", "")) ? null : AppTexts.Validation_Invalid_Phone);

        public static readonly EntryValidator CarYearValidator = input =>
            RequiredValidator(input) ?? (ValidateCarYear((string)input) == RestStatusCode.Ok ? null : AppTexts.Validation_Invalid_Year);

        /// <summary>A car's year: a number from 1900 to next year.</summary>
        public static RestStatusCode ValidateCarYear(string year) =>
            int.TryParse(year?.Trim(), out var value) && value >= 1900 && value <= DateTime.Today.Year + 1
                ? RestStatusCode.Ok
                : RestStatusCode.BadRequest;

        /// <summary>A licence plate in capitals with only its letters and digits, e.g. "ab-12 cd" gives "AB12CD".</summary>
        public static string CleanLicensePlate(string licensePlate) =>
            licensePlate == null ? null : new string(licensePlate.Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
    }
}
