/*
 * Sets up the code step for the SMS code: it reads and writes NewUser.SmsValidationCode, and its
 * length is Tenant.PhoneValidationCodeLength.
 */
using PelteTix.Models;
using PelteTix.Services.Analytics;

namespace PelteTix.ViewModels.UserRegistration
{
    /// <summary>Registration step for the code sent by SMS to the phone number.</summary>
    public class UserRegistrationPhoneValidationViewModel : UserRegistrationCodeViewModel
    {
        public UserRegistrationPhoneValidationViewModel() : base(PageName.UserRegistrationPhoneValidation)
        {
        }

        /// <summary>
        /// Because the CodeType is Sms, another SMS ValidationRequired resets this page instead of
        /// pushing a new one.
        /// </summary>
        protected override ValidationCodeType? CodeType => ValidationCodeType.Sms;

        protected override int CodeLength => Tenant.PhoneValidationCodeLength;

        protected override string Code
        {
            get => NewUser.SmsValidationCode;
            set => NewUser.SmsValidationCode = value;
        }
    }
}
