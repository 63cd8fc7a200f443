using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using PriteTia.Communication.Clients;
using PriteTia.Communication.ServiceModel;
using Gurock.SmartInspect;
using JetBrains.Annotations;

namespace PriteTia.Communication
{
    /// <summary>
    /// Reads the controller's events through an ONVIF pull-point subscription: subscribes, pulls in a loop and
    /// renews before the subscription ends. Each non-empty pull becomes one batch for OnMessages. A failure is
    /// reported to the controller's messenger (a socket timeout as such, anything else as a disconnect) and the
    /// subscription is made again after a pause; the first subscription after Start (by then Download has set
    /// Connected), or one while the controller is not connected, marks the controller connected.
    /// </summary>
    public class EventReceiver : IEventReceiver
    {
        private static readonly TimeSpan RetryDelay = TimeSpan.FromSeconds(5);

        /// <summary>
        /// Longer than a pull (PullMessages asks the device to wait at most three seconds) and the unsubscribe.
        /// </summary>
        private static readonly TimeSpan StopTimeout = TimeSpan.FromSeconds(10);

        /// <summary>
        /// The subscription is renewed once less than this is left of it.
        /// </summary>
        private static readonly TimeSpan RenewMargin = TimeSpan.FromSeconds(30);

        private readonly IAxisController _axisController;
        private readonly object _ctsLock = new object();
        private CancellationTokenSource _cts;
        private Task _receiving;
        private readonly Session _session;

        public EventReceiver([NotNull] IAxisController axisController)
        {
            if (axisController == null) throw new ArgumentNullException("axisController");
            _axisController = axisController;
            _session = new Session(SiAuto.Si, "EventReceiver - " + axisController.Name);
        }

        public event EventHandler<IEnumerable<NotificationMessage>> OnMessages;

        public void Start()
        {
            lock (_ctsLock)
            {
                if (_cts != null)
                    return;
                _cts = new CancellationTokenSource();
                var token = _cts.Token;
                _receiving = Task.Run(() => Receive(token));
            }
        }

        /// <summary>
        /// Waits (outside the receiving thread) for the pull under way to end: a pull still running when the
        /// process ends is aborted, retried and left waiting for Mono's shut-down thread pool, and the process hangs.
        /// </summary>
        public void Stop()
        {
            Task receiving;
            lock (_ctsLock)
            {
                if (_cts == null)
                    return;
                _cts.Cancel();
                _cts = null;
                receiving = _receiving;
            }
            if (Task.CurrentId != receiving.Id)
                receiving.Wait(StopTimeout);
        }

        private void Receive(CancellationToken token)
        {
            var announced = false;
            while (!token.IsCancellationRequested)
            {
                try
                {
                    var subscription = new EventClient(_axisController).CreatePullPointSubscription();
                    if (subscription == null)
                        throw new CommunicationException(string.Format("Access Controller '{0}' ({1}) gave no pull-point subscription.", _axisController.Name, _axisController.Uri));
                    using (var pullPoint = new PullPointSubscriptionClient(_axisController, subscription.ReferenceId))
                    using (var manager = new SubscriptionManagerClient(_axisController, subscription.ReferenceId))
                    {
                        var terminationTime = subscription.TerminationTime;
                        // A receiver stopped while the subscription was being made announces nothing.
                        if (!token.IsCancellationRequested && (!announced || !_axisController.Connected))
                        {
                            announced = true;
                            _session.LogMessage(string.Format("Listening for events on Access Controller '{0}' ({1}).", _axisController.Name, _axisController.Uri));
                            _axisController.OnConnected();
                        }
                        while (!token.IsCancellationRequested)
                        {
                            var messages = pullPoint.PullMessages().ToList();
                            if (messages.Any() && !token.IsCancellationRequested)
                                DoOnMessages(messages);
                            if (DateTime.UtcNow + RenewMargin >= terminationTime)
                                terminationTime = manager.Renew();
                        }
                        manager.Unsubscribe();
                    }
                }
                catch (Exception ex)
                {
                    if (token.IsCancellationRequested)
                        return;
                    _session.LogException(string.Format("Event subscription on Access Controller '{0}' ({1}) failed. Retrying...", _axisController.Name, _axisController.Uri), ex);
                    var socketException = FindSocketException(ex);
                    if (socketException != null && socketException.SocketErrorCode == SocketError.TimedOut)
                        _axisController.Messenger?.OnSocketTimeout(socketException);
                    else
                        _axisController.Messenger?.OnDisconnected(ex);
                    token.WaitHandle.WaitOne(RetryDelay);
                }
            }
        }

        private static SocketException FindSocketException(Exception ex)
        {
            for (; ex != null; ex = ex.InnerException)
            {
                if (ex is SocketException socketException)
                    return socketException;
            }
            return null;
        }

        /// <summary>
        /// Handlers run on the receiving thread, so batches reach them in the order they were pulled; a handler's
        /// failure is logged and does not end the subscription.
        /// </summary>
        private void DoOnMessages(IEnumerable<NotificationMessage> messages)
        {
            var evh = OnMessages;
            if (evh == null) return;
            try
            {
                evh(this, messages);
            }
            catch (Exception ex)
            {
                _session.LogException(ex);
            }
        }
    }
}
