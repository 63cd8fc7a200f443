/*
 * Runs the driver as a separate mono-service process through DriverRun and follows it only through
 * the files it writes: its log, the controller's queue folder, and the JSON items in the events
 * and status queues. One test follows a start, connect and stop; another stops the door-controller
 * Server under the running driver, restarts it and checks that the driver still shuts down; the
 * third lets the SiteServer program add two controllers and checks that each gets only the
 * schedules of its own schedule set. Each test has its own DriverRun, so the folder, port and site
 * database are new each time.
 */
using System;
using System.IO;
using System.Linq;
using DoorControllerStandIn;
using Newtonsoft.Json.Linq;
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
                // The first Connected status must name the controller Guid that DriverRun wrote
                // into the site database and carry the device details that the Server reports.
                var connected = run.Statuses.First(s => (int?)s["Type"] == (int)PriteTia.StatusType.Connected);
                Assert.Equal(run.Controller.ToString(), (string)connected["Controller"]);
                Assert.True((bool)connected["Online"]);
                Assert.Equal("StandIn", (string)connected["Manufacturer"]);
                Assert.Equal("DoorController", (string)connected["Model"]);
                Assert.Equal("ACCC8E000001", (string)connected["SerialNumber"]);
                var connectEvent = run.Events.First(e => (int)e["EventIndex"] == 132);
                Assert.Equal("1.AX7", (string)connectEvent["Address"]);
                // The connect event carries the controller's Name from its database row.
                Assert.Equal("Front door", (string)connectEvent["HardwareDescription"]);

                // 3. Stopping the service stops listening and disconnects (event 151, offline status).
                Assert.True(run.Driver.Terminate(), "the service did not stop");
                // Terminate has already waited for the process to exit, so the disconnect event
                // and the offline status must be on the queues by now and no polling is needed.
                Assert.Contains(run.Events, e => (int)e["EventIndex"] == 151);
                // Online reads the last status item that has an Online field, so this checks the
                // most recent state and not the first one.
                Assert.False(run.Online);
                Assert.False(Directory.Exists(run.ControllerQueue));
                Assert.Contains("Leave process: dnaFusion Axis", run.Log);
            }
        }

        [Fact]
        public void TheService_Stops_AfterItsDeviceWasLostAndCameBack()
        {
            using (var run = new DriverRun())
            {
                run.StartDriver();
                DriverRun.WaitFor(() => run.Events.Any(e => (int)e["EventIndex"] == 132), "no connect event");

                // Stopping the Server makes the device unreachable while the driver keeps running;
                // the 151 event shows the driver noticed the loss.
                run.DoorController.Stop();
                DriverRun.WaitFor(() => run.Events.Any(e => (int)e["EventIndex"] == 151), "no disconnect event");
                // The Server comes back on the same port, which is the address the controller row
                // still points at.
                run.DoorController.Start();
                // Reconnection needs a second 132 event and an online latest status; only after
                // that is stopping tried, because the test is about stopping after the device came
                // back.
                DriverRun.WaitFor(() => run.Events.Count(e => (int)e["EventIndex"] == 132) == 2 && run.Online, "not connected again");

                Assert.True(run.Driver.Terminate(), "the service did not stop after its device came back");
                Assert.Contains("Leave process: dnaFusion Axis", run.Log);
            }
        }

        [Fact]
        public void TwoControllersTheSiteServerAdded_InDifferentScheduleSets_EachGetItsOwnSchedules()
        {
            // The second controller's Server gets its own free port and is created before the
            // DriverRun; the finally stops it even when setup or an assertion fails.
            var second = new Server(DriverRun.FreePort(), new DeviceState { Username = DriverRun.User, Password = DriverRun.Password }, null, null);
            second.Start();
            using (var run = new DriverRun())
            try
            {
                // The site server writes both controller rows; the second one stays to send the command. It runs
                // from a folder of its own: beside the driver's exe it would read the events as the driver's type.
                run.EditDatabase(d => d["dboAxisControllers"] = new JArray());
                // A folder inside the run's folder, so it is deleted together with the run.
                var siteFolder = Directory.CreateDirectory(Path.Combine(run.Folder, "site-server")).FullName;
                // Copies every DLL and every file whose name starts with SiteServer.exe from the
                // test output into the site server's folder.
                foreach (var file in Directory.GetFiles(DriverRun.Output).Where(f => f.EndsWith(".dll") || Path.GetFileName(f).StartsWith("SiteServer.exe")))
                    File.Copy(file, Path.Combine(siteFolder, Path.GetFileName(file)));
                // One command line per Server: the site server is pointed at that Server's port
                // with the same user and password the Servers accept.
                Func<Server, string> siteServer = s => $"\"{Path.Combine(siteFolder, "SiteServer.exe")}\" --controller http://127.0.0.1:{s.Port}/ --user {DriverRun.User} --password {DriverRun.Password}";
                using (var first = new ChildProcess("mono", siteServer(run.DoorController), run.Folder))
                {
                    // The first site server is told to quit right away; its exit is taken as the
                    // sign that its controller row has been written.
                    first.WriteLine("quit");
                    DriverRun.WaitFor(() => first.HasExited, "the site server did not add the first controller");
                }
                using (var site = new ChildProcess("mono", siteServer(second), run.Folder))
                {
                    // The second one keeps running to send the command later; its "controller "
                    // output line shows that its row is in the database.
                    DriverRun.WaitFor(() => site.Lines.Any(l => l.StartsWith("controller ")), "the site server did not add the second controller");
                    run.EditDatabase(d =>
                    {
                        // Index 1 is the second controller's row; setting it to schedule set 3 and
                        // adding schedule 2 in set 3 leaves schedule 1, which has no set, for the
                        // first controller.
                        d["dboAxisControllers"][1]["TimeScheduleSet"] = 3;
                        ((JArray)d["dboTimeSchedules"]).Add(JObject.Parse(@"{ ""TimeScheduleID"": 2, ""TimeScheduleSet"": 3, ""StartTime"": ""1800"", ""EndTime"": ""2200"", ""Days"": ""SA,SU"", ""Mode"": 2, ""Description"": ""Late shift"" }"));
                    });
                    // The driver starts only after both rows and the schedule edits are in the
                    // database, so it reads them all at startup.
                    run.StartDriver();
                    // The site server takes the statuses and events off their queues and prints them.
                    DriverRun.WaitFor(() => site.Lines.Count(l => l.StartsWith("event 132 ")) == 2, "the controllers did not connect");

                    // Commands reach the site server through its standard input.
                    site.WriteLine("DownloadTimeSchedules");
                    // Two successful lines are needed, one for each controller.
                    DriverRun.WaitFor(() => site.Lines.Count(l => l.StartsWith("command DownloadTimeSchedules") && l.Contains("successful=True")) == 2, "the schedules were not downloaded");
                    // Each Server must hold exactly its own schedule and not the other one.
                    Assert.Equal(new[] { "schedule1" }, Schedules(run.DoorController));
                    Assert.Equal(new[] { "schedule2" }, Schedules(second));
                }
            }
            finally
            {
                second.Stop();
            }
        }

        /// <summary>
        /// The tokens a Server holds under the schedule namespace and the Schedule kind, read under
        /// the store's lock by ManagerFixture.Held.
        /// </summary>
        private static string[] Schedules(Server standIn) =>
            ManagerFixture.Held(standIn, "http://www.onvif.org/ver10/schedule/wsdl", "Schedule").Select(Store.TokenOf).ToArray();
    }
}
