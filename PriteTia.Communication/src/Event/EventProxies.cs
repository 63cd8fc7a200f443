/*
 * Three WCF proxies, each built on ClientBase from a binding and an address supplied by the
 * caller. Every method hands its request straight to the channel and returns the reply, once as a
 * blocking call and once as a Task. The event-service client creates a pull-point subscription,
 * and the Address in its reply is the endpoint the pull-point and subscription-manager clients are
 * built with.
 */
#pragma warning disable 1591

namespace PriteTia.Communication.Event {
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Threading.Tasks;

    // Proxies of the ONVIF event service, the pull-point subscription and the subscription manager.

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class EventPortTypeClient : ClientBase<EventPortType>, EventPortType {
        /// <summary>
        /// ClientBase creates and opens the channel on the first Channel access, so constructing
        /// the proxy sends nothing.
        /// </summary>
        public EventPortTypeClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) {
        }

        public Capabilities GetServiceCapabilities() {
            return base.Channel.GetServiceCapabilities();
        }

        public Task<Capabilities> GetServiceCapabilitiesAsync() {
            return base.Channel.GetServiceCapabilitiesAsync();
        }

        /// <summary>
        /// Blocking call; a fault from the device surfaces here as an exception rather than as a
        /// reply.
        /// </summary>
        public CreatePullPointSubscriptionResponse CreatePullPointSubscription(CreatePullPointSubscriptionRequest request) {
            return base.Channel.CreatePullPointSubscription(request);
        }

        public Task<CreatePullPointSubscriptionResponse> CreatePullPointSubscriptionAsync(CreatePullPointSubscriptionRequest request) {
            return base.Channel.CreatePullPointSubscriptionAsync(request);
        }

        public GetEventPropertiesResponse GetEventProperties(GetEventPropertiesRequest request) {
            return base.Channel.GetEventProperties(request);
        }

        public Task<GetEventPropertiesResponse> GetEventPropertiesAsync(GetEventPropertiesRequest request) {
            return base.Channel.GetEventPropertiesAsync(request);
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class PullPointSubscriptionClient : ClientBase<PullPointSubscription>, PullPointSubscription {
        public PullPointSubscriptionClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) {
        }

        /// <summary>
        /// Blocks until the device replies, and the request's Timeout lets the device hold the
        /// reply while it waits for events; the binding's receive timeout has to be longer than
        /// that Timeout, or the client gives up first.
        /// </summary>
        public PullMessagesResponse PullMessages(PullMessagesRequest request) {
            return base.Channel.PullMessages(request);
        }

        public Task<PullMessagesResponse> PullMessagesAsync(PullMessagesRequest request) {
            return base.Channel.PullMessagesAsync(request);
        }

        public SeekResponse Seek(SeekRequest request) {
            return base.Channel.Seek(request);
        }

        public Task<SeekResponse> SeekAsync(SeekRequest request) {
            return base.Channel.SeekAsync(request);
        }

        /// <summary>
        /// Neither a request nor a response body: the call takes no parameters and returns nothing.
        /// </summary>
        public void SetSynchronizationPoint() {
            base.Channel.SetSynchronizationPoint();
        }

        public Task SetSynchronizationPointAsync() {
            return base.Channel.SetSynchronizationPointAsync();
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SubscriptionManagerClient : ClientBase<SubscriptionManager>, SubscriptionManager {
        public SubscriptionManagerClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) {
        }

        /// <summary>
        /// Renew and Unsubscribe go to the subscription-manager endpoint, not to the event service.
        /// </summary>
        public RenewResponse1 Renew(RenewRequest request) {
            return base.Channel.Renew(request);
        }

        public Task<RenewResponse1> RenewAsync(RenewRequest request) {
            return base.Channel.RenewAsync(request);
        }

        public UnsubscribeResponse1 Unsubscribe(UnsubscribeRequest request) {
            return base.Channel.Unsubscribe(request);
        }

        public Task<UnsubscribeResponse1> UnsubscribeAsync(UnsubscribeRequest request) {
            return base.Channel.UnsubscribeAsync(request);
        }
    }
}
#pragma warning restore 1591
