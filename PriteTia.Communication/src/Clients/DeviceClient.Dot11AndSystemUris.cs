using System;
using System.Collections.Generic;

using System.ServiceModel;
using System.Threading.Tasks;

using PriteTia.Communication.Device;

namespace PriteTia.Communication.Clients {

    public partial class DeviceClient : ClientBase<Device.DeviceClient, Device.Device> {

        /// <summary>
        /// This optional operation retrieves the 802.11 capabilities of the device.
        /// </summary>
        public async Task<Dot11Capabilities> GetDot11CapabilitiesAsync() {

            var request = new GetDot11CapabilitiesRequest();
            var response = await CallWithRetryAsync(Client.GetDot11CapabilitiesAsync(request));
            // Only the Capabilities member is handed back, so callers never see the response
            // envelope.
            var responseObject = response.Capabilities;

            return responseObject;
        }

        /// <summary>
        /// This optional operation retrieves the status of an 802.11 interface.
        /// </summary>
        public async Task<Dot11Status> GetDot11StatusAsync(string interfaceToken) {
            // This operation takes the interface token directly rather than a request object, and
            // its result is already the status, so nothing is unwrapped.
            var response = await CallWithRetryAsync(Client.GetDot11StatusAsync(interfaceToken));

            return response;
        }

        /// <summary>
        /// This optional operation scans for available 802.11 networks.
        /// </summary>
        public async Task<IEnumerable<Dot11AvailableNetworks>> ScanAvailableDot11NetworksAsync(string interfaceToken) {
                var request = new ScanAvailableDot11NetworksRequest(interfaceToken);
                var response = await CallWithRetryAsync(Client.ScanAvailableDot11NetworksAsync(request));
                // The Networks member is returned as it comes from the response, with no null or
                // empty check, so callers must handle both.
                var responseObject = response.Networks;

                return responseObject;
        }

        /// <summary>
        /// This operation gets the system URIs of the device.
        /// </summary>
        public async Task<GetSystemUrisResponse> GetSystemUrisAsync() {
            var request = new GetSystemUrisRequest();
            // The whole response is returned because the system URIs are spread across several of
            // its members.
            var response = await CallWithRetryAsync(Client.GetSystemUrisAsync(request));

            return response;
        }

        /// <summary>
        /// This operation starts a firmware upgrade on the device.
        /// </summary>
        public async Task<StartFirmwareUpgradeResponse> StartFirmwareUpgradeAsync() {
            var request = new StartFirmwareUpgradeRequest();
            // The full response goes back to the caller, who needs its contents to continue the
            // upgrade.
            var response = await CallWithRetryAsync(Client.StartFirmwareUpgradeAsync(request));

            return response;
        }

        /// <summary>
        /// This operation starts a system restore on the device.
        /// </summary>
        public async Task<StartSystemRestoreResponse> StartSystemRestoreAsync() {
            var request = new StartSystemRestoreRequest();
            // As with the firmware upgrade, the full response is returned for the caller to act
            // on.
            var response = await CallWithRetryAsync(Client.StartSystemRestoreAsync(request));

            return response;
        }
    }
}
