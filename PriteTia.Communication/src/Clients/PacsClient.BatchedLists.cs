using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using PriteTia.Communication.AccessControl;

namespace PriteTia.Communication.Clients
{
    public partial class PacsClient : ClientBase<PACSPortClient, PACSPort>
    {
        #region Credential

        /// <summary>
        /// Collects every credential by following NextStartReference page by page; the whole list
        /// is held in memory before returning, so a failure on any page discards the pages already
        /// read.
        /// </summary>
        public async Task<IEnumerable<CredentialInfo>> GetCredentialInfoList()
        {
            var result = new List<CredentialInfo>();
            string startReference = null;
                        
            do
            {
                // The first request passes a null start reference to begin at the first page;
                // later requests resume from the reference the previous page returned.
                var request = new GetCredentialInfoListRequest(GetMaxListBatchSize(), startReference);
                // The Task is created before CallWithRetryAsync receives it, so the call is
                // started here and the retry helper is handed an already running operation.
                var response = await CallWithRetryAsync(Client.GetCredentialInfoListAsync(request));

                // Pages are appended in the order received, so the result keeps the service's
                // ordering across page boundaries.
                result.AddRange(response.CredentialInfo);
                startReference = response.NextStartReference;
            }
            while (!string.IsNullOrEmpty(startReference));

            return result;
        }

#if REPEATS
        /// <summary>
        /// Returns the service's array as is; ids not known to the service are handled by the
        /// service, not filtered here.
        /// </summary>
        public async Task<IEnumerable<CredentialInfo>> GetCredentialInfo(params string[] ids)
        {
            var request = new GetCredentialInfoRequest(ids);
            var response = await CallWithRetryAsync(Client.GetCredentialInfoAsync(request));
            return response.CredentialInfo;
        }
#endif

#if REPEATS
        public async Task RemoveCredential(params string[] ids)
        {
            var request = new RemoveCredentialRequest(ids);
            // Only ItemNotFoundException is swallowed, so removing an id that is already gone
            // counts as success; any other failure from the call still propagates to the caller.
            try
            {
                await CallWithRetryAsync(Client.RemoveCredentialAsync(request));
            }
            catch (ItemNotFoundException)
            { }
        }
#endif

        #endregion

        #region AccessPoint

        /// <summary>
        /// Same paging pattern as GetCredentialInfoList: loops until the service returns no next
        /// start reference.
        /// </summary>
        public async Task<IEnumerable<AccessPointInfo>> GetAccessPointInfoList()
        {
            var result = new List<AccessPointInfo>();
            string startReference = null;

            do
            {
                var request = new GetAccessPointInfoListRequest(GetMaxListBatchSize(), startReference);
                var response = await CallWithRetryAsync(Client.GetAccessPointInfoListAsync(request));

                result.AddRange(response.AccessPointInfo);
                startReference = response.NextStartReference;
            }
            while (!string.IsNullOrEmpty(startReference));

            return result;
        }

        public async Task<IEnumerable<AccessPointInfo>> GetAccessPointInfo(params string[] ids)
        {
            var request = new GetAccessPointInfoRequest(ids);
            var response = await CallWithRetryAsync(Client.GetAccessPointInfoAsync(request));
            return response.AccessPointInfo;
        }

#if REPEATS
        public async Task RemoveAccessPoint(params string[] ids)
        {
            var request = new RemoveAccessPointRequest(ids);
            // Unlike RemoveCredential, an ItemNotFoundException here is not caught and reaches the
            // caller.
            await CallWithRetryAsync(Client.RemoveAccessPointAsync(request));
        }
#endif

        #endregion

        #region Area

        /// <summary>
        /// Same paging pattern; areas are returned as full objects rather than info summaries.
        /// </summary>
        public async Task<IEnumerable<Area>> GetAreaList()
        {
            var result = new List<Area>();
            string startReference = null;

            do
            {
                var request = new GetAreaListRequest(GetMaxListBatchSize(), startReference);
                var response = await CallWithRetryAsync(Client.GetAreaListAsync(request));

                result.AddRange(response.Area);
                startReference = response.NextStartReference;
            }
            while (!string.IsNullOrEmpty(startReference));

            return result;
        }

        #endregion

        #region AccessProfile

#if REPEATS
        public async Task RemoveAccessProfile(params string[] ids)
        {
            var request = new RemoveAccessProfileRequest(ids);
            await CallWithRetryAsync(Client.RemoveAccessProfileAsync(request));
        }
#endif
        #endregion

        #region AuthenticationProfile

        public async Task<IEnumerable<AuthenticationProfileInfo>> GetAuthenticationProfileInfoList()
        {
            var result = new List<AuthenticationProfileInfo>();
            string startReference = null;

            do
            {
                // The page size here is fixed at 100 rather than taken from GetMaxListBatchSize(),
                // so this list is paged independently of that setting.
                var request = new GetAuthenticationProfileInfoListRequest(100, startReference);
                var response = await CallWithRetryAsync(Client.GetAuthenticationProfileInfoListAsync(request));

                result.AddRange(response.AuthenticationProfileInfo);
                startReference = response.NextStartReference;
            }
            while (!string.IsNullOrEmpty(startReference));

            return result;
        }

#if REPEATS
        public async Task<IEnumerable<AuthenticationProfileInfo>> GetAuthenticationProfileInfo(params string[] ids)
        {
            var request = new GetAuthenticationProfileInfoRequest(ids);
            var response = await CallWithRetryAsync(Client.GetAuthenticationProfileInfoAsync(request));
            return response.AuthenticationProfileInfo;
        }
#endif

        public async Task<IEnumerable<AuthenticationProfile>> GetAuthenticationProfileList()
        {
            var result = new List<AuthenticationProfile>();
            string startReference = null;

            do
            {
                // Also fixed at 100 pages, matching GetAuthenticationProfileInfoList rather than
                // the other list calls.
                var request = new GetAuthenticationProfileListRequest(100, startReference);
                var response = await CallWithRetryAsync(Client.GetAuthenticationProfileListAsync(request));

                result.AddRange(response.AuthenticationProfile);
                startReference = response.NextStartReference;
            }
            while (!string.IsNullOrEmpty(startReference));

            return result;
        }

#if REPEATS
        public async Task<IEnumerable<AuthenticationProfile>> GetAuthenticationProfile(params string[] ids)
        {
            var request = new GetAuthenticationProfileRequest(ids);
            var response = await CallWithRetryAsync(Client.GetAuthenticationProfileAsync(request));
            return response.AuthenticationProfile;
        }
#endif

#if REPEATS
        /// <summary>
        /// Returns the tokens the service reports for the stored profiles.
        /// </summary>
        public async Task<IEnumerable<string>> SetAuthenticationProfile(AuthenticationProfile[] profiles)
        {
            var request = new SetAuthenticationProfileRequest(profiles);
            var response = await CallWithRetryAsync(Client.SetAuthenticationProfileAsync(request));
            return response.Token;
        }
#endif

#if REPEATS
        public async Task RemoveAuthenticationProfile(params string[] ids)
        {
            var request = new RemoveAuthenticationProfileRequest(ids);
            await CallWithRetryAsync(Client.RemoveAuthenticationProfileAsync(request));
        }
#endif
        #endregion
        
        #region AccessController
#if REPEATS
        public async Task RemoveAccessController(params string[] ids)
        {
            var request = new RemoveAccessControllerRequest(ids);
            await CallWithRetryAsync(Client.RemoveAccessControllerAsync(request));
        }
#endif
        #endregion
    }
}
