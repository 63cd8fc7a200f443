/*
 * Sends this controller the credentials for every keycard assigned to an access level on one of
 * its doors, then has it remove any credential not in that set. The database queries, credential
 * building, upload and cleanup all run in sequence inside a single call.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using PriteTia.Communication;
using PriteTia.Communication.AccessControl;
using Gurock.SmartInspect;
using MoreLinq;
using Newtonsoft.Json;
using PrilaRio.dnaFusion;

namespace PriteTia.Models
{
    public partial class A1001<T> : AxisControllerBase<T>
        where T : IControllerMessenger
    {
        public async Task DownloadCredentials(DNAFusionDbContext context)
        {
            SiSession.EnterMethod(Level.Debug, this, "DownloadCredentials");
            // Stays an unexecuted query, so it becomes part of the keycard query below.
            IQueryable<Guid?> levels = context.dboAxisDoors.Where(p => p.Controller == UniqueKey).SelectMany(p => p.AccessLevels).Select(p => p.LevelKey);
            // Skips level links whose keycard ID has no keycard row.
            dboKeycard[] keycards = context.dboAxisLevelsCredentials.Where(p => levels.Contains(p.LevelKey) && context.dboKeycards.Any(k => k.KeycardID == p.KeycardID)).Select(p => p.Keycard).ToArray();
            Guid[] doors = context.dboAxisDoors.Where(p => p.Controller == UniqueKey).Select(p => p.UniqueKey).ToArray();
            // Each credential gets the key of every door on this controller.
            Credential[] credentials = keycards.Select(item => CreateCredential(context, item, doors)).ToArray();
            if (credentials.Any())
            {
                try
                {
                    // A failure is logged rather than rethrown, so the cleanup below still runs.
                    await SetCredentials(200, credentials);
                }
                catch (Exception ex)
                {
                    SiSession.LogException("Unable to download all credentials", ex);
                }
            }
            // Also runs when no credentials were built, with an empty key list.
            RemoveUnauthorizedCredentials(credentials.Select(p => p.Key));
            SiSession.LeaveMethod(Level.Debug, this, "DownloadCredentials");
        }

        private async Task DownloadCredentialsForAccessLevel(Guid accessLevel)
        {
            SiSession.EnterMethod(Level.Debug, this, "DownloadCredentialsForAccessLevel");
            using (DNAFusionDbContext context = DNAFusion.DbContext())
            {
                // The context stays open until the awaited call finishes, then is disposed.
                await DownloadCredentialsForAccessLevel(context, accessLevel);
            }
            SiSession.LeaveMethod(Level.Debug, this, "DownloadCredentialsForAccessLevel");
        }
    }
}
