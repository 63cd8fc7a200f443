/*
 * Lazily builds a WCF client for a controller and hands callers a wrapped channel whose calls pass
 * through retry loops. Each loop classifies a failure in ProcessError, raises OnError, and then
 * retries, returns a default value or throws. After each retry or handled failure, AbortIfFailed
 * drops a faulted client so the next read of Client builds a new one with fresh credentials. Sync
 * operations made directly on the wrapped channel reach RunOperation, and a per-thread depth
 * counter keeps them from being retried a second time inside a helper. Close and Dispose release
 * the client under the same lock used to create it.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading.Tasks;
using System.Xml;
using PriteTia.Communication.ServiceModel;
using JetBrains.Annotations;

namespace PriteTia.Communication.Clients
{
    /// <summary>
    /// T must be both a WCF client for TChannel and a TChannel itself, so one object can be built
    /// from a binding and address and also called as the channel.
    /// </summary>
    public abstract class ClientBase<T, TChannel> : IDisposable, IClient
        where T : System.ServiceModel.ClientBase<TChannel>, TChannel
        where TChannel : class
    {
        /// <summary>
        /// ProcessError retries while the count is at most this value, so a call that keeps failing
        /// runs five times: it retries at counts 0 through 3 and stops at 4.
        /// </summary>
        private const int MaxRetryAttempts = 3;

        /// <summary>
        /// Guards every creation, abort and close of _client so these steps never overlap with each
        /// other.
        /// </summary>
        private readonly object _clientLock = new object();

        [NotNull]
        protected TChannel Client
        {
            get {
                if (_client == null) {
                    lock (_clientLock) {
                        var client = InternalCreateClient();
                        // The wrapped channel is stored before _client so a reader that sees
                        // _client set also finds _channel ready.
                        _channel = SyncOperationChannel<TChannel>.Create(client, RunOperation);
                        _client = client;
                    }
                }

                // Callers always receive the wrapped channel, never the raw client, so their sync
                // calls reach RunOperation.
                return _channel;
            }
        }

        private TChannel _channel;

        /// <summary>
        /// Above zero while one of the retry helpers runs a call on this thread.
        /// </summary>
        [ThreadStatic]
        private static int _callDepth;

        /// <summary>
        /// The counter is raised only while call runs. For a delegate that returns a task, it drops
        /// as soon as the task is handed back, not when the task completes.
        /// </summary>
        private static TRet InCall<TRet>(Func<TRet> call)
        {
            _callDepth++;
            try {
                return call();
            } finally {
                _callDepth--;
            }
        }

        /// <summary>
        /// A sync operation made outside the retry helpers (its result handed to CallWithRetry as a
        /// value) runs through the retry rules here.
        /// </summary>
        private object RunOperation(Func<object> operation)
        {
            // At depth zero the call did not come from a retry helper, so it is wrapped in the
            // retry loop. Otherwise it runs directly and the outer helper handles its failures,
            // which keeps retry counts from multiplying.
            return _callDepth > 0 ? operation() : CallWithRetry(operation);
        }

        protected IAxisController AxisController { get; }

        /// <summary>
        /// Taken from the controller unless the second constructor supplies one, and used by
        /// Binding to choose MTOM.
        /// </summary>
        public MessageEncoding MessageEncoding { get; }

        /// <summary>
        /// The address of the controller's service endpoint this client calls.
        /// </summary>
        public Uri ServiceUri => EndpointAddress().Uri;

        private T _client;

        protected ClientBase(IAxisController axisController)
        {
            AxisController = axisController;
            MessageEncoding = AxisController.MessageEncoding;
        }

        protected ClientBase(IAxisController axisController, MessageEncoding messageEncoding)
            : this(axisController)
        {
            MessageEncoding = messageEncoding;
        }

        ~ClientBase()
        {
            // The finalizer passes false, so no client is closed from the finalizer thread.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
                Close();
        }

        protected async Task CallWithRetryAsync(
            Func<TChannel, Func<AsyncCallback, object, IAsyncResult>> beginFactory,
            Func<TChannel, Action<IAsyncResult>> endFactory)
        {
            var tryAgain = 0;

            while (true) {
                var channel = Client;
                try {
                    // The begin and end delegates are built again from the current channel on each
                    // pass, so a retry after AbortIfFailed uses the rebuilt client.
                    await Task.Factory.FromAsync(beginFactory(channel), endFactory(channel), null);
                    return;
                } catch (Exception ex) {
                    Exception converted;
                    
                    // Abort ends the call quietly, Retry counts the attempt and loops, and Throw
                    // raises the converted exception rather than the original one.
                    switch (ProcessError(ex, null, tryAgain, out converted)) {
                        case ErrorHandling.Abort:
                            return;
                        case ErrorHandling.Retry:
                            tryAgain++;
                            break;
                        case ErrorHandling.Throw:
                            throw converted;
                    }
                }

                // A faulted channel is aborted and dropped here and the loop goes on. The next read
                // of Client builds a fresh channel with new credentials.
                AbortIfFailed();
            }
        }

        protected async Task CallWithRetryAsync(Task task)
        {
            var tryAgain = 0;

            while (true) {
                try {
                    // The task was started by the caller, so a failure here cannot rerun it unless
                    // it is reissued below.
                    await task;
                    return;
                } catch (Exception ex) {
                    Exception converted;

                    switch (ProcessError(ex, task, tryAgain, out converted)) {
                        case ErrorHandling.Abort:
                            return;
                        case ErrorHandling.Retry:
                            tryAgain++;
                            // Reissue supplies a new task for the next pass, because awaiting the
                            // failed task again would only rethrow the same error.
                            task = SyncOperationChannel.Reissue(task);
                            break;
                        case ErrorHandling.Throw:
                            throw converted;
                    }
                }

                AbortIfFailed();
            }
        }

        protected async Task<TRet> CallWithRetryAsync<TRet>(Task<TRet> task)
        {
            var tryAgain = 0;

            while (true) {
                try {
                    return await task;
                } catch (Exception ex) {
                    Exception converted;

                    switch (ProcessError(ex, task, tryAgain, out converted)) {
                        case ErrorHandling.Abort:
                            // Abort makes the caller receive the type's default value, for example
                            // null or 0, instead of an exception.
                            return default(TRet);
                        case ErrorHandling.Retry:
                            tryAgain++;
                            task = SyncOperationChannel.Reissue(task);
                            break;
                        case ErrorHandling.Throw:
                            throw converted;
                    }
                }

                AbortIfFailed();
            }
        }

        protected async Task<TRet> CallWithRetryAsync<TRet>(
            Func<TChannel, Func<AsyncCallback, object, IAsyncResult>> beginFactory,
            Func<TChannel, Func<IAsyncResult, TRet>> endFactory)
            where TRet : class
        {
            var tryAgain = 0;

            while (true) {
                var channel = Client;
                try {
                    return await Task.Factory.FromAsync(beginFactory(channel), endFactory(channel), null);
                } catch (Exception ex) {
                    Exception converted;

                    switch (ProcessError(ex, null, tryAgain, out converted)) {
                        case ErrorHandling.Abort:
                            // TRet is limited to reference types, so an aborted call returns null
                            // here.
                            return null;
                        case ErrorHandling.Retry:
                            tryAgain++;
                            break;
                        case ErrorHandling.Throw:
                            throw converted;
                    }
                }

                AbortIfFailed();
            }
        }

        protected void CallWithRetry(Action action)
        {
            var tryAgain = 0;

            while (true) {
                try {
                    // InCall raises the depth counter, so sync operations made inside action run
                    // once and their failures come back to this loop.
                    InCall(() => { action(); return true; });
                    return;
                } catch (Exception ex) {
                    Exception converted;

                    switch (ProcessError(ex, null, tryAgain, out converted)) {
                        case ErrorHandling.Abort:
                            return;
                        case ErrorHandling.Retry:
                            tryAgain++;
                            break;
                        case ErrorHandling.Throw:
                            throw converted;
                    }
                }

                AbortIfFailed();
            }
        }

        protected TRet CallWithRetry<TRet>(TRet action)
        {
            var tryAgain = 0;

            while (true) {
                try {
                    return action;
                } catch (Exception ex) {
                    Exception converted;

                    switch (ProcessError(ex, null, tryAgain, out converted)) {
                        case ErrorHandling.Abort:
                            return default(TRet);
                        case ErrorHandling.Retry:
                            tryAgain++;
                            break;
                        case ErrorHandling.Throw:
                            throw converted;
                    }
                }

                AbortIfFailed();
            }
        }

        protected TRet CallWithRetry<TRet>(Func<TRet> action)
        {
            var tryAgain = 0;

            while (true) {
                try {
                    // Any exception thrown while action runs reaches the catch below with no task,
                    // so a listener sees a null task.
                    return InCall(action);
                } catch (Exception ex) {
                    Exception converted;

                    switch (ProcessError(ex, null, tryAgain, out converted)) {
                        case ErrorHandling.Abort:
                            return default(TRet);
                        case ErrorHandling.Retry:
                            tryAgain++;
                            break;
                        case ErrorHandling.Throw:
                            throw converted;
                    }
                }

                AbortIfFailed();
            }
        }

        protected Task CallWithRetryAsync(Func<Task> action)
        {
            // Adapts a task without a result to the generic loop by giving it a null object
            // result, so both overloads share one set of retry rules.
            return CallWithRetryAsync<object>(async () => {
                await action();
                return null;
            });
        }

        protected async Task<TRet> CallWithRetryAsync<TRet>(Func<Task<TRet>> action)
        {
            var tryAgain = 0;

            while (true) {
                Task<TRet> task = null;
                try {
                    // The task is kept so ProcessError can pass it to the listener. It stays null
                    // if action throws before returning a task.
                    task = InCall(action);
                    return await task;
                } catch (Exception ex) {
                    Exception converted;

                    switch (ProcessError(ex, task, tryAgain, out converted)) {
                        case ErrorHandling.Abort:
                            return default(TRet);
                        case ErrorHandling.Retry:
                            tryAgain++;
                            break;
                        case ErrorHandling.Throw:
                            throw converted;
                    }
                }

                AbortIfFailed();
            }
        }

        /// <summary>
        /// Runs a whole operation (request, call and its retries) so that an error the retry rules
        /// throw goes to OnError once more; the caller gets it only when the listener asks to throw,
        /// and the default result otherwise.
        /// </summary>
        protected async Task<TRet> ClientHandlerAsync<TRet>(Func<Task<TRet>> handler)
        {
            try {
                return await handler();
            } catch (Exception ex) {
                // With no listener, DoOnError returns Retry, so the error is swallowed and the
                // default value is returned. A bare throw keeps the original stack trace.
                if (DoOnError(new ErrorEventArgs(ex, null)) == ErrorHandling.Throw)
                    throw;
                return default(TRet);
            }
        }

        /// <summary>
        /// The number of items a list operation asks for in one page.
        /// </summary>
        protected virtual int GetMaxListBatchSize()
        {
            // Subclasses may override this value. By default a list operation asks for 100 items
            // per page.
            return MaxListBatchSize;
        }

        private const int MaxListBatchSize = 100;

        private void AbortIfFailed()
        {
            lock (_clientLock) {
                // A client that is open or closed but not faulted is kept, so only a broken client
                // costs a rebuild.
                if (_client == null || _client.State != CommunicationState.Faulted)
                    return;

                _client.Abort();
                // Clearing the field makes the Client getter create a new client on its next read.
                // _channel stays stale until then.
                _client = default(T);
            }
        }

        public void Close()
        {
            lock (_clientLock) {
                if (_client == null)
                    return;

                // Closing a faulted client would throw, so that case goes to the abort branch
                // below.
                if (_client.State != CommunicationState.Faulted) {
                    try {
                        _client.Close();
                    } catch (CommunicationException) {
                        _client.Abort();
                    } catch (TimeoutException) {
                        _client.Abort();
                    } catch (Exception) {
                        _client.Abort();
                        throw;
                    }

                    _client = default(T);
                } else {
                    _client.Abort();
                    _client = default(T);
                }
            }
        }

        public event EventHandler<ErrorEventArgs> OnError;

        [NotNull]
        protected virtual Binding Binding()
        {
            var useMtom = MessageEncoding == MessageEncoding.MTOM;
            var useWsAddressing = AxisController.UseWSAddressing;
            // Uri.Scheme is always lower case, so this comparison also matches a URI written as
            // HTTPS.
            var useHttps = AxisController.Uri.Scheme == "https";

            return new VapixBinding(useMtom, useWsAddressing, useHttps);
        }

        [NotNull]
        protected virtual EndpointAddress EndpointAddress()
        {
            return new VapixEndpoint(AxisController.Uri);
        }

        [NotNull]
        protected virtual T CreateClient()
        {
            // T needs a public constructor that takes a Binding and an EndpointAddress. Without
            // one, Activator throws.
            return (T) Activator.CreateInstance(typeof (T), Binding(), EndpointAddress());
        }

        [NotNull]
        protected virtual T InternalCreateClient()
        {
            var channel = CreateClient();
            try {
                // The behavior and credentials are added before the client opens. If either step
                // fails, the half-built client is closed and the error passes on.
                channel.ChannelFactory.Endpoint.Behaviors.Add(new FaultDetailBehavior());
                UpdateCredentials(channel);
            } catch {
                channel.Close();
                throw;
            }

            return channel;
        }

        protected virtual void UpdateCredentials([CanBeNull] T client)
        {
            // A missing client or missing credentials object is skipped quietly instead of
            // throwing.
            if (client == null || client.ClientCredentials == null)
                return;

            // Both digest and username credentials are filled from the controller, so either
            // authentication scheme the binding uses finds a login.
            client.ClientCredentials.HttpDigest.ClientCredential = new NetworkCredential(
                AxisController.Username,
                AxisController.Password);
            
            client.ClientCredentials.HttpDigest.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;

            client.ClientCredentials.UserName.UserName = AxisController.Username;
            client.ClientCredentials.UserName.Password = AxisController.Password;
        }

        private ErrorHandling ProcessError([NotNull] Exception inbound, [CanBeNull] Task task, int retry, [CanBeNull] out Exception outbound)
        {
            var converted = CorrectError(inbound);
            outbound = converted;
            // When CorrectError only wrapped the error, the listener sees the original exception.
            // A parsed fault or ItemNotFoundException is shown as it is.
            var eventArgs = new ErrorEventArgs(converted is AxisCommunicationException ? inbound : converted, task);
            var handling = DoOnError(eventArgs);
            // A listener that marks the event handled decides the outcome alone, and the rules
            // below are skipped.
            if (eventArgs.Handled)
                return handling;

            if (converted is ItemNotFoundException) {
                // Both branches return Abort, so a missing item always ends the call quietly with
                // a default result.
                return handling != ErrorHandling.Abort ? ErrorHandling.Abort : handling;
            }

            if (inbound is TimeoutException || converted is IOException) {
                if (handling == ErrorHandling.Abort)
                    return handling;
            }

            if ((inbound is ProtocolException && converted is FaultException<string>) || inbound is FaultException) {
                // A SOAP fault is retried only while the listener asks for Retry and the count is
                // 3 or less. Otherwise it is thrown at once.
                if (handling != ErrorHandling.Retry || retry > MaxRetryAttempts)
                    return ErrorHandling.Throw;
            }

            if (inbound is ProtocolException && ((ProtocolException)inbound).Message == "The remote server returned an error: (500) Internal Server Error.") {
                return ErrorHandling.Throw;
            }

            if (inbound is CommunicationException) {
                // Example: with no listener, a CommunicationException at count 2 is retried, while
                // the same exception at count 4 is thrown.
                return retry <= MaxRetryAttempts ? ErrorHandling.Retry : ErrorHandling.Throw;
            }

            // Errors that are not communication failures end quietly with Abort once the retries
            // run out, instead of throwing.
            return retry <= MaxRetryAttempts ? ErrorHandling.Retry : ErrorHandling.Abort;
        }

        protected virtual ErrorHandling DoOnError([NotNull] ErrorEventArgs args)
        {
            // Copying the delegate first means a listener removed during the call cannot turn the
            // null check into a null call.
            var handler = OnError;
            if (handler == null) {
                // With no subscriber, every error starts out as Retry, and ProcessError's rules
                // then decide the outcome.
                return ErrorHandling.Retry;
            }

            handler(this, args);
            // The listener's choice is read back from the same args object it received.
            return args.Handling;
        }

        [NotNull]
        private Exception CorrectError(Exception ex)
        {
            // Only an error with an HTTP error response can carry a SOAP fault body. Any other
            // error is wrapped in AxisCommunicationException.
            var exInner = ex.InnerException as WebException;
            if (exInner == null)
                return new AxisCommunicationException(ex.Message, ex);

            var exResponse = exInner.Response as HttpWebResponse;
            if (exResponse == null)
                return new AxisCommunicationException(ex.Message, ex);

            try {
                using (var stream = exResponse.GetResponseStream()) {
                    if (stream != null) {
                        using (var reader = XmlReader.Create(stream)) {
                            var messageVersion = AxisController.UseWSAddressing ? MessageVersion.Soap12WSAddressing10 : MessageVersion.Soap12;
                            // The body is read as SOAP 1.2 with the addressing version matching
                            // the controller's setting, and int.MaxValue lifts the header size
                            // limit.
                            var message = Message.CreateMessage(reader, int.MaxValue, messageVersion);
                            if (message.IsFault) {
                                var fault = message.GetBody<FaultException<string>>(new FaultDetailSerializer());
                                // A fault whose message begins "Item not found" becomes
                                // ItemNotFoundException carrying the fault detail, which
                                // ProcessError always aborts.
                                if (fault.Message.StartsWith("Item not found")) {
                                    return new ItemNotFoundException(fault.Detail);
                                }
                                return fault;
                            }
                        }
                    }
                }
            } catch { /* Suppress */ }

            // If the body is not a fault or cannot be parsed, the original exception is returned
            // unwrapped.
            return ex;
        }
    }
}
