/*
 * Raises events at the DoorController server through command lines and checks the JSON events that
 * the run records for the site server, read from DriverRun.Events. Raise counts the events already
 * recorded, sends the line, then waits for the first later event with the expected number, so an
 * older event with the same number cannot match. EventTests shares the manager fixture with
 * CommandTests. DriverStartEventTests builds its own DriverRun in each test and starts the driver
 * itself, to check what happens at start.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;
using PriteTia.Models;
using Xunit;
using Command = PriteTia.Command;

namespace PrilaRio.dnaFusion.Axis.Tests
{
    /// <summary>
    /// Events raised at the door-controller stand-in, as the site server gets them from the messenger
    /// that AxisManager started: number, address, text and the peripheral's token.
    /// </summary>
    [Collection(ManagerCollection.Name)]
    public class EventTests
    {
        private readonly ManagerFixture _fixture;
        private readonly A1001<A9188Messenger> _controller;

        public EventTests(ManagerFixture fixture)
        {
            _fixture = fixture;
            // The controller is cast to the concrete model so the tests can reach its Messenger
            // and UniqueKey.
            _controller = (A1001<A9188Messenger>)fixture.Controller;
        }

        /// <summary>Raises the event at the stand-in and waits for the event the site server gets.</summary>
        private JToken Raise(string line, int eventIndex)
        {
            var before = _fixture.Run.Events.Count();
            _fixture.DoorController.Command(line);
            JToken sent = null;
            // sent is assigned inside the condition, so the matching event found by the last poll
            // is the one returned.
            DriverRun.WaitFor(() => (sent = _fixture.Run.Events.Skip(before).FirstOrDefault(e => (int)e["EventIndex"] == eventIndex)) != null, "no event " + eventIndex + " for " + line);
            return sent;
        }

        [Fact]
        public void ALiveEvent_ReachesTheSiteServer_WithTheControllersAddressAndThePeripheralsToken()
        {
            // port=0 gives address 1.AX7.IO1 and the name from GetDeviceIOPortName("1", "1"), so
            // the event counts ports from one.
            var sent = Raise("event tns1:Device/tnsaxis:IO/Port port=0 state=1", 6305);

            Assert.Equal(_controller.UniqueKey.ToString(), (string)sent["Controller"]);
            Assert.Equal("1.AX7.IO1", (string)sent["Address"]);
            // The token is that of the run's reader peripheral.
            Assert.Equal(_fixture.Run.Reader.ToString(), (string)sent["Token"]);
            Assert.Equal(EventTranslator.GetDeviceIOPortName("1", "1"), (string)sent["HardwareDescription"]);
        }

        [Fact]
        public void EachTopic_GivesItsEventNumberAddressAndText()
        {
            // Each case holds a topic line, the expected event number, address and description;
            // the state picks the number, e.g. casing Open=1 gives 6301 and Open=0 gives 6300, and
            // port=-1 gives the address suffix "(ANY)".
            var cases = new[]
            {
                Tuple.Create("Device/tnsaxis:Casing/Open Name=Lid Open=1", 6301, "1.AX7.Lid", StringResources.Event_ControllerCasingOpen),
                Tuple.Create("Device/tnsaxis:Casing/Open Name=Lid Open=0", 6300, "1.AX7.Lid", StringResources.Event_ControllerCasingNotOpen),
                Tuple.Create("Device/tnsaxis:IO/Port port=-1 state=0", 6304, "1.AX7.IO (ANY)", EventTranslator.GetDeviceIOPortName(" (ANY)", "0")),
                Tuple.Create("Device/tnsaxis:IO/VirtualInput port=4 active=1", 6303, "1.AX7.VI4", EventTranslator.GetVirtualInputName("4", "1")),
                Tuple.Create("Device/tnsaxis:IO/VirtualInput port=3 active=0", 6302, "1.AX7.VI3", EventTranslator.GetVirtualInputName("3", "0")),
                Tuple.Create("Device/tnsaxis:IO/VirtualPort port=2 state=1", 6307, "1.AX7.VP2", EventTranslator.GetDeviceIOVirtualPortName("1")),
                Tuple.Create("Device/tnsaxis:IO/VirtualPort port=2 state=0", 6306, "1.AX7.VP2", EventTranslator.GetDeviceIOVirtualPortName("0")),
                Tuple.Create("Device/tnsaxis:Network/Lost interface=eth0 lost=1", 6309, "1.AX7", "eth0"),
                Tuple.Create("Device/tnsaxis:PeerConnection Status=ConnectionEstablished Peer=door2", 6311, "1.AX7", "door2"),
                Tuple.Create("Device/tnsaxis:Status/SystemReady ready=0", 6312, "1.AX7", (string)null),
                Tuple.Create("Device/tnsaxis:SystemMessage/ActionFailed description=boom", 6314, "1.AX7", (string)null),
                Tuple.Create("Schedule/tnsaxis:Interval id=standard_always active=1", 6316, "1.AX7", StringResources.standard_always),
                Tuple.Create("Schedule/tnsaxis:Interval id=schedule1 active=0", 6315, "1.AX7", StringResources.Event_ScheduleInterval)
            };
            foreach (var c in cases)
            {
                var sent = Raise("event tns1:" + c.Item1, c.Item2);
                Assert.Equal(c.Item3, (string)sent["Address"]);
                Assert.Equal(c.Item4, (string)sent["HardwareDescription"]);
            }
            // For ConnectionLost the expected text is read from TransactionData rather than
            // HardwareDescription.
            Assert.Equal(EventTranslator.GetDevicePeerConnectionName("ConnectionLost", "door2"),
                (string)Raise("event tns1:Device/tnsaxis:PeerConnection Status=ConnectionLost Peer=door2", 6310)["TransactionData"]);
            // This event was already raised in the loop; Raise only looks past the count taken
            // before, so this finds the new one.
            Assert.Equal("Schedule/Interval:1:1", (string)Raise("event tns1:Schedule/tnsaxis:Interval id=standard_always active=1", 6316)["TransactionData"]);
        }

        [Fact]
        public void LosingTheDevice_GivesEvent151AndAnOfflineStatus_AndItsReturnConnectsAgain()
        {
            var run = _fixture.Run;
            // stopped records whether the server is down, so finally restarts it only in that case
            // and leaves the shared fixture running.
            var stopped = false;
            try
            {
                var before = run.Events.Count();
                _fixture.DoorController.Stop();
                stopped = true;
                // The disconnect event must also carry some TransactionData text.
                DriverRun.WaitFor(() => run.Events.Skip(before).Any(e => (int)e["EventIndex"] == 151 && !string.IsNullOrEmpty((string)e["TransactionData"])), "no disconnect event");
                Assert.False(run.Online);

                _fixture.DoorController.Start();
                stopped = false;
                DriverRun.WaitFor(() => _controller.Connected && run.Online, "not connected again");

                before = run.Events.Count();
                // With the server back, Reconnect must succeed and be followed by event 132.
                Assert.True((bool)_fixture.Send(new Command.Reconnect())["Successful"]);
                DriverRun.WaitFor(() => run.Events.Skip(before).Any(e => (int)e["EventIndex"] == 132) && run.Online, "no connect event after Reconnect");
            }
            finally
            {
                if (stopped)
                    _fixture.DoorController.Start();
            }
        }

        [Fact]
        public void ASocketTimeout_GivesEvent141AndAnOfflineStatus()
        {
            // Mono's HTTP client reports a device that stops answering as a WebException with no
            // SocketException, so the receiver's socket-timeout branch is entered as it calls it.
            var before = _fixture.Run.Events.Count();
            _controller.Messenger.OnSocketTimeout(new SocketException((int)SocketError.TimedOut));

            // There is no wait here: event 141 must be recorded exactly once, among events after
            // the count taken before, by the time OnSocketTimeout returns.
            var sent = _fixture.Run.Events.Skip(before).Single(e => (int)e["EventIndex"] == 141);
            // TransactionData carries the exception's message.
            Assert.Equal(new SocketException((int)SocketError.TimedOut).Message, (string)sent["TransactionData"]);
            Assert.False(_fixture.Run.Online);
        }

        [Fact]
        public void AFailedCommand_IsRunAgainByTheDeadLetterPass_AndRemovedOnceItSucceeds()
        {
            var firmware = Path.Combine(_fixture.Run.Folder, "late.bin");
            // late.bin does not exist yet, so the upgrade fails and the command is kept as a dead
            // letter.
            var status = _fixture.Send(new Command.UpgradeFirmware { Firmware = firmware });
            Assert.True((bool)status["Failed"]);
            var tag = (int)status["Tag"];
            var dead = _fixture.Run.ControllerQueue + ".dead";
            // Finds the dead letter by the Tag from the failed status, read from Params.Tag in
            // each .json file.
            Func<bool> held = () => Directory.GetFiles(dead, "*.json").Any(f => (int?)JObject.Parse(File.ReadAllText(f))["Params"]?["Tag"] == tag);
            DriverRun.WaitFor(held, "not kept as a dead letter");

            // The file now exists and the dead-letter pass is run directly and awaited, so the
            // command runs again and succeeds.
            File.WriteAllBytes(firmware, new byte[] { 4, 2 });
            ((A9188Messenger)_controller.Messenger).ProcessDeadLetter().Wait();

            Assert.False(held());
            Assert.Equal(new byte[] { 4, 2 }, _fixture.DoorController.Firmware);
            // The rerun command reports a successful status carrying the same tag.
            Assert.Contains(_fixture.Run.Statuses, s => (int?)s["Tag"] == tag && (bool)s["Successful"]);
        }
    }

    /// <summary>The driver under mono-service, as the README starts it, for what happens at its start.</summary>
    public class DriverStartEventTests
    {
        [Fact]
        public void TheEventsLoggedWhileTheDriverWasAway_AreReplayedOnConnect()
        {
            using (var run = new DriverRun())
            {
                // LastEvent is set an hour back and two events are raised before the driver
                // starts; they are expected to reach the site server in the order 6305 then 6313,
                // both before 132.
                run.EditDatabase(d => d["dboAxisControllers"][0]["LastEvent"] = DateTime.UtcNow.AddHours(-1));
                run.DoorController.Command("event tns1:Device/tnsaxis:IO/Port port=0 state=1");
                run.DoorController.Command("event tns1:Device/tnsaxis:Status/SystemReady ready=1");
                run.StartDriver();

                DriverRun.WaitFor(() => run.Events.Any(e => (int)e["EventIndex"] == 132), "no connect event");
                var indexes = run.Events.Select(e => (int)e["EventIndex"]).ToList();
                // IndexOf gives -1 when absent, so the first check requires 6305 to exist and the
                // rest require the order; the failure message lists every index.
                Assert.True(indexes.IndexOf(6305) >= 0 && indexes.IndexOf(6305) < indexes.IndexOf(6313) && indexes.IndexOf(6313) < indexes.IndexOf(132), string.Join(",", indexes));
                Assert.Equal(run.Reader.ToString(), (string)run.Events.First(e => (int)e["EventIndex"] == 6305)["Token"]);
            }
        }

        [Fact]
        public void WithTheMediaParserRegistered_EventsComeByRtsp_AndALostStreamGives151()
        {
            using (var run = new DriverRun())
            {
                // The parser's ProgID in the Mono registry (the file form Mono keeps it in).
                var registry = Path.Combine(run.Folder, "registry");
                // A registry key for the parser's ProgID with a clsid subkey, written as the
                // folder and values.xml files shown.
                var key = Directory.CreateDirectory(Path.Combine(registry, "ClassesRoot", "axismediaparserlib.axismediaparser", "clsid"));
                File.WriteAllText(Path.Combine(key.FullName, "values.xml"), "<values><value name=\"\" type=\"string\">{6F1B4B55-1D5A-4C8C-9D0E-2B3C4D5E6F70}</value></values>");
                // The driver is started with this registry folder, so it sees the parser as
                // registered.
                run.StartDriver(registry);

                DriverRun.WaitFor(() => run.Events.Any(e => (int)e["EventIndex"] == 132), "no connect event");
                run.DoorController.Command("event tns1:Device/tnsaxis:IO/VirtualInput port=3 active=1");
                // Events now come through the RTSP receiver, as the log line checked next shows.
                DriverRun.WaitFor(() => run.Events.Any(e => (int)e["EventIndex"] == 6303 && (string)e["Address"] == "1.AX7.VI3"), "no event by RTSP");
                Assert.Contains("[EventReceiverRtsp - Front door] Listening for events", run.Log);

                run.DoorController.Stop();
                // Stopping the server must give event 151 with TransactionData starting "RTSP
                // Error Code"; a null value is treated as empty.
                DriverRun.WaitFor(() => run.Events.Any(e => (int)e["EventIndex"] == 151 && ((string)e["TransactionData"] ?? "").StartsWith("RTSP Error Code")), "no RTSP disconnect event");
            }
        }
    }
}
