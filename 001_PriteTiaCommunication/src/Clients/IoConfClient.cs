using System.Collections.Generic;
using System.Threading.Tasks;
using PriteTia.Communication.IoConf;
namespace PriteTia.Communication.Clients {
    /// <summary>
    /// Typed client for the controller's I/O port service; each operation comes as a blocking call
    /// and a task-based call, both routed through the base class retry helpers.
    /// </summary>
    public class IoConfClient:ClientBase<AxisIoPortClient, AxisIoPort> {
        public IoConfClient(IAxisController axisController)
            :base(axisController) {
        }

        public IEnumerable<IoAssignment> GetIoAssignments() {
            var request = new GetIoAssignmentListRequest();
            // The service call expression is evaluated here and its result passed to the retry
            // helper, so any retry behaviour depends on how that helper treats the already-made
            // call.
            var response = this.CallWithRetry(Client.GetIoAssignmentList(request));
            return response.IoAssignment;
        }
        public async Task<IEnumerable<IoAssignment>> GetIoAssignmentsAsync() {
            var request = new GetIoAssignmentListRequest();
            var response = await CallWithRetryAsync(Client.GetIoAssignmentListAsync(request));
            return response.IoAssignment;
        }
        public IEnumerable<IoUserInfo> GetIoUserInfos() {
            var request = new GetIoUserInfoListRequest();
            var response = this.CallWithRetry(Client.GetIoUserInfoList(request));
            return response.IoUserInfo;
        }
        public async Task<IEnumerable<IoUserInfo>> GetIoUserInfosAsync() {
            var request = new GetIoUserInfoListRequest();
            var response = await CallWithRetryAsync(Client.GetIoUserInfoListAsync(request));
            return response.IoUserInfo;
        }

        public IEnumerable<IoInfo> GetIoInfos() {
            var request = new GetIoInfoListRequest();
            var response = this.CallWithRetry(Client.GetIoInfoList(request));
            return response.IoInfo;
        }
        public async Task<IEnumerable<IoInfo>> GetIoInfosAsync() {
            var request = new GetIoInfoListRequest();
            var response = await CallWithRetryAsync(Client.GetIoInfoListAsync(request));
            return response.IoInfo;
        }

        /// <summary>
        /// Params lets callers pass one or several assignments; an empty call still sends a request
        /// with no assignments.
        /// </summary>
        public IEnumerable<IoAssignmentError> SetIoAssignment(params IoAssignment[] assignments) {
            var request = new SetIoAssignmentRequest(assignments);
            var response = this.CallWithRetry(Client.SetIoAssignment(request));
            // Returns the per-assignment errors the controller reports rather than throwing, so
            // callers must inspect this list to know whether the change took effect.
            return response.IoAssignmentError;
        }
        public async Task<IEnumerable<IoAssignmentError>> SetIoAssignmentAsync(params IoAssignment[] assignments) {
            var request = new SetIoAssignmentRequest(assignments);
            var response = await CallWithRetryAsync(Client.SetIoAssignmentAsync(request));
            return response.IoAssignmentError;
        }
    }
}
