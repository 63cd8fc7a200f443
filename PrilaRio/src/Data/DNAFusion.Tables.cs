using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PriteTia.Communication;
using PriteTia.Communication.IoConf;
using PriteTia.Communication.ServiceModel;

namespace PrilaRio.dnaFusion
{
    public static partial class DNAFusion
    {
        /// <summary>Whether controller events come by RTSP: the media parser that receives them is installed.</summary>
        public static bool UsingRtsp => EventReceiverRtsp.IsInstalled();

        /// <summary>The IO assignments an IO profile holds.</summary>
        public static Task<IoAssignment[]> GetAssignments(IoCardProfile profile)
        {
            return Task.FromResult(profile.Assignments ?? new IoAssignment[0]);
        }
    }

    /// <summary>Keeps events that a controller logged in the site database.</summary>
    public static class SimpleLogger
    {
        /// <summary>Adds a row per event to the context (the caller saves it) and says how many.</summary>
        public static string EventsFromJsonObjects(DNAFusionDbContext context, IEnumerable<NotificationMessage> notifications)
        {
            var count = 0;
            foreach (var notification in notifications)
            {
                context.dboAxisEvents.Add(new dboAxisEvent
                {
                    TimeStamp = notification.TimeStamp,
                    Topic = notification.XmlPath,
                    Properties = notification.Properties
                });
                count++;
            }
            return $"{count} events stored";
        }
    }

    /// <summary>The tables the controller models read and write.</summary>
    public partial class DNAFusionDbContext
    {
        public DbTable<dboAxisController> dboAxisControllers => Table<dboAxisController>(nameof(dboAxisControllers));
        public DbTable<dboAxisDoor> dboAxisDoors => Table<dboAxisDoor>(nameof(dboAxisDoors));
        public DbTable<dboKeycard> dboKeycards => Table<dboKeycard>(nameof(dboKeycards));
        public DbTable<dboAxisLevelsCredential> dboAxisLevelsCredentials => Table<dboAxisLevelsCredential>(nameof(dboAxisLevelsCredentials));
        public DbTable<dboAxisControllerCardFormat> dboAxisControllerCardFormats => Table<dboAxisControllerCardFormat>(nameof(dboAxisControllerCardFormats));
        public DbTable<dboAxisActionRule> dboAxisActionRules => Table<dboAxisActionRule>(nameof(dboAxisActionRules));
        public DbTable<dboTimeSchedule> dboTimeSchedules => Table<dboTimeSchedule>(nameof(dboTimeSchedules));
        public DbTable<dboAxisTimeSchedule> dboAxisTimeSchedule => Table<dboAxisTimeSchedule>(nameof(dboAxisTimeSchedule));
        public DbTable<IoCardProfile> IoCardProfiles => Table<IoCardProfile>(nameof(IoCardProfiles));
        public DbTable<dboAxisEvent> dboAxisEvents => Table<dboAxisEvent>(nameof(dboAxisEvents));
    }

    /// <summary>A controller (panel) of the site; its IO points are kept in the row.</summary>
    public class dboAxisController
    {
        public Guid UniqueKey { get; set; }
        public string Token { get; set; }
        public string Address { get; set; }
        public string Name { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public int? ID { get; set; }
        public DateTime? LastEvent { get; set; }
        public string DeviceUuid { get; set; }
        public int? TimeScheduleSet { get; set; }
        public int? HolidaySet { get; set; }
        public string Model { get; set; }
        public int PanelType { get; set; }
        public string Manufacturer { get; set; }
        public string FirmwareVerion { get; set; }
        public string FirmwareVersionRequired { get; set; }
        public string SerialNumber { get; set; }
        public string HardwareId { get; set; }
        public bool UsesEventRtsp { get; set; }
        public string IoModuleProfileName { get; set; }
        public string SecondIoModuleProfileName { get; set; }
        public bool NeedsFirmwareUpdate { get; set; }
        public bool IsTimeSynced { get; set; }
        public string TimeZone { get; set; }
        public int? TimeSetBy { get; set; }
        public string TimeServer { get; set; }
        public bool? DaylightSavings { get; set; }
        public List<dboAxisIoInfo> Peripherals { get; set; } = new List<dboAxisIoInfo>();
    }

    /// <summary>An IO point of a controller (a reader, contact, REX, strike ...).</summary>
    public class dboAxisIoInfo
    {
        public Guid UniqueKey { get; set; }
        public Guid Controller { get; set; }
        public string Name { get; set; }
    }

    /// <summary>A door of a controller: the IO points it uses, its settings and the access levels that open it.</summary>
    public class dboAxisDoor : IDbRow
    {
        [JsonIgnore]
        public DNAFusionDbContext Context { get; set; }

