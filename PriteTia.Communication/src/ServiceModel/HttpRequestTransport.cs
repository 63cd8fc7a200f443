/*
 * Under Mono, and only for text encoding, swaps the HTTP transport for one built on
 * HttpWebRequest, so that error replies reach callers as the exceptions WCF on .NET throws. Create
 * decides which transport the binding gets. Factory takes the binding's encoder and the Digest
 * credential once, and every Channel it makes shares them. Channel.Request encodes the message
 * into memory, posts it, maps any error status to an exception and decodes the reply, passing
 * faults through FaultDetailBehavior. The asynchronous calls run Request on a pool thread behind a
 * Task that serves as the IAsyncResult, and opening and closing do nothing because no connection
 * is kept between requests.
 */
using System;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.Threading.Tasks;

namespace PriteTia.Communication.ServiceModel
{
    /// <summary>
    /// The HTTP transport the clients use under Mono (text encoding). Mono's own HTTP transport
    /// turns a reply with an error status (a SOAP 1.2 Sender fault comes as 400, a refused login as
    /// 401) into a bare WebException without its response, and hands a fault reply (500) to its
    /// own fault parsing before any message inspector sees it. This transport reports them the way
    /// WCF on .NET does and ClientBase and FaultDetailBehavior read them: a 500 fault reply goes
    /// through FaultDetailBehavior, a 401 is a MessageSecurityException, a 404 an
    /// EndpointNotFoundException, any other error status a ProtocolException, each with the
    /// WebException that still holds the response; a closed port is an EndpointNotFoundException.
    /// </summary>
    public class HttpRequestTransportBindingElement : TransportBindingElement
    {
        /// <summary>
        /// Mono is detected by whether its runtime type can be loaded; checked once for the
        /// process.
        /// </summary>
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        private readonly HttpTransportBindingElement _http;

        /// <summary>
        /// Private, so instances come only from Create and Clone; the size limit is copied so this
        /// element reports the wrapped one's value.
        /// </summary>
        private HttpRequestTransportBindingElement(HttpTransportBindingElement http)
        {
            _http = http;
            MaxReceivedMessageSize = http.MaxReceivedMessageSize;
        }

        /// <summary>
        /// Under Mono a text-encoded binding gets this transport; otherwise the HTTP transport is kept.
        /// </summary>
        public static BindingElement Create(HttpTransportBindingElement http, bool mtomEncoding)
        {
            // Example: Mono with text encoding gets this transport; Mono with MTOM, or any other
            // runtime, gets the HTTP element back unchanged.
            return IsMono && !mtomEncoding ? new HttpRequestTransportBindingElement(http) : (BindingElement)http;
        }

        /// <summary>
        /// Scheme, properties and settings all come from the wrapped HTTP element, so http versus
        /// https follows it.
        /// </summary>
        public override string Scheme => _http.Scheme;

        public override BindingElement Clone()
        {
            // Clones the wrapped element too, so a cloned binding does not share its settings
            // object.
            return new HttpRequestTransportBindingElement((HttpTransportBindingElement)_http.Clone());
        }

        public override T GetProperty<T>(BindingContext context)
        {
            return _http.GetProperty<T>(context);
        }

        public override bool CanBuildChannelFactory<TChannel>(BindingContext context)
        {
            // Only request-reply channels are built, so any other channel shape is refused.
            return typeof(TChannel) == typeof(IRequestChannel);
        }

        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context)
        {
            // The cast goes through object because TChannel is open here; CanBuildChannelFactory
            // admits only IRequestChannel.
            return (IChannelFactory<TChannel>)(object)new Factory(_http, context);
        }

        private class Factory : ChannelFactoryBase<IRequestChannel>
        {
            internal readonly HttpTransportBindingElement Http;
            internal readonly MessageEncoder Encoder;
            internal readonly ClientCredentials Credentials;

            internal Factory(HttpTransportBindingElement http, BindingContext context) : base(context.Binding)
            {
                Http = http;
                // Uses the binding's own encoding element, falling back to text when it has none;
                // all channels from this factory share the encoder.
                var encoding = context.Binding.Elements.Find<MessageEncodingBindingElement>() ?? new TextMessageEncodingBindingElement();
                Encoder = encoding.CreateMessageEncoderFactory().Encoder;
                // Null when the binding parameters carry no client credentials; requests then go
                // without credentials.
                Credentials = context.BindingParameters.Find<ClientCredentials>();
            }

