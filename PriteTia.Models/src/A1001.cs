using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriteTia.Communication;
using PriteTia.Communication.AccessControl;
using PriteTia.Communication.Clients;
using PriteTia.Communication.IdPointAxis;
using PriteTia.Communication.IoConf;
using PrilaRio.dnaFusion;

namespace PriteTia.Models
{
    public partial class A1001<T> : AxisControllerBase<T> where T : IControllerMessenger
    {
        /// <summary>The token of the access profile whose policies keep REX-enabled access points open.</summary>
        private const string RexEnablerAccessProfile = "rexEnablerAccessProfile";

        public A1001(Guid uniqueKey) : base(uniqueKey)
        {
        }

        public A1001(DNAFusionDbContext context, dboAxisController controller) : base(context, controller)
        {
        }

        public override PanelType PanelType => PanelType.A1001;

        public override Version MinimumFirmwareVersion => new Version(1, 0);

        #region Add door with reader in point

#if REPEATS
        public async Task SetDoor(Guid uniqueKey, DNADoorMode? mode = null)
        {
            // Get information
            var db = new DNAFusionDbContext();
            // Yields null when no door matches the key; the null-conditional reads below then give
            // null values instead of throwing.
            var door = db.dboAxisDoors.SingleOrDefault(d => d.UniqueKey == uniqueKey);
            var name = $"Axis {door?.display_name.ToString()}";
            var peopleCountOption2 = door?.People_count_Option.ToString();
            var peopleCount2 = door?.People_Count.ToString();
            var exitTimeSeconds = door?.Exit_Time_Seconds.ToString();
            var openTimeSeconds = door?.Open_Time_Seconds.ToString();
            var options = door?.Options.ToString();
            var outputs = new[] { door?.Unlock_Output.ToString(), door?.Status_Output.ToString() };
            var ioConfClient = GetClient<IoConfClient>();
            var inputs = new IoAssignment[]
            {

            };

            // Check IO
            var errors = await ioConfClient.CheckAssignmentsAsync(inputs, outputs);
            // IO is only written when the check finds no errors; the new inputs are appended to
            // the controller's current assignments so existing ones are kept.
            if (!errors.Any())
            {
                var address = await ioConfClient.GetAssignmentsAsync();
                var list = address.ToList();
                list.AddRange(inputs);

                // Assign IO
                await ioConfClient.SetAssignmentsAsync(list.ToArray());
            }
            else
            {
                // Throws on the first error, so any later errors are not reported.
                foreach (var se in errors)
                    throw se;
            }

            // Assign access point
            var accessPoint = new AccessPoint();
            var accessPoints = new[] { accessPoint };
            await SetAccessPoint(GetClient<PacsClient>(), accessPoints);

        }
#endif

        #endregion

        #region Add access controller

        public async Task AddAccessControllerAsync(IEnumerable<AccessPoint> accessPoints)
        {
            var accessController = await GetDeviceToken(null);
            // Nothing is changed when the controller reports no access controller.
            if (accessController == null)
                return;
            // Starts from the access points already on the controller so the update adds to them
            // rather than replacing them; a null list starts empty.
            var result = accessController.AccessPoint == null ? new List<string>() : new List<string>((IEnumerable<string>)accessController.AccessPoint);
            var pacsClient = GetClient<PacsClient>();
            // Only enabled access points are sent to the controller and registered.
            foreach (var ap in accessPoints.Where(ap => ap.Enabled))
            {
                var name = await SetAccessPoint(pacsClient, new[] { ap });
                // Skips null names and duplicates, so re-adding an access point already registered
                // leaves one entry.
                if (name != null && !result.Contains(name))
                    result.Add(name);
            }
            await SetAccessController(pacsClient, result.ToArray());
        }

        #endregion
    }
}
