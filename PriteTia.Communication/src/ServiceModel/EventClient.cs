using System;
using System.Collections.Generic;
using System.Linq;
using PriteTia.Communication.Clients;
using PriteTia.Communication.Event;

namespace PriteTia.Communication.ServiceModel
{
    /// <summary>
    /// The controller's ONVIF event service: the event properties it advertises and the pull-point
    /// subscriptions that the event receiver reads. In this namespace rather than Clients, because
    /// Clients/PullPointSubscriptionClient.cs names its proxy by the alias EventClient, which a type of
    /// that name in Clients would hide.
    /// </summary>
    public class EventClient : ClientBase<EventPortTypeClient, EventPortType>
    {
        /// <summary>
        /// ISO 8601 duration a subscription lives unless renewed; the same two minutes Renew asks for.
        /// </summary>
        private const string SubscriptionLifetime = "PT2M";

        public EventClient(IAxisController axisController) : base(axisController)
        {
        }

        protected override EventPortTypeClient CreateClient()
        {
            return new EventPortTypeClient(Binding(), EndpointAddress());
        }

        public IEnumerable<MessageDescription> GetEventProperties()
        {
            var response = CallWithRetry(() => Client.GetEventProperties(new GetEventPropertiesRequest()));
            return response == null ? null : MessageDescription.CreateMessageDescriptions(response.TopicSet?.Any);
        }

        /// <summary>
        /// Subscribes; the device names the subscription by the SubscriptionId reference parameter of the
        /// address it answers, which the pull-point and subscription-manager clients send back as a header.
        /// The termination time is the device's remaining lifetime added to the local time.
        /// </summary>
        public Subscription CreatePullPointSubscription()
        {
            var localRequest = DateTime.UtcNow;
            var response = CallWithRetry(() => Client.CreatePullPointSubscription(new CreatePullPointSubscriptionRequest(SubscriptionLifetime)));
            var id = response?.SubscriptionReference?.ReferenceParameters?.Any?.FirstOrDefault(p => p.LocalName == "SubscriptionId");
            if (id == null)
                return null;
            return new Subscription(localRequest + (response.TerminationTime - response.CurrentTime), int.Parse(id.InnerText));
        }
    }
}
