/*
 * Holds an enterprise's settings as read from JSON. The two cancellation flags start true, so they
 * stay true when the JSON omits their keys, and InvitationChannels goes through
 * StringEnumConverter, which writes it by name.
 */
using System;
using PelteTix.Annotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PelteTix.Models
{
    [UsedImplicitly]
    public class EnterpriseSession
    {
        public long Id { get; set; }
        public string PhoneNumber { get; set; }
        public string Email { get; set; }
        public string Language { get; set; }
        public string TimeZone { get; set; }
        public bool UsesDeviceActivationKey { get; set; }
        public int DeviceActivationKeyLength { get; set; }
        /// <summary>
        /// The JSON key is spelled Cancelation; only the property name differs.
        /// </summary>
        [JsonProperty("AllowUserCancelation")]
        public bool AllowAccountCancellation { get; set; } = true;
        [JsonProperty("RequirePasswordInUserCancelation")]
        public bool Ask4PasswordInAccountCancellation { get; set; } = true;
        public int MaxServicesPerUser { get; set; }
        public int MaxGuestsPerService { get; set; }
        public int InvitationExpiration { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public InvitationChannel InvitationChannels { get; set; }
    }
}
