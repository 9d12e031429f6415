/*
 * Contract for platform push setup: ask whether notifications are allowed, then register, getting
 * a RegistrationResult paired with a string value.
 */
using System.Threading.Tasks;

namespace PelteTix.Interfaces
{
    public enum RegistrationResult
    {
        Success,
        Unavailable,
        Error
    }

    /// <summary>Push notification registration on the platform.</summary>
    public interface IRegisterPushService
    {
        Task<bool> IsPushNotificationAllowed();
        Task<(RegistrationResult registrationResult, string value)> RegisterForNotifications();
    }
}
