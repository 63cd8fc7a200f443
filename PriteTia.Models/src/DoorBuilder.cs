using System;
using System.Collections.Generic;
using System.Linq;
using PriteTia.Communication.DoorControl;
using PriteTia.Communication.DoorControlAxis;
using PriteTia.Communication.IdPointAxis;
using PriteTia.Communication.IoConf;
using PrilaRio.dnaFusion;
using IdPoint = PriteTia.Communication.IdPoint.IdPoint;

namespace PriteTia.Models
{
    /// <summary>
    /// Builds what a controller holds for a door of the site database: the door, its readers and
    /// REX buttons (id points) and the IO wiring. Each is tokened by its database key, so sending it
    /// again updates it.
    /// </summary>
    public static class DoorBuilder
    {
        public static Door BuildDoor(this dboAxisDoor door) =>
            new Door { token = door.DoorToken(), Name = door.Name, DoorType = "pt:Door" };

        public static DoorConfiguration BuildDoorConfiguration(this dboAxisDoor door) =>
            new DoorConfiguration { token = door.DoorToken() };

        public static IdPoint BuildReader(this dboAxisDoor door, dboAxisIoInfo reader) =>
            new IdPoint { token = Token(reader?.UniqueKey), Name = reader?.Name ?? door.Name };

        public static IdPointConfiguration BuildReaderConfiguration(this dboAxisDoor door, dboAxisIoInfo reader, string[] cardFormats) =>
            new IdPointConfiguration { token = Token(reader?.UniqueKey), IdDataConfiguration = cardFormats };

        public static IdPoint BuildRex(this dboAxisDoor door, dboAxisIoInfo rex) =>
            new IdPoint { token = Token(rex?.UniqueKey), Name = rex?.Name ?? door.Name };

        public static IdPointConfiguration BuildRexConfiguration(this dboAxisDoor door, dboAxisIoInfo rex) =>
            new IdPointConfiguration { token = Token(rex?.UniqueKey), IdDataConfiguration = new string[0] };

        /// <summary>
        /// The controller's IO assignments with the door's IO points given to the door, its reader and
        /// its REX: the assignments of the other IO points stay as they are.
        /// </summary>
        public static IoAssignment[] BuildIoAssignments(this dboAxisDoor door,
            Guid? reader, dboAxisIoInfo readerIo, Guid? contact, dboAxisIoInfo contactIo, Guid? rex, dboAxisIoInfo rexIo,
            Guid? tampering, dboAxisIoInfo tamperingIo, Guid? led, dboAxisIoInfo ledIo, Guid? beeper, dboAxisIoInfo beeperIo,
            Guid? strike, dboAxisIoInfo strikeIo, string doorToken, string readerToken, string rexToken, IoAssignment[] current)
        {
            var assigned = new List<IoAssignment>();
            void Assign(Guid? key, dboAxisIoInfo io, string mode, string user, string type, string usage)
            {
                if (key.HasValue && io != null && user != null)
                    assigned.Add(new IoAssignment
                    {
                        IoName = io.Name,
                        IoMode = mode,
                        IoUser = new[] { new IoUser { token = user, Type = type, Usage = usage } }
                    });
            }

            Assign(reader, readerIo, "input", readerToken, "IdPoint", "Reader");
            Assign(contact, contactIo, "input", doorToken, "Door", "DoorMonitor");
            Assign(rex, rexIo, "input", rexToken, "IdPoint", "REX");
            Assign(tampering, tamperingIo, "input", readerToken, "IdPoint", "Tampering");
            Assign(led, ledIo, "output", readerToken, "IdPoint", "LED");
            Assign(beeper, beeperIo, "output", readerToken, "IdPoint", "Beeper");
            Assign(strike, strikeIo, "output", doorToken, "Door", "Lock");

            var names = new HashSet<string>(assigned.Select(p => p.IoName));
            return (current ?? new IoAssignment[0]).Where(p => !names.Contains(p.IoName)).Concat(assigned).ToArray();
        }

        /// <summary>The token the door, its configuration and its schedule have on the controller.</summary>
        public static string DoorToken(this dboAxisDoor door) => Token(door.UniqueKey);

        private static string Token(Guid? key) => key?.ToString("N");
    }
}
