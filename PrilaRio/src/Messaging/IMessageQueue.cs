using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PrilaRio.Messages.Core.Notification;
using PrilaRio.Messaging.Specification;

namespace PrilaRio.Messaging
{
    public enum MessagePattern
    {
        PointToPoint,
        PublishSubscribe
    }

    /// <summary>
    /// A queue between the site server and the drivers.
    /// </summary>
    public interface IMessageQueue
    {
        string Address { get; }

        MessagePattern Pattern { get; }

        IFailedMessageHandler FailedMessageHandler { get; }

        void Send(Message message);

        /// <summary>
        /// Hands the queue's messages, in the order they were sent, to the handler until the token is
        /// cancelled; a message whose handler fails goes to the failed-message handler.
        /// </summary>
        Task Listen(Func<Message, Task> handler, CancellationToken cancellationToken);

        /// <summary>
        /// The messages waiting, in order, left on the queue.
        /// </summary>
        IEnumerable<Message> GetAllMessages();

        /// <summary>
        /// Takes one message off the queue.
        /// </summary>
        Message ReceiveById(string id);

        void Purge();
    }
}
