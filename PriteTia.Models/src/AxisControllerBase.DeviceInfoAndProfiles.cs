using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.ServiceModel;
using Newtonsoft.Json;
using PriteTia.Communication;
using PriteTia.Communication.AccessControl;
using PriteTia.Communication.Clients;
using PriteTia.Communication.Device;
using PriteTia.Communication.IoConf;
using DeviceClient = PriteTia.Communication.Clients.DeviceClient;

namespace PriteTia.Models {
    public abstract partial class AxisControllerBase<T> : NameTokenModel<string>, IAxisController where T : IControllerMessenger{
        #region Class Fields
        /// <summary>
        /// Access profile key used to identify our panel's profile with the AC controller (unit)
        /// </summary>
        protected const string IsOurPanelProfileKey = "PrilaRioPanelProfileKey";
        #endregion
        # region Methods

        /// <summary>
        /// Get device information from the controller
        /// </summary>
        public async Task<GetDeviceInformationResponse> GetDeviceInformation(DeviceClient wrapper = null)
        {
            // A client passed in is reused, so callers can share one connection across calls.
            // Otherwise a new client is made for this call only.
            DeviceClient client = wrapper ?? GetClient<DeviceClient>();
            return await client.GetDeviceInformationAsync();
        }

        /// <summary>
        /// Get the capabilities of the access control controller
        /// </summary>
        public async Task<Capabilities> GetCapabilities(DeviceClient wrapper = null)
        {
            DeviceClient wrapper2 = wrapper ?? GetClient<DeviceClient>();
            // The request carries an empty category array rather than null.
            CapabilityCategory[] capabilityCategory = new CapabilityCategory[0];
            return await wrapper2.GetCapabilitiesAsync(capabilityCategory);
        }

        /// <summary>
        /// Get the capabilities of the controller's device service (DPA, Door Position Switch, etc.)
        /// </summary>
        public async Task<DeviceServiceCapabilities> GetServiceCapabilities(DeviceClient wrapper = null)
        {
            DeviceClient wrapper3 = wrapper ?? GetClient<DeviceClient>();
            return await wrapper3.GetServiceCapabilitiesAsync();
        }


        /// <summary>
        /// Get the IO assignments from the controller
        /// </summary>
        public async Task<IEnumerable<IoAssignment>> GetIoAssignments(IoConfClient wrapper = null)
        {
            IoConfClient client = wrapper ?? GetClient<IoConfClient>();
            return await client.GetIoAssignmentsAsync();
        }

        /// <summary>
        /// Set (save to the controller) the given IO assignments
        /// </summary>
        public async Task<IEnumerable<IoAssignmentError>> SetIoAssignment(IoAssignment[] assignments, IoConfClient wrapper = null)
        {
            IoConfClient client = wrapper ?? GetClient<IoConfClient>();
            // The result lists per-assignment errors from the controller. An empty result means
            // nothing was rejected.
            return await client.SetIoAssignmentAsync(assignments);
        }

        /// <summary>
        /// Set (save to the controller) the given IO assignments
        /// </summary>
        public async Task<IEnumerable<IoAssignmentError>> SetIoAssignment(IEnumerable<IoAssignment> assignments, IoConfClient wrapper = null)
        {
            IoConfClient client = wrapper ?? GetClient<IoConfClient>();
            // The sequence is copied to an array because the client call takes an array. A lazy
            // sequence is evaluated once, here.
            return await client.SetIoAssignmentAsync(Enumerable.ToArray(assignments));
        }

        /// <summary>
        ///  Determines whether this panel has a profile in the controller
        /// </summary>
        /// <returns>true, if has access profile </returns>
        public async Task<bool> HasAccessProfile()
        {
            // Checks only for our panel's profile key. A profile under any other token does not
            // count.
            return await GetAccessProfile(IsOurPanelProfileKey) != null;
        }

        /// <summary>
        /// Saves a profile to the access controller
        /// </summary>
        public async Task SaveAccessProfile()
        {
            // Looks up by the fixed panel key, so each controller holds at most one profile for
            // this panel, and saving twice updates that profile rather than adding a second one.
            var accessProfile = await GetAccessProfile(IsOurPanelProfileKey);

            // No profile yet, create a new profile for this panel
            if (accessProfile == null)
            {
                // Runs only when no profile with our key exists, so an existing profile keeps its
                // own settings and is written back unchanged. The new profile is enabled, has no
                // access policies, and uses the "standard_always" schedule so it is never inactive
                // by schedule.
                accessProfile = new AccessProfile()
                {
                    token = IsOurPanelProfileKey,
                    Enabled = true,
                    Name = "PrilaRioPanelProfileKey",
                    Description = string.Empty,
                    Schedule = new[] { "standard_always" },
                    AccessPolicy = new AccessPolicy[0]
                };
            }

            // Set the profile in the access controller
            await SetAccessProfile(accessProfile);
        }

        /// <summary>
        /// Determines whether the given AccessProfile is present in the controller
        /// </summary>
        /// <param name="id">AccessProfile id</param>
        /// <returns>true, if AccessProfile exists, false otherwise</returns>
        public async Task<bool> HasAccessProfile(string id)
        {
            // The null client makes the two-argument overload create its own PacsClient.
            return await HasAccessProfile((PacsClient)null, id);
        }

        /// <summary>
        /// Determines whether the given AccessProfile is present in the controller
        /// </summary>
        /// <param name="id">AccessProfile id</param>
        /// <param name="wrapper">Optional PacsClient to use (useful for multi-threading scenarios)</param>
        /// <returns>true, if AccessProfile exists, false otherwise</returns>
        public async Task<bool> HasAccessProfile(PacsClient wrapper, string id)
        {
            var client = wrapper ?? GetClient<PacsClient>();
            // The controller is asked for exactly one token. An empty response or a null first
            // entry both mean the profile is missing.
            var profiles = await client.GetAccessProfileAsync(new[] { id });
            return profiles.FirstOrDefault() != null;
        }

        /// <summary>
        /// Gets the AccessProfile with the given id
        /// </summary>
        /// <param name="id">AccessProfile id</param>
        /// <returns>The AccessProfile</returns>
        public async Task<AccessProfile> GetAccessProfile(string id)
        {
            // The cast picks the PacsClient overload, and the null lets that overload supply the
            // client.
            return await GetAccessProfile((PacsClient)null, id);
        }
        #endregion

    }
}
