/*
 * Checks each communication-library client that the fixture's controller hands out through
 * GetClient against the door-controller Server that ManagerFixture started. Every test joins
 * ManagerCollection, so all of them share one AxisManager, one controller and one Server, and the
 * assembly-wide setting runs them one at a time. Most tests write an item through a client and
 * read it back through the same client. The schedule and door tests instead look into the Server's
 * store through the fixture's Held and Store.TokenOf, and the event-logger test makes the Server
 * log an event and then fetches it.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using PriteTia.Communication;
using PriteTia.Communication.Clients;
using DoorControllerStandIn;
using PriteTia.Communication.Connection;
using Xunit;
using AccessControl = PriteTia.Communication.AccessControl;
using AccessControlAxis = PriteTia.Communication.AccessControlAxis;
using DoorControl = PriteTia.Communication.DoorControl;
using DoorControlAxis = PriteTia.Communication.DoorControlAxis;
using EventLoggerConfig = PriteTia.Communication.EventLoggerConfig;
using IdPointAxis = PriteTia.Communication.IdPointAxis;
using IoConf = PriteTia.Communication.IoConf;
using Schedules = PriteTia.Communication.Schedule;
using Users = PriteTia.Communication.User;

namespace PrilaRio.dnaFusion.Axis.Tests
{
    /// <summary>
    /// The communication library's services, each through GetClient of the controller that AxisManager
    /// built from the site database, against the door-controller stand-in: a call sets something and a
    /// later call reads it back (a service with only reads reads what the stand-in holds).
    /// </summary>
    [Collection(ManagerCollection.Name)]
    public class ServiceFamilyTests
    {
        /// <summary>
        /// Taken from the collection fixture, so each test talks to the same controller and Server
        /// and sees whatever earlier tests left there; this is why items are written under fresh
        /// tokens and read with Contains or by token.
        /// </summary>
        private readonly IAxisController _controller;
        private readonly Server _doorController;
        private readonly ManagerFixture _fixture;

        public ServiceFamilyTests(ManagerFixture fixture)
        {
            _fixture = fixture;
            _controller = fixture.Controller;
            _doorController = fixture.DoorController;
        }

        /// <summary>
        /// The tokens of what the stand-in holds of a kind, as a service of the namespace set it.
        /// </summary>
        private string[] Held(string ns, string kind) => _fixture.Held(ns, kind).Select(Store.TokenOf).ToArray();

        /// <summary>
        /// A new token on each call: "t" plus the first 8 hex digits of a new Guid, 9 characters in
        /// all, so an item from one test does not collide with an item another test left in the
        /// shared Server.
        /// </summary>
        private static string Token() => "t" + Guid.NewGuid().ToString("N").Substring(0, 8);

        [Fact]
        public async Task AccessControl_AreasSetAreReadBack()
        {
            var token = Token();
            var client = _controller.GetClient<PacsClient>();
            await client.SetAreaAsync(new AccessControl.Area { token = token, Name = "Lobby" });

            // Single also requires that exactly one area comes back for the token, which holds
            // because the token is new.
            Assert.Equal("Lobby", (await client.GetAreaAsync(token)).Single().Name);
        }

        [Fact]
        public void AccessControllerConfigurations_SetAreReadBack()
        {
            var token = Token();
            var client = _controller.GetClient<PacsAxisClient>();
            client.SetAccessControllerConfiguration(new AccessControlAxis.AccessControllerConfiguration { token = token, DeviceUUID = "uuid-1" });

            Assert.Equal("uuid-1", client.GetAccessControllerConfiguration(token).Single().DeviceUUID);
        }

        [Fact]
        public async Task Device_ClockAndTimeZoneSetAreReadBack()
        {
            var client = _controller.GetClient<DeviceClient>();
            var local = new System.DateTime(2031, 5, 6, 7, 8, 9, DateTimeKind.Local);
            // The clock is set in local time together with a POSIX-style zone string and the
            // daylight-savings flag.
            await client.SetDateTime(local, "EST5EDT", true);

            // The value read back is compared with the set time converted to UTC and must lie
            // between zero and 30 seconds after it, leaving room for the time the clock runs
            // between the two calls.
            Assert.InRange((await client.GetDeviceDateTime()).Value - local.ToUniversalTime(), TimeSpan.Zero, TimeSpan.FromSeconds(30));
            Assert.Equal("EST5EDT", (await client.GetSystemDateAndTime()).TimeZone.TZ);
        }

        [Fact]
        public void DoorConfigurations_SetAreReadBack()
        {
            var token = Token();
            var client = _controller.GetClient<DoorConfigurationClient>();
            client.SetDoorConfiguration(new DoorControlAxis.DoorConfiguration { token = token });

            Assert.Equal(token, client.GetDoorConfiguration(token).Single().token);
        }

        [Fact]
        public async Task Io_AssignmentsSetAreReadBack()
        {
            var client = _controller.GetClient<IoConfClient>();
            await client.SetIoAssignmentAsync(new IoConf.IoAssignment { IoName = "IO7", IoMode = "input" });

            // Contains rather than Single, because the list holds every IO assignment, including
            // ones that came from elsewhere.
            Assert.Contains(await client.GetIoAssignmentsAsync(), a => a.IoName == "IO7" && a.IoMode == "input");
        }

        [Fact]
        public void IdPoint_ConfigurationsSetAreReadBack()
        {
            var token = Token();
            var client = _controller.GetClient<IdPointAxisClient>();
            client.SetIdPointConfiguration(new IdPointAxis.IdPointConfiguration { token = token, IdDataConfiguration = new[] { "card" } });

            // Set and read back the whole IdDataConfiguration array, so both its length and its
            // element are checked.
            Assert.Equal(new[] { "card" }, client.GetIdPointConfiguration(token).Single().IdDataConfiguration);
        }

        [Fact]
        public void EventLoggerConfiguration_IgnoreFiltersSetAreReadBack()
        {
            var token = Token();
            var client = _controller.GetClient<EventLoggerConfigClient>();
            client.SetIgnoreFilter(new[] { new EventLoggerConfig.IgnoreFilter { token = token } });

            // The filter list is not filtered by token, so the test only needs the new token to be
            // among the filters.
            Assert.Contains(client.GetIgnoreFilterList(), f => f.token == token);
        }

        [Fact]
        public void Users_SetAreReadBack()
        {
            var token = Token();
            var client = _controller.GetClient<UserClient>();
            client.SetUsers(new Users.User { token = token, Name = "Ada" });

            Assert.Equal("Ada", client.GetUsers(token).Single().Name);
        }

        [Fact]
        public void Connection_PeersAddedAreReadBack()
        {
            var client = _controller.GetClient<ConnectionClient>();
            client.AddPeers(new PeerInfo { ID = "peer-7", ExpectedAddress = "127.0.0.7" });

            // GetPeers returns all peers, so the new peer is matched on both its ID and its
            // expected address.
            Assert.Contains(client.GetPeers(), p => p.ID == "peer-7" && p.ExpectedAddress == "127.0.0.7");
        }

        [Fact]
        public async Task Schedules_SetAreHeldByTheController()
        {
            var token = Token();
            await _controller.GetClient<ScheduleClient>().SetScheduleAsync(new Schedules.Schedule { token = token, Name = "Nights", Standard = "BEGIN:VCALENDAR" });

            // Nothing is read back through a client here; the token must appear among the tokens
            // the Server stores under the schedule namespace and the Schedule kind.
            Assert.Contains(token, Held("http://www.onvif.org/ver10/schedule/wsdl", "Schedule"));
        }

        [Fact]
        public async Task DoorControl_DoorsSetAreHeldByTheController()
        {
            var token = Token();
            await _controller.GetClient<DoorControlClient>().SetDoorAsync(new DoorControl.Door { token = token, Name = "Front" });

            // Same check against the Server's store, here under the door-control namespace and the
            // Door kind.
            Assert.Contains(token, Held("http://www.onvif.org/ver10/doorcontrol/wsdl", "Door"));
        }

        [Fact]
        public async Task EventLogger_ReadsTheEventsTheControllerLogged()
        {
            // Command makes the Server log an IO port event for port 3 with state 1 before any
            // fetch, so the fetched list must contain an event that has a key value of "3".
            _doorController.Command("event tns1:Device/tnsaxis:IO/Port port=3 state=1");

            var events = await _controller.GetClient<EventLoggerClient>().FetchEventsAsync();

            Assert.Contains(events, e => e.KeyValues.Any(k => k.Value == "3"));
        }
    }
}
