using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Newtonsoft.Json.Linq;
using PrilaRio.Messages;
using PrilaRio.Messaging;
using PrilaRio.Messaging.Specification;
using PriteTia.Communication;
using Xunit;

// Some tests work in the process's current folder (the settings' relative paths), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PrilaRio.dnaFusion.Axis.Tests
{
    [CollectionDefinition(Name)]
    public class ManagerCollection : ICollectionFixture<ManagerFixture>
    {
        public const string Name = "AxisManager";
    }

    /// <summary>
    /// The service's AxisManager, in this process, started from a site database file whose one
    /// controller points at the door-controller stand-in; the cache registered as Program registers it.
    /// </summary>
    public sealed class ManagerFixture : IDisposable
    {
        private readonly string _previous = Environment.CurrentDirectory;
        private readonly AxisManager _manager;

        public ManagerFixture()
        {
            Run = new DriverRun();
            Environment.CurrentDirectory = Run.Folder;
            Gurock.SmartInspect.SiAuto.Si.Connections = $"file(filename=\"{Log}\")";
            typeof(Program).GetMethod("SetupCache", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { true });
            _manager = new AxisManager();
            _manager.Start();
            Controller = _manager.Controllers.Single();
            // The calls run after the connect (which downloads the controller's settings).
            var deadline = DateTime.UtcNow.AddSeconds(30);
            while (!(Controller.Connected && Run.Statuses.Any(s => (bool?)s["Online"] == true)) && DateTime.UtcNow < deadline)
                System.Threading.Thread.Sleep(50);
        }

        internal DriverRun Run { get; }

        /// <summary>The log the driver's sessions write in this process.</summary>
        public string Log => System.IO.Path.Combine(Run.Folder, "driver.log");

        public IAxisController Controller { get; }

        public DoorControllerStandIn.Server DoorController => Run.DoorController;

        /// <summary>What the stand-in holds of a kind, as a service of the namespace set it.</summary>
        internal System.Xml.Linq.XElement[] Held(string ns, string kind) => Held(DoorController, ns, kind);

        internal static System.Xml.Linq.XElement[] Held(DoorControllerStandIn.Server standIn, string ns, string kind)
        {
            lock (standIn.Store.Lock)
                return standIn.Store.Of(ns, kind).Select(p => p.Value).ToArray();
        }

        private static int _tag;

        /// <summary>Sends the command to the controller's queue as the site server does and waits for its final status.</summary>
        internal JToken Send(MessageBase command)
        {
            var tag = command.Tag = Interlocked.Increment(ref _tag);
            MessageQueueFactory.CreateOutbound("controller", parameters: new object[] { Controller.UniqueKey }).Send(new Message { Params = command });
            JToken status = null;
            DriverRun.WaitFor(() => (status = Run.Statuses.FirstOrDefault(s => (int?)s["Tag"] == tag && s["Stopped"]?.Type == JTokenType.Date)) != null, "no status for " + command);
            return status;
        }

        public void Dispose()
        {
            _manager.Stop();
            _manager.Dispose();
            Environment.CurrentDirectory = _previous;
            Run.Dispose();
        }
    }
}
