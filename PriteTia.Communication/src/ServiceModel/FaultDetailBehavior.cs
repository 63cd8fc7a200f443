/*
 * Endpoint behavior that registers itself as a client message inspector, so each fault reply is
 * parsed by FaultDetailSerializer into a FaultException<string>, logged through SmartInspect and
 * thrown from AfterReceiveReply. Outgoing requests are left untouched, and the other behavior
 * hooks do nothing.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;

using Gurock.SmartInspect;

namespace PriteTia.Communication.ServiceModel
{
	public class FaultDetailBehavior : IEndpointBehavior, IClientMessageInspector
	{
		public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
		{
		}

		public void AfterReceiveReply(ref Message reply, Object correlationState)
		{
			if (reply.IsFault)
			{
				var fault = reply.GetBody<FaultException<string>>(new FaultDetailSerializer());
				SiAuto.Main.LogException(fault);
				throw fault;
			}
		}

		public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
		{
			clientRuntime.MessageInspectors.Add(this);
		}

		public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
		{
		}

		public object BeforeSendRequest(ref Message request, IClientChannel channel)
		{
			// Returning null means no correlation state is handed to AfterReceiveReply.
			return null;
		}

		public void Validate(ServiceEndpoint endpoint)
		{
		}
	}
}
