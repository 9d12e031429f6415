/*
 * Wraps Xamarin.Forms MessagingCenter, using the singleton as both sender and subscriber and the
 * MessageKey name as the message text. Because every subscription shares that subscriber,
 * Unsubscribe for a key removes every callback registered through this service for it. Sends reach
 * only subscriptions whose argument type matches TArgs exactly.
 */
using System;
using Xamarin.Forms;
using PelteTix.Interfaces;

namespace PelteTix.Services
{
	public class MessagingService : IMessagingService
	{
		private static MessagingService _instance;

		public void Subscribe(MessageKey message, Action<IMessagingService> callback)
		{
			MessagingCenter.Subscribe<MessagingService>(this, message.ToString(), callback);
		}

		public void Subscribe<TArgs>(MessageKey message, Action<IMessagingService, TArgs> callback)
		{
			MessagingCenter.Subscribe<MessagingService, TArgs>(this, message.ToString(), callback);
		}
		public void SendMessage(MessageKey message)
		{
			MessagingCenter.Send(this, message.ToString());
		}

		public void SendMessage<TArgs>(MessageKey message, TArgs args)
		{
			MessagingCenter.Send(this, message.ToString(), args);
		}

		public void Unsubscribe(MessageKey message)
		{
			MessagingCenter.Unsubscribe<MessagingService>(this, message.ToString());
		}

		public void Unsubscribe<TArgs>(MessageKey message)
		{
			MessagingCenter.Unsubscribe<MessagingService, TArgs>(this, message.ToString());
		}

		public static MessagingService Current
		{
			// Created lazily on first access.
			get { return _instance ?? (_instance = new MessagingService()); }
		}
	}
}
