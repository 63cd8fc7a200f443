using System;
using PrilaRio.Interfaces;

namespace PriteTia
{
    public enum StatusType
    {
        Panel,
        Connected
    }

    /// <summary>
    /// A controller's status as the driver reports it to the site server and keeps it in the local
    /// cache.
    /// </summary>
    public class Status : IStatus
    {
        public string Token { get; set; }

        public StatusType Type { get; set; }

        public Guid? Controller { get; set; }

        public bool Online { get; set; }

        public string Manufacturer { get; set; }

        public string Model { get; set; }

        public string FirmwareVersion { get; set; }

        public string MinimumFirmwareVersion { get; set; }

        public string SerialNumber { get; set; }

        public string HardwareId { get; set; }

        public bool HasOurProfile { get; set; }

        public string Event { get; set; }
    }
}
