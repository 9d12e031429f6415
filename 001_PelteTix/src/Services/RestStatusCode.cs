namespace PelteTix.Services
{
    /// <summary>
    /// The HTTP status of a back-end call, by its number; Timeout also stands for a call that got
    /// no answer at all (no network, timed out). Result enums that AlertUtil.ProcessCommonErrorsAsync
    /// reads as a RestStatusCode give their Timeout and ServiceUnavailable these same numbers.
    /// </summary>
    public enum RestStatusCode
    {
        Ok = 200,
        Accepted = 202,
        NoContent = 204,
        BadRequest = 400,
        Unauthorized = 401,
        Forbidden = 403,
        NotFound = 404,
        Timeout = 408,
        Conflict = 409,
        PreconditionFailed = 412,
        UnprocessableEntity = 422,
        ServiceUnavailable = 503
    }
}
