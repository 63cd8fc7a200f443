/*
 * Sends each site-server command to the controller's queue through ManagerFixture.Send. Each test
 * checks the status JSON that comes back and the effect on the DoorController server's state, the
 * XML items it holds, the controller object, the site database file or the log. All tests share
 * one fixture through ManagerCollection, so one controller and one server stay up across tests.
 * Tests that disconnect or rename restore things in finally blocks, so later tests start from a
 * connected controller with its usual name.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using PriteTia.Communication;
using PriteTia.Communication.Clients;
using PrilaRio.Messages;
using PrilaRio.Messaging;
using PrilaRio.Messaging.Specification;
using Xunit;
using Command = PriteTia.Command;

namespace PrilaRio.dnaFusion.Axis.Tests
{
    /// <summary>
    /// Each site-server command put on the controller's queue, run by the messenger that AxisManager
    /// started, against the door-controller stand-in: the status that comes back, and what the stand-in
    /// or the site database then holds.
    /// </summary>
    [Collection(ManagerCollection.Name)]
    public class CommandTests
    {
        private readonly ManagerFixture _fixture;
        private readonly IAxisController _controller;

        public CommandTests(ManagerFixture fixture)
        {
            _fixture = fixture;
            _controller = fixture.Controller;
        }

        private DoorControllerStandIn.Server DoorController => _fixture.DoorController;

        private JToken Send(MessageBase command) => _fixture.Send(command);

        private System.Xml.Linq.XElement[] Held(string ns, string kind) => _fixture.Held(ns, kind);

        /// <summary>
        /// Gives the text of the first child whose local name matches, ignoring its namespace, or
        /// null if there is none.
        /// </summary>
        private static string Child(System.Xml.Linq.XElement item, string name) => item.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value;

        /// <summary>
        /// A status passes only if its Successful flag is true; its Message is shown when it does
        /// not.
        /// </summary>
        private static void Succeeded(JToken status) => Assert.True((bool)status["Successful"], (string)status["Message"]);



        /// <summary>Connects again, and waits until the receiver has announced it (the Connected status).</summary>
        private void Connected()
        {
            // Connect is sent only when needed, but the wait runs either way, as the controller
            // being connected and the run reporting it online can arrive at different times.
            if (!_controller.Connected)
                Succeeded(Send(new Command.Connect()));
            DriverRun.WaitFor(() => _controller.Connected && _fixture.Run.Online, "not connected again");
        }

        [Fact]
        public void Download_ReadsTheDevice_AndWithReset_PutsTheDefaultIoProfileOnIt()
        {
            // The model is changed on the device first, so reading it back from the controller
            // shows that Download read from the device.
            DoorController.State.Model = "DoorController 2";
            Succeeded(Send(new Command.Download()));
            Assert.Equal("DoorController 2", ((PriteTia.Models.A1001<A9188Messenger>)_controller).Model);

            // With Reset, Download also writes an IO profile; IO1 as output is the assignment
            // expected from it, and the controller must stay connected afterwards.
            Succeeded(Send(new Command.Download { Reset = true }));
            Assert.Contains(_controller.GetClient<IoConfClient>().GetIoAssignmentsAsync().Result, a => a.IoName == "IO1" && a.IoMode == "output");
            Assert.True(_controller.Connected);
        }

        [Fact]
        public void DownloadTimeSchedules_PutsTheDatabaseSchedulesOnTheDevice()
        {
            Succeeded(Send(new Command.DownloadTimeSchedules()));

            // Held items are read as XML by namespace and kind; the schedule with token schedule1
            // must carry the database name and a weekday rule.
            var schedule = Held("http://www.onvif.org/ver10/schedule/wsdl", "Schedule").Single(p => DoorControllerStandIn.Store.TokenOf(p) == "schedule1");
            Assert.Equal("Office hours", Child(schedule, "Name"));
            Assert.Contains("BYDAY=MO,TU,WE,TH,FR", Child(schedule, "Standard"));
        }

        [Fact]
        public void ResetSettings_NamesTheDefaultProfiles_AndPutsTheirAssignmentsOnTheDevice()
        {
            Succeeded(Send(new Command.ResetSettings()));

            // The site database is a JSON file, and its first dboAxisControllers row must now name
            // the default IO profile.
            Assert.Equal("A1001 default", (string)JObject.Parse(File.ReadAllText(_fixture.Run.Database))["dboAxisControllers"][0]["IoModuleProfileName"]);
            Assert.Contains(_controller.GetClient<IoConfClient>().GetIoAssignmentsAsync().Result, a => a.IoName == "IO1");
        }

        [Fact]
        public void SetDateTime_GivesTheDeviceTheRowsTimeZoneAndTimeServer()
        {
            Succeeded(Send(new Command.SetDateTime()));

            // Time zone, NTP mode, daylight savings and the NTP server address are all expected on
            // the device after the command.
            Assert.Equal("CET-1CEST", DoorController.State.TimeZone);
            Assert.Equal("NTP", DoorController.State.DateTimeType);
            Assert.True(DoorController.State.DaylightSavings);
            Assert.Contains(Held(DoorControllerStandIn.Operations.DeviceWsdl.NamespaceName, "NTP"), p => p.Value.Contains("127.0.0.9"));
        }

        [Fact]
        public void UpdatePanel_ReadsTheNameAgainFromTheDatabase()
        {
            // The database is edited first, so the controller's name can only change by re-reading
            // it; the finally block restores the name and resends UpdatePanel, because the
            // controller is shared with later tests.
            _fixture.Run.EditDatabase(d => d["dboAxisControllers"][0]["Name"] = "Front door (renamed)");
            try
            {
                Succeeded(Send(new Command.UpdatePanel()));
                Assert.Equal("Front door (renamed)", _controller.Name);
            }
            finally
            {
                _fixture.Run.EditDatabase(d => d["dboAxisControllers"][0]["Name"] = "Front door");
                Send(new Command.UpdatePanel());
            }
        }

        [Fact]
        public void ExecuteMethod_RunsTheModelsDoorAndCredentialJobs()
        {
            // SetDoor is called by name with the run's door and a null second argument; afterwards
            // the device must hold a door named Main.
            Succeeded(Send(new Command.ExecuteMethod { Method = "SetDoor", Parameters = new object[] { _fixture.Run.Door, null } }));
            Assert.Contains(Held("http://www.onvif.org/ver10/doorcontrol/wsdl", "Door"), d => Child(d, "Name") == "Main");

            Succeeded(Send(new Command.ExecuteMethod { Method = "DownloadCredentials" }));
            // DownloadCredentials must leave credential token 5 on the device with id data 1234.
            var credential = _controller.GetClient<PacsClient>().GetCredentialsAsync().Result.Single(c => c.token == "5");
            Assert.Equal("1234", credential.IdData.Single().Value);
        }

        [Fact]
        public void DisconnectConnectAndReconnect_FollowTheDevice_AndSendStatusReportsIt()
        {
            try
            {
                Succeeded(Send(new Command.Disconnect()));
                Assert.False(_controller.Connected);
                Succeeded(Send(new Command.SendStatus()));
                // SendStatus after a disconnect must leave the run reporting offline.
                Assert.False(_fixture.Run.Online);

                Succeeded(Send(new Command.Connect { Reset = true }));
                DriverRun.WaitFor(() => _controller.Connected && _fixture.Run.Online, "not connected");
                var before = _fixture.Run.Events.Count();
                // The flag is set by hand, so Reconnect can be seen clearing it.
                _controller.NewPanelHasYetToConnect = true;
                Succeeded(Send(new Command.Reconnect()));
                Assert.True(_controller.Connected);
                Assert.False(_controller.NewPanelHasYetToConnect);
                // Only events after the count taken before Reconnect are searched, so an event 132
                // from earlier cannot satisfy the wait.
                DriverRun.WaitFor(() => _fixture.Run.Events.Skip(before).Any(e => (int)e["EventIndex"] == 132) && _fixture.Run.Online, "not reconnected");
                Succeeded(Send(new Command.SendStatus()));
                Assert.True(_fixture.Run.Online);
            }
            finally
            {
                // Restores the connection whatever happened, for the tests that follow.
                Connected();
            }
        }

        [Fact]
        public void LogConfiguration_WritesWhatTheDeviceHoldsToTheLog()
        {
            Succeeded(Send(new Command.LogConfiguration()));

            var log = File.ReadAllText(_fixture.Log);
            Assert.Contains("Front door - Configuration", log);
            Assert.Contains("ACCC8E000001", log);
            Assert.Contains("IO assignments", log);
        }

        [Fact]
        public void UpgradeFirmware_SendsTheFileTheWayTheDeviceTakesIt()
        {
            var file = Path.Combine(_fixture.Run.Folder, "A9188_2.0.0.bin");
            // Each upload mode in turn; the bytes differ per mode (i*7 + mode length, so "Http"
            // starts 4, 11, 18), and an upload left over from the previous pass would not match.
            foreach (var mode in new[] { "Http", "Mtom", "Vapix" })
            {
                File.WriteAllBytes(file, Enumerable.Range(0, 2000).Select(i => (byte)(i * 7 + mode.Length)).ToArray());
                DoorController.State.FirmwareUpgrade = mode;
                Succeeded(Send(new Command.UpgradeFirmware { Firmware = file }));
                // The device records the mode the upload came by, in lower case.
                Assert.Equal(mode.ToLowerInvariant(), DoorController.FirmwareMode);
                Assert.Equal(File.ReadAllBytes(file), DoorController.Firmware);
            }
        }

        [Fact]
        public void UpgradeFirmware_WithNoFile_SendsTheNewestInTheFirmwareFolder()
        {
            // The Firmware folder beside the AxisManager assembly is where a command that names no
            // file is expected to look.
            var folder = Path.Combine(Path.GetDirectoryName(typeof(AxisManager).Assembly.Location), "Firmware");
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllBytes(Path.Combine(folder, "A9188_1.9.0.bin"), new byte[] { 1 });
                // 1.10.0 must win over 1.9.0, so versions must be compared as numbers, not as
                // text, where "1.9" sorts after "1.10"; the differing byte contents show which
                // file was sent.
                File.WriteAllBytes(Path.Combine(folder, "A9188_1.10.0.bin"), new byte[] { 1, 10 });
                DoorController.State.FirmwareUpgrade = "Http";

                Succeeded(Send(new Command.UpgradeFirmware()));
                Assert.Equal(new byte[] { 1, 10 }, DoorController.Firmware);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ACommandForADisconnectedController_IsLoggedAndNotRun()
        {
            Succeeded(Send(new Command.Disconnect()));
            try
            {
                DoorController.State.TimeZone = "UTC";
                // The command still reports success, but the time zone stays UTC and the log
                // records that it was not run.
                Succeeded(Send(new Command.SetDateTime()));
                Assert.Equal("UTC", DoorController.State.TimeZone);
                Assert.Contains("Not connected to panel, command not executed: SetDateTime", File.ReadAllText(_fixture.Log));
            }
            finally
            {
                Connected();
            }
        }

        [Fact]
        public void AnExpiredCommand_IsDropped()
        {
            DoorController.State.TimeZone = "UTC";
            // The command expired a minute ago, so the status must say Expired and the device's
            // time zone must stay untouched.
            var status = Send(new Command.SetDateTime { Expires = DateTime.Now.AddMinutes(-1) });

            Assert.True((bool)status["Expired"]);
            Assert.Equal("UTC", DoorController.State.TimeZone);
        }

        [Fact]
        public void AFailedCommand_IsReportedFailed_AndKeptAsADeadLetter_UntilClearDeadLetter()
        {
            // The controller queue's dead letters are kept in a folder at the same path plus
            // ".dead".
            var dead = _fixture.Run.ControllerQueue + ".dead";
            var status = Send(new Command.UpgradeFirmware { Firmware = Path.Combine(_fixture.Run.Folder, "missing.bin") });

            Assert.True((bool)status["Failed"]);
            // A missing firmware file fails with this message, and the failed command must then
            // appear as a file in the dead-letter folder.
            Assert.Equal("Firmware file not found (UpgradeFirmware)", (string)status["Message"]);
            DriverRun.WaitFor(() => Directory.Exists(dead) && Directory.GetFiles(dead).Any(), "no dead letter");

            // After ClearDeadLetter, no .json file may remain in that folder.
            Succeeded(Send(new Command.ClearDeadLetter()));
            Assert.Empty(Directory.GetFiles(dead, "*.json"));
        }

        [Fact]
        public void ExecuteMethod_WithTheWrongArgumentCount_Fails()
        {
            // ChangeAccessMode is called with two arguments, and the status reports an argument
            // count mismatch.
            var status = Send(new Command.ExecuteMethod { Method = "ChangeAccessMode", Parameters = new object[] { 1, 2 } });

            Assert.True((bool)status["Failed"]);
            Assert.Equal("Arguments count doesn't match", (string)status["Message"]);
        }
    }
}
