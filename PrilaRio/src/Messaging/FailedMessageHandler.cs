using System.IO;
using PrilaRio.Messaging;
using PrilaRio.Messaging.Specification;

namespace PrilaRio.Messages.Core.Notification
{
    /// <summary>
    /// Decides what becomes of a message whose handler failed.
    /// </summary>
    public interface IFailedMessageHandler
    {
        /// <summary>
        /// Keeps the failed message where it will be processed again.
        /// </summary>
        void Handle(Message message);

        bool WillRetry(Message message);
    }

    /// <summary>
    /// Moves a failed message, with its status, to the queue's dead-letter queue
    /// ("&lt;address&gt;.dead"), which the driver processes again every five minutes.
    /// </summary>
    public class DeadLetterHandler : IFailedMessageHandler
    {
        private readonly string _deadLetterAddress;

        public DeadLetterHandler(string address)
        {
            _deadLetterAddress = address.EndsWith(MessageQueueFactory.DeadLetterSuffix) ? address : address + MessageQueueFactory.DeadLetterSuffix;
        }

        public void Handle(Message message)
        {
            // A message read from the dead-letter queue itself stays where it is.
            if (message.Parent != null && message.Parent.Address == _deadLetterAddress)
                return;

            MessageQueueFactory.CreateDefault(_deadLetterAddress, true).Send(message);
        }

        public bool WillRetry(Message message)
        {
            return true;
        }

        public override string ToString()
        {
            return $"DeadLetter({_deadLetterAddress})";
        }
    }
}
