/*
 * Wraps the IO-port service client to read and change how a controller's IO ports are assigned.
 * Each getter sends an empty list request through the base class's retry helper and returns one
 * collection from the reply, in a blocking and an awaitable form. Several short methods only
 * forward to the awaitable ones. CheckAssignmentsAsync compares requested assignments with the
 * controller's IO list. ControlIO writes assignments and then reads the IO list back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriteTia.Communication.IoConf;
namespace PriteTia.Communication.Clients {
    public class IoConfClient:ClientBase<AxisIoPortClient, AxisIoPort> {
        public IoConfClient(IAxisController axisController)
            :base(axisController) {
        }

        public IEnumerable<IoAssignment> GetIoAssignments() {
            var request = new GetIoAssignmentListRequest();
            // The call is made while the argument is built; the client's channel runs it through
            // the retry rules there, since it starts outside the retry helper.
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
        /// Although this returns a Task, the request is sent and finished on the calling thread,
        /// and the finished result is only wrapped, so the work is done before the caller gets the
        /// Task.
        /// </summary>
        public Task<IEnumerable<IoAssignmentError>> SetIoAssignment(params IoAssignment[] assignments) {
            var request = new SetIoAssignmentRequest(assignments);
            var response = this.CallWithRetry(Client.SetIoAssignment(request));
            return Task.FromResult<IEnumerable<IoAssignmentError>>(response.IoAssignmentError);
        }
        public async Task<IEnumerable<IoAssignmentError>> SetIoAssignmentAsync(params IoAssignment[] assignments) {
            var request = new SetIoAssignmentRequest(assignments);
            var response = await CallWithRetryAsync(Client.SetIoAssignmentAsync(request));
            return response.IoAssignmentError;
        }

        /// <summary>
        /// These forwarders share GetIoAssignmentsAsync's request and result, so a change there
        /// changes them too.
        /// </summary>
        public Task<IEnumerable<IoAssignment>> GetIoAssignment() => GetIoAssignmentsAsync();

        public Task<IEnumerable<IoAssignment>> GetAssignmentsAsync() => GetIoAssignmentsAsync();

        public Task<IEnumerable<IoAssignmentError>> SetAssignmentsAsync(params IoAssignment[] assignments) => SetIoAssignmentAsync(assignments);

        /// <summary>
        /// Checks the assignments and output names against the controller's IOs: an IO the
        /// controller does not have, or a mode the IO does not offer, gives one error each.
        /// </summary>
        public async Task<IEnumerable<Exception>> CheckAssignmentsAsync(IoAssignment[] inputs, params string[] outputs) {
            // A null IO list counts as empty, which turns every input into a not-found error.
            // ToDictionary throws ArgumentException if the reply repeats an IoName.
            var ios = (await GetIoInfosAsync() ?? new IoInfo[0]).ToDictionary(p => p.IoName);
            var errors = new List<Exception>();
            foreach (var input in inputs) {
                // Example: the input IO "A" with mode "out", where the controller's IO "A" offers
                // only "in", gives an ArgumentException. A null input mode skips the mode check. A
                // null mode list on the controller counts as offering no modes.
                if (!ios.ContainsKey(input.IoName))
                    errors.Add(new ItemNotFoundException(input.IoName));
                else if (input.IoMode != null && !(ios[input.IoName].IoMode ?? new string[0]).Contains(input.IoMode))
                    errors.Add(new ArgumentException($"IO {input.IoName} has no mode {input.IoMode}"));
            }
            // Null or empty output names are skipped. Each remaining name the controller lacks
            // adds an ItemNotFoundException after all input errors.
            errors.AddRange(outputs.Where(p => !string.IsNullOrEmpty(p) && !ios.ContainsKey(p)).Select(p => new ItemNotFoundException(p)));
            return errors;
        }

        /// <summary>
        /// Puts each IO in the mode its configuration names and returns the state of those IOs.
        /// </summary>
        public async Task<IEnumerable<IoInfo>> ControlIO(params IoConfiguration[] configurations) {
            // The write comes before the read so the returned state reflects the new modes. Each
            // configuration becomes one assignment with the same name and mode, and the returned
            // error list is not used here.
            await SetIoAssignmentAsync(configurations.Select(p => new IoAssignment { IoName = p.IoName, IoMode = p.IoMode }).ToArray());
            var names = configurations.Select(p => p.IoName).ToList();
            // The result keeps the controller's order and holds only the configured names. A
            // configured name the controller lacks simply does not appear.
            return (await GetIoInfosAsync() ?? new IoInfo[0]).Where(p => names.Contains(p.IoName));
        }
    }
}
