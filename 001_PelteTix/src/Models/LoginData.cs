/*
 * Pairs a token string with its SessionData in one deserialized object.
 */
namespace PelteTix.Models
{
    public class LoginData
    {
        public string Token { get; set; }
        public SessionData Data { get; set; }
    }
}
