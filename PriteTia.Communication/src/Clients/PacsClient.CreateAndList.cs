using PriteTia.Communication.AccessControl;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace PriteTia.Communication.Clients
{
    /// <summary>
    /// Wraps the PACS port. Each list getter pages until the service stops returning a next
    /// reference, and each create method returns the tokens the service assigns.
    /// </summary>
    public partial class PacsClient : ClientBase<PACSPortClient, PACSPort>
    {
        public async Task<IEnumerable<AccessController>> GetAccessControllersAsync()
        {
            var accessControllers = new List<AccessController>();
            string startReference = null;

            // A do-while is used so the first request always goes out with a null start reference,
            // which asks for the list from its beginning. Paging stops only when the service
            // returns a null or empty next reference.
            do
            {
                // 100 is the most items asked for per page. The service may return fewer, so the
                // page size is not used to detect the end of the list.
                var request = new GetAccessControllerListRequest(100, startReference);
                // The request is built and sent before the retry helper receives it, so each
                // page's call has already started when the helper sees it.
                var response = await CallWithRetryAsync(Client.GetAccessControllerListAsync(request));
                // Pages are appended in the order they arrive. List.AddRange throws if a page's
                // item array is null.
                accessControllers.AddRange(response.AccessController);
                startReference = response.NextStartReference;
            } while (!string.IsNullOrEmpty(startReference));

            return accessControllers;
        }

        /// <summary>
        /// Sends all controllers in one request, with no batching. The returned tokens come from
        /// the service response as they are.
        /// </summary>
        public async Task<IEnumerable<string>> CreateAccessControllersAsync(AccessController[] controllers)
        {
            var request = new SetAccessControllerRequest(controllers);
            var response = await CallWithRetryAsync(Client.SetAccessControllerAsync(request));
            return response.Token;
        }
        
        public async Task<IEnumerable<AccessPoint>> GetAccessPointsAsync()
        {
            var accessPoints = new List<AccessPoint>();
            string startReference = null;

            do
            {
                var request = new GetAccessPointListRequest(100, startReference);
                var response = await CallWithRetryAsync(Client.GetAccessPointListAsync(request));
                accessPoints.AddRange(response.AccessPoint);
                startReference = response.NextStartReference;
            } while (!string.IsNullOrEmpty(startReference));

            return accessPoints;
        }

        public async Task<IEnumerable<string>> CreateAccessPointsAsync(AccessPoint[] accessPoints)
        {
            var request = new SetAccessPointRequest(accessPoints);
            var response = await CallWithRetryAsync(Client.SetAccessPointAsync(request));
            return response.Token;
        }

#if REPEATS
        public async Task<IEnumerable<AccessProfileInfo>> GetAccessProfilesAsync()
        {
            var accessProfiles = new List<AccessProfileInfo>();
            string startReference = null;

            do
            {
                var request = new GetAccessProfileInfoListRequest(100, startReference);
                var response = await CallWithRetryAsync(Client.GetAccessProfileInfoListAsync(request));
                accessProfiles.AddRange(response.AccessProfileInfo);
                startReference = response.NextStartReference;
            } while (!string.IsNullOrEmpty(startReference));

            return accessProfiles;
        }
#endif

        public async Task<IEnumerable<string>> CreateAccessProfilesAsync(AccessProfile[] accessProfiles)
        {
            var request = new SetAccessProfileRequest(accessProfiles);
            var response = await CallWithRetryAsync(Client.SetAccessProfileAsync(request));
            return response.Token;
        }

        public async Task<IEnumerable<Credential>> GetCredentialsAsync()
        {
            var credentials = new List<Credential>();
            string startReference = null;

            do
            {
                var request = new GetCredentialListRequest(100, startReference);
                var response = await CallWithRetryAsync(Client.GetCredentialListAsync(request));
                credentials.AddRange(response.Credential);
                startReference = response.NextStartReference;
            } while (!string.IsNullOrEmpty(startReference));

            return credentials;
        }

        /// <summary>
        /// Fetches only the given ids in a single request, with no paging, unlike the parameterless
        /// overload that walks the whole list.
        /// </summary>
        public async Task<IEnumerable<Credential>> GetCredentialsAsync(string[] ids)
        {
            var request = new GetCredentialRequest(ids);
            var response = await CallWithRetryAsync(Client.GetCredentialAsync(request));
            return response.Credential;
        }

        /// <summary>
        /// Sends all credentials in one request and returns the tokens the service reports for
        /// them.
        /// </summary>
        public async Task<IEnumerable<string>> CreateCredentialsAsync(Credential[] credentials)
        {
            var request = new SetCredentialRequest(credentials);
            var response = await CallWithRetryAsync(Client.SetCredentialAsync(request));
            return response.Token;
        }

#if REPEATS
        public async Task<IEnumerable<AuthenticationProfileInfo>> GetAuthenticationProfilesAsync()
        {
            var authenticationProfiles = new List<AuthenticationProfileInfo>();
            string startReference = null;

            do
            {
                var request = new GetAuthenticationProfileInfoListRequest(100, startReference);
                var response = await CallWithRetryAsync(Client.GetAuthenticationProfileInfoListAsync(request));
                authenticationProfiles.AddRange(response.AuthenticationProfileInfo);
                startReference = response.NextStartReference;
            } while (!string.IsNullOrEmpty(startReference));

            return authenticationProfiles;
        }
#endif
    }
}
