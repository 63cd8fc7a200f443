/*
 * Tests the model layer against a JSON store instead of a database server. Each test gets a new
 * temporary folder as the current directory, seeded with DNAFusion.json: one controller with a
 * reader, one door on that controller using the reader and one access level, two keycards, and a
 * level-credential link for keycard 5 only. DNAFusion.DbContext() contexts then read this file,
 * and what one saves is seen by the next. The download test points the controller row at a Server
 * on a free port. The other tests check conversions: schedule to calendar rule, door to IO
 * assignments, and the firmware version check.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using DoorControllerStandIn;
using PrilaRio.dnaFusion;
using PriteTia.Communication;
using PriteTia.Communication.IoConf;
using PriteTia.Communication.ServiceModel;
using PriteTia.Models;
using Xunit;

// The tests change the process's current folder, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PriteTia.Models.Tests
{
    public class ModelTests : IDisposable
    {
        /// <summary>
        /// Kept so Dispose can restore the current directory before the temporary folder is
        /// deleted.
        /// </summary>
        private readonly string _previous = Environment.CurrentDirectory;
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so each test instance gets its own
        /// folder.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "models-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Shared by all tests; every constructor writes these same keys into the file.
        /// </summary>
        private static readonly Guid Controller = Guid.NewGuid(), Reader = Guid.NewGuid(), Door = Guid.NewGuid(), Level = Guid.NewGuid();

        public ModelTests()
        {
            Directory.CreateDirectory(_folder);
            Environment.CurrentDirectory = _folder;
            // Interpolated verbatim string: doubled braces become literal braces and doubled
            // quotes become a quote. Keycard 6 has no level link, so it is the card the level
            // filter must leave out.
            File.WriteAllText("DNAFusion.json", $@"{{
  ""dboAxisControllers"": [ {{ ""UniqueKey"": ""{Controller}"", ""Name"": ""Front"", ""Address"": ""http://127.0.0.1:1/"",
      ""Peripherals"": [ {{ ""UniqueKey"": ""{Reader}"", ""Controller"": ""{Controller}"", ""Name"": ""Reader1"" }} ] }} ],
  ""dboAxisDoors"": [ {{ ""UniqueKey"": ""{Door}"", ""Controller"": ""{Controller}"", ""Name"": ""Main"", ""Reader"": ""{Reader}"",
      ""AccessLevels"": [ {{ ""LevelKey"": ""{Level}"" }} ] }} ],
  ""dboKeycards"": [ {{ ""KeycardID"": 5, ""KeyNumber"": ""1234"" }}, {{ ""KeycardID"": 6, ""KeyNumber"": ""99"" }} ],
  ""dboAxisLevelsCredentials"": [ {{ ""LevelKey"": ""{Level}"", ""KeycardID"": 5 }} ]
}}");
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = _previous;
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Ignores every callback, so models built with it report nothing.
        /// </summary>
        private class Messenger : IControllerMessenger
        {
            public Messenger(IAxisController controller) { }
            public void Connecting() { }
            public void OnConnected() { }
            public void OnDisconnected() { }
            public void OnDisconnected(Exception ex) { }
            public void OnDisconnected(int errorCode) { }
            public void OnMessages(IEnumerable<NotificationMessage> messages) { }
            public void OnSocketTimeout(SocketException exception) { }
        }

        [Fact]
        public void Context_FollowsNavigations_AndSavesWhatIsAdded()
        {
            using (var context = DNAFusion.DbContext())
            {
                // doorReader resolves through the door's Reader key to the peripheral named
                // Reader1; no rex key is set, so doorRex stays null.
                var door = context.dboAxisDoors.Single(p => p.Controller == Controller);
                Assert.Equal("Reader1", door.doorReader.Name);
                Assert.Null(door.doorRex);
                // Keycard 5 is the only one linked to the door's level, so a single card, 1234,
                // comes back, and keycard 6 is excluded.
                var levels = context.dboAxisDoors.SelectMany(p => p.AccessLevels).Select(p => p.LevelKey);
                var cards = context.dboAxisLevelsCredentials.Where(p => levels.Contains(p.LevelKey)).Select(p => p.Keycard).ToArray();
                Assert.Equal("1234", Assert.Single(cards).KeyNumber);

                context.dboAxisActionRules.Add(new dboAxisActionRule { Controller = Controller, Name = "Fire alarm override (Main)" });
                context.SaveChanges();
            }
            // A new context reads the rule back, so SaveChanges must have written it to the store.
            using (var context = DNAFusion.DbContext())
            {
                Assert.Equal("Fire alarm override (Main)", Assert.Single(context.dboAxisActionRules).Name);
                // Still one peripheral after saving, so the save did not duplicate the nested
                // rows.
                Assert.Single(context.dboAxisControllers.Single().Peripherals);
            }
        }

        [Fact]
        public void Model_BuiltFromItsRow_NamesItsPeripherals()
        {
            using (var context = DNAFusion.DbContext())
            {
                // Peripherals maps each peripheral's name to its key.
                var model = new A1001<Messenger>(context, context.dboAxisControllers.Single());
                Assert.Equal("Front", model.Name);
                Assert.Equal(Reader, model.Peripherals["Reader1"]);
            }
        }

        [Fact]
        public async Task DownloadCredentials_SendsTheCardsOfTheDoorsLevels_InBatches()
        {
            // Same free-port method as StandIn.FreePort in the communication tests.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var calls = new StringWriter();
            var server = new Server(port, new DeviceState { Username = "root", Password = "pass" }, null, calls);
            server.Start();
            try
            {
                using (var context = DNAFusion.DbContext())
                {
                    var row = context.dboAxisControllers.Single();
                    row.Address = $"http://127.0.0.1:{port}/";
                    row.Username = "root";
                    row.Password = "pass";
                    var model = new A1001<Messenger>(context, row);

                    await model.DownloadCredentials(context);
                    var credential = Assert.Single(await model.GetCredentials());
                    // The credential sent for keycard 5 takes the card ID as its token, the key
                    // number as its first IdData value and the level key as its access profile.
                    Assert.Equal("5", credential.token);
                    Assert.Equal("1234", credential.IdData[0].Value);
                    Assert.Equal(new[] { Level.ToString() }, credential.AccessProfile);

                    var cards = Enumerable.Range(1, 5).Select(i => new PriteTia.Communication.AccessControl.Credential { token = "c" + i }).ToArray();
                    var before = calls.ToString().Split('\n').Count(p => p.Contains("SetCredential"));
                    // Five cards in blocks of two still give one result for each card.
                    Assert.Equal(5, (await model.SetCredentials(2, cards)).Count());
                    // DownloadCredentials sent one batch; blocks of 2 of 5 cards are three more.
                    Assert.Equal(before * 4, calls.ToString().Split('\n').Count(p => p.Contains("SetCredential")));
                }
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void Schedule_IsAWeeklyEventOnItsDays()
        {
            // Trace: ID 3 gives the token "schedule3", StartTime "0800" gives 080000 on the date
            // 19700101, and Days "MO,FR" become BYDAY.
            var schedule = new dboTimeSchedule { TimeScheduleID = 3, Description = "Office", StartTime = "0800", EndTime = "1700", Days = "MO,FR" }
                .ToAxisSchedule(null, 0);
            Assert.Equal("schedule3", schedule.token);
            Assert.Contains("DTSTART:19700101T080000", schedule.Standard);
            Assert.Contains("RRULE:FREQ=WEEKLY;BYDAY=MO,FR", schedule.Standard);
        }

        [Fact]
        public void IoAssignments_GiveTheDoorsIoToItsUsers_AndKeepTheOthers()
        {
            var door = new dboAxisDoor { Name = "Main" };
            var reader = new dboAxisIoInfo { UniqueKey = Reader, Name = "Reader1" };
            var strike = new dboAxisIoInfo { UniqueKey = Guid.NewGuid(), Name = "Relay1" };
            var current = new[] { new IoAssignment { IoName = "Reader1" }, new IoAssignment { IoName = "Input9" } };

            // Only the reader and the strike relay are given, each with its key; the door and
            // reader tokens go with them, and every other role is null.
            var result = door.BuildIoAssignments(Reader, reader, null, null, null, null, null, null, null, null, null, null,
                strike.UniqueKey, strike, "door", "reader", null, current);

            // "Input9" belongs to no role of the door and is still kept; the results are expected
            // in name order.
            Assert.Equal(new[] { "Input9", "Reader1", "Relay1" }, result.Select(p => p.IoName));
            // The reader's IO gets the reader token as its user.
            Assert.Equal("reader", result[1].IoUser[0].token);
            // The strike relay is given the usage Lock.
            Assert.Equal("Lock", result[2].IoUser[0].Usage);
        }

        [Fact]
        public void FirmwareUpgrade_IsRequiredOnlyBelowTheRequiredVersion()
        {
            // Compared as versions, not as text: minor 9 is below 10, so 1.9 needs an upgrade to
            // 1.10, although "1.9" sorts after "1.10" as a string.
            Assert.True(FirmwareUpgradeHelper.FirmwareUpgradeRequired(new dboAxisController { FirmwareVerion = "1.9", FirmwareVersionRequired = "1.10" }));
            Assert.False(FirmwareUpgradeHelper.FirmwareUpgradeRequired(new dboAxisController { FirmwareVerion = "2.0", FirmwareVersionRequired = "1.10" }));
            // A controller with no firmware version recorded is not asked to upgrade.
            Assert.False(FirmwareUpgradeHelper.FirmwareUpgradeRequired(new dboAxisController { FirmwareVerion = null, FirmwareVersionRequired = "1.0" }));
        }
    }
}
