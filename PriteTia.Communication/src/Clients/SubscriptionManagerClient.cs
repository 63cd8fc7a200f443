/*
 * Wraps the generated event subscription-manager proxy so one subscription can be renewed or
 * ended, in blocking and task-based forms. The proxy built in CreateClient carries a behavior
 * holding the reference id given to the constructor, and each request goes through the base
 * class's CallWithRetry or CallWithRetryAsync.
 */
using System;
using System.Threading.Tasks;

using PriteTia.Communication.Event;
using PriteTia.Communication.ServiceModel;

namespace PriteTia.Communication.Clients
{
    public class SubscriptionManagerClient : ClientBase<Event.SubscriptionManagerClient, SubscriptionManager>
    {
        private readonly int _subscriptionReferenceId;

        public SubscriptionManagerClient(IAxisController axisController, int subscriptionReferenceId) : base(axisController)
        {
            _subscriptionReferenceId = subscriptionReferenceId;
        }

        protected override Event.SubscriptionManagerClient CreateClient()
        {
            Event.SubscriptionManagerClient subscriptionManagerClient = new Event.SubscriptionManagerClient(Binding(), EndpointAddress());

            // Requests sent through this proxy's endpoint pass through a behavior that holds
            // _subscriptionReferenceId.
            subscriptionManagerClient.ChannelFactory.Endpoint.Behaviors.Add(new PullPointSubscriptionBehavior(_subscriptionReferenceId));

            return subscriptionManagerClient;
        }

        public DateTime Renew()
        {
            // Local UTC time is taken before the call and the server's remaining lifetime
            // (TerminationTime minus CurrentTime) is added, so clock offset between the two sides
            // cancels out. For example, server 10:00 to 10:02 gives two minutes, and local 09:58
            // yields 10:00. Without TerminationTime it assumes the requested PT2M, two minutes.
            DateTime localRequest = DateTime.UtcNow;

            RenewResponse1 response = CallWithRetry(Client.Renew(new RenewRequest(new Renew { TerminationTime = "PT2M" })));

            TimeSpan subtractionResult = response.RenewResponse.TerminationTime.HasValue
                ? (response.RenewResponse.TerminationTime.Value - response.RenewResponse.CurrentTime)
                : TimeSpan.FromMinutes(2);
           
            return (localRequest + subtractionResult);
        }

        async public Task<DateTime> RenewAsync()
        {
            // Same expiry computation as Renew, awaited without resuming on the captured context.
            DateTime localRequest = DateTime.UtcNow;

            RenewResponse1 response = await CallWithRetryAsync(Client.RenewAsync(new RenewRequest(new Renew { TerminationTime = "PT2M" }))).ConfigureAwait(false);

            TimeSpan subtractionResult = response.RenewResponse.TerminationTime.HasValue
                ? (response.RenewResponse.TerminationTime.Value - response.RenewResponse.CurrentTime)
                : TimeSpan.FromMinutes(2);

            return (localRequest + subtractionResult);
        }

        public void Unsubscribe()
        {
            CallWithRetry(Client.Unsubscribe(new UnsubscribeRequest(new Unsubscribe())));
        }

        async public Task UnsubscribeAsync()
        {
            await CallWithRetryAsync(Client.UnsubscribeAsync(new UnsubscribeRequest(new Unsubscribe()))).ConfigureAwait(false);
        }
    }
}
