/*
 * Contract for app-wide messaging keyed by MessageKey: subscribe, send and unsubscribe each have a
 * plain form and a TArgs-carrying form, and callbacks receive the service itself.
 */
using System;
using PelteTix.Services;

namespace PelteTix.Interfaces
{
    /// <summary>App-wide messages keyed by MessageKey.</summary>
    public interface IMessagingService
    {
        void Subscribe(MessageKey message, Action<IMessagingService> callback);
        void Subscribe<TArgs>(MessageKey message, Action<IMessagingService, TArgs> callback);
        void SendMessage(MessageKey message);
        void SendMessage<TArgs>(MessageKey message, TArgs args);
        void Unsubscribe(MessageKey message);
        void Unsubscribe<TArgs>(MessageKey message);
    }
}
