using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using ModernHttpClient;
using Newtonsoft.Json;

namespace PelteTix.Services
{
    /// <summary>
    /// JSON over HTTP to the back end. Paths are relative to PelteTixApi.BaseUrl; the shared client
    /// sends the current session token in the "Token" header, a client from
    /// CreateHttpClientInstance the token it was made with. A call that gets no answer (no network,
    /// timeout) is answered with RestStatusCode.Timeout.
    /// </summary>
    public static class RestService
    {
        public static HttpClient HttpClient { get; private set; }

        public static void Init() => HttpClient = CreateHttpClientInstance(PelteTixApi.DefaultTimeout, null);

        /// <summary>
        /// timeout in milliseconds (0: the default one); baseUrl null means PelteTixApi.BaseUrl and
        /// an empty one no base address (absolute urls only).
        /// </summary>
        public static HttpClient CreateHttpClientInstance(long timeout, string sessionToken, string baseUrl = null)
        {
            var client = new HttpClient(new NativeMessageHandler())
            {
                Timeout = TimeSpan.FromMilliseconds(timeout > 0 ? timeout : PelteTixApi.DefaultTimeout)
            };
            baseUrl ??= PelteTixApi.BaseUrl;
            if (baseUrl.Length > 0)
                client.BaseAddress = new Uri(baseUrl);
            if (sessionToken != null)
                client.DefaultRequestHeaders.Add(PelteTixApi.AuthorizationHeaderName, sessionToken);
            return client;
        }

        public static Task<RestResponseMessage> GetAsync(string path, HttpClient client = null) =>
            SendAsync(HttpMethod.Get, path, null, client);

        /// <summary>The answer as it comes, for callers that read the body themselves.</summary>
        public static Task<RestResponseMessage> GetRawAsync(string path) => GetAsync(path);

        public static Task<RestResponseMessage> PostAsync(string path, object body, HttpClient client = null) =>
            SendAsync(HttpMethod.Post, path, body, client);

        public static Task<RestResponseMessage> PutAsync(string path, object body, HttpClient client = null) =>
            SendAsync(HttpMethod.Put, path, body, client);

        public static Task<RestResponseMessage> DeleteAsync(string path, HttpClient client = null) =>
            SendAsync(HttpMethod.Delete, path, null, client);

        /// <summary>The body of a successful answer as a T; default when it is missing or unreadable.</summary>
        public static T DeSerializeContent<T>(RestResponseMessage response) =>
            response != null && response.IsSuccessStatusCode ? DeSerializeContent<T>(response.Content) : default;

        public static T DeSerializeContent<T>(string content)
        {
            if (string.IsNullOrWhiteSpace(content))
                return default;
            try
            {
                return JsonConvert.DeserializeObject<T>(content);
            }
            catch (JsonException)
            {
                return default;
            }
        }

        private static async Task<RestResponseMessage> SendAsync(HttpMethod method, string path, object body, HttpClient client)
        {
            using var request = new HttpRequestMessage(method, path);
            if (client == null)
            {
                client = HttpClient;
                var token = Settings.Current.SessionToken;
                if (token != null)
                    request.Headers.Add(PelteTixApi.AuthorizationHeaderName, token);
            }
            if (body != null)
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            try
            {
                using var response = await client.SendAsync(request).ConfigureAwait(false);
                var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                return new RestResponseMessage((RestStatusCode)(int)response.StatusCode, content);
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
            {
                return new RestResponseMessage(RestStatusCode.Timeout);
            }
        }
    }
}
