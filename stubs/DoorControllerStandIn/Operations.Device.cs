// Stands in for the network door controller (a device): operations answered from the device state it is started
// with (ONVIF device service: device information, date and time).
using System;
using System.Linq;
using System.Xml.Linq;

namespace DoorControllerStandIn
{
    public partial class Operations
    {
        public static readonly XNamespace DeviceWsdl = "http://www.onvif.org/ver10/device/wsdl";

        public object GetDeviceInformation(Call call)
        {
            var state = Server.State;
            return new[]
            {
                call.Element("Manufacturer", state.Manufacturer),
                call.Element("Model", state.Model),
                call.Element("FirmwareVersion", state.FirmwareVersion),
                call.Element("SerialNumber", state.SerialNumber),
                call.Element("HardwareId", state.HardwareId)
            };
        }

        /// <summary>The device's endpoint reference: its UUID (from the device state) as GUID.</summary>
        public object GetEndpointReference(Call call) => call.Element("GUID", "urn:uuid:" + Server.State.Uuid);

        public object GetSystemDateAndTime(Call call)
        {
            var now = Server.DeviceUtcNow;
            var tt = Server.Tt;
            // No LocalDateTime is sent, though ONVIF lets SystemDateAndTime carry one next to
            // UTCDateTime.
            return call.Element("SystemDateAndTime",
                new XElement(tt + "DateTimeType", Server.State.DateTimeType),
                new XElement(tt + "DaylightSavings", Server.State.DaylightSavings),
                new XElement(tt + "TimeZone", new XElement(tt + "TZ", Server.State.TimeZone)),
                new XElement(tt + "UTCDateTime",
                    new XElement(tt + "Time", new XElement(tt + "Hour", now.Hour), new XElement(tt + "Minute", now.Minute), new XElement(tt + "Second", now.Second)),
                    new XElement(tt + "Date", new XElement(tt + "Year", now.Year), new XElement(tt + "Month", now.Month), new XElement(tt + "Day", now.Day))));
        }

        /// <summary>Sets the device clock from UTCDateTime (when given), the time zone from TimeZone/TZ, the date-time type and daylight saving.</summary>
        public object SetSystemDateAndTime(Call call)
        {
            int Part(XElement parent, string name) => int.Parse(parent.Elements().First(e => e.Name.LocalName == name).Value);
            var utc = call.Body.Elements().FirstOrDefault(e => e.Name.LocalName == "UTCDateTime");
            // The clock follows UTCDateTime whenever it is sent, even when DateTimeType is NTP,
            // whereas ONVIF applies it only for Manual.
            if (utc != null)
            {
                var date = utc.Elements().First(e => e.Name.LocalName == "Date");
                var time = utc.Elements().First(e => e.Name.LocalName == "Time");
                var set = new DateTime(Part(date, "Year"), Part(date, "Month"), Part(date, "Day"), Part(time, "Hour"), Part(time, "Minute"), Part(time, "Second"), DateTimeKind.Utc);
                Server.ClockOffset = set - DateTime.UtcNow;
            }
            Server.State.DateTimeType = call.Value("DateTimeType") ?? Server.State.DateTimeType;
            Server.State.DaylightSavings = call.Value("DaylightSavings") == "true";
            var tz = call.Body.Descendants().FirstOrDefault(e => e.Name.LocalName == "TZ");
            if (tz != null)
                Server.State.TimeZone = tz.Value;
            return new object[0];
        }
    }
}
