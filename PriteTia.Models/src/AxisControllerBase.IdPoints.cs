/*
 * Reads IO and ID point data from an axis controller through messenger clients, and writes ID
 * point and ID data configurations to it. Each method takes its client from the wrapper argument
 * where one is given, or otherwise from GetClient. GetIoInfosAsync also creates peripheral rows in
 * the database for this controller the first time it finds none. SetIdPoint sets the point first,
 * then sends the configuration under the token the controller gave back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriteTia.Communication.IdPoint;
using PriteTia.Communication.IdPointAxis;
using PriteTia.Communication.IoConf;
using PrilaRio.dnaFusion;
using IdPoint = PriteTia.Communication.IdPoint.IdPoint;
using IdPointMessenger = PriteTia.Communication.Clients.IdPointClient;
using IoConfMessenger = PriteTia.Communication.Clients.IoConfClient;
using IdPointAxis = PriteTia.Communication.Clients.IdPointAxisClient;
using Gurock.SmartInspect;

namespace PriteTia.Models
{
    public abstract partial class AxisControllerBase<T> : NameTokenModel<string>, PriteTia.Communication.IAxisController
        where T : PriteTia.Communication.IControllerMessenger
    {
        #region io config methods

        /// <summary>
        /// A null wrapper falls back to GetClient, so callers may pass an existing client or none.
        /// </summary>
        public async Task<IEnumerable<IoInfo>> GetIoInfosAsync(IoConfMessenger wrapper)
        {
            // refresh model from source
            var list = await (wrapper ?? GetClient<IoConfMessenger>()).GetIoInfosAsync();

            // update context
            using (var context = DNAFusion.DbContext())
            {
                // If no controller row matches UniqueKey, nothing is written, but the fetched list
                // is still returned.
                var controller = context.dboAxisControllers.FirstOrDefault(p => p.UniqueKey == UniqueKey);

                // create entries if necessary
                if (controller != null && controller.Peripherals.Count == 0)
                {
                    // Rows are seeded only while the controller has no peripherals, so later calls
                    // neither add newly reported IOs nor remove stale ones; three IO infos on an
                    // empty controller yield three rows, each with a fresh Guid.
                    foreach (var entry in list)
                        controller.Peripherals.Add(new dboAxisIoInfo
                        {
                            UniqueKey = System.Guid.NewGuid(),
                            Controller = UniqueKey,
                            Name = entry.IoName
                        });

                    // Saving happens only inside the seeding branch, so an unchanged context is
                    // never saved.
                    context.SaveChanges();
                }
            }

            // The result comes from the controller, not the database, whether or not rows were
            // created.
            return list;
        }


        public async Task<IEnumerable<IoUserInfo>> GetIoUserInfosAsync()
        {
            var wrapper = GetClient<IoConfMessenger>();

            return await wrapper.GetIoUserInfosAsync();
        }


        #endregion


        #region id point methods

        public async Task<IdPointCapabilities> GetIdPointCapabilitiesAsync(string token)
        {
            var wrapper = GetClient<IdPointMessenger>();

            return await wrapper.GetIdPointCapabilitiesAsync(token);
        }


        public async Task<IEnumerable<ConfigurationInfo>> GetIdPointConfigurationInfoAsync(string token)
        {
            var wrapper = GetClient<IdPointAxis>();

            return await wrapper.GetIdPointConfigurationInfoAsync(token);
        }



        public async Task<IEnumerable<IdPointConfiguration>> GetIdPointConfigurationAsync()
        {
            var wrapper = GetClient<IdPointAxis>();

            return await wrapper.GetIdPointConfigurationsAsync();
        }


        public async Task<IEnumerable<IdDataConfiguration>> GetIdDataConfigurationAsync()
        {
            var wrapper = GetClient<IdPointAxis>();

            return await wrapper.GetIdDataConfigurationsAsync();
        }


        public async Task<IEnumerable<string>> SetIdDataConfiguration(params IdDataConfiguration[] configurations)
        {
            // Passing null makes the other overload pick its default client.
            return await SetIdDataConfiguration(null, configurations);
        }


        public async Task<IEnumerable<string>> SetIdDataConfiguration(IdPointAxis wrapper, params IdDataConfiguration[] configurations)
        {
            return await (wrapper ?? GetClient<IdPointAxis>()).SetIdDataConfigurationAsync(configurations);
        }

        #endregion 

        #region id point methods

        /// <summary>
        /// This method submits a point and configuration to the controller. If both entities
        /// are successfully accepted, the final token is (always) returned. If it is not accepted
        /// an empty string is returned.
        /// </summary>
        public async Task<string> SetIdPoint(IdPoint point, IdPointConfiguration config)
        {
            // Each of the three return paths below calls LeaveMethod before returning, to match
            // this call.
            SiSession.EnterMethod(Level.Debug, this, "SetIdPoint");

            var wrapper = GetClient<IdPointMessenger>();

            #region issue command to set the point

            // this may throw back a set of numerous tokens; here we ignore them
            var ack = await wrapper.SetIdPointAsync(new[] { point });

            // always utilize the first token issued
            var token = ack.FirstOrDefault();

            // An empty acknowledgement gives a null token; the caller then gets an empty string
            // and the configuration is never sent.
            if (token == null)
            {
                SiSession.LeaveMethod(Level.Debug, this, "SetIdPoint");
                return string.Empty;
            }

            #endregion


            #region set the configuration data; this method is intended for short communications

            // Without a configuration only the point is set, and its token is returned.
            if (config == null)
            {
                SiSession.LeaveMethod(Level.Debug, this, "SetIdPoint");
                return token;
            }

            // reset the point - we can still accept our original / constructed point
            point.token = token;
            // Stamping the configuration with the issued token ties it to the point just created;
            // the point object is updated too, so the caller sees the same token.
            config.token = token;

            // issue command to set updated data
            await GetClient<IdPointAxis>().SetIdPointConfigurationAsync(new[] { config });

            #endregion


            SiSession.LeaveMethod(Level.Debug, this, "SetIdPoint");

            // The token is returned once the configuration call completes; that call's result is
            // not checked.
            return token;
        }

        #endregion
    }
}
