/*
 * Holds static settings for calling the service API: base address, enterprise key, timeout bounds,
 * authorization header name, and a domain pattern with pin bytes for certificate checks.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using ModernHttpClient;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace PelteTix
{
    public static class PelteTixApi
    {
        /// <summary>
        /// Static but not readonly, so any code can replace it at run time.
        /// </summary>
        public static string BaseUrl = "https://api.carservice.example/API/";
        /// <summary>
        /// Has no initializer, so it stays null until something assigns it.
        /// </summary>
        public static string EnterpriseKey;

        public const long DefaultTimeout = 15000;
        public const long MaximumTimeout = 60000;

        public const string AuthorizationHeaderName = "Token";

        // Constants to check pinned certificate.
        public static readonly string Domain = "*.carservice.example";
        public static readonly byte[] Pin =
        {
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00
        };
    }
}
