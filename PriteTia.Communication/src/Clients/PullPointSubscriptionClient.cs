/*
 * Pulls event notifications from a controller over a WCF pull-point subscription. CreateClient
 * builds the service client from the base class's Binding() and EndpointAddress(), then attaches a
 * PullPointSubscriptionBehavior that carries the subscription reference id, so each outbound
 * request is tagged with that id. PullMessages and PullMessagesAsync send the same pull request
 * through the base class retry wrapper. Each raw notification holder is converted with
 * NotificationMessage.TryCreate, and holders that fail conversion are dropped. A null or empty
 * response gives an empty list rather than null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading.Tasks;
using PriteTia.Communication.Event;
using PriteTia.Communication.ServiceModel;
using EventClient = PriteTia.Communication.Event.PullPointSubscriptionClient;

namespace PriteTia.Communication.Clients
{
    /// <summary>
    /// Event client
    /// </summary>
    public class PullPointSubscriptionClient : ClientBase<EventClient, PullPointSubscription>
    {
        #region Fields
        /// <summary>
        /// The id that the behavior writes into every request; it is readonly, so one client
        /// instance serves exactly one subscription.
        /// </summary>
        private readonly int _subscriptionReferenceId;
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="axisController">Axis Controller</param>
        /// <param name="subscriptionReferenceId">Subscription reference id</param>
        public PullPointSubscriptionClient(IAxisController axisController, int subscriptionReferenceId)
            : base(axisController)
        {
            _subscriptionReferenceId = subscriptionReferenceId;
        }
        #endregion

        #region ClientBase
        /// <summary>
        /// The behavior is added to the channel factory's endpoint in the object initializer, so it
        /// is in place before the client sends anything.
        /// </summary>
        protected override EventClient CreateClient()
        {
            // Create new service client with adjusted endpoint address
            return new EventClient(Binding(), EndpointAddress())
            {
                // Add endpoint behaviour to adjust the outbound request message
                ChannelFactory =
                {
                    Endpoint =
                    {
                        Behaviors =
                        {
                            new PullPointSubscriptionBehavior(_subscriptionReferenceId)
                        }
                    }
                }
            };
        }
        #endregion

        #region Interface
        /// <summary>
        /// Pulls events from the controller.
        /// </summary>
        /// <returns>Collection of notification messages</returns>
        public IEnumerable<NotificationMessage> PullMessages()
        {
            // The request carries an ISO 8601 duration of three seconds ("PT3S") and the number
            // 100, and leaves the third argument null.
            PullMessagesRequest pmRequest = new PullMessagesRequest("PT3S", 100, null);
            var pmResponse = CallWithRetry(Client.PullMessages(pmRequest));

            List<NotificationMessage> messages = new List<NotificationMessage>();
            // Covers a null response, a null array and a zero-length array alike, so callers
            // always get a list and never null.
            if (pmResponse == null || pmResponse.NotificationMessage == null || pmResponse.NotificationMessage.Length <= 0)
            {
                return messages;
            }

            foreach (NotificationMessageHolderType notificationMessage in pmResponse.NotificationMessage)
            {
                NotificationMessage message;
                // Holders that TryCreate rejects are skipped without error, so the result can hold
                // fewer messages than the device returned.
                if (NotificationMessage.TryCreate(notificationMessage, out message))
                {
                    messages.Add(message);
                }
            }

            return messages;
        }

        /// <summary>
        /// Pulls events from the controller asynchronously.
        /// </summary>
        /// <returns>Collection of notification messages</returns>
        public async Task<IEnumerable<NotificationMessage>> PullMessagesAsync()
        {
            // Perform the pull call
            PullMessagesRequest pmRequest = new PullMessagesRequest("PT3S", 100, null);
            // Uses the same request as the synchronous version, but awaits the async retry
            // wrapper, so the calling thread is not blocked while the device answers.
            PullMessagesResponse pmResponse = await CallWithRetryAsync(Client.PullMessagesAsync(pmRequest));

            // Convert response with notifications into simpler format
            List<NotificationMessage> messages = new List<NotificationMessage>();
            if (pmResponse == null || pmResponse.NotificationMessage == null || pmResponse.NotificationMessage.Length <= 0)
            {
                return messages;
            }

            foreach (NotificationMessageHolderType notificationMessage in pmResponse.NotificationMessage)
            {
                NotificationMessage message;
                if (NotificationMessage.TryCreate(notificationMessage, out message))
                {
                    messages.Add(message);
                }
            }
            return messages;
        }
        #endregion
    }
}
