/*
 * Wraps access-control service calls for this axis controller. Each method builds or forwards a
 * request, sends it through the client the caller passes or, when that is null, one from
 * GetClient, and returns the service's reply. The single-profile setters funnel into
 * SetAccessProfiles, and SetAccessController and UpdateAxisConfig stamp requests with this
 * controller's Token, Name and DeviceUuid. Only GetAccessProfile logs failures; the others let
 * exceptions reach the caller unlogged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriteTia.Communication;
using PriteTia.Communication.AccessControl;
using PriteTia.Communication.AccessControlAxis;
using PriteTia.Communication.Clients;
using PriteTia.Communication.IdPointAxis;
using PriteTia.Communication.IoConf;
using PriteTia.Models;
using IdData = PriteTia.Communication.IdPointAxis.IdData;

namespace PriteTia.Models {
    /// <summary>
    /// Axis controller base class
    /// </summary>
    /// <typeparam name="T">client DLL instance type</typeparam>
    public abstract partial class AxisControllerBase<T> : NameTokenModel<string>, IAxisController where T : IControllerMessenger {
        public async Task<AccessProfile> GetAccessProfile(PacsClient wrapper, string id) {
            try {
                // A null wrapper means a fresh client from GetClient is used. Any failure,
                // including a faulted call, is logged and rethrown; null means the profile is absent.
                var result = await (wrapper ?? GetClient<PacsClient>()).GetAccessProfileAsync(new[] { id });
                // Only the first returned profile is kept, even if the service sends several.
                return result?.FirstOrDefault();
            }
            catch (Exception ex) {
                SiSession.LogException(ex);
                throw;
            }
        }
        public async Task<string> SetAccessProfile(AccessProfile profile) =>
            await SetAccessProfile(null, profile);
        public async Task<string> SetAccessProfile(PacsClient wrapper, AccessProfile profile) {
            // The profile goes out as a one-element array, and the first returned string comes
            // back, or null when the reply is empty.
            var result = await SetAccessProfiles(wrapper, new AccessProfile[] { profile });
            return result.FirstOrDefault();
        }
        public async Task<IEnumerable<string>> SetAccessProfiles(params AccessProfile[] profiles) =>
            await SetAccessProfiles((PacsClient)null, profiles);
        public async Task<IEnumerable<string>> SetAccessProfiles(PacsClient wrapper = null, params AccessProfile[] profiles) =>
            await (wrapper ?? GetClient<PacsClient>()).SetAccessProfileAsync(profiles);
        public async Task<IEnumerable<string>> SetAccessController(params string[] accessPoints) =>
            await SetAccessController((PacsClient)null, accessPoints);
        public async Task<IEnumerable<string>> SetAccessController(PacsClient wrapper = null, params string[] accessPoints) {
            // A null accessPoints becomes an empty array, so the request always carries a list.
            var controller = new AccessController {
                AccessPoint = accessPoints ?? new string[0],
                token = Token,
                Name = Name
            };
            var result = await (wrapper ?? GetClient<PacsClient>()).SetAccessControllerAsync(new[] { controller });
            return result;
        }
        public async Task UpdateAxisConfig(PacsAxisClient wrapper = null) {
            // One configuration pairs this controller's Token with its DeviceUuid.
            await (wrapper ?? GetClient<PacsAxisClient>()).SetAccessControllerConfigurationAsync(new[] { new AccessControllerConfiguration { 
                token = Token,
                DeviceUUID = DeviceUuid
            } });
        }
        public async Task<AccessController> GetDeviceToken(PacsClient wrapper = null) {
            var result = await (wrapper ?? GetClient<PacsClient>()).GetAccessControllersAsync();
            // This prefers the entry that IsOwnController accepts and otherwise falls back to the
            // first listed controller. It yields null when the list is empty.
            var own = result.FirstOrDefault(IsOwnController);
            return own ?? result.FirstOrDefault();
        }
        public async Task<IEnumerable<IdData>> GetLastCredential(string token) =>
             await (GetClient<IdPointAxisClient>()).GetLastCredentialAsync(token);
        public async Task<IEnumerable<IoInfo>> ControlIo(IoConfClient wrapper, params IoConfiguration[] configurations) =>
            await (wrapper ?? GetClient<IoConfClient>()).ControlIO(configurations);
    }
}
