/*
 * Wraps the generated id-point service client so callers work with plain enumerables instead of
 * request and response message objects. Each operation has a blocking and a Task-based form that
 * build the same request, pass the service call's result through the base class's CallWithRetry or
 * CallWithRetryAsync, and unwrap one field of the response. The two list operations page through
 * the device 100 items at a time, following the continuation reference the response returns until
 * it comes back null or empty. The class keeps no fields of its own, so every call starts from
 * fresh local state.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PriteTia.Communication.IdPointAxis;

namespace PriteTia.Communication.Clients
{
    /// <summary>
    /// The base is parameterized with the generated client type and its port interface, and
    /// supplies Client, Binding, EndpointAddress and the CallWithRetry helpers used throughout.
    /// </summary>
    public class IdPointAxisClient : ClientBase<AxisIdPointPortClient, AxisIdPointPort>
    {
        /// <summary>
        /// Only forwards the axis controller to the base; nothing else is set up here.
        /// </summary>
        public IdPointAxisClient(IAxisController axisController) : base(axisController)
        {
        }

        #region Methods

        /// <summary>
        /// Builds a new generated client from the binding and endpoint address returned by the base
        /// helpers each time it is invoked.
        /// </summary>
        protected override AxisIdPointPortClient CreateClient()
        {
            return new AxisIdPointPortClient(Binding(), EndpointAddress());
        }

        public IEnumerable<IdPointConfiguration> GetIdPointConfigurations()
        {
            List<IdPointConfiguration> values = new List<IdPointConfiguration>();
            // A null reference asks the device for the first page.
            string nextStartReference = null;
            do
            {
                // 100 is the page size requested on every call, including follow-up pages.
                GetIdPointConfigurationListRequest request = new GetIdPointConfigurationListRequest(100,
                    nextStartReference);
                GetIdPointConfigurationListResponse response =
                    CallWithRetry(Client.GetIdPointConfigurationList(request));
                // List.AddRange throws ArgumentNullException on a null collection, so each page's
                // response must carry an array, even an empty one.
                values.AddRange(response.IdPointConfiguration);
                // If the first two responses return a reference and the third returns null or
                // empty, exactly three requests are made and all three pages end up in one list,
                // in the order received.
                nextStartReference = response.NextStartReference;
            } while (!string.IsNullOrEmpty(nextStartReference));

            return values;
        }

        /// <summary>
        /// Same paging as the blocking form; each page is awaited before the next request is built,
        /// because that request needs the reference from the previous response, so pages are never
        /// fetched in parallel.
        /// </summary>
        public async Task<IEnumerable<IdPointConfiguration>> GetIdPointConfigurationsAsync()
        {
            List<IdPointConfiguration> values = new List<IdPointConfiguration>();
            string nextStartReference = null;
            do
            {
                GetIdPointConfigurationListRequest request = new GetIdPointConfigurationListRequest(100,
                    nextStartReference);
                GetIdPointConfigurationListResponse response =
                    await CallWithRetryAsync(Client.GetIdPointConfigurationListAsync(request));
                values.AddRange(response.IdPointConfiguration);
                nextStartReference = response.NextStartReference;
            } while (!string.IsNullOrEmpty(nextStartReference));

            return values;
        }

        /// <summary>
        /// Because of params, a call with no ids sends an empty array; the response's collection is
        /// returned as it stands.
        /// </summary>
        public IEnumerable<IdPointConfiguration> GetIdPointConfiguration(params string[] ids)
        {
            GetIdPointConfigurationRequest request = new GetIdPointConfigurationRequest(ids);
            GetIdPointConfigurationResponse response = CallWithRetry(Client.GetIdPointConfiguration(request));
            return response.IdPointConfiguration;
        }

        /// <summary>
        /// Asynchronous counterpart of the call above, with the same request and the same unwrapped
        /// field.
        /// </summary>
        public async Task<IEnumerable<IdPointConfiguration>> GetIdPointConfigurationAsync(params string[] ids)
        {
            GetIdPointConfigurationRequest request = new GetIdPointConfigurationRequest(ids);
            GetIdPointConfigurationResponse response =
                await CallWithRetryAsync(Client.GetIdPointConfigurationAsync(request));
            return response.IdPointConfiguration;
        }

        /// <summary>
        /// Sends all given configurations in one request and returns the Token collection from the
        /// response.
        /// </summary>
        public IEnumerable<string> SetIdPointConfiguration(params IdPointConfiguration[] configurations)
        {
            SetIdPointConfigurationRequest request = new SetIdPointConfigurationRequest(configurations);
            SetIdPointConfigurationResponse response = CallWithRetry(Client.SetIdPointConfiguration(request));
            return response.Token;
        }

        /// <summary>
        /// Awaited version of the set call; the result is the same Token field.
        /// </summary>
        public async Task<IEnumerable<string>> SetIdPointConfigurationAsync(params IdPointConfiguration[] configurations)
        {
            SetIdPointConfigurationRequest request = new SetIdPointConfigurationRequest(configurations);
            SetIdPointConfigurationResponse response =
                await CallWithRetryAsync(Client.SetIdPointConfigurationAsync(request));
            return response.Token;
        }

        /// <summary>
        /// The response is discarded, so the only result the caller sees is whether the call
        /// returns or throws.
        /// </summary>
        public void RemoveIdPointConfiguration(params string[] ids)
        {
            RemoveIdPointConfigurationRequest request = new RemoveIdPointConfigurationRequest(ids);
            CallWithRetry(Client.RemoveIdPointConfiguration(request));
        }

        /// <summary>
        /// Awaits the removal and, like the blocking form, returns nothing from the response.
        /// </summary>
        public async Task RemoveIdPointConfigurationAsync(params string[] ids)
        {
            RemoveIdPointConfigurationRequest request = new RemoveIdPointConfigurationRequest(ids);
            await CallWithRetryAsync(Client.RemoveIdPointConfigurationAsync(request));
        }

        /// <summary>
        /// Sends the single token in the request and returns the response's ConfigurationInfo
        /// collection.
        /// </summary>
        public IEnumerable<ConfigurationInfo> GetIdPointConfigurationInfo(string token)
        {
            GetIdPointConfigurationInfoRequest request = new GetIdPointConfigurationInfoRequest(token);
            GetIdPointConfigurationInfoResponse response =
                CallWithRetry(Client.GetIdPointConfigurationInfo(request));
            return response.ConfigurationInfo;
        }

        /// <summary>
        /// Awaited form of the info lookup above.
        /// </summary>
        public async Task<IEnumerable<ConfigurationInfo>> GetIdPointConfigurationInfoAsync(string token)
        {
            GetIdPointConfigurationInfoRequest request = new GetIdPointConfigurationInfoRequest(token);
            GetIdPointConfigurationInfoResponse response =
                await CallWithRetryAsync(Client.GetIdPointConfigurationInfoAsync(request));
            return response.ConfigurationInfo;
        }

        /// <summary>
        /// Wraps the token in a request and returns the response's IdData collection.
        /// </summary>
        public IEnumerable<IdData> GetLastCredential(string token)
        {
            GetLastCredentialRequest request = new GetLastCredentialRequest(token);
            GetLastCredentialResponse response = CallWithRetry(Client.GetLastCredential(request));
            return response.IdData;
        }

        /// <summary>
        /// Awaited form of the lookup above, returning the same IdData field.
        /// </summary>
        public async Task<IEnumerable<IdData>> GetLastCredentialAsync(string token)
        {
            GetLastCredentialRequest request = new GetLastCredentialRequest(token);
            GetLastCredentialResponse response = await CallWithRetryAsync(Client.GetLastCredentialAsync(request));
            return response.IdData;
        }

        /// <summary>
        /// Same paging loop as the id-point list, with 100-item pages and a continuation reference,
        /// but over id-data configuration types.
        /// </summary>
        public IEnumerable<IdDataConfiguration> GetIdDataConfigurations()
        {
            List<IdDataConfiguration> values = new List<IdDataConfiguration>();
            string nextStartReference = null;
            do
            {
                GetIdDataConfigurationListRequest request = new GetIdDataConfigurationListRequest(100,
                    nextStartReference);
                GetIdDataConfigurationListResponse response =
                    CallWithRetry(Client.GetIdDataConfigurationList(request));
                // As in the id-point loop, a null IdDataConfiguration array in any page makes
                // AddRange throw.
                values.AddRange(response.IdDataConfiguration);
                nextStartReference = response.NextStartReference;
            } while (!string.IsNullOrEmpty(nextStartReference));

            return values;
        }

        /// <summary>
        /// Pages are awaited one after another for the same reason as in the id-point async list.
        /// </summary>
        public async Task<IEnumerable<IdDataConfiguration>> GetIdDataConfigurationsAsync()
        {
            List<IdDataConfiguration> values = new List<IdDataConfiguration>();
            string nextStartReference = null;
            do
            {
                GetIdDataConfigurationListRequest request = new GetIdDataConfigurationListRequest(100,
                    nextStartReference);
                GetIdDataConfigurationListResponse response =
                    await CallWithRetryAsync(Client.GetIdDataConfigurationListAsync(request));
                values.AddRange(response.IdDataConfiguration);
                nextStartReference = response.NextStartReference;
            } while (!string.IsNullOrEmpty(nextStartReference));

            return values;
        }

        /// <summary>
        /// Request by explicit ids; no paging, so the whole result comes back from one call.
        /// </summary>
        public IEnumerable<IdDataConfiguration> GetIdDataConfiguration(params string[] ids)
        {
            GetIdDataConfigurationRequest request = new GetIdDataConfigurationRequest(ids);
            GetIdDataConfigurationResponse response = CallWithRetry(Client.GetIdDataConfiguration(request));
            return response.IdDataConfiguration;
        }

        public async Task<IEnumerable<IdDataConfiguration>> GetIdDataConfigurationAsync(params string[] ids)
        {
            GetIdDataConfigurationRequest request = new GetIdDataConfigurationRequest(ids);
            GetIdDataConfigurationResponse response =
                await CallWithRetryAsync(Client.GetIdDataConfigurationAsync(request));
            return response.IdDataConfiguration;
        }

        /// <summary>
        /// Returns the Token collection from a single set request covering all given
        /// configurations.
        /// </summary>
        public IEnumerable<string> SetIdDataConfiguration(params IdDataConfiguration[] configurations)
        {
            SetIdDataConfigurationRequest request = new SetIdDataConfigurationRequest(configurations);
            SetIdDataConfigurationResponse response = CallWithRetry(Client.SetIdDataConfiguration(request));
            return response.Token;
        }

        public async Task<IEnumerable<string>> SetIdDataConfigurationAsync(params IdDataConfiguration[] configurations)
        {
            SetIdDataConfigurationRequest request = new SetIdDataConfigurationRequest(configurations);
            SetIdDataConfigurationResponse response =
                await CallWithRetryAsync(Client.SetIdDataConfigurationAsync(request));
            return response.Token;
        }

        /// <summary>
        /// The remove response is not read; only success or an exception reaches the caller.
        /// </summary>
        public void RemoveIdDataConfiguration(params string[] ids)
        {
            RemoveIdDataConfigurationRequest request = new RemoveIdDataConfigurationRequest(ids);
            CallWithRetry(Client.RemoveIdDataConfiguration(request));
        }

        public async Task RemoveIdDataConfigurationAsync(params string[] ids)
        {
            RemoveIdDataConfigurationRequest request = new RemoveIdDataConfigurationRequest(ids);
            await CallWithRetryAsync(Client.RemoveIdDataConfigurationAsync(request));
        }

        /// <summary>
        /// Unlike the other operations, the token goes straight to the generated client with no
        /// request wrapper, and the result is returned without unwrapping.
        /// </summary>
        public IdPointFeedback GetFeedbackMessage(string token)
        {
            return CallWithRetry(Client.GetFeedbackMessage(token));
        }

        public async Task<IdPointFeedback> GetFeedbackMessageAsync(string token)
        {
            // Awaits the wrapped call and returns its feedback object unchanged.
            return await CallWithRetryAsync(Client.GetFeedbackMessageAsync(token));
        }

        #endregion
    }
}
