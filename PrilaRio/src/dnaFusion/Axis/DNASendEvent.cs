using System;
using PriteTia.Communication;
using PrilaRio.Messaging;
using PrilaRio.Messaging.Specification;

namespace PrilaRio.dnaFusion.Axis
{
    /// <summary>
    /// An event of a controller as the site server stores it: its number (EventIndex), the hardware
    /// address and description, and the event's data.
    /// </summary>
    public class DNASendEvent
    {
        /// <summary>
        /// The queue the site server reads the events from.
        /// </summary>
        public const string Queue = "events";

        public DNASendEvent(IAxisController controller)
        {
            Controller = controller.UniqueKey.ToString();
        }

        public string Controller { get; set; }

        public string Address { get; set; }

        public DateTime EventDateTime { get; set; }

        public string HardwareDescription { get; set; }

        public int EventIndex { get; set; }

        public string TransactionData { get; set; }

        /// <summary>
        /// The peripheral the event is about, when it is known.
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// Sends the events, as one message, to the site server.
        /// </summary>
        public static void SendEvent(params DNASendEvent[] events)
        {
            MessageQueueFactory.CreateOutbound(Queue).Send(new Message { Params = events });
        }
    }
}
