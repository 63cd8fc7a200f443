using PriteTia.Communication;
using PriteTia.Communication.AccessControl;
using Gurock.SmartInspect;
using Newtonsoft.Json;
using PrilaRio.dnaFusion;
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace PriteTia.Models
{
#pragma warning disable CS1591 //disable comment checking bullshit
    public partial class A1001<T> : AxisControllerBase<T> where T : IControllerMessenger
    {
        #region Credentials
        /// <summary>
        /// download a single credential to the panel
        /// </summary>
        /// <param name="context"></param>
        /// <param name="credentialId"></param>
        /// <returns></returns>
        public  async Task DownloadCredential(DNAFusionDbContext context, int credentialId)
        {            
            SiSession.EnterMethod(Level.Debug, this, nameof(DownloadCredential));
            // Zero is treated as no credential; the method logs and returns without touching the
            // panel.
            if (credentialId == 0) { SiSession.LogError("Unable to remove credential with ID of {0}", credentialId); return; }
            try
            {

                var keycard = context.dboKeycards.FirstOrDefault(p => p.KeycardID == credentialId);
                // An unknown ID is ignored silently, so a deleted card is neither removed nor
                // downloaded here.
                if (keycard == null) return;
                // Deferred query over this controller's doors; it is evaluated inside the Any
                // below, so it is filtered once per card level rather than materialized.
                var levels = context.dboAxisDoors.Where(p => p.Controller == UniqueKey).SelectMany(p => p.AccessLevels).Select(p => p.LevelKey);
                // A card is active only if at least one of its levels is assigned to a door on
                // this controller; levels on other controllers' doors do not count.
                var active = keycard.AccessLevels.Any(p => levels.Contains(p.LevelKey));
                

                if (!active)
                {                 
                    SiSession.LogMessage("Removing credential (ID - {0}) (Number - {1}) from the panel", keycard.KeycardID, keycard.KeyNumber);
                    // The controller keeps no record of cards without a level on its doors, so a
                    // card whose levels no longer match is removed rather than sent with an empty
                    // schedule.
                    await RemoveCredential(1, new[] { keycard.KeycardID.ToString(CultureInfo.InvariantCulture) });
                }
                else
                {                  
                    var doorguids = context.dboAxisDoors.Where(p => p.Controller == UniqueKey).Select(p => p.UniqueKey);
                    var credential = CreateCredential(context, keycard, doorguids);
          
                    SiSession.LogMessage("Downloading credential (ID - {0}) (Number - {1}) to the panel", keycard.KeycardID, keycard.KeyNumber);
                    await SetCredentials(200, new[] { credential });
                }           
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so callers never see an exception and cannot
                // tell whether the panel was updated.
                SiSession.LogException(string.Format("Unable to download credential: {0}", credentialId), ex);
            }
            SiSession.LeaveMethod(Level.Debug, this, nameof(DownloadCredential));
        }

        /// <summary>
        /// download the credentials for this panel
        /// </summary>
        /// <returns></returns>
        public async Task DownloadCredentials()
        {
            SiSession.EnterMethod(Level.Debug, this, nameof(DownloadCredentials));
            // The context is owned here and disposed after the full download completes.
            using (var context = DNAFusion.DbContext())
            {
                await DownloadCredentials(context);
            }
            SiSession.LeaveMethod(Level.Debug, this, nameof(DownloadCredentials));
        }

#if REPEATS
        /// <summary>
        /// Read the keycards from the database and download them to the panel
        /// </summary>
        /// <returns></returns>
        /// <param name="context"></param>
        public async Task DownloadCredentials(DNAFusionDbContext context)
        {
            SiSession.EnterMethod(Level.Debug, this, nameof(DownloadCredentials));
            try
            {
                var levels = context.dboAxisDoors.Where(p => p.Controller == UniqueKey).SelectMany(p => p.AccessLevels).Select(p => p.LevelKey);

                // Materialized once so every card built below gets the same door list without
                // requerying.
                var doors = context.dboAxisDoors.Where(p => p.Controller == UniqueKey).Select(p => p.UniqueKey).ToArray();

                // Only cards holding a level on this controller's doors are sent; cards without
                // one are skipped, not removed from the panel.
                var keycards = context.dboKeycards.Where(p => p.AccessLevels.AsQueryable().Select(l => l.LevelKey).Any(l => levels.Contains(l))).ToArray();

                var credentials = keycards.Select(item => CreateCredential(context, item, doors)).ToArray();

                await SetCredentials(200, credentials);
            }
            catch (Exception ex)
            {
                SiSession.LogException("Error downloading card data to the panel", ex);
            }
            SiSession.LeaveMethod(Level.Debug, this, nameof(DownloadCredentials));
        }
#endif
        #endregion

    }
#pragma warning restore CS1591 //disable comment checking bullshit
}
