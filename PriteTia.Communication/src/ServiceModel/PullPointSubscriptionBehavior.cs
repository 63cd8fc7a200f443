/*
 * Adds a SubscriptionId SOAP header to every request sent through an endpoint it is attached to.
 * As an endpoint behavior, it registers itself as a client message inspector, and WCF then calls
 * BeforeSendRequest for each outbound message. The other behavior and inspector hooks are empty,
 * so replies and service-side dispatch are left unchanged.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace PriteTia.Communication.ServiceModel
{
    public class PullPointSubscriptionBehavior : IEndpointBehavior, IClientMessageInspector
    {
        #region Fields
        private readonly int _subscriptionId;
        #endregion

        #region Constructor
        public PullPointSubscriptionBehavior(int subscriptionId)
        {
            _subscriptionId = subscriptionId;
        }
        #endregion

        #region IEndpointBehavior
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // Registering this same instance lets the inspector use the subscription id that was
            // given to the constructor.
            clientRuntime.MessageInspectors.Add(this);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {

        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
        #endregion

        #region IClientMessageInspector
        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        /// <summary>
        /// A new header is built from the integer id on every call, so each message carries it, not
        /// just the first one on a channel.
        /// </summary>
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // Add SubscriptionId header to request
            request.Headers.Add(
                MessageHeader.CreateHeader(
                    "SubscriptionId", 
                    "http://www.axis.com/2009/event", 
                    _subscriptionId));
            
            // Null is the correlation state passed on to AfterReceiveReply, which does not use it.
            return null;
        }
        #endregion
    }
}
