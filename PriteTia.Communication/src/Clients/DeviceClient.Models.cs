using System;
using System.Linq;
using System.Threading.Tasks;
using PriteTia.Communication.Device;

namespace PriteTia.Communication.Clients
{
    /// <summary>
    /// The constructors and the device calls that the controller models make.
    /// </summary>
    public partial class DeviceClient
    {
        public DeviceClient(IAxisController axisController) : base(axisController)
        {
        }

        /// <summary>
        /// A client with its own message encoding (MTOM for the firmware upload).
        /// </summary>
        public DeviceClient(IAxisController axisController, MessageEncoding messageEncoding) : base(axisController, messageEncoding)
        {
        }

        public async Task<GetDeviceInformationResponse> GetDeviceInformationAsync()
        {
            var request = new GetDeviceInformationRequest();
            return await CallWithRetryAsync(() => Client.GetDeviceInformationAsync(request)).ConfigureAwait(false);
        }

        /// <summary>
        /// The device service's information (manufacturer, model, firmware, serial number, hardware id).
        /// </summary>
        public Task<GetDeviceInformationResponse> GetServiceDeviceInfo()
        {
            return GetDeviceInformationAsync();
        }

        public async Task<DeviceServiceCapabilities> GetServiceCapabilitiesAsync()
        {
            return await CallWithRetryAsync(() => Client.GetServiceCapabilitiesAsync()).ConfigureAwait(false);
        }

        public async Task SetSystemDateAndTimeAsync(SetDateTimeType dateTimeType, bool daylightSavings, Device.TimeZone timeZone, Device.DateTime utcDateTime)
        {
            await CallWithRetryAsync(() => Client.SetSystemDateAndTimeAsync(dateTimeType, daylightSavings, timeZone, utcDateTime)).ConfigureAwait(false);
        }

        /// <summary>
        /// Sends the firmware as an attachment and returns the device's message.
        /// </summary>
        public async Task<string> UpgradeSystemFirmwareAsync(AttachmentData firmware)
        {
            return await CallWithRetryAsync(() => Client.UpgradeSystemFirmwareAsync(firmware)).ConfigureAwait(false);
        }

        /// <summary>
        /// Sets the device clock by hand to the given time (sent as UTC), with the time zone name
        /// and the daylight-saving flag.
        /// </summary>
        public Task SetDateTime(System.DateTime dateTime, string timeZone, bool isDst)
        {
            var utc = dateTime.ToUniversalTime();
            var utcDateTime = new Device.DateTime
            {
                Date = new Date { Year = utc.Year, Month = utc.Month, Day = utc.Day },
                Time = new Time { Hour = utc.Hour, Minute = utc.Minute, Second = utc.Second }
            };

            return SetSystemDateAndTimeAsync(SetDateTimeType.Manual, isDst, new Device.TimeZone { TZ = timeZone }, utcDateTime);
        }

        /// <summary>
        /// The device clock in UTC, or null when the device reports no UTC time.
        /// </summary>
        public async Task<System.DateTime?> GetDeviceDateTime()
        {
            var utc = (await GetSystemDateAndTime().ConfigureAwait(false))?.UTCDateTime;
            if (utc?.Date == null || utc.Time == null)
                return null;

            return new System.DateTime(utc.Date.Year, utc.Date.Month, utc.Date.Day, utc.Time.Hour, utc.Time.Minute, utc.Time.Second, DateTimeKind.Utc);
        }

        /// <summary>
        /// The device's UUID: the GUID of its endpoint reference.
        /// </summary>
        public async Task<string> GetDeviceUuid()
        {
            var response = await GetEndpointReferenceAsync().ConfigureAwait(false);
            return response?.GUID;
        }

        /// <summary>
        /// True when the device answers a call that needs the controller's address and account
        /// (its device information); false when the call fails or is given up.
        /// </summary>
        public async Task<bool> TestConnectivity()
        {
            try
            {
                return await GetDeviceInformationAsync().ConfigureAwait(false) != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Keeps the device at the address the controller reaches it on: the interface that holds
        /// that IPv4 address gets it as its manual address, with DHCP off. An interface that does
        /// not hold the address is left as it is.
        /// </summary>
        public async Task SetNetworkInterface()
        {
            var host = AxisController.Uri.Host;
            var interfaces = await GetNetworkInterfacesAsync().ConfigureAwait(false);

            foreach (var networkInterface in interfaces ?? Enumerable.Empty<NetworkInterface>())
            {
                var config = networkInterface.IPv4?.Config;
                var address = config?.FromDHCP?.Address == host
                    ? config.FromDHCP
                    : config?.Manual?.FirstOrDefault(p => p.Address == host);
                if (address == null)
                    continue;

                await SetNetworkInterfacesAsync(networkInterface.token, new NetworkInterfaceSetConfiguration
                {
                    Enabled = true,
                    EnabledSpecified = true,
                    IPv4 = new IPv4NetworkInterfaceSetConfiguration
                    {
                        Enabled = true,
                        EnabledSpecified = true,
                        Manual = new[] { new PrefixedIPv4Address { Address = address.Address, PrefixLength = address.PrefixLength } },
                        DHCP = false,
                        DHCPSpecified = true
                    }
                }).ConfigureAwait(false);
            }
        }
    }
}
