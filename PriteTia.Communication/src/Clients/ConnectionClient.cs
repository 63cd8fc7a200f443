/*
 * Wraps a generated service client for managing the local node's peer connections, with a
 * synchronous and an asynchronous form of each operation: adding and removing peers, listing
 * peers, reading and setting stand-alone mode, and leaving the network. Each method builds a
 * request object where one is needed, calls the base class's Client and passes the call or its
 * result through CallWithRetry or CallWithRetryAsync. Both peer listings rewrite the local node's
 * own entry so that its addresses are the host of the controller's URI.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PriteTia.Communication.Connection;


namespace PriteTia.Communication.Clients
{
    public class ConnectionClient : ClientBase<ConnectionPortClient, ConnectionPort>
    {
        public ConnectionClient(IAxisController axisController) : base(axisController) { }

        /// <summary>
        /// Builds the service client from the binding and endpoint address supplied by the base
        /// class.
        /// </summary>
        protected override ConnectionPortClient CreateClient()
        {
            return new ConnectionPortClient(Binding(), EndpointAddress());
        }

        /// <summary>
        /// Because of params, callers can pass any number of peers, including none, which builds a
        /// request with an empty array.
        /// </summary>
        public void AddPeers(params PeerInfo[] peers)
        {
            var request = new AddPeersRequest(peers);
            // The call expression is evaluated here, before CallWithRetry runs; the client's channel
            // runs such a call through the retry rules itself.
            CallWithRetry(Client.AddPeers(request));
        }

        public async Task AddPeersAsync(params PeerInfo[] peers)
        {
            var request = new AddPeersRequest(peers);
            await CallWithRetryAsync(Client.AddPeersAsync(request));
        }

        /// <summary>
        /// Flattens the response into one list, with the local node first when present and then the
        /// other peers; if both are null the list is empty.
        /// </summary>
        public IEnumerable<Peer> GetPeers()
        {
            var request = new GetPeerListRequest();
            var response = CallWithRetry(Client.GetPeerList(request));
            var peers = new List<Peer>();

            // include self node if exists

            if (response.Self != null)
            {
                // The host part of the controller's URI replaces both addresses, so the local node
                // is reported under the host this client connects to.
                response.Self.LastKnownAddress = AxisController.Uri.Host;
                response.Self.ExpectedAddress = AxisController.Uri.Host;
                peers.Add(response.Self);
            }

            // Peer can be null in the response, and AddRange would throw on a null collection.
            if (response.Peer != null)
                peers.AddRange(response.Peer);

            return peers;
        }

        /// <summary>
        /// Unlike GetPeers, returns the raw response with only Self's addresses rewritten, so
        /// callers must handle a null Self or Peer.
        /// </summary>
        public async Task<GetPeerListResponse> GetPeersAsync()
        {
            var request = new GetPeerListRequest();
            var response = await CallWithRetryAsync(Client.GetPeerListAsync(request));

            if (response.Self != null)
            {
                response.Self.LastKnownAddress = AxisController.Uri.Host;
                response.Self.ExpectedAddress = AxisController.Uri.Host;
            }

            return response;
        }

        public bool GetStandAloneMode()
        {
            return CallWithRetry(Client.GetStandAloneMode());
        }

        public async Task<bool>GetStandAloneModeAsync()
        {
            return await CallWithRetryAsync(Client.GetStandAloneModeAsync());
        }

        public void SetStandAloneMode(bool standAlone)
        {
            // Written as a lambda, so CallWithRetry receives the call itself rather than its
            // already computed result.
            CallWithRetry(() => Client.SetStandAloneMode(standAlone));
        }

        public async Task SetStandAloneModeAsync(bool standAlone)
        {
            await CallWithRetryAsync(Client.SetStandAloneModeAsync(standAlone));
        }

        public void LeaveNetwork()
        {
            CallWithRetry(() => Client.LeaveNetwork());
        }

        public async Task LeaveNetworkAsync()
        {
            await CallWithRetryAsync(Client.LeaveNetworkAsync());
        }

        /// <summary>
        /// Mirrors AddPeers with a removal request; an empty params array builds a request with no
        /// peers.
        /// </summary>
        public void RemovePeers(params PeerInfo[] peers)
        {
            var request = new RemovePeersRequest(peers);
            CallWithRetry(Client.RemovePeers(request));
        }

        public async Task RemovePeersAsync(params PeerInfo[] peers)
        {
            var request = new RemovePeersRequest(peers);
            await CallWithRetryAsync(Client.RemovePeersAsync(request));
        }
    }
}
