/*
 * Sets up the code step for the e-mailed code: it reads and writes NewUser.EmailValidationCode,
 * and its length is Tenant.EmailValidationCodeLength.
 */
using PelteTix.Models;
using PelteTix.Services.Analytics;

namespace PelteTix.ViewModels.UserRegistration
{
    /// <summary>Registration step for the code sent to the e-mail address.</summary>
    public class UserRegistrationEmailValidationViewModel : UserRegistrationCodeViewModel
    {
        public UserRegistrationEmailValidationViewModel() : base(PageName.UserRegistrationEmailValidation)
        {
        }

        /// <summary>
        /// Because the CodeType is Email, the base treats another e-mail ValidationRequired as a
        /// refused code instead of pushing a new page.
        /// </summary>
        protected override ValidationCodeType? CodeType => ValidationCodeType.Email;

        protected override int CodeLength => Tenant.EmailValidationCodeLength;

        protected override string Code
        {
            get => NewUser.EmailValidationCode;
            set => NewUser.EmailValidationCode = value;
        }
    }
}