            public override T GetProperty<T>()
            {
                // Answers the message version from the encoder, so messages are built in the
                // envelope and addressing version the encoder reads and writes.
                return typeof(T) == typeof(MessageVersion) ? (T)(object)Encoder.MessageVersion : base.GetProperty<T>();
            }

            protected override IRequestChannel OnCreateChannel(EndpointAddress address, Uri via)
            {
                // With no separate via, requests go to the endpoint address itself.
                return new Channel(this, address, via ?? address.Uri);
            }

            /// <summary>
            /// Nothing to open: each request makes its own connection.
            /// </summary>
            protected override void OnOpen(TimeSpan timeout)
            {
            }

            protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state)
            {
                // Signals completion with an already finished task; the callback runs from its
                // continuation.
                return Channel.Completed(Task.FromResult<Message>(null), callback, state);
            }

            protected override void OnEndOpen(IAsyncResult result)
            {
            }
        }

        private class Channel : ChannelBase, IRequestChannel
        {
            private readonly Factory _factory;

            internal Channel(Factory factory, EndpointAddress address, Uri via) : base(factory)
            {
                _factory = factory;
                // Only the addresses are stored; a channel holds no connection or per-request
                // state.
                RemoteAddress = address;
                Via = via;
            }

            public EndpointAddress RemoteAddress { get; }

            public Uri Via { get; }

            public Message Request(Message message)
            {
                return Request(message, DefaultSendTimeout);
            }

            public Message Request(Message message, TimeSpan timeout)
            {
                var encoder = _factory.Encoder;
                // When the version uses addressing headers and the caller set no To, it is filled
                // from the remote address.
                if (encoder.MessageVersion.Addressing != AddressingVersion.None && message.Headers.To == null)
                    message.Headers.To = RemoteAddress.Uri;

                // A new HttpWebRequest for every call, so keep-alive is the only link between
                // requests.
                var request = (HttpWebRequest)WebRequest.Create(Via);
                request.Method = "POST";
                request.KeepAlive = _factory.Http.KeepAliveEnabled;
                // Clamped because the timeout in milliseconds can exceed int; TimeSpan.MaxValue
                // gives int.MaxValue, one minute gives 60000.
                request.Timeout = (int)Math.Min(int.MaxValue, timeout.TotalMilliseconds);
                request.ContentType = encoder.ContentType;
                // Without addressing headers, the action travels as an action parameter of the
                // content type.
                if (encoder.MessageVersion.Addressing == AddressingVersion.None && message.Headers.Action != null)
                    request.ContentType += $"; action=\"{message.Headers.Action}\"";
                // The Digest credential is attached only when it has a user name; without it a
                // login request from the server ends in a 401.
                var credential = _factory.Credentials?.HttpDigest.ClientCredential;
                if (credential != null && !string.IsNullOrEmpty(credential.UserName))
                    request.Credentials = credential;

                HttpWebResponse response;
                WebException error = null;
                try {
                    // The body is buffered first so ContentLength is known before the request
                    // stream opens.
                    var body = new MemoryStream();
                    encoder.WriteMessage(message, body);
                    request.ContentLength = body.Length;
                    using (var stream = request.GetRequestStream())
                        body.WriteTo(stream);
                    response = (HttpWebResponse)request.GetResponse();
                } catch (WebException ex) when (ex.Response is HttpWebResponse) {
                    error = ex;
                    response = (HttpWebResponse)ex.Response;
                } catch (WebException ex) when (ex.Status == WebExceptionStatus.Timeout) {
                    // A timeout with no response becomes a TimeoutException.
                    throw new TimeoutException($"The request to {Via} timed out after {timeout}.", ex);
                } catch (WebException ex) when (ex.Status == WebExceptionStatus.ConnectFailure || ex.Status == WebExceptionStatus.NameResolutionFailure) {
                    // A refused connection or unknown host becomes an EndpointNotFoundException.
                    throw new EndpointNotFoundException($"There was no endpoint listening at {Via} that could accept the message.", ex);
                } catch (WebException ex) {
                    throw new CommunicationException(ex.Message, ex);
                }

                var status = response.StatusCode;
                var contentType = response.ContentType;
                // A reply is treated as a message only when its content type is one the encoder
                // accepts.
                var isMessage = !string.IsNullOrEmpty(contentType) && encoder.IsContentTypeSupported(contentType);
                // Only a 500 carrying a message body goes on to be read as a fault; for example, a
                // 401 becomes MessageSecurityException, and a 500 with an HTML page becomes
                // ProtocolException.
                if (error != null && !(status == HttpStatusCode.InternalServerError && isMessage)) {
                    var text = $"({(int)status}) {response.StatusDescription}.";
                    if (status == HttpStatusCode.Unauthorized)
                        throw new MessageSecurityException($"The HTTP request is unauthorized with client authentication scheme 'Digest': {text}", error);
                    if (status == HttpStatusCode.NotFound)
                        throw new EndpointNotFoundException($"There was no endpoint listening at {Via} that could accept the message: {text}", error);
                    if (status == HttpStatusCode.InternalServerError)
                        throw new ProtocolException($"The remote server returned an error: {text}", error);
                    throw new ProtocolException($"The remote server returned an unexpected response: {text}", error);
                }

                // The whole reply is copied before the response is disposed, so nothing stays open
                // after Request returns.
                var reply = new MemoryStream();
                using (response)
                using (var stream = response.GetResponseStream())
                    stream?.CopyTo(reply);
                // An empty body, such as a 202, returns null instead of a message.
                if (reply.Length == 0)
                    return null;
                // A non-empty body in a content type the encoder rejects is a ProtocolException.
                if (!isMessage)
                    throw new ProtocolException($"The content type {contentType} of the response does not match the binding ({encoder.ContentType}).");

                reply.Position = 0;
                // The second argument caps header size; int.MaxValue sets no practical limit on
                // headers.
                var result = encoder.ReadMessage(reply, int.MaxValue, contentType);
                if (result.IsFault) {
                    // Mono reads a fault before the message inspectors run, so the fault detail
                    // behavior that ClientBase adds is applied here; it throws the fault.
                    new FaultDetailBehavior().AfterReceiveReply(ref result, null);
                }

                return result;
            }

            public IAsyncResult BeginRequest(Message message, AsyncCallback callback, object state)
            {
                return BeginRequest(message, DefaultSendTimeout, callback, state);
            }

            public IAsyncResult BeginRequest(Message message, TimeSpan timeout, AsyncCallback callback, object state)
            {
                // Task.Run puts the synchronous Request on a pool thread, and the resulting task
                // is the IAsyncResult.
                return Completed(Task.Run(() => Request(message, timeout)), callback, state);
            }

            public Message EndRequest(IAsyncResult result)
            {
                // Expects the task from BeginRequest; GetResult rethrows the original exception
                // instead of an AggregateException.
                return ((Task<Message>)result).GetAwaiter().GetResult();
            }

            internal static IAsyncResult Completed(Task<Message> task, AsyncCallback callback, object state)
            {
                // The state goes on the TaskCompletionSource so the returned task's AsyncState is
                // the caller's state, as the Begin/End pattern needs.
                var source = new TaskCompletionSource<Message>(state);
                task.ContinueWith(t => {
                    // A faulted task passes all its inner exceptions on to the returned task.
                    if (t.IsFaulted)
                        source.SetException(t.Exception.InnerExceptions);
                    else
                        source.SetResult(t.Result);
                    // The callback runs only after the task is completed, so an End call inside it
                    // does not block.
                    callback?.Invoke(source.Task);
                });
                return source.Task;
            }

            /// <summary>
            /// Abort, close and open have nothing to release or set up, because each request
            /// disposes its own response.
            /// </summary>
            protected override void OnAbort()
            {
            }

            protected override void OnClose(TimeSpan timeout)
            {
            }

            protected override IAsyncResult OnBeginClose(TimeSpan timeout, AsyncCallback callback, object state)
            {
                return Completed(Task.FromResult<Message>(null), callback, state);
            }

            protected override void OnEndClose(IAsyncResult result)
            {
            }

            protected override void OnOpen(TimeSpan timeout)
            {
            }

            protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state)
            {
                return Completed(Task.FromResult<Message>(null), callback, state);
            }

            protected override void OnEndOpen(IAsyncResult result)
            {
            }
        }
    }
}
