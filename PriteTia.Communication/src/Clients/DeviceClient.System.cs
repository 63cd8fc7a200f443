using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriteTia.Communication.Device;
using SipDeviceClient = PriteTia.Communication.Device.DeviceClient;
using SipDevice = PriteTia.Communication.Device.Device;

namespace PriteTia.Communication.Clients
{
    /// <summary>
    /// A simple wrapper class for accessing the device management service.
    /// </summary>
    public partial class DeviceClient : ClientBase<SipDeviceClient, SipDevice>
    {

        /// <summary>
        /// Gets all of the services on the device.
        /// </summary>
        /// <param name="includeCapability"></param>
        /// <returns></returns>
        public async Task<IEnumerable<Service>> GetServices(bool includeCapability)
        {
            var request = new GetServicesRequest(includeCapability);
            // The capability flag is forwarded unchanged, and only the Service list from the
            // response is returned to the caller.
            var response = await CallWithRetryAsync(Client.GetServicesAsync(request));
            return response.Service;
        }

        /// <summary>
        /// Returns the capabilities of the device service.
        /// </summary>
        /// <returns></returns>
        public async Task<DeviceServiceCapabilities> GetServiceCapabilities()
        {
            var response = await CallWithRetryAsync(Client.GetServiceCapabilitiesAsync());
            return response;
        }

        /// <summary>
        /// Gets the device's information.
        /// </summary>
        /// <returns></returns>
        public async Task<GetDeviceInformationResponse> GetDeviceInformation()
        {
            var request = new GetDeviceInformationRequest();
            var response = await CallWithRetryAsync(Client.GetDeviceInformationAsync(request));
            return response;
        }

        /// <summary>
        /// Sets the device system date and time.
        /// </summary>
        /// <returns></returns>
        public async Task SetSystemDateAndTime(SetDateTimeType dateTimeType,
                                               bool daylightSavings,
                                               TimeZone timeZone,
                                               DateTime utcDateTime)
        {
            // utcDateTime is passed on exactly as given. Nothing here converts it or checks its
            // DateTimeKind, so callers must supply a UTC value themselves.
            await CallWithRetryAsync(Client.SetSystemDateAndTimeAsync(dateTimeType, daylightSavings, timeZone, utcDateTime));
        }

        /// <summary>
        /// Gets the device's system date and time.
        /// </summary>
        /// <returns></returns>
        public async Task<SystemDateTime> GetSystemDateAndTime()
        {
            var response = await CallWithRetryAsync(Client.GetSystemDateAndTimeAsync());
            return response;
        }

        /// <summary>
        /// Sets the device's factory default.
        /// </summary>
        /// <returns></returns>
        public async Task SetSystemFactoryDefault(FactoryDefaultType factoryDefault)
        {
            // This call goes through the same retry helper as the read-only calls, although a
            // factory reset changes the device's state.
            await CallWithRetryAsync(Client.SetSystemFactoryDefaultAsync(factoryDefault));
        }

        /// <summary>
        /// Upgrades the device system firmware.
        /// </summary>
        /// <param name="firmware"></param>
        /// <returns>Returns the message reported by the device.</returns>
        public async Task<string> UpgradeSystemFirmware(AttachmentData firmware)
        {
            // The returned string is the device's own message, passed through without
            // interpretation.
            var response = await CallWithRetryAsync(Client.UpgradeSystemFirmwareAsync(firmware));
            return response;
        }

        /// <summary>
        /// Reboots the device.
        /// </summary>
        /// <returns></returns>
        public async Task<string> SystemReboot()
        {
            // The device's reboot message is returned as is. Nothing here waits for the device to
            // come back.
            var response = await CallWithRetryAsync(Client.SystemRebootAsync());
            return response;
        }

        /// <summary>
        /// Restores the device system with the specified configuration data.
        /// </summary>
        /// <param name="backupFiles"></param>
        /// <returns></returns>
        public async Task RestoreSystem(IEnumerable<BackupFile> backupFiles)
        {
            // ToArray enumerates backupFiles once, before any request is sent, so a lazy sequence
            // is materialized here. A null argument throws ArgumentNullException before the device
            // is contacted, and an empty sequence sends a request with an empty array.
            var request = new RestoreSystemRequest(backupFiles.ToArray());
            await CallWithRetryAsync(Client.RestoreSystemAsync(request));
        }

        /// <summary>
        /// Returns the device's system backup file.
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<BackupFile>> GetSystemBackup()
        {
            var request = new GetSystemBackupRequest();
            var response = await CallWithRetryAsync(Client.GetSystemBackupAsync(request));
            // Only the BackupFiles collection is returned. This is the same shape RestoreSystem
            // takes, so the result can be passed back to it directly.
            return response.BackupFiles;
        }

        /// <summary>
        /// Returns the device's system log.
        /// </summary>
        /// <returns></returns>
        public async Task<SystemLog> GetSystemLog(SystemLogType logType)
        {
            var response = await CallWithRetryAsync(Client.GetSystemLogAsync(logType));
            return response;
        }

        /// <summary>
        /// Returns the device's system support information.
        /// </summary>
        /// <returns></returns>
        public async Task<SupportInformation> GetSystemSupportInformation()
        {
            var response = await CallWithRetryAsync(Client.GetSystemSupportInformationAsync());
            return response;
        }

        /// <summary>
        /// Gets the scopes that are provied by the device.
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<Scope>> GetScopes()
        {
            var request = new GetScopesRequest();
            var response = await CallWithRetryAsync(Client.GetScopesAsync(request));
            // Only the Scopes collection from the response is returned.
            return response.Scopes;
        }

        /// <summary>
        /// Sets the scopes that are provides by the device.
        /// </summary>
        /// <param name="scopes"></param>
        /// <returns></returns>
        public async Task SetScopes(IEnumerable<string> scopes)
        {
            // Scopes are copied into an array before the call, with the same rules as
            // RestoreSystem: null throws before any request is sent, and an empty sequence is sent
            // as an empty array.
            var request = new SetScopesRequest(scopes.ToArray());
            await CallWithRetryAsync(Client.SetScopesAsync(request));
        }
    }
}
