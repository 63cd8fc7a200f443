using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading.Tasks;
using PriteTia.Communication.AccessControl;

namespace PriteTia.Communication.Clients
{
    public partial class PacsClient : ClientBase<PACSPortClient, PACSPort>
    {
        /// <summary>
        /// Gets a list of <see cref="IdMatchOperator"/> supported by device
        /// </summary>
        /// <returns>Task with collection of <see cref="IdMatchOperator"/></returns>
        public async Task<IEnumerable<IdMatchOperator>> GetIdMatchOperatorsAsync()
        {
            return await ClientHandlerAsync(async () =>
            {
                var req = new GetIdMatchOperatorsRequest();
                // The request is built and retried inside ClientHandlerAsync, so whatever handling
                // that wrapper applies covers both the call and its retries.
                var resp = await CallWithRetryAsync(Client.GetIdMatchOperatorsAsync(req));
                return resp.IdMatchOperator;
            });
        }

        /// <summary>
        /// Gets a list of <see cref="RuleOperator"/> supported by device
        /// </summary>
        /// <returns>Collection of <see cref="RuleOperator"/></returns>
        public IEnumerable<RuleOperator> GetRuleOperators()
        {
            var req = new GetRuleOperatorsRequest();
            // This is the only synchronous call here and it is not wrapped in a client handler, so
            // failures reach the caller directly after the retries.
            var resp = CallWithRetry(Client.GetRuleOperators(req));
            return resp.RuleOperator;
        }

        /// <summary>
        /// Gets a list of <see cref="RuleOperator"/> supported by device
        /// </summary>
        /// <returns>Task with collection of <see cref="RuleOperator"/></returns>
        public async Task<IEnumerable<RuleOperator>> GetRuleOperatorsAsync()
        {
            return await ClientHandlerAsync(async () =>
            {
                var req = new GetRuleOperatorsRequest();
                var resp = await CallWithRetryAsync(Client.GetRuleOperatorsAsync(req));
                return resp.RuleOperator;
            });
        }

        /// <summary>
        /// Gets a list of all <see cref="ServiceCapabilities"/> definitions.
        /// </summary>
        /// <returns>Task with service capabilities</returns>
        public async Task<ServiceCapabilities> GetServiceCapabilitiesAsync()
        {
            // Unlike the operator queries, this and the calls below are not wrapped in
            // ClientHandlerAsync, so exceptions reach the caller directly after the retries.
            var resp = await CallWithRetryAsync(Client.GetServiceCapabilitiesAsync());
            return resp;
        }

        /// <summary>
        /// Gets a collection of <see cref="AccessPointInfo"/> that correspond
        /// to available <see cref="AccessPoint"/>.
        /// </summary>
        /// <returns>Task with collection of access point info</returns>
        public async Task<IEnumerable<AccessPointInfo>> GetAccessPointInfoListAsync()
        {
            var result = new List<AccessPointInfo>();
            string start = null;
            do
            {
                // The page size is 100; a null start asks for the first page, and each later page
                // starts at the reference the previous response returned.
                var req = new GetAccessPointInfoListRequest(100, start);
                var resp = await CallWithRetryAsync(Client.GetAccessPointInfoListAsync(req));
                // AddRange throws on a null collection, so a page that carries no AccessPointInfo
                // array ends the whole listing with an exception rather than an empty result.
                result.AddRange(resp.AccessPointInfo);
                // An empty or null NextStartReference ends the loop, so a service that keeps
                // returning a reference keeps this loop requesting pages. Each page goes through
                // its own retry, so a failure midway throws and discards the pages already
                // gathered.
                start = resp.NextStartReference;
            } while (!string.IsNullOrEmpty(start));

            return result;
        }

        /// <summary>
        /// Gets information about access points specified in request filter
        /// </summary>
        /// <param name="ids">Access point ids</param>
        /// <returns>Task with access point information</returns>
        public async Task<IEnumerable<AccessPointInfo>> GetAccessPointInfoAsync(params string[] ids)
        {
            // With no ids the params array is empty rather than null; what the service returns for
            // an empty filter is up to the service.
            var req = new GetAccessPointInfoRequest(ids);
            var resp = await CallWithRetryAsync(Client.GetAccessPointInfoAsync(req));
            return resp.AccessPointInfo;
        }

        /// <summary>
        /// Gets a collection of <see cref="AreaInfo"/> that correspond
        /// to areas.
        /// </summary>
        /// <returns>Task with collection of area information</returns>
        public async Task<IEnumerable<AreaInfo>> GetAreaInfoListAsync()
        {
            var result = new List<AreaInfo>();
            string start = null;
            do
            {
                // Same paging contract as the access point list: 100 items per request, null start
                // for the first page.
                var req = new GetAreaInfoListRequest(100, start);
                var resp = await CallWithRetryAsync(Client.GetAreaInfoListAsync(req));
                result.AddRange(resp.AreaInfo);
                // Paging stops only when the service returns no start reference; a failed page
                // discards the areas already collected.
                start = resp.NextStartReference;
            } while (!string.IsNullOrEmpty(start));

            return result;
        }

