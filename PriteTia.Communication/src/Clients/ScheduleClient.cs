using System.Collections.Generic;
using System.Threading.Tasks;
using PriteTia.Communication.Schedule;

namespace PriteTia.Communication.Clients
{
    /// <summary>
    /// Client for the time schedules on the controller (ONVIF schedule service).
    /// </summary>
    public class ScheduleClient : ClientBase<SchedulePortClient, SchedulePort>
    {
        public ScheduleClient(IAxisController axisController) : base(axisController)
        {
        }

        /// <summary>
        /// Saves the given schedules in one request and returns the tokens from the response.
        /// </summary>
        public async Task<IEnumerable<string>> SetScheduleAsync(params Schedule.Schedule[] schedules)
        {
            var request = new SetScheduleRequest(schedules);
            var response = await CallWithRetryAsync(() => Client.SetScheduleAsync(request)).ConfigureAwait(false);
            return response?.Token;
        }

        /// <summary>
        /// Deletes the schedules with the given tokens in one request.
        /// </summary>
        public async Task RemoveScheduleAsync(params string[] tokens)
        {
            var request = new RemoveScheduleRequest(tokens);
            await CallWithRetryAsync(() => Client.RemoveScheduleAsync(request)).ConfigureAwait(false);
        }
    }
}
