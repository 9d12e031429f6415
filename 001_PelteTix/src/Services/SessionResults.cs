namespace PelteTix.Services
{
    // Timeout and ServiceUnavailable keep RestStatusCode's numbers: AlertUtil.ProcessCommonErrorsAsync
    // reads these results as RestStatusCode.

    public enum LoginResponse
    {
        Ok,
        Unauthorized,
        Blocked,
        UnexpectedError,
        Timeout = RestStatusCode.Timeout,
        ServiceUnavailable = RestStatusCode.ServiceUnavailable
    }

    public enum RegisterUserResult
    {
        Ok,
        ValidationRequired,
        AlreadyRegistered,
        ErrorSendingEmail,
        ValidationFailed,
        ValidationExpired,
        InsecurePassword,
        OAuthError,
        UnexpectedError,
        Timeout = RestStatusCode.Timeout,
        ServiceUnavailable = RestStatusCode.ServiceUnavailable
    }

    public enum ResendValidationCodeResult
    {
        Sent,
        NotFound,
        GeneralError,
        Timeout = RestStatusCode.Timeout
    }

    public enum PasswordRecoveryRequestResult
    {
        Ok,
        NotFound,
        UnexpectedError,
        Timeout = RestStatusCode.Timeout
    }

    public enum PasswordRecoveryResult
    {
        Ok,
        BadCode,
        UnexpectedError,
        Timeout = RestStatusCode.Timeout
    }

    /// <summary>Sent with MessageKey.LoggedOut: whose session ended and why.</summary>
    public class SessionMessage
    {
        public SessionMessage(string sessionToken, bool invalidated)
        {
            SessionToken = sessionToken;
            Invalidated = invalidated;
        }

        public string SessionToken { get; }

        /// <summary>True when the server ended the session (a 401), false for a log-out.</summary>
        public bool Invalidated { get; }
    }
}
