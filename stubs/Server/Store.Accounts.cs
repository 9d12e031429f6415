// Stand-in for the back end's accounts: users, sessions (token → user), the validation and
// recovery codes sent by e-mail or SMS, and the enterprises from seed.json.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace PelteTix.Server
{
    public class User
    {
        public long Id;
        public string EnterpriseKey, Name, Surname, Email, Password, Phone, Language;
        public int Gender;
        /// <summary>Unix milliseconds, or null.</summary>
        public long? BirthdayDate;
        /// <summary>Failed log-ins in a row; the fifth blocks the account for BlockSeconds.</summary>
        public int Failures;
        public DateTime BlockedUntil;
        /// <summary>Blocked until the password is reset.</summary>
        public bool BlockedForGood;
        /// <summary>What V2/session answers for the user's current service (null: none yet), set by the areas that make them.</summary>
        public bool IsOwner = true;
        public object Service, Device, Vehicle;
        /// <summary>Invitations received, as the "user" endpoint lists them ({Id, ServiceId, SentDate}).</summary>
        public List<object> Invitations = new List<object>();
        public HashSet<string> PushIds = new HashSet<string>();
    }

    /// <summary>A code sent by e-mail or SMS. Kind: "email", "sms" or "password".</summary>
    public class Code
    {
        public string Kind, Address, Value;
        public DateTime Expires;
    }

    public partial class Store
    {
        public const int MaxFailures = 5, BlockSeconds = 300;
        public static readonly TimeSpan CodeValidity = TimeSpan.FromMinutes(15);

        public readonly List<User> Users = new List<User>();
        public readonly Dictionary<string, User> Sessions = new Dictionary<string, User>();
        public readonly List<Code> Codes = new List<Code>();
        readonly Random _random = new Random();

        /// <summary>The user whose session token the request carries, or null (answer 401).</summary>
        public User UserFor(HttpRequest request)
        {
            lock (this)
                return Sessions.TryGetValue(request.Headers["Token"].ToString(), out var user) ? user : null;
        }

        public User UserByEmail(string email)
        {
            lock (this)
                return Users.FirstOrDefault(u => string.Equals(u.Email, email?.Trim(), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The last code sent to an e-mail address or phone number (what its owner reads).</summary>
        public string CodeSentTo(string address)
        {
            lock (this)
                return Codes.LastOrDefault(c => string.Equals(c.Address, address, StringComparison.OrdinalIgnoreCase))?.Value;
        }

        /// <summary>The enterprise's session part (EnterpriseSession) for its key, or null when unknown.</summary>
        public JObject Enterprise(string key) =>
            (JObject)Seed["enterprises"]?.FirstOrDefault(e => (string)e["EnterpriseKey"] == key)?["Session"];

        /// <summary>Makes, keeps and "sends" (prints) a new code of the kind to the address.</summary>
        public string SendCode(string kind, string address)
        {
            lock (this)
            {
                var code = new Code { Kind = kind, Address = address, Value = _random.Next(1000000).ToString("D6"), Expires = DateTime.UtcNow + CodeValidity };
                Codes.Add(code);
                Console.WriteLine((kind == "sms" ? "SMS to " : "E-mail to ") + address + ": your " +
                                  (kind == "password" ? "password recovery" : "validation") + " code is " + code.Value);
                return code.Value;
            }
        }

        /// <summary>Null when the code is the last valid one sent; otherwise "bad" or "expired".</summary>
        public string CheckCode(string kind, string address, string value)
        {
            lock (this)
            {
                var code = Codes.LastOrDefault(c => c.Kind == kind && string.Equals(c.Address, address, StringComparison.OrdinalIgnoreCase));
                if (code == null || code.Value != value?.Trim())
                    return "bad";
                return code.Expires < DateTime.UtcNow ? "expired" : null;
            }
        }

        public string OpenSession(User user)
        {
            lock (this)
            {
                var token = Guid.NewGuid().ToString("N");
                Sessions[token] = user;
                return token;
            }
        }
    }
}
