using System.Collections.Generic;
using System.Threading.Tasks;
using PriteTia.Communication.DoorControl;

namespace PriteTia.Communication.Clients
{
    /// <summary>
    /// Client for the doors of the controller (ONVIF door control service): what the service
    /// supports, and creating or updating doors.
    /// </summary>
    public class DoorControlClient : ClientBase<DoorControlPortClient, DoorControlPort>
    {
        public DoorControlClient(IAxisController axisController) : base(axisController)
        {
        }

        public async Task<ServiceCapabilities> GetServiceCapabilitiesAsync()
        {
            return await CallWithRetryAsync(() => Client.GetServiceCapabilitiesAsync()).ConfigureAwait(false);
        }

        /// <summary>
        /// Saves the given doors and returns the tokens from the response, in the order of the doors.
        /// </summary>
        public async Task<IEnumerable<string>> SetDoorAsync(params Door[] doors)
        {
            var request = new SetDoorRequest(doors);
            var response = await CallWithRetryAsync(() => Client.SetDoorAsync(request)).ConfigureAwait(false);
            return response?.Token;
        }
    }
}
