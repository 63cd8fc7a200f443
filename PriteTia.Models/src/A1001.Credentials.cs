using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using PriteTia.Communication;
using PriteTia.Communication.AccessControl;
using PriteTia.Communication.Clients;
using Gurock.SmartInspect;
using PrilaRio.dnaFusion;

namespace PriteTia.Models
{
    public partial class A1001<T> : AxisControllerBase<T> where T : IControllerMessenger
    {
        /// <summary>
        /// The credential a keycard gives on this controller: its token is the keycard's ID, its card
        /// number the ID data, and its access profiles the keycard's access levels that open one of
        /// the given doors.
        /// </summary>
        private Credential CreateCredential(DNAFusionDbContext context, dboKeycard keycard, IEnumerable<Guid> doors)
        {
            var doorKeys = doors.ToArray();
            var levels = context.dboAxisDoors.Where(p => doorKeys.Contains(p.UniqueKey)).SelectMany(p => p.AccessLevels).Select(p => p.LevelKey).ToArray();
            return new Credential
            {
                token = keycard.KeycardID.ToString(CultureInfo.InvariantCulture),
                Enabled = true,
                IdData = new[] { new IdData { Name = "Card", Value = keycard.KeyNumber } },
                AccessProfile = keycard.AccessLevels.Where(p => levels.Contains(p.LevelKey)).Select(p => p.LevelKey.ToString()).Distinct().ToArray()
            };
        }

        /// <summary>Removes the credentials from the controller, maxRecords at a time.</summary>
        private async Task RemoveCredential(int maxRecords, string[] ids)
        {
            var client = GetClient<PacsClient>();
            for (var index = 0; index < ids.Length; index += maxRecords)
            {
                await client.RemoveCredentialAsync(ids.Skip(index).Take(maxRecords).ToArray());
            }
        }

        /// <summary>Removes from the controller every credential whose key is not among those given.</summary>
        private async Task RemoveUnauthorizedCredentials(IEnumerable<string> authorized)
        {
            try
            {
                var keep = new HashSet<string>(authorized);
                var unauthorized = (await GetCredentials()).Select(p => p.Key).Where(p => !keep.Contains(p)).ToArray();
                if (unauthorized.Any())
                {
                    await RemoveCredential(200, unauthorized);
                }
            }
            catch (Exception ex)
            {
                SiSession.LogException("Unable to remove unauthorized credentials", ex);
            }
        }

        /// <summary>Downloads (or removes) the given keycards, one at a time.</summary>
        private async Task DownloadCredentials(DNAFusionDbContext context, int[] keycardIds)
        {
            foreach (var keycardId in keycardIds)
            {
                await DownloadCredential(context, keycardId);
            }
        }
    }
}
