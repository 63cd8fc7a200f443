namespace PriteTia.Models
{
    /// <summary>The ways a controller takes new firmware, as its capabilities report them.</summary>
    public class SupportedFirmwareUpgradeModes
    {
        /// <summary>HTTP upload to the address StartFirmwareUpgrade returns.</summary>
        public bool Http { get; set; }

        /// <summary>UpgradeSystemFirmware with the package as an MTOM attachment.</summary>
        public bool Mtom { get; set; }

        /// <summary>Upload to the device's firmware upgrade CGI.</summary>
        public bool Vapix { get; set; }
    }
}
