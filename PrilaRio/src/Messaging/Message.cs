using System;
using Newtonsoft.Json;
using PrilaRio.Messages;
using PrilaRio.Messages.Core.Notification;
using PrilaRio.Messaging;

namespace PrilaRio.Messaging.Specification
{
    /// <summary>
    /// One message on a queue: its body (Params) and, once a driver has taken it up, the status of
    /// the command it carries.
    /// </summary>
    public class Message
    {
        /// <summary>
        /// The queue's name for the message (its file name); set when it is sent.
        /// </summary>
        public string Id { get; set; }

        public object Params { get; set; }

        public MessageStatus Status { get; set; }

        /// <summary>
        /// When the queue handed the message to its listener.
        /// </summary>
        public DateTime ArrivedTime { get; set; }

        /// <summary>
        /// The body's type (the handlers are keyed by it).
        /// </summary>
        [JsonIgnore]
        public Type BodyType => Params?.GetType();

        [JsonIgnore]
        public string MessageType => BodyType?.Name;

        /// <summary>
        /// The queue the message was read from.
        /// </summary>
        [JsonIgnore]
        public IMessageQueue Parent { get; set; }

        /// <summary>
        /// What happens to the message when its handler fails: the handler of the queue it came
        /// from.
        /// </summary>
        public IFailedMessageHandler FailedMessageHandler()
        {
            return Parent?.FailedMessageHandler;
        }
    }
}
