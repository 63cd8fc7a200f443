using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PriteTia.Communication.AccessControl;
using DateTimeRange = PriteTia.Communication.AccessControl.DateTimeRange;

namespace PriteTia.Communication.Clients
{
    public partial class PacsClient : ClientBase<PACSPortClient, PACSPort>
    {
#if REPEATS
        public async Task<IEnumerable<CredentialInfo>> GetCredentialInfoAsync(string[] ids)
        {
            // The ids go to the device unchanged; what an empty array returns is up to the device.
            GetCredentialInfoRequest request = new GetCredentialInfoRequest(ids);
            GetCredentialInfoResponse 
                response = await CallWithRetryAsync(Client.GetCredentialInfoAsync(request));
            return response.CredentialInfo;
        }
#endif

#if REPEATS
        public async Task EnableCredentialAsync(string token)
        {
            await CallWithRetryAsync(Client.EnableCredentialAsync(token));
        }
#endif

#if REPEATS
        /// <summary>
        /// The status travels with the disable call so the device records why the credential is
        /// off.
        /// </summary>
        public async Task DisableCredentialAsync(string token, CredentialStatusEnum status)
        {
            await CallWithRetryAsync(Client.DisableCredentialAsync(token, status));
        }
#endif

        public async Task<IEnumerable<AccessProfile>> GetAccessProfileListAsync()
        {
            var accessProfileList = new List<AccessProfile>();
            
            string nextRef = null;
            do
            {
                // Profiles are requested in pages of at most 100; a null start reference asks the
                // device for the first page.
                GetAccessProfileListRequest request = new GetAccessProfileListRequest(100, nextRef);

                var response = 
                    await CallWithRetryAsync(Client.GetAccessProfileListAsync(request));

                // A page that comes back with a null profile array adds nothing to the listing.
                if (response.AccessProfile != null)
                    accessProfileList.AddRange(response.AccessProfile);

                // An empty or null reference means the last page was read, which ends the loop; a
                // device that keeps returning a reference keeps this looping.
                nextRef = response.NextStartReference;
            } 
            while (!string.IsNullOrEmpty(nextRef));

            return accessProfileList;
        }

#if REPEATS
        public async Task<IEnumerable<AccessProfile>> GetAccessProfileAsync(string[] ids)
        {
            GetAccessProfileRequest request = new GetAccessProfileRequest(ids);
            GetAccessProfileResponse response = await CallWithRetryAsync(Client.GetAccessProfileAsync(request));
            return response.AccessProfile;
        }
#endif

#if REPEATS
        public async Task<IEnumerable<IdMatchOperator>> GetIdMatchOperatorsAsync()
        {
            GetIdMatchOperatorsRequest request = new GetIdMatchOperatorsRequest();
            GetIdMatchOperatorsResponse response = await CallWithRetryAsync(Client.GetIdMatchOperatorsAsync(request));
            return response.IdMatchOperator;
        }
#endif

#if REPEATS
        public async Task<IEnumerable<RuleOperator>> GetRuleOperatorsAsync()
        {
            GetRuleOperatorsRequest request = new GetRuleOperatorsRequest();
            GetRuleOperatorsResponse response = await CallWithRetryAsync(Client.GetRuleOperatorsAsync(request));
            return response.RuleOperator;
        }
#endif
    }
}
