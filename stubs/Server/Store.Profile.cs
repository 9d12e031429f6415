// Part of the back-end stand-in (see Program.cs): the invitations owners send to share their
// service, a guest accepting one, and deleting an account.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PelteTix.Server
{
    public class Invite
    {
        public long Id, ServiceId, SentDate;
        public User Owner;
        public int Channel;
        public string Value;
        /// <summary>Flags: Pending 1, Accepted 2, Expired 4.</summary>
        public int Status = 1;
    }

    public partial class Store
    {
        public readonly List<Invite> Invites = new List<Invite>();
        long _lastInviteId;

        /// <summary>The Id of a session part (user.Service, user.Device…), 0 when there is none.</summary>
        public static long IdOf(object part) => part == null ? 0 : JObject.FromObject(part).Value<long>("Id");

        /// <summary>The invitations, their status brought up to date (pending past the enterprise's days expire).</summary>
        public List<Invite> InvitesWhere(Func<Invite, bool> filter)
        {
            lock (this)
            {
                foreach (var i in Invites.Where(i => i.Status == 1))
                {
                    var days = (int?)Enterprise(i.Owner.EnterpriseKey)?["InvitationExpiration"] ?? 0;
                    if (days > 0 && DateTimeOffset.FromUnixTimeMilliseconds(i.SentDate).AddDays(days) < DateTimeOffset.UtcNow)
                        i.Status = 4;
                }
                return Invites.Where(filter).ToList();
            }
        }

        public Invite Invite(User owner, int channel, string value)
        {
            lock (this)
            {
                var invite = new Invite { Id = ++_lastInviteId, Owner = owner, ServiceId = IdOf(owner.Service), Channel = channel, Value = value,
                                          SentDate = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() };
                Invites.Add(invite);
                Console.WriteLine("E-mail to " + value + ": " + owner.Name + " invites you to follow their car. Open @INVITATION?email=" + Uri.EscapeDataString(value));
                return invite;
            }
        }

        /// <summary>The guest joins the owner's service: V2/session answers the owner's service, device and vehicle.</summary>
        public void Accept(User guest, Invite invite)
        {
            lock (this)
            {
                invite.Status = 2;
                guest.IsOwner = false;
                guest.Service = invite.Owner.Service;
                guest.Device = invite.Owner.Device;
                guest.Vehicle = invite.Owner.Vehicle;
            }
        }

        /// <summary>Removes the user; an owner's service goes too, with its invitations and guests' access.</summary>
        public void DeleteUser(User user)
        {
            lock (this)
            {
                Users.Remove(user);
                foreach (var token in Sessions.Where(s => s.Value == user).Select(s => s.Key).ToList())
                    Sessions.Remove(token);
                Invites.RemoveAll(i => string.Equals(i.Value, user.Email, StringComparison.OrdinalIgnoreCase));
                if (!user.IsOwner || user.Service == null)
                    return;
                Services.RemoveAll(s => s.Owner == user);
                var serviceId = IdOf(user.Service);
                Invites.RemoveAll(i => i.ServiceId == serviceId);
                foreach (var guest in Users.Where(u => !u.IsOwner && IdOf(u.Service) == serviceId))
                {
                    guest.IsOwner = true;
                    guest.Service = guest.Device = guest.Vehicle = null;
                }
            }
        }
    }
}
