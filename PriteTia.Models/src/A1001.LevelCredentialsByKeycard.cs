/*
 * Pushes the keycard credentials of one access level to this controller, then builds the set of
 * keycards still granted on any of its doors and passes it on. The access-level method works on a
 * caller's context. The int-array method opens and disposes its own context around the overload
 * that takes one.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Web;
using PriteTia.Communication;
using PriteTia.Communication.AccessControl;
using Newtonsoft.Json;
using PrilaRio.dnaFusion;
using Telerik.Windows.Data;
using SI = Gurock.SmartInspect;
using System.Threading.Tasks;
using dnaFusion = PrilaRio.dnaFusion.DNAFusion;

namespace PriteTia.Models {
	public partial class A1001<T> : AxisControllerBase<T>
		where T : IControllerMessenger {

		private async Task DownloadCredentialsForAccessLevel(DNAFusionDbContext context, Guid accessLevel) {
			SiSession.EnterMethod(SI.Level.Debug, this, "DownloadCredentialsForAccessLevel");

			// Only links whose keycard row still exists are kept.
			var listOfKeycards = context.dboAxisLevelsCredentials
				.Where(p => p.LevelKey == accessLevel && context.dboKeycards.Any(k => k.KeycardID == p.KeycardID))
				.Select(p => p.Keycard)
				.ToArray();

			var doors = context.dboAxisDoors
				.Where(p => p.Controller == this.UniqueKey)
				.Select(p => p.UniqueKey)
				.ToArray();

			// Each credential gets the full list of this controller's doors.
			var cards = listOfKeycards.Select(item => CreateCredential(context, item, doors))
				.ToArray();

			// Skipped when there are no cards; a failed upload is logged, not rethrown, so the
			// step below still runs.
			if (cards.Any()) {
				try {
					await SetCredentials(200, cards);
				}
				catch (Exception e) {
					SiSession.LogException("Unable to download all credentials", e);
				}
			}

			// get list of all accesslevels in these doors and then compare with the controllers credentials to see if all the credentials are valid.
			var levels = context.dboAxisDoors
				.Where(p => p.Controller == this.UniqueKey)
				.SelectMany(p => p.AccessLevels)
				.Select(p => p.LevelKey);

			// These are the IDs, as strings, of every keycard linked to any level on this
			// controller's doors.
			var deleteCards = context.dboAxisLevelsCredentials
				.Where(p => levels.Contains(p.LevelKey) && context.dboKeycards.Any(k => k.KeycardID == p.KeycardID))
				.Select(p => p.Keycard.KeycardID.ToString())
				.ToArray();

			RemoveUnauthorizedCredentials(deleteCards);

			SiSession.LeaveMethod(SI.Level.Debug, this, "DownloadCredentialsForAccessLevel");
		}

		private async Task DownloadCredentials(int[] keycardIds)
		{
			SiSession.EnterMethod(SI.Level.Debug, this, "DownloadCredentials");

			// The context is disposed only after the awaited overload finishes.
			using (var context = dnaFusion.DbContext()) {
				
				await DownloadCredentials(context, keycardIds);
				
			}
			
			SiSession.LeaveMethod(SI.Level.Debug, this, "DownloadCredentials");
		}		
	}
}
