using System;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;

using PriteTia.Communication;
using PriteTia.Communication.Clients;
using PriteTia.Communication.Device;
using DeviceClient = PriteTia.Communication.Clients.DeviceClient;

namespace PriteTia.Models
{
    /// <summary>
    /// Base class for Axis controller clients (JC2010 / A1001)
    /// </summary>
    /// <typeparam name="T">Controller Messenger type</typeparam>
    public abstract partial class AxisControllerBase<T> : NameTokenModel<string>, IAxisController where T : IControllerMessenger
    {
        #region Firmware Management

        /// <summary>
        /// Sends a request to upgrade the firmware on the Axis Hub.
        /// Device should be in Firmware Update mode by this point.
        /// </summary>
        /// <param name="firmwarePath">The firmware upgrade package</param>
        public async Task SendUpgradeRequest(string firmwarePath)
        {
            // Modes are tried in a fixed order: HTTP upload first, then SOAP attachment, then the
            // web API; only the first supported one runs.
            SupportedFirmwareUpgradeModes supportedModes = await GetSupportedFirmwareUpgradeModes();

            if (supportedModes.Http)
            {
                // Passing null makes StartFirmwareUpgrade create its own device client.
                var firmwareUpgradeResponse = await this.StartFirmwareUpgrade(null);

                // The device returns the upload address; a missing or malformed value makes the
                // Uri constructor throw before any upload starts.
                Uri uploadUri = new Uri(firmwareUpgradeResponse.UploadUri);
                byte[] firmwareUpgradeResult;

                firmwareUpgradeResult = await UpgradeFirmware(uploadUri, firmwarePath);

                // The reply bytes are logged as ASCII text, so non-ASCII characters show up as
                // '?'.
                string response = Encoding.ASCII.GetString(firmwareUpgradeResult);
                this.SiSession.LogString("Upgrade Firmware Response", response);
            }
            else if (supportedModes.Mtom)
            {
                // The whole package is loaded into memory because the SOAP call sends it as a
                // single attachment.
                var firmware = File.ReadAllBytes(firmwarePath);

                // The reply string is not logged here, unlike the other two modes.
                await UpgradeSystemFirmware(null, firmware);
            }
            else if (supportedModes.Vapix)
            {
                byte[] firmwareUpgradeResult;

                firmwareUpgradeResult = await UpgradeFirmwareVapix(firmwarePath);

                string response = Encoding.ASCII.GetString(firmwareUpgradeResult);
                this.SiSession.LogString("Upgrade Firmware Response", response);
            }
            else
            {
                // Reached when the device reports none of the three modes.
                throw new Exception("Firmware upgrade is not supported");
            }
        }

        /// <summary>
        /// Invokes the upgrade system firmware asynchronously.
        /// </summary>
        /// <param name="wrapper">The wrapper.</param>
        /// <param name="firmware">The firmware.</param>
        /// <returns>Awaitable string task.</returns>
        public async Task<string> UpgradeSystemFirmware(DeviceClient wrapper, byte[] firmware)
        {
            // A null wrapper gets an MTOM-capable client, which the attachment upload needs.
            if (wrapper == null)
            {
                wrapper = GetMtomClient<DeviceClient>();
            }

            AttachmentData packageAttachment = new AttachmentData { Include = firmware };

            return await wrapper.UpgradeSystemFirmwareAsync(packageAttachment);
        }

        /// <summary>
        /// Starts a firmware upgrade.
        /// </summary>
        /// <param name="wrapper">Device Client to use.</param>
        /// <returns>Awaitable Start Firmware Upgrade Response</returns>
        public async Task<StartFirmwareUpgradeResponse> StartFirmwareUpgrade(DeviceClient wrapper)
        {
            if (wrapper == null)
            {
                // A plain client is enough here because this call sends no attachment.
                wrapper = GetClient<DeviceClient>();
            }

            return await wrapper.StartFirmwareUpgradeAsync();
        }
        #endregion
    }
}
