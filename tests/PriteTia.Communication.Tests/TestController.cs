using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using DoorControllerStandIn;
using PriteTia.Communication.Clients;

namespace PriteTia.Communication.Tests
{
    /// <summary>The door-controller stand-in in this process, on a free loopback port, asking for a Digest login.</summary>
    internal static class StandIn
    {
        public static int FreePort()
        {
            // Binding port 0 lets the OS pick an unused port; the listener is stopped at once so
            // the Server can bind the same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static Server Start(int port, TextWriter calls = null)
        {
            // The credentials match TestController's defaults. When calls is given, the server
            // writes the requests to it, and the tests search that text for operation names.
            var server = new Server(port, new DeviceState { Username = "root", Password = "pass" }, null, calls);
            server.Start();
            return server;
        }

        public static Server Start(out Uri uri, TextWriter calls = null)
        {
            var port = FreePort();
            // The URI points at the same loopback address, with a trailing slash, on the chosen
            // port.
            uri = new Uri("http://127.0.0.1:" + port + "/");
            return Start(port, calls);
        }
    }

    /// <summary>The controller as the wrappers and receivers see it.</summary>
    internal sealed class TestController : IAxisController
    {
        public TestController(Uri uri, string password = "pass", bool useWSAddressing = true)
        {
            Uri = uri;
            Password = password;
            UseWSAddressing = useWSAddressing;
        }

        /// <summary>
        /// Manual-reset: once set, a signal stays set until a test calls Reset, so a later Wait
        /// still sees a connection made earlier.
        /// </summary>
        public ManualResetEventSlim ConnectedSignal { get; } = new ManualResetEventSlim();
        public ManualResetEventSlim DisconnectedSignal { get; } = new ManualResetEventSlim();
        public Guid UniqueKey { get; } = Guid.NewGuid();
        public int Id => 1;
        public string Name => "stand-in";
        public Uri Uri { get; }
        public string Username => "root";
        public string Password { get; }
        public bool Connected { get; set; }
        public bool NewPanelHasYetToConnect { get; set; }
        public Version FirmwareVersion => new Version(1, 0, 0);
        public Dictionary<string, Guid> Peripherals { get; } = new Dictionary<string, Guid>();
        public MessageEncoding MessageEncoding => MessageEncoding.Binary;
        public bool UseWSAddressing { get; }
        public IControllerMessenger Messenger { get; set; }
        /// <summary>
        /// Builds TClient through Activator with this controller as the only constructor argument;
        /// a client type without such a constructor throws at run time.
        /// </summary>
        public TClient GetClient<TClient>() where TClient : class, IClient => (TClient)Activator.CreateInstance(typeof(TClient), this);
        /// <summary>
        /// MTOM clients are built the same way as ordinary clients.
        /// </summary>
        public TClient GetMtomClient<TClient>() where TClient : class, IClient => GetClient<TClient>();
        public bool HasClient<TClient>() where TClient : class, IClient => true;

        public void OnConnected()
        {
            Connected = true;
            ConnectedSignal.Set();
        }

        /// <summary>
        /// Only records the disconnect; the error code is not kept.
        /// </summary>
        public void OnDisconnected(int errroCode)
        {
            Connected = false;
            DisconnectedSignal.Set();
        }

        /// <summary>
        /// Lifecycle calls do nothing and complete at once.
        /// </summary>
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
