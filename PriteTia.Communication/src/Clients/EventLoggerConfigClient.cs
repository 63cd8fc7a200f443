using System;
using System.Collections.Generic;
using System.Linq;
using PriteTia.Communication.EventLoggerConfig;
using System.Threading.Tasks;

namespace PriteTia.Communication.Clients
{
    /// <summary>
    /// Provides a WCF client for the EventLoggerConfig WCF service.
    /// </summary>
    public class EventLoggerConfigClient : ClientBase<EventLoggerConfigPortClient, EventLoggerConfigPort>
    {
        /// <summary>
        /// The controller supplies the connection details used by Binding() and EndpointAddress()
        /// when the proxy is created.
        /// </summary>
        public EventLoggerConfigClient(IAxisController axisController) : base(axisController)
        {
        }

        /// <summary>
        /// Builds a fresh proxy from the base class's binding and endpoint, so controller address
        /// or credential settings in the base apply to each proxy created here.
        /// </summary>
        protected override EventLoggerConfigPortClient CreateClient()
        {
            return new EventLoggerConfigPortClient(Binding(), EndpointAddress());
        }

        /// <summary>
        /// Configures the event logger to ignore a certain list of AxisAlarmId.
        /// </summary>
        /// <param name="filters">The ignore filters to add</param>
        /// <returns>Token that is required for when removing a certain item in the list</returns>
        public IEnumerable<string> SetIgnoreFilter(IgnoreFilter[] filters)
        {
            var request = new SetIgnoreFilterRequest(filters);
            // The returned tokens are the only handle for later removal with RemoveIgnoreFilter,
            // so callers must keep them; they are passed on as the service sends them.
            var response = CallWithRetry(Client.SetIgnoreFilter(request));
            return response.Token;
        }

        /// <inheritdoc cref="SetIgnoreFilter(IgnoreFilter[])"/>
        public async Task<IEnumerable<string>> SetIgnoreFilterAsync(IgnoreFilter[] filters)
        {
            var request = new SetIgnoreFilterRequest(filters);
            // The async form awaits the same retry wrapper, so failures surface when the task is
            // awaited rather than at the call.
            var response = await CallWithRetryAsync(Client.SetIgnoreFilterAsync(request));
            return response.Token;
        }

        /// <summary>
        /// Removes the specific item from the ignore_filter list based on the tokens provided.
        /// </summary>
        /// <param name="ids"></param>
        public void RemoveIgnoreFilter(string[] ids)
        {
            var request = new RemoveIgnoreFilterRequest(ids);
            // The response carries no data, so only success or an exception reaches the caller.
            CallWithRetry(Client.RemoveIgnoreFilter(request));
        }

        /// <inheritdoc cref="RemoveIgnoreFilter" />
        public async Task RemoveIgnoreFilterAsync(string[] ids)
        {
            var request = new RemoveIgnoreFilterRequest(ids);
            await CallWithRetryAsync(Client.RemoveIgnoreFilterAsync(request));
        }

        /// <summary>
        /// Retrieves the list of IgnoreFilter
        /// </summary>
        public IEnumerable<IgnoreFilter> GetIgnoreFilterList()
        {
            var request = new GetIgnoreFilterListRequest();
            var response = CallWithRetry(Client.GetIgnoreFilterList(request));
            // The filter array is returned as the service sent it; this method does not copy it.
            return response.Filter;
        }

        /// <inheritdoc cref="GetIgnoreFilterList" />
        public async Task<IEnumerable<IgnoreFilter>> GetIgnoreFilterListAsync()
        {
            var request = new GetIgnoreFilterListRequest();
            var response = await CallWithRetryAsync(Client.GetIgnoreFilterListAsync(request));
            return response.Filter;
        }


        /// <summary>
        /// Configures the alarm filters of the event logger.
        /// </summary>
        /// <param name="filters">The alarm filters to add</param>
        /// <returns>Token that is required for when removing a certain item in the list</returns>
        public IEnumerable<string> SetAlarmFilter(AlarmFilter[] filters)
        {
            var request = new SetAlarmFilterRequest(filters);
            // Keep these tokens for RemoveAlarmFilter; they are not interchangeable with
            // ignore-filter tokens, since each list has its own remove request.
            var response = CallWithRetry(Client.SetAlarmFilter(request));
            return response.Token;
        }

        /// <inheritdoc cref="SetAlarmFilter(AlarmFilter[])"/>
        public async Task<IEnumerable<string>> SetAlarmFilterAsync(AlarmFilter[] filters)
        {
            var request = new SetAlarmFilterRequest(filters);
            var response = await CallWithRetryAsync(Client.SetAlarmFilterAsync(request));
            return response.Token;
        }

        /// <summary>
        /// Removes the specific item from the alarm filter list based on the tokens provided.
        /// </summary>
        /// <param name="ids"></param>
        public void RemoveAlarmFilter(string[] ids)
        {
            var request = new RemoveAlarmFilterRequest(ids);
            // As with ignore filters, only tokens returned by SetAlarmFilter or
            // SetAlarmFilterAsync identify items to remove.
            CallWithRetry(Client.RemoveAlarmFilter(request));
        }

        /// <inheritdoc cref="RemoveAlarmFilter" />
        public async Task RemoveAlarmFilterAsync(string[] ids)
        {
            var request = new RemoveAlarmFilterRequest(ids);
            await CallWithRetryAsync(Client.RemoveAlarmFilterAsync(request));
        }

        /// <summary>
        /// Retrieves the list of AlarmFilter
        /// </summary>
        public IEnumerable<AlarmFilter> GetAlarmFilterList()
        {
            var request = new GetAlarmFilterListRequest();
            var response = CallWithRetry(Client.GetAlarmFilterList(request));
            // Same as the ignore list: the service's array is handed back as the result.
            return response.Filter;
        }

        /// <inheritdoc cref="GetAlarmFilterList" />
        public async Task<IEnumerable<AlarmFilter>> GetAlarmFilterListAsync()
        {
            var request = new GetAlarmFilterListRequest();
            var response = await CallWithRetryAsync(Client.GetAlarmFilterListAsync(request));
            return response.Filter;
        }

    }
}
