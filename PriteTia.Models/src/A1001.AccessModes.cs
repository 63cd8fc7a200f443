/*
 * Edits one access profile, fetched by the RexEnablerAccessProfile token, to add or remove
 * per-access-point policies, and sets one door mode on the doors through a database context.
 * DisableAccessPoints creates the profile if it is absent and appends a "standard_always" policy
 * for each new access point token. EnableAccessPoints removes the matching policies. Both read the
 * whole profile, change a copied policy list, then write the full profile back with
 * SetAccessProfile.
 */
using System.ComponentModel;
using System.Threading.Tasks;
// ReSharper disable UnusedMember.Global

namespace PriteTia.Models
{
    using PriteTia.Communication;
    using PriteTia.Communication.AccessControl;
    using PriteTia.Communication.Clients;
    using PriteTia.Communication.DoorControl;
    using PriteTia.Communication.IdPointAxis;
    using PriteTia.Communication.IoConf;
    using PrilaRio.dnaFusion;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    // ReSharper disable InconsistentNaming
    // ReSharper disable CommentTypo
    // ReSharper disable StringLiteralTypo
    // ReSharper disable UnusedMember.Local
    public partial class A1001<T> : AxisControllerBase<T> where T : IControllerMessenger
    {
        public async Task DisableAccessPoints(IEnumerable<AccessPoint> accessPoint)
        {
            var accessProfile = await GetAccessProfile(RexEnablerAccessProfile);

            if (accessProfile == null)
            {
                // A missing profile is built only in memory and is stored by the SetAccessProfile
                // call below.
                accessProfile = new AccessProfile
                {
                    token = RexEnablerAccessProfile,
                    Enabled = true,
                    Name = "rexEnablerAccessProfile",
                    Description = string.Empty,
                    Schedule = new[] { "standard_always" }
                };
            }

            var policies = accessProfile.AccessPolicy == null
                ? new List<AccessPolicy>()
                : new List<AccessPolicy>(accessProfile.AccessPolicy);

            var accessPointTokens = accessPoint.Select(p => p.token);
            // The filter runs lazily against the growing list, so a token repeated in the input
            // still gets one policy: with existing [b] and input [a, a, b], only a is added.
            foreach (var p in accessPointTokens.Where(item => policies.All(p => p.AccessPoint != item)))
            {
                policies.Add(new AccessPolicy { AccessPoint = p, Schedule = new[] { "standard_always" } });
            }

            accessProfile.AccessPolicy = policies.ToArray();
            await SetAccessProfile(accessProfile);
        }

        public async Task EnableAccessPoints(AccessPoint[] accessPoint)
        {
            var accessProfile = await GetAccessProfile(RexEnablerAccessProfile);

            // With no profile there are no policies to remove, so nothing is written.
            if (accessProfile != null)
            {
                // Null policies are dropped here, so they also vanish from the stored profile.
                var policies = accessProfile.AccessPolicy == null
                    ? new List<AccessPolicy>()
                    : new List<AccessPolicy>(accessProfile.AccessPolicy.Where(p => p != null));

                // Each non-null input point removes at most one policy, the first whose
                // AccessPoint equals its token.
                var defunctPolicies =
                    accessPoint.Where(p => p != null)
                        .Select(item => policies.FirstOrDefault(p => p.AccessPoint == item.token))
                        .Where(policy => policy != null);

                foreach (var policy in defunctPolicies)
                {
                    policies.Remove(policy);
                }

                accessProfile.AccessPolicy = policies.ToArray();
                await SetAccessProfile(accessProfile);
            }
        }

        /// <summary>
        /// Set all the doors connected to the controller to the desired mode.
        /// </summary>
        /// <param name="mode">Desired state for all doors.</param>
        public async Task ChangeAccessMode(DNADoorMode mode)
        {
            // When not connected, the call returns without doing anything.
            if (this.Connected)
            {
                // The context stays open until SetDoors has finished and is disposed afterward.
                using (var context = DNAFusion.DbContext())
                {
                    await SetDoors(context, mode);
                }
            }
        }
    }
}
