/*
 * Sends time schedules to the controller through a schedule client, removes schedules that are not
 * in use, and detects and performs firmware upgrades. Every schedule call uses the passed client
 * or, when it is null, one from GetClient<ScheduleClient>(). DownloadTimeSchedules calls
 * LoadTimeSchedulesFromDatabase, then sends the Schedules collection in one batch; if that throws,
 * it sends each schedule on its own so one failure does not stop the rest. UpgradeFirmwareVapix
 * builds an upgrade URI from the controller's Uri and uploads a firmware file with the
 * controller's Username and Password.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Net;
using System.ServiceModel;
using System.Net.NetworkInformation;
using System.ServiceModel.Channels;
using System.Security.Cryptography;

using PriteTia.Communication;
using PriteTia.Communication.Device;
using PriteTia.Communication.Event;
using PriteTia.Communication.Clients;
using PriteTia.Communication.Schedule;

using PrilaRio.dnaFusion;
using Gurock.SmartInspect;

namespace PriteTia.Models
{
    public abstract partial class AxisControllerBase<T> : NameTokenModel<string>, IAxisController
        where T : IControllerMessenger
    {
        public async Task<IEnumerable<string>> SetSchedule(Schedule schedule)
        {
            return await SetSchedule(null, schedule);
        }
        public async Task<IEnumerable<string>> SetSchedule(ScheduleClient wrapper, Schedule schedule)
        {
            // The single schedule is wrapped in a one-element array so the same batch call serves
            // one schedule or many.
            return await (wrapper ?? GetClient<ScheduleClient>()).SetScheduleAsync(new[] { schedule });
        }

        public async Task<IEnumerable<string>> SetSchedules(params Schedule[] schedules)
        {
            return await SetSchedulesAsync(null, schedules);
        }
        public async Task<IEnumerable<string>> SetSchedulesAsync(ScheduleClient wrapper, params Schedule[] schedules)
        {
            return await (wrapper ?? GetClient<ScheduleClient>()).SetScheduleAsync(schedules);
        }

        public async void RemoveUnusedSchedulesAsync(ScheduleClient wrapper, params string[] ids)
        {
            // Keeps an id if no AxisStock.Schedules entry has it as token, or if
            // AxisStock.UnusedSchedules lists it. Example: ids {"a","b"}, tokens {"a"}, unused {}
            // gives only "b".
            var identifiers = ids.Where(p =>
            {
                return !AxisStock.Schedules.Select(s => s.token).Contains(p) ||
                        AxisStock.UnusedSchedules.Contains(p);
            }).ToArray();
            // With nothing left to remove, no client is fetched and no call is made.
            if (identifiers.Any())
                await (wrapper ?? GetClient<ScheduleClient>()).RemoveScheduleAsync(identifiers);
        }

        public async Task DownloadTimeSchedules()
        {
            SiSession.EnterMethod(Level.Debug, this, "DownloadTimeSchedules");
            // The context stays open until the awaited overload finishes, then is disposed.
            using (var context = DNAFusion.DbContext())
            {
                await DownloadTimeSchedules(context);
            }
            SiSession.LeaveMethod(Level.Debug, this, "DownloadTimeSchedules");
        }

        public async Task DownloadTimeSchedules(DNAFusionDbContext context)
        {
            SiSession.EnterMethod(Level.Debug, this, "DownloadTimeSchedules");

            // This runs outside the try, so its exceptions reach the caller rather than triggering
            // the per-schedule fallback.
            LoadTimeSchedulesFromDatabase(context);

            try
            {
                SiSession.LogMessage("Sending time schedules all at once.");
                // On success the method returns here and skips the one-by-one pass.
                await SetSchedules(Schedules.ToArray());
                SiSession.LeaveMethod(Level.Debug, this, "DownloadTimeSchedules");
                return;
            }
            catch (Exception ex)
            {
                // Any batch failure is only logged, and control falls through to sending schedules
                // individually.
                SiSession.LogException(ex);
            }

            SiSession.LogMessage("Unable to send all time schedules at once. Sending individually");
            // Cycle through each of the downloaded schedules sending them individually
            // until they are all accounted for.
            foreach (var schedule in Schedules)
            {
                // Each schedule has its own try, so a failure is logged and the loop moves on; the
                // caller is not told which schedules failed.
                try
                {
                    SiSession.LogMessage("Sending time schedule ({0}: {1})", schedule.token, schedule.Name);
                    await SetSchedule(schedule);
                }
                catch (Exception ex)
                {
                    SiSession.LogException("Unable to send individual time schedule", ex);
                }
            }
            SiSession.LeaveMethod(Level.Debug, this, "DownloadTimeSchedules");
        }

        public async Task<SupportedFirmwareUpgradeModes> GetSupportedFirmwareUpgradeModes()
        {
            // Get the device capabilities
            var capabilities = await GetCapabilities(
                null,
                CapabilityCategory.Device
            );

            // Did we get any capabilities?
            if (capabilities != null)
            {
                // Store a reference to the device service
                var device = capabilities.Device;

                // Do we support virtual firmware upgrade (3.5.3)?
                var deviceSystem = device.System;
                var hasVirtualFirmwareUpgrade = false;
                // Takes the highest supported version; a null list gives null, which skips the
                // service capabilities query below.
                var onvifVersion = (deviceSystem.SupportedVersions == null) ? null :
                    deviceSystem.SupportedVersions.Max();
                // Only devices reporting v2_1 or later are asked for service capabilities.
                if (onvifVersion != null && onvifVersion >= OnvifVersion.v2_1)
                {
                    // Get the service capabilities
                    var deviceCapabilities = await GetServiceCapabilities(null);
                    if (deviceCapabilities != null && deviceCapabilities.System != null)
                    {
                        // HTTP upgrade counts as supported only when the flag is both marked as
                        // specified and true.
                        hasVirtualFirmwareUpgrade = deviceCapabilities.System.HttpFirmwareUpgradeSpecified &&
                            deviceCapabilities.System.HttpFirmwareUpgrade;
                    }
                }

                // Vapix is reported as true whenever device capabilities were returned.
                return new SupportedFirmwareUpgradeModes
                {
                    Mtom = deviceSystem.FirmwareUpgrade,
                    Http = hasVirtualFirmwareUpgrade,
                    Vapix = true
                };
            }

            // With no capabilities, every mode keeps its default value.
            return new SupportedFirmwareUpgradeModes();
        }

        protected async Task<byte[]> UpgradeFirmwareVapix(string firmware)
        {
            // Build the device upgrade URI.
            var deviceUriBuilder = new UriBuilder(Uri);
            // Only the path and query change, so the scheme, host and port of Uri are kept.
            deviceUriBuilder.Path = "/axis-cgi/admin/firmwareupgrade.cgi";
            deviceUriBuilder.Query = "type=normal";

            return await UpgradeFirmware(deviceUriBuilder.Uri, firmware);
        }

        protected async Task<byte[]> UpgradeFirmware(Uri uri, string firmware)
        {
            using (var client = new WebClient())
            {
                client.Credentials = new NetworkCredential(Username, Password);
                // The firmware argument is a local file path; the returned bytes are the server's
                // response body.
                return await client.UploadFileTaskAsync(uri, firmware);
            }
        }
    }
}
