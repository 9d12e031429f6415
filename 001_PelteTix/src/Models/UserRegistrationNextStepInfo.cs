namespace PelteTix.Models
{
    /// <summary>The answer to a registration that still needs a validation code, and where it was sent.</summary>
    public class UserRegistrationNextStepInfo
    {
        public ValidationCodeType ValidationType { get; set; }
    }

    public enum ValidationCodeType
    {
        Email,
        Sms
    }

    /// <summary>An OAuth provider's refusal, as a registration callback reports it.</summary>
    public class OAuthError
    {
        [Newtonsoft.Json.JsonProperty("error")]
        public string Error { get; set; }
        [Newtonsoft.Json.JsonProperty("error_description")]
        public string ErrorDescription { get; set; }
    }
}
