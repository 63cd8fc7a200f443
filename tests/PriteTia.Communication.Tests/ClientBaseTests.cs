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
        private readonly int _port = FreePort();
        private Server _standIn;

        public void Dispose()
        {
            _standIn?.Stop();
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private void StartStandIn()
        {
            _standIn = new Server(_port, new DeviceState { Username = "root", Password = "pass" }, null, null);
            _standIn.Start();
        }

        private ConnectionClient Connection(string password, List<ErrorEventArgs> errors, Action<ErrorEventArgs> onError = null)
        {
            var client = new ConnectionClient(new Controller(new Uri($"http://127.0.0.1:{_port}/"), password));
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
            var client = new EventLoggerConfigClient(new Controller(new Uri($"http://127.0.0.1:{_port}/"), "pass"));
            client.OnError += (sender, args) => errors.Add(args);

            if (async)
                await client.RemoveIgnoreFilterAsync(new[] { "missing" });
            else
                client.RemoveIgnoreFilter(new[] { "missing" });

            Assert.Equal("missing", Assert.IsType<ItemNotFoundException>(Assert.Single(errors).Exception).Token);
        }

        [Theory]
        [InlineData(true, false, typeof(MessageSecurityException))]
        [InlineData(true, true, typeof(MessageSecurityException))]
        [InlineData(false, false, typeof(EndpointNotFoundException))]
        [InlineData(false, true, typeof(EndpointNotFoundException))]
        public async Task CommunicationErrorsAreRetriedThenThrown(bool refusedLogin, bool async, Type reported)
        {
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

            Assert.Equal(5, errors.Count);
            Assert.All(errors, p => Assert.IsType(reported, p.Exception));
            Assert.IsType(reported, thrown is AxisCommunicationException ? thrown.InnerException : thrown);
        }

        [Fact]
        public void HandlerThatHaltsEndsTheCallWithTheDefaultResult()
        {
            var errors = new List<ErrorEventArgs>();
            var client = Connection("pass", errors, args => {
                args.Handled = true;
                args.Handling = ErrorHandling.Halt;
            });

            Assert.False(client.GetStandAloneMode());
            Assert.Single(errors);
        }

        private sealed class Controller : IAxisController
        {
            public Controller(Uri uri, string password)
            {
                Uri = uri;
                Password = password;
            }

            public Guid UniqueKey => Guid.Empty;
            public int Id => 1;
            public string Name => "controller";
            public Uri Uri { get; }
            public string Username => "root";
            public string Password { get; }
            public bool Connected { get; set; }
            public bool NewPanelHasYetToConnect { get; set; }
            public Version FirmwareVersion => null;
            public Dictionary<string, Guid> Peripherals => null;
            public MessageEncoding MessageEncoding => MessageEncoding.Binary;
            public bool UseWSAddressing => true;
            public IControllerMessenger Messenger { get; set; }
            public TClient GetClient<TClient>() where TClient : class, IClient => throw new NotSupportedException();
            public TClient GetMtomClient<TClient>() where TClient : class, IClient => throw new NotSupportedException();
            public bool HasClient<TClient>() where TClient : class, IClient => false;
            public void OnConnected() { }
            public void OnDisconnected(int errroCode) { }
            public Task Connect(bool reset, bool socketErrorSent = false, bool reloadSettings = false) => Task.FromResult(0);
            public void Disconnect() { }
            public Task Download() => Task.FromResult(0);
            public Task ResetAndDownload() => Task.FromResult(0);
            public Task ResetSettings() => Task.FromResult(0);
            public Task DownloadTimeSchedules() => Task.FromResult(0);
            public Task SetDateTime() => Task.FromResult(0);
            public void UpdateBaseInfo() { }
        }
    }
}
