// Stands in for the network door controller (a device): its capabilities and the three ways it takes a
// firmware upgrade (HTTP upload after StartFirmwareUpgrade, an MTOM attachment, the VAPIX upload page).
using System;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace DoorControllerStandIn
{
    public partial class Operations
    {
        public static readonly XNamespace DoorControlWsdl = "http://www.onvif.org/ver10/doorcontrol/wsdl";

        private bool Upgrades(string mode) => string.Equals(Server.State.FirmwareUpgrade, mode, StringComparison.OrdinalIgnoreCase);

        /// <summary>The device's system capabilities: upgrade by MTOM (HTTP too), and ONVIF 2.1 when it takes HTTP uploads.</summary>
        public object GetCapabilities(Call call)
        {
            var tt = Server.Tt;
            return call.Element("Capabilities", new XElement(tt + "Device",
                new XElement(tt + "XAddr", Server.ServiceAddress),
                new XElement(tt + "System",
                    new XElement(tt + "FirmwareUpgrade", Upgrades("Mtom") || Upgrades("Http")),
                    new XElement(tt + "SupportedVersions", new XElement(tt + "Major", 2), new XElement(tt + "Minor", Upgrades("Http") ? 1 : 0)))));
        }

        /// <summary>
        /// The device service's (HTTP firmware upgrade) and the door service's (doors can be set) capabilities. Network
        /// and Security are left out: Mono's reader lets an XmlElement member take the elements after it.
        /// </summary>
        public object GetServiceCapabilities(Call call)
        {
            if (call.Ns == DeviceWsdl)
                return call.Element("Capabilities", call.Element("System", new XAttribute("FirmwareUpgrade", Upgrades("Mtom") || Upgrades("Http")), new XAttribute("HttpFirmwareUpgrade", Upgrades("Http"))));
            if (call.Ns == DoorControlWsdl)
                return call.Element("Capabilities", new XAttribute("MaxLimit", 100), new XAttribute("SetDoorSupported", true));
            return null;
        }

        public object StartFirmwareUpgrade(Call call) => new[]
        {
            call.Element("UploadUri", "http://127.0.0.1:" + Server.Port + Server.FirmwareUploadPath),
            call.Element("UploadDelay", "PT0S"),
            call.Element("ExpectedDownTime", "PT0S")
        };

        /// <summary>The firmware as an attachment (the MTOM part, given here in base64).</summary>
        public object UpgradeSystemFirmware(Call call)
        {
            var firmware = call.Body.Descendants().FirstOrDefault(e => e.Name.LocalName == "Firmware");
            Server.ReceiveFirmware("mtom", Convert.FromBase64String(firmware?.Value.Trim() ?? ""));
            return call.Element("Message", "Firmware upgrade started");
        }
    }

    public partial class Server
    {
        public const string FirmwareUploadPath = "/firmware-upload";
        public const string VapixFirmwarePath = "/axis-cgi/admin/firmwareupgrade.cgi";

        /// <summary>The last firmware received, and how ("http", "mtom" or "vapix").</summary>
        public byte[] Firmware { get; private set; }
        public string FirmwareMode { get; private set; }

        public void ReceiveFirmware(string mode, byte[] firmware)
        {
            Firmware = firmware;
            FirmwareMode = mode;
            Log("firmware " + mode + " " + firmware.Length + " bytes");
        }

        /// <summary>An upload to the HTTP upload address or the VAPIX page: the file of the form, or the whole body.</summary>
        private void ServeFirmwareUpload(HttpListenerContext context, string mode)
        {
            var body = ReadBody(context.Request);
            ReceiveFirmware(mode, Mtom.FormFile(context.Request.ContentType, body) ?? body);
            var answer = System.Text.Encoding.ASCII.GetBytes("OK");
            context.Response.ContentLength64 = answer.Length;
            context.Response.OutputStream.Write(answer, 0, answer.Length);
            context.Response.Close();
        }
    }
}
