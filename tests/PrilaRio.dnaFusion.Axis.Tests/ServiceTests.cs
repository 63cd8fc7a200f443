using System.IO;
using System.Linq;
using Xunit;

namespace PrilaRio.dnaFusion.Axis.Tests
{
    /// <summary>
    /// The driver service started as the README says, against the door-controller stand-in.
    /// </summary>
    public class ServiceTests
    {
        [Fact]
        public void TheService_Starts_ConnectsItsControllers_AndDisconnectsWhenStopped()
        {
            using (var run = new DriverRun())
            {
                run.StartDriver();

                // 1. The process entered and the controller's messenger listens on its queue.
                DriverRun.WaitFor(() => run.Log.Contains("Enter process: dnaFusion Axis"), "the service did not start");
                DriverRun.WaitFor(() => Directory.Exists(run.ControllerQueue), "the controller's queue is not listened on");

                // 2. The connect event (132) and a Connected status with the device's details.
                DriverRun.WaitFor(() => run.Events.Any(e => (int)e["EventIndex"] == 132), "no connect event");
                DriverRun.WaitFor(() => run.Statuses.Any(s => (int?)s["Type"] == (int)PriteTia.StatusType.Connected), "no Connected status");
                var connected = run.Statuses.First(s => (int?)s["Type"] == (int)PriteTia.StatusType.Connected);
                Assert.Equal(run.Controller.ToString(), (string)connected["Controller"]);
                Assert.True((bool)connected["Online"]);
                Assert.Equal("StandIn", (string)connected["Manufacturer"]);
                Assert.Equal("DoorController", (string)connected["Model"]);
                Assert.Equal("ACCC8E000001", (string)connected["SerialNumber"]);
                var connectEvent = run.Events.First(e => (int)e["EventIndex"] == 132);
                Assert.Equal("1.AX7", (string)connectEvent["Address"]);
                Assert.Equal("Front door", (string)connectEvent["HardwareDescription"]);

                // 3. Stopping the service stops listening and disconnects (event 151, offline status).
                Assert.True(run.Driver.Terminate(), "the service did not stop");
                Assert.Contains(run.Events, e => (int)e["EventIndex"] == 151);
                Assert.False(run.Online);
                Assert.False(Directory.Exists(run.ControllerQueue));
                Assert.Contains("Leave process: dnaFusion Axis", run.Log);
            }
        }
    }
}
