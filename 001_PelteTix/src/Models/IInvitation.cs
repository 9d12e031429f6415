using System;

namespace PelteTix.Models
{
    /// <summary>
    /// An invitation to share the service, sent to Value (an e-mail address for the Email channel).
    /// </summary>
    public interface IInvitation
    {
        long Id { get; }
        DateTime SentDate { get; }
        InvitationStatus Status { get; }
        string Value { get; }
    }

    /// <summary>
    /// Flags, exchanged as numbers (a query may ask for several).
    /// </summary>
    [Flags]
    public enum InvitationStatus
    {
        Pending = 1,
        Accepted = 2,
        Expired = 4
    }

    /// <summary>
    /// Flags: the enterprise lists the channels it allows by name; an invitation is sent on one,
    /// as a number.
    /// </summary>
    [Flags]
    public enum InvitationChannel
    {
        Email = 1
    }
}
