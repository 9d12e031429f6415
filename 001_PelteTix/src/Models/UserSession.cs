using System;
using Newtonsoft.Json;

namespace PelteTix.Models
{
    /// <summary>The signed-in user as the "user" endpoint answers, with the invitations received.</summary>
    public class UserSession
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Email { get; set; }
        public string CellPhoneNumber { get; set; }
        public UserGender Gender { get; set; }
        [JsonConverter(typeof(Converters.TimestampJsonConverter))]
        public DateTime? BirthdayDate { get; set; }
        public InvitationSession[] Invitations { get; set; }
    }
}
