using Newtonsoft.Json.Linq;

namespace PelteTix.Services
{
    /// <summary>
    /// A back-end answer: its status and body. An error body is JSON
    /// {"ErrorSubCode": n, "AdditionalContent": {...}}; both parts are optional.
    /// </summary>
    public class RestResponseMessage
    {
        private JObject _error;

        public RestResponseMessage(RestStatusCode statusCode, string content = null)
        {
            StatusCode = statusCode;
            Content = content;
        }

        public RestStatusCode StatusCode { get; }

        public bool IsSuccessStatusCode => (int)StatusCode >= 200 && (int)StatusCode <= 299;

        public string Content { get; }

        /// <summary>0 when the body carries none.</summary>
        public int ErrorSubCode => (int?)Error?.GetValue("ErrorSubCode", System.StringComparison.OrdinalIgnoreCase) ?? 0;

        /// <summary>The error body's additional content as a T, or default when there is none.</summary>
        public T AdditionalContent<T>()
        {
            var content = Error?.GetValue("AdditionalContent", System.StringComparison.OrdinalIgnoreCase);
            return content == null || content.Type == JTokenType.Null ? default : content.ToObject<T>();
        }

        private JObject Error
        {
            get
            {
                if (_error == null && !IsSuccessStatusCode && !string.IsNullOrWhiteSpace(Content))
                {
                    try { _error = JObject.Parse(Content); }
                    catch (Newtonsoft.Json.JsonException) { }
                }
                return _error;
            }
        }
    }
}