        /// <summary>
        /// Gets information about areas specified in the request filter.
        /// </summary>
        /// <param name="ids">Area ids</param>
        /// <returns>Task with area information</returns>
        public async Task<IEnumerable<AreaInfo>> GetAreaInfoAsync(params string[] ids)
        {
            // With no ids the params array is empty rather than null; what the service returns for
            // an empty filter is up to the service.
            var req = new GetAreaInfoRequest(ids);
            var resp = await CallWithRetryAsync(Client.GetAreaInfoAsync(req));
            return resp.AreaInfo;
        }

        /// <summary>
        /// Gets information about access points specified in request filter.
        /// </summary>
        /// <param name="ids">Access point ids</param>
        /// <returns>Task with collection of access points</returns>
        public async Task<IEnumerable<AccessPoint>> GetAccessPointAsync(params string[] ids)
        {
            // With no ids the params array is empty rather than null; what the service returns for
            // an empty filter is up to the service.
            var req = new GetAccessPointRequest(ids);
            var resp = await CallWithRetryAsync(Client.GetAccessPointAsync(req));
            return resp.AccessPoint;
        }

        /// <summary>
        /// Gets a collection of <see cref="AccessController"/> that correspond
        /// to controllers.
        /// </summary>
        /// <returns>Task with collection of access controllers</returns>
        public async Task<IEnumerable<AccessController>> GetAccessControllerListAsync()
        {
            var result = new List<AccessController>();
            string start = null;
            do
            {
                // Same paging contract as the access point list: 100 items per request, null start
                // for the first page.
                var req = new GetAccessControllerListRequest(100, start);
                var resp = await CallWithRetryAsync(Client.GetAccessControllerListAsync(req));
                result.AddRange(resp.AccessController);
                // Paging stops only when the service returns no start reference; a failed page
                // discards the controllers already collected.
                start = resp.NextStartReference;
            } while (!string.IsNullOrEmpty(start));

            return result;
        }

        /// <summary>
        /// Enables setting the AccessGranted/AccessTaken states.
        /// The application which registers to itself as responsible for a specific
        /// AccessPoint(using IsManaged parameter in SetAccessPoint.
        ///
        /// Signals that a credential has provided valid input to begin an Access and the
        /// external access control service decides if this type of access will be
        /// acknowledged.Setting the AccessPointState to AccessGranted indicates that the
        /// user should pass through. If the service decides not to allow any form of
        /// access this results in a NoOpReply.
        /// </summary>
        /// <param name="token">The ID of an AccessPoint which is managed.</param>
        /// <returns>Task</returns>
        public async Task EnableAccessPointAsync(string token)
        {
            // Retrying repeats the enable request, so it must be harmless for the device to
            // receive it more than once.
            await CallWithRetryAsync(Client.EnableAccessPointAsync(token));
        }

        /// <summary>
        /// Enables setting the AccessDenied states. The application which registers to
        /// itself as responsible for a specific AccessPoint (using IsManaged parameter
        /// in SetAccessPoint. Signals that a credential has provided valid input to
        /// begin an Access and the external access control service decides if this type
        /// of access will be acknowledged. Setting the AccessPointState to AccessDenied
        /// indicates that the user should remain confined. If the service decides not to
        /// allow any form of access this results in a NoOpReply. 
        /// </summary>
        /// <param name="token">The ID of an AccessPoint which is managed.</param>
        /// <returns>Task</returns>
        public async Task DisableAccessPointAsync(string token)
        {
            // Retrying repeats the disable request, so it must be harmless for the device to
            // receive it more than once.
            await CallWithRetryAsync(Client.DisableAccessPointAsync(token));
        }

        /// <summary>
        /// Gets access point state.
        /// </summary>
        /// <param name="token">The token associated with access point.</param>
        public async Task<AccessPointState> GetAccessPointStateAsync(string token)
        {
            var res = await CallWithRetryAsync(Client.GetAccessPointStateAsync(token));
            return res;
        }

        /// <summary>
        /// Setting the PACS port's ‘decision’ to a third-party module to be resolved. 
        /// </summary>
        public async Task ExternalAuthorizationAsync(string accessPointToken, string credentialToken, string reason,
            Decision decision)
        {
            // The decision is passed to the service unchanged; a retry sends the same decision for
            // the same access point and credential again.
            await CallWithRetryAsync(Client.ExternalAuthorizationAsync(accessPointToken, credentialToken, reason,
                decision));
        }
    }
}