        public Guid UniqueKey { get; set; }
        public Guid Controller { get; set; }
        public string Name { get; set; }
        public Guid? Reader { get; set; }
        public Guid? Contact { get; set; }
        public Guid? Rex { get; set; }
        public Guid? ReaderTampering { get; set; }
        public Guid? ReaderLedSingle { get; set; }
        public Guid? ReaderBeeper { get; set; }
        public Guid? Strike { get; set; }
        public Guid? ReaderOut { get; set; }
        public Guid? ReaderOutTampering { get; set; }
        public Guid? ReaderOutLedSingle { get; set; }
        public Guid? ReaderOutBeeper { get; set; }
        public Guid? ContactSecondary { get; set; }
        public Guid? RexSecondary { get; set; }
        public Guid? StrikeSecondary { get; set; }
        public DoorConfigurations Configurations { get; set; } = new DoorConfigurations();
        public List<dboAxisDoorAccessLevel> AccessLevels { get; set; } = new List<dboAxisDoorAccessLevel>();

        [JsonIgnore] public dboAxisIoInfo doorReader => Io(Reader);
        [JsonIgnore] public dboAxisIoInfo doorContact => Io(Contact);
        [JsonIgnore] public dboAxisIoInfo doorRex => Io(Rex);
        [JsonIgnore] public dboAxisIoInfo doorReaderTampering => Io(ReaderTampering);
        [JsonIgnore] public dboAxisIoInfo doorReaderLedSingle => Io(ReaderLedSingle);
        [JsonIgnore] public dboAxisIoInfo doorReaderBeeper => Io(ReaderBeeper);
        [JsonIgnore] public dboAxisIoInfo doorStrike => Io(Strike);
        [JsonIgnore] public dboAxisIoInfo doorReaderOut => Io(ReaderOut);
        [JsonIgnore] public dboAxisIoInfo doorReaderOutTampering => Io(ReaderOutTampering);
        [JsonIgnore] public dboAxisIoInfo doorReaderOutLedSingle => Io(ReaderOutLedSingle);
        [JsonIgnore] public dboAxisIoInfo doorReaderOutBeeper => Io(ReaderOutBeeper);
        [JsonIgnore] public dboAxisIoInfo doorContactSecondary => Io(ContactSecondary);
        [JsonIgnore] public dboAxisIoInfo doorRexSecondary => Io(RexSecondary);
        [JsonIgnore] public dboAxisIoInfo doorStrikeSecondary => Io(StrikeSecondary);

        private dboAxisIoInfo Io(Guid? key) =>
            key == null ? null : Context?.dboAxisControllers.SelectMany(p => p.Peripherals).FirstOrDefault(p => p.UniqueKey == key);
    }

    /// <summary>A door's named settings (for example "Internal.FireAlarmOverride").</summary>
    public class DoorConfigurations : Dictionary<string, string>
    {
        /// <summary>The setting's value, or the default when the door has none.</summary>
        public string GetValue(string name, string defaultValue) => TryGetValue(name, out var value) ? value : defaultValue;
    }

    /// <summary>An access level that opens a door.</summary>
    public class dboAxisDoorAccessLevel
    {
        public Guid? LevelKey { get; set; }
    }

    /// <summary>A card; its access levels are the rows of dboAxisLevelsCredentials that name it.</summary>
    public class dboKeycard : IDbRow
    {
        [JsonIgnore]
        public DNAFusionDbContext Context { get; set; }

        public int KeycardID { get; set; }
        public string KeyNumber { get; set; }

        [JsonIgnore]
        public IEnumerable<dboAxisLevelsCredential> AccessLevels =>
            Context?.dboAxisLevelsCredentials.Where(p => p.KeycardID == KeycardID) ?? Enumerable.Empty<dboAxisLevelsCredential>();
    }

    /// <summary>A card given an access level.</summary>
    public class dboAxisLevelsCredential : IDbRow
    {
        [JsonIgnore]
        public DNAFusionDbContext Context { get; set; }

        public Guid? LevelKey { get; set; }
        public int KeycardID { get; set; }

        [JsonIgnore]
        public dboKeycard Keycard => Context?.dboKeycards.FirstOrDefault(p => p.KeycardID == KeycardID);
    }

    /// <summary>A card format a controller's readers accept.</summary>
    public class dboAxisControllerCardFormat
    {
        public Guid Controller { get; set; }
        public int CardFormatID { get; set; }
    }

    /// <summary>An action rule made on a controller (for example a fire-alarm override).</summary>
    public class dboAxisActionRule
    {
        public Guid UniqueKey { get; set; }
        public Guid Controller { get; set; }
        public string Name { get; set; }
    }

    /// <summary>A time schedule of the site, in a schedule set; Mode 2 rows are sent to controllers.</summary>
    public class dboTimeSchedule
    {
        public int TimeScheduleID { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public string Days { get; set; }
        public int TimeScheduleSet { get; set; }
        public int Mode { get; set; }
        public string Description { get; set; }
    }

    /// <summary>A schedule stored on a controller, by its token.</summary>
    public class dboAxisTimeSchedule
    {
        public string Token { get; set; }
    }

    /// <summary>An IO profile: the IO assignments a panel type gets by default.</summary>
    public class IoCardProfile
    {
        public string ProfileName { get; set; }
        public int PanelType { get; set; }
        public IoAssignment[] Assignments { get; set; }
    }

    /// <summary>An event a controller logged, as fetched from its event log.</summary>
    public class dboAxisEvent
    {
        public DateTime TimeStamp { get; set; }
        public string Topic { get; set; }
        public Dictionary<string, string> Properties { get; set; }
    }
}
