using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using PriteTia.Communication;
using PriteTia.Communication.AccessControl;
using PriteTia.Communication.Clients;
using PriteTia.Communication.DoorControlAxis;
using PrilaRio.dnaFusion;
using NewActionConfiguration = PriteTia.Communication.ActionService.NewActionConfiguration;

namespace PriteTia.Models
{
    public partial class A1001<T> : AxisControllerBase<T> where T : IControllerMessenger
    {
        /// <summary>Sends the door's schedule configuration (tokened by the door) to the controller.</summary>
        private async Task SetDoorSchedule(dboAxisDoor door, string schedule)
        {
            var configuration = new DoorScheduleConfiguration { token = door.DoorToken() };
            await GetClient<DoorConfigurationClient>().SetDoorScheduleConfigurationAsync(configuration);
        }

        /// <summary>The authentication profile that a door mode gives the doors' access points.</summary>
        private string AuthenticationProfileForDoorMode(DNADoorMode mode) => $"authenticationProfile{mode}";

        /// <summary>The door's access points: one in through its reader, and one out when it has a reader out.</summary>
        private IEnumerable<AccessPoint> BuildAccessPoint(dboAxisDoor door, string authenticationProfile)
        {
            var doorToken = door.DoorToken();
            yield return new AccessPoint { token = doorToken + "_in", Name = door.Name + " in", Entity = doorToken, Enabled = true, AuthenticationProfileToken = authenticationProfile };
            if (door.ReaderOut.HasValue)
                yield return new AccessPoint { token = doorToken + "_out", Name = door.Name + " out", Entity = doorToken, Enabled = true, AuthenticationProfileToken = authenticationProfile };
        }

        /// <summary>Adds the door's fire-alarm override rule to the controller and records it in the database.</summary>
        private async void CreateFireAlarmOverride(DNAFusionDbContext context, string doorName, string doorToken)
        {
            try
            {
                await GetClient<ActionClient>().AddActionConfigurationAsync(new NewActionConfiguration());
                context.dboAxisActionRules.Add(new dboAxisActionRule { UniqueKey = Guid.NewGuid(), Controller = UniqueKey, Name = $"Fire alarm override ({doorName})" });
                context.SaveChanges();
            }
            catch (Exception ex)
            {
                SiSession.LogException("Unable to create the fire alarm override", ex);
            }
        }
    }
}
