using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using DoorControllerStandIn;
using PriteTia.Communication;
using PriteTia.Communication.Clients;
using PriteTia.Communication.ServiceModel;
using Xunit;

namespace PriteTia.Communication.Tests
{
    /// <summary>
    /// A wrapper and the event receivers against the door-controller stand-in (in this process, on a free
    /// loopback port, asking for a Digest login). The async round trip and the fault rules are in ClientBaseTests.
    /// </summary>
    public sealed class StandInTests : IDisposable
    {
        /// <summary>
        /// Upper bound for every wait, so a signal or message that never comes fails the test
        /// instead of hanging it.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(15);
        private readonly Server _standIn;
        private readonly TestController _controller;

        public StandInTests()
        {
            _standIn = StandIn.Start(out var uri);
            _controller = new TestController(uri);
        }

        public void Dispose()
        {
            _standIn.Stop();
        }

        [Fact]
        public void RaisedEventReachesPullPointReceiver()
        {
            // Messages arrive on the receiver's thread; the collection hands them to the test
            // thread, which blocks in TryTake until one arrives or Wait runs out.
            var received = new BlockingCollection<NotificationMessage>();
            var receiver = new EventReceiver(_controller);
            receiver.OnMessages += (sender, messages) => { foreach (var m in messages) received.Add(m); };
            receiver.Start();
            try
            {
                // Raising the event before the receiver is connected would leave nothing to
                // deliver it to.
                Assert.True(_controller.ConnectedSignal.Wait(Wait));
                // The command gives a topic and then key=value pairs; the asserts show that the
                // namespace prefixes are dropped from XmlPath and that each pair becomes an entry
                // in Properties.
                _standIn.Command("event tns1:Device/tnsaxis:IO/Port port=1 state=1");

                Assert.True(received.TryTake(out var message, Wait));
                Assert.Equal("Device/IO/Port", message.XmlPath);
                Assert.Equal("1", message.Properties["port"]);
                Assert.Equal("1", message.Properties["state"]);
            }
            finally
            {
                receiver.Stop();
            }
        }

        [Fact]
        public void LostDeviceIsReportedAndTheSubscriptionMadeAgain()
        {
            // The messenger is set before Start so that the receiver's disconnect report goes to
            // it.
            var messenger = new StandInMessenger();
            _controller.Messenger = messenger;
            var receiver = new EventReceiver(_controller);
            receiver.Start();
            try
            {
                Assert.True(_controller.ConnectedSignal.Wait(Wait));
                _standIn.Stop();

                // Only the OnDisconnected(Exception) overload sets this signal, so passing means
                // the loss was reported through that overload.
                Assert.True(messenger.DisconnectedSignal.Wait(Wait));
                // Resetting the signal and the Connected flag means the next Wait can only pass on
                // a fresh OnConnected after the restart, not on the one already seen.
                _controller.ConnectedSignal.Reset();
                _controller.Connected = false;
                // Restarts the same server on the same port, so the receiver's address is still
                // valid.
                _standIn.Start();

                // Passing shows that the receiver subscribed again without being restarted by the
                // test.
                Assert.True(_controller.ConnectedSignal.Wait(Wait));
            }
            finally
            {
                receiver.Stop();
            }
        }

        [Fact]
        public void RtspReceiverReadsEventsAndReportsALostStream()
        {
            var received = new BlockingCollection<NotificationMessage>();
            var receiver = new EventReceiverRtsp(_controller);
            receiver.OnMessages += (sender, messages) => { foreach (var m in messages) received.Add(m); };
            receiver.Start();
            try
            {
                // The parser opens the stream in the background: the event is raised until one reaches the
                // receiver. The first sample marks the controller connected.
                NotificationMessage message = null;
                // The command is repeated every 250 ms until a message arrives or the deadline
                // passes, since events raised before the stream opens are not received.
                var until = DateTime.UtcNow + Wait;
                while (message == null && DateTime.UtcNow < until)
                {
                    _standIn.Command("event tns1:Device/tnsaxis:Network/Lost interface=eth0");
                    received.TryTake(out message, TimeSpan.FromMilliseconds(250));
                }

                Assert.NotNull(message);
                Assert.Equal("Device/Network/Lost", message.XmlPath);
                Assert.Equal("eth0", message.Properties["interface"]);
                // IsSet rather than Wait, because the first message has already arrived by this
                // point.
                Assert.True(_controller.ConnectedSignal.IsSet);

                // A broken stream reaches the controller as a disconnect with the parser's error code.
                _standIn.Stop();
                // This receiver reports through the controller's OnDisconnected(int), which sets
                // DisconnectedSignal.
                Assert.True(_controller.DisconnectedSignal.Wait(Wait));
            }
            finally
            {
                receiver.Stop();
            }
        }

        /// <summary>
        /// Ignores every callback except OnDisconnected(Exception), which sets DisconnectedSignal
        /// so a test can wait for a reported loss.
        /// </summary>
        private sealed class StandInMessenger : IControllerMessenger
        {
            public ManualResetEventSlim DisconnectedSignal { get; } = new ManualResetEventSlim();
            public void Connecting() { }
            public void OnConnected() { }
            public void OnDisconnected() { }
            public void OnDisconnected(Exception ex) => DisconnectedSignal.Set();
            public void OnDisconnected(int errorCode) { }
            public void OnMessages(IEnumerable<NotificationMessage> messages) { }
            public void OnSocketTimeout(SocketException exception) { }
        }
    }
}
