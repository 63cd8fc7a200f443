using System.Collections.Generic;
using System.Threading.Tasks;
using PriteTia.Communication.IdPoint;

namespace PriteTia.Communication.Clients
{
    /// <summary>
    /// Client for the id points of the controller (readers and REX inputs; the idpoint service).
    /// </summary>
    public class IdPointClient : ClientBase<IdPointPortClient, IdPointPort>
    {
        public IdPointClient(IAxisController axisController) : base(axisController)
        {
        }

        public async Task<IdPointCapabilities> GetIdPointCapabilitiesAsync(string token)
        {
            return await CallWithRetryAsync(() => Client.GetIdPointCapabilitiesAsync(token)).ConfigureAwait(false);
        }

        /// <summary>
        /// Saves the given id points in one request and returns the tokens from the response.
        /// </summary>
        public async Task<IEnumerable<string>> SetIdPointAsync(params IdPoint.IdPoint[] points)
        {
            var request = new SetIdPointRequest(points);
            var response = await CallWithRetryAsync(() => Client.SetIdPointAsync(request)).ConfigureAwait(false);
            return response?.Token;
        }
    }
}
