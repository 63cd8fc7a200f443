/*
 * Calls the communication clients directly against a door-controller Server on a free loopback
 * port, with TestController supplying the address and password, and collects every OnError report
 * in a list. Some tests start the Server only from inside the error handler, or never start it, to
 * see how a call handles a refused connection or a refused login. The count and type of the error
 * reports, and then the thrown exception or default result, show the retry and halt rules. xUnit
 * creates a new instance for each test, so each test has its own port and Server, and Dispose
 * stops the Server if one was started.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Threading.Tasks;
using DoorControllerStandIn;
using PriteTia.Communication.Clients;
using PriteTia.Communication.EventLoggerConfig;
using PriteTia.Communication.ServiceModel;
using Xunit;

namespace PriteTia.Communication.Tests
{
    /// <summary>
    /// The client layer (ClientBase, its channel and transport) under Mono against the door-controller stand-in:
    /// task operations, retries and the error rules.
    /// </summary>
    public sealed class ClientBaseTests : IDisposable
    {
        /// <summary>
        /// The port is chosen up front, so a Server started later, even from an error handler,
        /// listens at the address the client already targets.
        /// </summary>
        private readonly int _port = StandIn.FreePort();
        private Server _standIn;

        public void Dispose()
        {
            _standIn?.Stop();
        }

        private void StartStandIn()
        {
            _standIn = StandIn.Start(_port);
        }

        private ConnectionClient Connection(string password, List<ErrorEventArgs> errors, Action<ErrorEventArgs> onError = null)
        {
            var client = new ConnectionClient(new TestController(new Uri($"http://127.0.0.1:{_port}/"), password));
            client.OnError += (sender, args) => {
                errors.Add(args);
                onError?.Invoke(args);
            };
            return client;
        }

        [Fact]
        public async Task TaskOperationsRunTheirSyncOperation()
        {
            StartStandIn();
            var client = Connection("pass", new List<ErrorEventArgs>());

            await client.SetStandAloneModeAsync(true);

            Assert.True(await client.GetStandAloneModeAsync());
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public async Task RetryStartsTheOperationAgain(bool async)
        {
            var errors = new List<ErrorEventArgs>();
            // The first attempt finds nothing listening; the handler then starts the Server, and
            // the retried attempt succeeds, so exactly one EndpointNotFoundException is reported.
            var client = Connection("pass", errors, args => StartStandIn());

            var answer = async ? (object)await client.GetPeersAsync() : client.GetPeers();

            Assert.NotNull(answer);
            Assert.IsType<EndpointNotFoundException>(Assert.Single(errors).Exception);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public async Task UnknownTokenEndsTheCallWithItemNotFound(bool async)
        {
            StartStandIn();
            var errors = new List<ErrorEventArgs>();
            var client = new EventLoggerConfigClient(new TestController(new Uri($"http://127.0.0.1:{_port}/"), "pass"));
            client.OnError += (sender, args) => errors.Add(args);

            if (async)
                await client.RemoveIgnoreFilterAsync(new[] { "missing" });
            else
                client.RemoveIgnoreFilter(new[] { "missing" });

            // The call returns without throwing; the unknown token is reported once as an
            // ItemNotFoundException that carries the token.
            Assert.Equal("missing", Assert.IsType<ItemNotFoundException>(Assert.Single(errors).Exception).Token);
        }

        [Theory]
        [InlineData(true, false, typeof(MessageSecurityException))]
        [InlineData(true, true, typeof(MessageSecurityException))]
        [InlineData(false, false, typeof(EndpointNotFoundException))]
        [InlineData(false, true, typeof(EndpointNotFoundException))]
        public async Task CommunicationErrorsAreRetriedThenThrown(bool refusedLogin, bool async, Type reported)
        {
            // With the Server running, the wrong password is refused at login and gives a
            // MessageSecurityException; without a Server, the call gets EndpointNotFoundException.
            if (refusedLogin)
                StartStandIn();
            var errors = new List<ErrorEventArgs>();
            var client = Connection("wrong", errors);

            var thrown = await Assert.ThrowsAnyAsync<Exception>(async () => {
                if (async)
                    await client.GetPeersAsync();
                else
                    client.GetPeers();
            });

            // Five reports of the same type arrive before the call gives up, and it then throws
            // that exception either directly or wrapped in AxisCommunicationException.
            Assert.Equal(5, errors.Count);
            Assert.All(errors, p => Assert.IsType(reported, p.Exception));
            Assert.IsType(reported, thrown is AxisCommunicationException ? thrown.InnerException : thrown);
        }

        [Fact]
        public void HandlerThatHaltsEndsTheCallWithTheDefaultResult()
        {
            var errors = new List<ErrorEventArgs>();
            // No Server is started, so the first attempt fails; the handler marks the error
            // handled with Halt.
            var client = Connection("pass", errors, args => {
                args.Handled = true;
                args.Handling = ErrorHandling.Halt;
            });

            // Halt ends the call after the single report and returns the default bool, false,
            // instead of throwing.
            Assert.False(client.GetStandAloneMode());
            Assert.Single(errors);
        }
    }
}
