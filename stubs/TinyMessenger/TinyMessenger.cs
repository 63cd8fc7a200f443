// Stand-in for TinyMessenger: written from its callers, a hub that hands each published message to
// the subscribers of its type.
using System;
using System.Collections.Generic;
using System.Linq;

namespace TinyMessenger
{
    /// <summary>
    /// A message sent through the hub.
    /// </summary>
    public interface ITinyMessage
    {
        object Sender { get; }
    }

    /// <summary>
    /// A message carrying one value of type <typeparamref name="TContent"/>.
    /// </summary>
    public class GenericTinyMessage<TContent> : ITinyMessage
    {
        public GenericTinyMessage(object sender, TContent content)
        {
            Sender = sender;
            Content = content;
        }

        public object Sender { get; }

        public TContent Content { get; }
    }

    /// <summary>
    /// Publishes messages to the subscribers of their type.
    /// </summary>
    public interface ITinyMessengerHub
    {
        void Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : class, ITinyMessage;

        void Publish<TMessage>(TMessage message) where TMessage : class, ITinyMessage;
    }

    /// <summary>
    /// The hub: subscribers are kept per message type and called in the order they subscribed.
    /// </summary>
    public class TinyMessengerHub : ITinyMessengerHub
    {
        private readonly List<KeyValuePair<Type, Action<ITinyMessage>>> _subscriptions = new List<KeyValuePair<Type, Action<ITinyMessage>>>();

        public void Subscribe<TMessage>(Action<TMessage> deliveryAction) where TMessage : class, ITinyMessage
        {
            lock (_subscriptions)
                _subscriptions.Add(new KeyValuePair<Type, Action<ITinyMessage>>(typeof(TMessage), m => deliveryAction((TMessage)m)));
        }

        public void Publish<TMessage>(TMessage message) where TMessage : class, ITinyMessage
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));

            Action<ITinyMessage>[] deliveries;
            lock (_subscriptions)
                deliveries = _subscriptions.Where(s => s.Key.IsInstanceOfType(message)).Select(s => s.Value).ToArray();

            foreach (var deliver in deliveries)
                deliver(message);
        }
    }
}
