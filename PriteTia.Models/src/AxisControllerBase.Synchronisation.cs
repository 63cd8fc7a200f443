using System;
using System.Threading.Tasks;
using Telerik.Windows.Controls.ScheduleView;
using System.Linq;
using PrilaRio.dnaFusion;
using PriteTia.Communication;
using PriteTia.Communication.Clients;
using PriteTia.Communication.EventLogger;
using PriteTia.Communication.Device;
using PriteTia.Communication.AccessControlAxis;
using PriteTia.Communication.IoConf;
using PriteTia.Communication.ServiceModel;
using Gurock.SmartInspect;
using DateTime = System.DateTime;
using DeviceClient = PriteTia.Communication.Clients.DeviceClient;
using TimeZone = PriteTia.Communication.Device.TimeZone;

namespace PriteTia.Models
{
    public abstract partial class AxisControllerBase<T> : NameTokenModel<string>, IAxisController where T : IControllerMessenger
    {
        public async Task DownloadStoredEventsNotification(EventLoggerClient wrapper = null)
        {
            SiSession.EnterMethod();

            // With no LastEvent nothing is fetched, so a controller that has never reported an
            // event gets no stored-event download.
            if (LastEvent != null)
            {
                SiSession.LogDateTime("LastEvent", (DateTime)LastEvent);
                
                // Starts one second after the last event so that event is not delivered a second
                // time; for example, a last event at 10:00:00 fetches from 10:00:01.
                var startTime = ((DateTime)LastEvent).AddSeconds(1);

                var client = wrapper ?? GetClient<EventLoggerClient>();
                var events = await client.FetchEventsAsync(startTime, DateTime.Now);

                var messages = events.Select(p => new NotificationMessage(p)).ToArray();

                SiSession.LogInt("Stored messages", messages.Length);

                // OnMessages is skipped when the device returns no events.
                if (messages.Any())
                {
                    OnMessages(messages);
                }
            }

            SiSession.LeaveMethod();
        }

        public async Task UpdateDeviceDate()
        {
            using (var context = DNAFusion.DbContext())
            {
                await SetDateTime(context);
            }
        }

        public async Task SetDateTime(DNAFusionDbContext context)
        {
            var controller = context.dboAxisControllers.FirstOrDefault(p => p.UniqueKey == UniqueKey);

            if (controller != null)
            {
                await SetDateTime(controller);
            }
        }

        public async Task SetDateTime(dboAxisController controller)
        {
            // Without a time zone nothing is changed on the device, not even the NTP setting.
            if (string.IsNullOrEmpty(controller.TimeZone))
            {
                SiSession.LogMessage("Controller does not have a time zone configured, aborting SetDateTime");
                return; //nothing configured, no point setting the time
            }

            var setDateType = SetDateTimeType.Manual;
            var client = GetClient<DeviceClient>();

            // TimeSetBy 1 turns on NTP on the device with no server list, so the device uses
            // whatever time servers it already has.
            if (controller.TimeSetBy == 1) //ntp
            {
                setDateType = SetDateTimeType.NTP;
                await client.SetNTPAsync(true); //turn it on
            }

            // TimeSetBy 2 sends the configured server as an IPv4 host with NTP from DHCP turned
            // off, and it still sends SetDateTimeType.NTP, so every path except an unset TimeSetBy
            // asks the device to follow a time server.
            if (controller.TimeSetBy == 2) //manual
            {
                var ntpServer = controller.TimeServer;
                // Stops before any date is sent, so with no server address the device clock is
                // left untouched.
                if (string.IsNullOrEmpty(ntpServer))
                {
                    SiSession.LogMessage("Controller configured for manual time server but an address is not provided");
                    return;
                }

                setDateType = SetDateTimeType.NTP;
                await client.SetNTPAsync(false, new NetworkHost[]
                    {
                        new NetworkHost { Type = NetworkHostType.IPv4, IPv4Address = ntpServer }
                    }
                );

                //the time here will be the current utc time - no point setting a timezone here because it
                //will always be utc time and the device will do the math with the daylight savings if needed.
            }

            // The date and time fields are built from UTC; the device applies TimeZone and the
            // daylight-savings flag to get local time.
            var now = DateTime.UtcNow;

            //timeSetBy will be 0 = manual

            var dateTime = new PriteTia.Communication.Device.DateTime();
            dateTime.Time = new Time { Hour = now.Hour, Minute = now.Minute, Second = now.Second }; //utc time
            dateTime.Date = new Date { Day = now.Day, Month = now.Month, Year = now.Year };
            var dateTimeZone = dateTime;
            var timeZone = new TimeZone { TZ = controller.TimeZone };

            // A null DaylightSavings column is sent as false.
            var daylightSavings = controller.DaylightSavings ?? false;

            try
            {
                // A failure here is only logged, so callers such as UpdateDeviceDate finish
                // normally even when the clock was not set.
                await client.SetSystemDateAndTimeAsync(setDateType, daylightSavings, timeZone, dateTimeZone);
            }
            catch (Exception ex)
            {
                SiSession.LogException(ex);
            }
        }

#if REPEATS
        public async Task ResetAndDownload()
        {
            SiSession.EnterMethod();

            // Settings are reset before the download so the download writes onto a cleared device.
            await ResetSettings();

            // An error while reading the IO configuration is logged and does not stop the
            // download.
            try
            {
                var configurations = await GetIOs();
            }
            catch (Exception ex)
            {
                SiSession.LogException(ex);
            }

            await Download();

            SiSession.LeaveMethod();
        }

        public virtual async Task Download()
        {
            SiSession.EnterMethod();

            using (var context = DNAFusion.DbContext())
            {
                await Download(context);
            }

            SiSession.LeaveMethod();
        }
#endif

        public virtual async Task Synchronise()
        {
            //nothing here
        }

        public async Task<string> GetMACAddress(PacsAxisClient wrapper = null)
        {
            var client = wrapper ?? GetClient<PacsAxisClient>();
            var configuration = await client.GetAccessControllerConfigurationsAsync();
            var match = configuration.FirstOrDefault(AccessControllerUniqueKeyConstraint);

            // Returns an empty string rather than null when no configuration matches this
            // controller.
            return match == null ? string.Empty : match.DeviceUUID;
        }

#if REPEATS
        public async Task<GetDeviceInformationResponse> GetDeviceInformation(DeviceClient wrapper = null)
        {
            var client = wrapper ?? GetClient<DeviceClient>();
            var information = await client.GetDeviceInformationAsync();

            return information;
        }
#endif
    }
}
