/*
 * Exposes device scope, discovery-mode, DP-address, endpoint-reference and user operations as
 * async methods. Each one builds a request object where the proxy call needs one, passes the task
 * from the Client proxy to CallWithRetryAsync, and returns the awaited response or one member of
 * it. The methods keep no state of their own beyond the inherited Client.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriteTia.Communication.Device;
using JetBrains.Annotations;

namespace PriteTia.Communication.Clients {
    public partial class DeviceClient : ClientBase<PriteTia.Communication.Device.DeviceClient, PriteTia.Communication.Device.Device> {
        /// <summary>
        /// Sequence arguments are copied into an array with ToArray before the request is built, so
        /// a lazy enumerable is enumerated once. A null sequence makes ToArray throw
        /// ArgumentNullException before any device call, and an empty one sends an empty array.
        /// </summary>
        public async Task SetScopesAsync(IEnumerable<string> scopes) {
            var setScopesRequest = new SetScopesRequest(scopes.ToArray());
            // The proxy method is invoked when the argument is evaluated, so CallWithRetryAsync
            // receives the task of that single call rather than a way to issue the call again.
            await CallWithRetryAsync(Client.SetScopesAsync(setScopesRequest));
        }

        public async Task AddScopesAsync(IEnumerable<string> scopes) {
            var addScopesRequest = new AddScopesRequest(scopes.ToArray());
            await CallWithRetryAsync(Client.AddScopesAsync(addScopesRequest));
        }

        /// <summary>
        /// Unlike Set and Add, the result is unwrapped: the ScopeItem member of the response is
        /// returned as is.
        /// </summary>
        public async Task<IEnumerable<string>> RemoveScopesAsync(IEnumerable<string> scopes) {
            var removeScopesRequest = new RemoveScopesRequest(scopes.ToArray());
            var response = await CallWithRetryAsync(Client.RemoveScopesAsync(removeScopesRequest));
            var scopeItem = response.ScopeItem;
            return scopeItem;
        }

        /// <summary>
        /// ItemCanBeNull marks the awaited result as possibly null, so callers should check it
        /// before use.
        /// </summary>
        [ItemCanBeNull]
        public async Task<DiscoveryMode> GetDiscoveryModeAsync() {
            var response = await CallWithRetryAsync(Client.GetDiscoveryModeAsync());
            return response;
        }

        public async Task SetDiscoveryModeAsync(DiscoveryMode mode) {
            await CallWithRetryAsync(Client.SetDiscoveryModeAsync(mode));
        }

        [ItemCanBeNull]
        public async Task<DiscoveryMode> GetRemoteDiscoveryModeAsync() {
            var response = await CallWithRetryAsync(Client.GetRemoteDiscoveryModeAsync());
            return response;
        }

        public async Task SetRemoteDiscoveryModeAsync(DiscoveryMode mode) {
            await CallWithRetryAsync(Client.SetRemoteDiscoveryModeAsync(mode));
        }

        /// <summary>
        /// The GetDPAddressesRequest is built with no arguments, and only the DPAddress member of
        /// the response is returned.
        /// </summary>
        [ItemCanBeNull]
        public async Task<IEnumerable<NetworkHost>> GetDPAddressesAsync() {
            var request = new GetDPAddressesRequest();
            var response = await CallWithRetryAsync(Client.GetDPAddressesAsync(request));
            var dpAddress = response.DPAddress;
            return dpAddress;
        }

        public async Task SetDPAddressesAsync(IEnumerable<NetworkHost> dpAddresses) {
            var setDpAddressesRequest = new SetDPAddressesRequest(dpAddresses.ToArray());
            await CallWithRetryAsync(Client.SetDPAddressesAsync(setDpAddressesRequest));
        }

        [ItemCanBeNull]
        public async Task<GetEndpointReferenceResponse> GetEndpointReferenceAsync() {
            var getRequest =new GetEndpointReferenceRequest();
            var response = await CallWithRetryAsync(Client.GetEndpointReferenceAsync(getRequest));
            return response;
        }

        [ItemCanBeNull]
        public async Task<RemoteUser> GetRemoteUserAsync() {
            var response = await CallWithRetryAsync(Client.GetRemoteUserAsync());
            return response;
        }

        public async Task<IEnumerable<Device.User>> GetUsersAsync() {
            var request = new GetUsersRequest();
            var response = await CallWithRetryAsync(Client.GetUsersAsync(request));
            var user = response.User;
            return user;
        }

        public async Task SetRemoteUserAsync(RemoteUser user) {
            await CallWithRetryAsync(Client.SetRemoteUserAsync(user));
        }
    }
}
