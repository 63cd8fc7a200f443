/*
 * Part of a generic controller class that sends doors, access points and credentials to a device
 * through service clients returned by GetClient. SetDoor checks the door service capabilities,
 * creates the door, and then stores its configuration under the token the device returned. The
 * access point and credential methods take an optional PacsClient and use GetClient when it is
 * null. The single-item overloads delegate to the wider ones. SetCredentials splits credentials
 * into fixed-size batches, sends them one after another and gathers the returned tokens.
 */
namespace PriteTia.Models
{
    using PriteTia.Communication;
    using PriteTia.Communication.Clients;

    using Gurock.SmartInspect;

    using Newtonsoft.Json;

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;
    using System.Timers;
    using System.Windows;

    using Telerik.OpenAccess;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.ScheduleView;

    using session = Gurock.SmartInspect.Session;
    using AccessControl = PriteTia.Communication.AccessControl;
    using DoorControl = PriteTia.Communication.DoorControl;
    using DoorControlAxis = PriteTia.Communication.DoorControlAxis;

    /// <summary>
    /// PriteTia
    /// </summary>
    /// <typeparam name="T">The type of the message generator</typeparam>
    public partial class A1001<T> : AxisControllerBase<T>
        where T : IControllerMessenger
    {
        #region Doors

        /// <summary>
        /// Sets the door.
        /// </summary>
        /// <param name="door">The door.</param>
        /// <param name="doorConfiguration">The door configuration.</param>
        /// <returns></returns>
        public async Task<string> SetDoor(DoorControl.Door door, DoorControlAxis.DoorConfiguration doorConfiguration)
        {
            // Each return path in SetDoor calls LeaveMethod to match this EnterMethod. An
            // exception from any awaited call leaves the method without calling LeaveMethod.
            this.SiSession.EnterMethod(Level.Debug, this, "SetDoor");

            var doorClient = this.GetClient<DoorControlClient>();

            var capabilities = await doorClient.GetServiceCapabilitiesAsync();

            // When the device reports that SetDoor is not supported, the method returns null. This
            // is distinct from the empty string returned when the device gives no token.
            if (capabilities.SetDoorSupported == false)
            {
                this.SiSession.LeaveMethod(Level.Debug, this, "SetDoor");

                return null;
            }

            // The door is sent as a one-element array, so at most the first returned token is
            // relevant.
            var result = await doorClient.SetDoorAsync(new[] { door });

            var token = result.FirstOrDefault();

            if (token == null)
            {
                this.SiSession.LeaveMethod(Level.Debug, this, "SetDoor");

                return string.Empty;
            }

            // With no configuration, only the door is created, and its token is still returned.
            if (doorConfiguration == null)
            {
                this.SiSession.LeaveMethod(Level.Debug, this, "SetDoor");

                return token;
            }

            // Both objects get the new token so the configuration is written to the door just
            // created. This changes the caller's door instance.
            door.token = token;

            doorConfiguration.token = token;

            var doorConfigurationClient = this.GetClient<DoorConfigurationClient>();

            await doorConfigurationClient.SetDoorConfigurationAsync(new[] { doorConfiguration });

            this.SiSession.LeaveMethod(Level.Debug, this, "SetDoor");

            return token;
        }

        #endregion

        #region AccessPoints

        /// <summary>
        /// Sets the access point.
        /// </summary>
        /// <param name="accessPoint">The access point.</param>
        /// <returns></returns>
        public async Task<string> SetAccessPoint(AccessControl.AccessPoint[] accessPoint)
        {
            return await this.SetAccessPoint(wrapper: null, accessPoint: accessPoint);
        }

        /// <summary>
        /// Sets the access point.
        /// </summary>
        /// <param name="wrapper">The wrapper.</param>
        /// <param name="accessPoint">The access point.</param>
        /// <returns></returns>
        public async Task<string> SetAccessPoint(PacsClient wrapper, AccessControl.AccessPoint[] accessPoint)
        {
            // A null wrapper is replaced with a client from GetClient, so callers may pass their
            // own PacsClient to reuse it across calls.
            wrapper = wrapper ?? this.GetClient<PacsClient>();

            var result = await wrapper.SetAccessPointAsync(accessPoint);

            // Only the first token is returned, even when several access points were sent. The
            // result is null when the device returns none.
            var token = result.FirstOrDefault();

            return token;
        }

        /// <summary>
        /// Get the first access point by Id.
        /// </summary>
        /// <param name="wrapper">wrapper for the command</param>
        /// <param name="id">id to request.</param>
        /// <returns>first or default result.</returns>
        public async Task<AccessControl.AccessPoint> GetAccessPoint(PacsClient wrapper, string id)
        {
            wrapper = wrapper ?? this.GetClient<PacsClient>();

            // The id is wrapped in a one-element array. The result is null when no access point
            // comes back.
            var result = await wrapper.GetAccessPointAsync(new[] { id });

            var returnValue = result.FirstOrDefault();

            return returnValue;
        }

        #endregion

        #region Credentials

        public async Task<IEnumerable<AccessControl.Credential>> GetCredentials(PacsClient wrapper = null)
        {
            IEnumerable<AccessControl.Credential> returnValue;

            // Any exception in this block is logged and not rethrown, including a failure in
            // GetClient.
            try
            {
                wrapper = wrapper ?? this.GetClient<PacsClient>();

                var credentials = await wrapper.GetCredentialsAsync();

                returnValue = credentials;
            }
            catch (Exception exception)
            {
                this.SiSession.LogException("Unable to retrieve credentials", exception);
                 
                // An empty array is returned on failure, so callers see the same result for an
                // error as for a device with no credentials.
                returnValue = new AccessControl.Credential[0];
            }

            return returnValue;
        }

        /// <summary>
        /// Sets the credential.
        /// </summary>
        /// <param name="credential">The credential.</param>
        /// <returns></returns>
        public async Task<string> SetCredential(AccessControl.Credential credential)
        {
            return await this.SetCredential(wrapper: null, credential: credential);
        }

        /// <summary>
        /// Sets the credential.
        /// </summary>
        /// <param name="wrapper">The wrapper.</param>
        /// <param name="credential">The credential.</param>
        /// <returns></returns>
        public async Task<string> SetCredential(PacsClient wrapper, AccessControl.Credential credential)
        {
            // With a block size of 1, the single credential forms exactly one batch.
            var entities = await this.SetCredentials(1, wrapper, new[] { credential });

            var token = entities.FirstOrDefault();

            return token;
        }

        /// <summary>
        /// Sets the credentials.
        /// </summary>
        /// <param name="maxRecords">The maximum records.</param>
        /// <param name="credentials">The credentials.</param>
        /// <returns></returns>
        public async Task<IEnumerable<string>> SetCredentials(int maxRecords, params AccessControl.Credential[] credentials)
        {
            return await this.SetCredentials(maxRecords, wrapper: null, credentials: credentials);
        }

        /// <summary>
        /// Sets the credentials.
        /// </summary>
        /// <param name="maxRecords">The maximum records.</param>
        /// <param name="wrapper">The wrapper.</param>
        /// <param name="credentials">The credentials.</param>
        /// <returns></returns>
        public async Task<IEnumerable<string>> SetCredentials(int maxRecords, PacsClient wrapper, params AccessControl.Credential[] credentials)
        {
            wrapper = wrapper ?? this.GetClient<PacsClient>();

            // Each credential is grouped by its position divided by maxRecords. For example, 5
            // credentials with maxRecords 2 give keys 0,0,1,1,2, so the batches hold 2, 2 and 1
            // items in input order. A maxRecords of 0 throws DivideByZeroException when ToList
            // runs.
            var list =
                credentials
                .Select((p, i) => 
                    new
                    {
                        Item = p, 
                        Index = i
                    })
                .GroupBy(p => p.Index / maxRecords, p => p.Item)
                .ToList();

            this.SiSession.LogInt(Level.Debug, "Credentials to download", credentials.Length);

            this.SiSession.LogInt(Level.Debug, "Download block size", maxRecords);

            this.SiSession.LogInt(Level.Debug, "Download blocks", list.Count());

            var index = 1;

            var returnList = new List<string>();

            // Batches are awaited one at a time. A failure stops the remaining batches, but
            // batches already sent stay applied on the device.
            foreach (var item in list)
            {
                try
                {
                    // The post-increment logs the 1-based number of the batch being started.
                    this.SiSession.LogInt(Level.Debug, "Starting to process batch", index++);

                    var result = await wrapper.SetCredentialAsync(item.ToArray());

                    returnList.SafeAddRange(result);
                }
                catch (Exception exception)
                {
                    this.SiSession.LogException(exception);
                    // The bare throw keeps the original stack trace, and the tokens collected so
                    // far are discarded.
                    throw;
                }
            }

            // The tokens come back as an array in batch order.
            return returnList.ToArray();
        }
        #endregion
    }
}
