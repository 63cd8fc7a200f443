/*
 * Wraps the generated Axis access-control (PACS) SOAP port client so callers can list, read, store
 * and remove access controller configurations, and query or reopen the master database. Each
 * operation comes in a blocking form and a Task-based form. Both forms build the same request
 * object and pass the port call's result to the base class's CallWithRetry or CallWithRetryAsync
 * before unwrapping the response. The list methods page through results by feeding each response's
 * continuation reference into the next request.
 */
using System.Collections.Generic;
using PriteTia.Communication.AccessControlAxis;

namespace PriteTia.Communication.Clients
{
    public class PacsAxisClient : ClientBase<PACSAxisPortClient, PACSAxisPort>
    {
        public PacsAxisClient(IAxisController axisController) : base(axisController)
        {
        }

        /// <summary>
        /// Supplies the port client, built from the binding and endpoint address that the base
        /// class provides.
        /// </summary>
        protected override PACSAxisPortClient CreateClient()
        {
            return new PACSAxisPortClient(Binding(), EndpointAddress());
        }

        /// <summary>
        /// Collects every configuration by paging, asking for up to 100 items per page. The first
        /// request has a null start reference, and each later request carries the
        /// NextStartReference from the previous answer. The loop ends once that reference comes
        /// back null or empty. For example, if the device answers with 100, 100 and then 50 items,
        /// giving a reference only with the first two pages, three calls are made and 250
        /// configurations are returned.
        /// </summary>
        public IEnumerable<AccessControllerConfiguration> GetAccessControllerConfigurations()
        {
            var list = new List<AccessControllerConfiguration>();
            string start = null;

            do
            {
                var request = new GetAccessControllerConfigurationListRequest(100, start);
                var answer =
                    CallWithRetry<GetAccessControllerConfigurationListResponse>(
                        Client.GetAccessControllerConfigurationList(request));
                // A page that arrives with a null configuration array would make AddRange throw
                // ArgumentNullException.
                list.AddRange(answer.AccessControllerConfiguration);
                start = answer.NextStartReference;
            } while (!string.IsNullOrEmpty(start));

            return list;
        }

        /// <summary>
        /// Uses the same paging as the blocking version, awaiting each page in turn so that
        /// requests stay sequential and each one uses the reference from the one before.
        /// </summary>
        public async System.Threading.Tasks.Task<IEnumerable<AccessControllerConfiguration>>
            GetAccessControllerConfigurationsAsync()
        {
            var list = new List<AccessControllerConfiguration>();
            string start = null;

            do
            {
                var request = new GetAccessControllerConfigurationListRequest(100, start);
                var answerAwaiter = CallWithRetryAsync<GetAccessControllerConfigurationListResponse>(
                    Client.GetAccessControllerConfigurationListAsync(request));
                var answer = await answerAwaiter;
                list.AddRange(answer.AccessControllerConfiguration);
                start = answer.NextStartReference;
            } while (!string.IsNullOrEmpty(start));

            return list;
        }

        /// <summary>
        /// Fetches only the configurations named by the given tokens, in a single call; with no
        /// arguments the params array is empty rather than null.
        /// </summary>
        public IEnumerable<AccessControllerConfiguration> GetAccessControllerConfiguration(params string[] tokens)
        {
            var request = new GetAccessControllerConfigurationRequest(tokens);
            var answer = CallWithRetry<GetAccessControllerConfigurationResponse>(
                Client.GetAccessControllerConfiguration(request));
            return answer.AccessControllerConfiguration;
        }

        public async System.Threading.Tasks.Task<IEnumerable<AccessControllerConfiguration>>
            GetAccessControllerConfigurationAsync(params string[] tokens)
        {
            var request = new GetAccessControllerConfigurationRequest(tokens);
            var answerAwaiter = CallWithRetryAsync<GetAccessControllerConfigurationResponse>
                (Client.GetAccessControllerConfigurationAsync(request));
            var answer = await answerAwaiter;
            return answer.AccessControllerConfiguration;
        }

        /// <summary>
        /// Returns the whole response object rather than one field, so callers read the state
        /// values themselves.
        /// </summary>
        public GetMasterDBStateResponse GetMasterDBState()
        {
            var request = new GetMasterDBStateRequest();
            var answer =
                CallWithRetry<GetMasterDBStateResponse>(Client.GetMasterDBState(request));
            return answer;
        }

        public async System.Threading.Tasks.Task<GetMasterDBStateResponse> GetMasterDBStateAsync()
        {
            var request = new GetMasterDBStateRequest();
            var answerAwaiter =
                CallWithRetryAsync<GetMasterDBStateResponse>(Client.GetMasterDBStateAsync(request));
            var answer = await answerAwaiter;
            return answer;
        }

        /// <summary>
        /// The port call is wrapped in a lambda with no result and passed to the non-generic
        /// CallWithRetry overload.
        /// </summary>
        public void ReOpenMasterDB(bool delete, string path, string encryptionKey)
        {
            CallWithRetry(() => { Client.ReOpenMasterDB(delete, path, encryptionKey); });
        }

        public async System.Threading.Tasks.Task ReOpenMasterDBAsync(bool delete, string path, string encryptionKey)
        {
            await CallWithRetryAsync(Client.ReOpenMasterDBAsync(delete, path, encryptionKey));
        }

        /// <summary>
        /// The typed response is discarded; the caller only learns that the call completed without
        /// throwing.
        /// </summary>
        public void RemoveAccessControllerConfiguration(params string[] tokens)
        {
            var request = new RemoveAccessControllerConfigurationRequest(tokens);
            CallWithRetry<RemoveAccessControllerConfigurationResponse>(
                Client.RemoveAccessControllerConfiguration(request));
        }

        /// <summary>
        /// Awaits the same call as the blocking version and likewise discards the response.
        /// </summary>
        public async System.Threading.Tasks.Task RemoveAccessControllerConfigurationAsync(params string[] tokens)
        {
            var request = new RemoveAccessControllerConfigurationRequest(tokens);
            var responseAwaiter = CallWithRetryAsync<RemoveAccessControllerConfigurationResponse>(
                Client.RemoveAccessControllerConfigurationAsync(request));
            await responseAwaiter;
        }

        /// <summary>
        /// Stores the given configurations in one request and returns the response's Token list.
        /// </summary>
        public IEnumerable<string> SetAccessControllerConfiguration(params AccessControllerConfiguration[] configs)
        {
            var request = new SetAccessControllerConfigurationRequest(configs);
            var answer = CallWithRetry<SetAccessControllerConfigurationResponse>(
                Client.SetAccessControllerConfiguration(request));
            return answer.Token;
        }

        /// <summary>
        /// Asynchronous counterpart that returns the same Token list once the awaited response
        /// arrives.
        /// </summary>
        public async System.Threading.Tasks.Task<IEnumerable<string>> SetAccessControllerConfigurationAsync(
            params AccessControllerConfiguration[] configs)
        {
            var request = new SetAccessControllerConfigurationRequest(configs);
            var answerAwaiter = CallWithRetryAsync<SetAccessControllerConfigurationResponse>(
                Client.SetAccessControllerConfigurationAsync(request));
            var answer = await answerAwaiter;
            return answer.Token;
        }
    }
}
