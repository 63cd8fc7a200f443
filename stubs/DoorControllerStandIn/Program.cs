// Stands in for the network door controller (a device) that the communication library (001), the controller
// models (002) and the driver (006) talk to: SOAP 1.2 over HTTP on loopback at <base>/vapix/services.
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Threading;

namespace DoorControllerStandIn
{
    /// <summary>The device state the stand-in starts with (command-line options or a JSON file).</summary>
    [DataContract]
    public class DeviceState
    {
        [DataMember] public string Manufacturer;
        [DataMember] public string Model;
        [DataMember] public string FirmwareVersion;
        [DataMember] public string SerialNumber;
        [DataMember] public string HardwareId;
        /// <summary>The device UUID (GetEndpointReference); empty: one made from the serial number.</summary>
        [DataMember] public string Uuid;
        /// <summary>The device clock at start (ISO 8601, UTC); empty: the host clock.</summary>
        [DataMember] public string DateTime;
        [DataMember] public string TimeZone;
        /// <summary>Manual or NTP (SetSystemDateAndTime), and the daylight-saving flag.</summary>
        [DataMember] public string DateTimeType;
        [DataMember] public bool DaylightSavings;
        /// <summary>How the device takes a firmware upgrade: Http (ONVIF 2.1 upload), Mtom (attachment) or Vapix (upload page only).</summary>
        [DataMember] public string FirmwareUpgrade;
        /// <summary>The account the device accepts (HTTP Digest or Basic); empty: no login asked.</summary>
        [DataMember] public string Username;
        [DataMember] public string Password;

        public DeviceState() { Defaults(default(StreamingContext)); }

        [OnDeserializing]
        private void Defaults(StreamingContext context)
        {
            Manufacturer = "StandIn";
            Model = "DoorController";
            FirmwareVersion = "1.0.0";
            SerialNumber = "ACCC8E000001";
            HardwareId = "1.0";
            TimeZone = "UTC";
            DateTimeType = "Manual";
            FirmwareUpgrade = "Http";
        }

        public static DeviceState Load(string path)
        {
            using (var stream = File.OpenRead(path))
                return (DeviceState)new DataContractJsonSerializer(typeof(DeviceState)).ReadObject(stream);
        }
    }

    public static class Program
    {
        private const string Usage =
            "DoorControllerStandIn --port N [--state device.json] [--user U --password P] [--log FILE] [--quiet]\n" +
            "  [--manufacturer X] [--model X] [--firmware X] [--serial X] [--hardware-id X] [--uuid X] [--datetime ISO] [--event-file FILE]\n" +
            "  [--firmware-upgrade Http|Mtom|Vapix]\n" +
            "Input lines (stdin or the event file): event <topic> [name=value ...]   e.g. event tns1:Device/tnsaxis:IO/Port port=1 state=1";

        public static int Main(string[] args)
        {
            var state = new DeviceState();
            int port = 0;
            string logPath = null, eventFile = null;
            bool quiet = false;
            for (int i = 0; i < args.Length; i++)
            {
                Func<string> next = () => ++i < args.Length ? args[i] : throw new ArgumentException("missing value for " + args[i - 1]);
                switch (args[i])
                {
                    case "--port": port = int.Parse(next()); break;
                    case "--state": var loaded = DeviceState.Load(next()); loaded.Username = loaded.Username ?? state.Username; state = loaded; break;
                    case "--user": state.Username = next(); break;
                    case "--password": state.Password = next(); break;
                    case "--log": logPath = next(); break;
                    case "--quiet": quiet = true; break;
                    case "--manufacturer": state.Manufacturer = next(); break;
                    case "--model": state.Model = next(); break;
                    case "--firmware": state.FirmwareVersion = next(); break;
                    case "--serial": state.SerialNumber = next(); break;
                    case "--hardware-id": state.HardwareId = next(); break;
                    case "--uuid": state.Uuid = next(); break;
                    case "--datetime": state.DateTime = next(); break;
                    case "--event-file": eventFile = next(); break;
                    case "--firmware-upgrade": state.FirmwareUpgrade = next(); break;
                    default: Console.Error.WriteLine(Usage); return 2;
                }
            }
            if (port <= 0)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }

            var server = new Server(port, state, logPath, quiet ? null : Console.Out);
            server.Start();
            Console.WriteLine("listening on http://127.0.0.1:{0}/vapix/services", port);
            Console.Out.Flush();

            if (eventFile != null)
                new Thread(() => server.FollowFile(eventFile)) { IsBackground = true }.Start();

            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                if (line.Trim() == "quit")
                    return 0;
                server.Command(line);
            }
            // Input closed (started in the background): keep serving until the process is stopped.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
