using System;
using System.Linq;
using System.Reflection;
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
            while (!Controller.Connected && DateTime.UtcNow < deadline)
                System.Threading.Thread.Sleep(50);
        }

        internal DriverRun Run { get; }

        /// <summary>The log the driver's sessions write in this process.</summary>
        public string Log => System.IO.Path.Combine(Run.Folder, "driver.log");

        public IAxisController Controller { get; }

        public DoorControllerStandIn.Server DoorController => Run.DoorController;

        public void Dispose()
        {
            _manager.Stop();
            _manager.Dispose();
            Environment.CurrentDirectory = _previous;
            Run.Dispose();
        }
    }
}
