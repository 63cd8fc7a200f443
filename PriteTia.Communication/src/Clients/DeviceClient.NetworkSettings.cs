using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriteTia.Communication.Device;

namespace PriteTia.Communication.Clients
{
    /// <summary>
    /// Provides methods for working with the device's service.
    /// </summary>
    public partial class DeviceClient : ClientBase<Device.DeviceClient, Device.Device>
    {
#if REPEATS
        /// <summary>
        /// Set's the device's new hostname.
        /// </summary>
        /// <param name="name">The hostname to set.</param>
        /// <exception cref="TimeoutException">Thrown when the device has not responded within the configured connection timeout.</exception>
        /// <exception cref="FaultException">Thrown when the device encounters an issue with processing the request.</exception>
        public async Task SetHostname(string name)
        {
            var request = new SetHostnameRequest(name);
            // The device operation starts when Client.SetHostnameAsync is evaluated as the
            // argument, which happens before CallWithRetryAsync runs. The wrapper receives a task
            // that is already running.
            await CallWithRetryAsync(Client.SetHostnameAsync(request));
        }
#endif

#if REPEATS
        /// <summary>
        /// Gets the device's configured hostname.
        /// </summary>
        /// <exception cref="TimeoutException">Thrown when the device has not responded within the configured connection timeout.</exception>
        /// <exception cref="FaultException">Thrown when the device encounters an issue with processing the request.</exception>
        public async Task<HostnameInformation> GetHostname()
        {
            return await CallWithRetryAsync(Client.GetHostnameAsync());
        }
#endif

#if REPEATS
        /// <summary>
        /// Set's the device's hostname configuration to use the host name assigned via DHCP.
        /// </summary>
        /// <param name="fromDHCP">DHCP controled or not.</param>
        /// <exception cref="TimeoutException">Thrown when the device has not responded within the configured connection timeout.</exception>
        /// <exception cref="FaultException">Thrown when the device encounters an issue with processing the request.</exception>
        public async Task SetHostnameFromDHCP(bool fromDHCP)
        {
            // The boolean is sent directly, with no request wrapper, so passing false switches the
            // hostname away from DHCP control.
            await CallWithRetryAsync(Client.SetHostnameFromDHCPAsync(fromDHCP));
        }
#endif

#if REPEATS
        /// <summary>
        /// Gets the device's DNS configuration.
        /// </summary>
        /// <exception cref="TimeoutException">Thrown when the device has not responded within the configured connection timeout.</exception>
        /// <exception cref="FaultException">Thrown when the device encounters an issue with processing the request.</exception>
        public async Task<DNSInformation> GetDNS()
        {
            return await CallWithRetryAsync(Client.GetDNSAsync());
        }
#endif

#if REPEATS
        /// <summary>
        /// Sets the device's DNS configuration.
        /// </summary>
        /// <param name="fromDhcp">DHCP contoled or not.</param>
        /// <param name="searchDomain">The search domain(s) of the host that is requesting the service.</param>
        /// <param name="dnsManual">The DNS servers contacted to resolve the host that is requesting the service.</param>
        /// <exception cref="TimeoutException">Thrown when the device has not responded within the configured connection timeout.</exception>
        /// <exception cref="FaultException">Thrown when the device encounters an issue with processing the request.</exception>
        public async Task SetDNS(bool fromDhcp, string[] searchDomain, IPAddress[] dnsManual)
        {
            // The DHCP flag, the search domains and the manual servers go to the device together
            // in one request. These arrays are passed by reference and are not copied.
            var request = new SetDNSRequest(fromDhcp, searchDomain, dnsManual);
            await CallWithRetryAsync(Client.SetDNSAsync(request));
        }
#endif

#if REPEATS
        /// <summary>
        /// Gets the device's NTP configuration.
        /// </summary>
        /// <exception cref="TimeoutException">Thrown when the device has not responded within the configured connection timeout.</exception>
        /// <exception cref="FaultException">Thrown when the device encounters an issue with processing the request.</exception>
        public async Task<NTPInformation> GetNTP()
        {
            return await CallWithRetryAsync(Client.GetNTPAsync());
        }
#endif

#if REPEATS
        /// <summary>
        /// Sets the device's NTP configuration.
        /// </summary>
        /// <param name="fromDHCP">DHCP controleed or not.</param>
        /// <param name="ntpManual">The network addresses of the Network Time Protocol (NTP) servers to be contacted.</param>
        /// <exception cref="TimeoutException">Thrown when the device has not responded within the configured connection timeout.</exception>
        /// <exception cref="FaultException">Thrown when the device encounters an issue with processing the request.</exception>
        public async Task SetNTP(bool fromDHCP, NetworkHost[] ntpManual)
        {
            // The DHCP flag and the manual NTP hosts are sent together in one request, and the
            // array is passed exactly as the caller supplied it.
            var request = new SetNTPRequest(fromDHCP, ntpManual);
            await CallWithRetryAsync(Client.SetNTPAsync(request));
        }
#endif

#if REPEATS
        /// <summary>
        /// Gets the device's DynamicDNS configuration.
        /// </summary>
        /// <exception cref="TimeoutException">Thrown when the device has not responded within the configured connection timeout.</exception>
        /// <exception cref="FaultException">Thrown when the device encounters an issue with processing the request.</exception>
        public async Task<DynamicDNSInformation> GetDynamicDNS()
        {
            return await CallWithRetryAsync(Client.GetDynamicDNSAsync());
        }
#endif

        /// <summary>
        /// Gets all the device's users and their capabiilities.
        /// </summary>
        /// <exception cref="TimeoutException">Thrown when the device has not responded within the configured connection timeout.</exception>
        /// <exception cref="FaultException">Thrown when the device encounters an issue with processing the request.</exception>
        public async Task<Device.User[]> GetUsers()
        {
            // Only the User array is taken from the response. Any other data in the response
            // object is not returned to the caller.
            return (await CallWithRetryAsync(Client.GetUsersAsync(new GetUsersRequest()))).User;
        }

        /// <summary>
        /// Creates the specified users on the device.
        /// </summary>
        /// <param name="users">The users to add.</param>
        /// <exception cref="TimeoutException">Thrown when the device has not responded within the configured connection timeout.</exception>
        /// <exception cref="FaultException">Thrown when the device encounters an issue with processing the request.</exception>
        public async Task CreateUsers(IEnumerable<Device.User> users)
        {
            // ToArray enumerates the caller's sequence exactly once, before anything is sent, so a
            // lazy query is evaluated here and later changes to its source do not affect this
            // request. A null sequence throws ArgumentNullException here, before any network call.
            // An empty sequence becomes an empty array and is still sent.
            var request = new CreateUsersRequest(users.ToArray());
            await CallWithRetryAsync(Client.CreateUsersAsync(request));
        }

        /// <summary>
        /// Deletes the specified users from the device.
        /// </summary>
        /// <param name="userNames">The names of the users to delete.</param>
        /// <exception cref="TimeoutException">Thrown when the device has not responded within the configured connection timeout.</exception>
        /// <exception cref="FaultException">Thrown when the device encounters an issue with processing the request.</exception>
        public async Task DeleteUsers(IEnumerable<string> userNames)
        {
            // The names are copied into an array before the request is built, so the sequence is
            // enumerated once. A null sequence fails here with ArgumentNullException, before any
            // network call. Duplicate names are passed through unchanged.
            var request = new DeleteUsersRequest(userNames.ToArray());
            await CallWithRetryAsync(Client.DeleteUsersAsync(request));
        }

#if REPEATS
        /// <summary>
        /// Sets users with specified configuration to the device.
        /// </summary>
        /// <param name="users">The users to set.</param>
        /// <exception cref="TimeoutException">Thrown when the device has not responded within the configured connection timeout.</exception>
        /// <exception cref="FaultException">Thrown when the device encounters an issue with processing the request.</exception>
        public async Task SetUser(IEnumerable<Device.User> users)
        {
            // The whole set of users is copied into one array and sent in a single request. A null
            // sequence throws ArgumentNullException before the device is contacted, and an empty
            // one sends an empty array.
            var request = new SetUserRequest(users.ToArray());
            await CallWithRetryAsync(Client.SetUserAsync(request));
        }
#endif

        /// <summary>
        /// Gets the device's services and connection points.
        /// </summary>
        /// <param name="categories">Category(s) of services that are of interest.</param>
        /// <exception cref="TimeoutException">Thrown when the device has not responded within the configured connection timeout.</exception>
        /// <exception cref="FaultException">Thrown when the device encounters an issue with processing the request.</exception>
        public async Task<Capabilities> GetCapabilities(CapabilityCategory[] categories)
        {
            var request = new GetCapabilitiesRequest(categories);
            // The categories array is passed to the request exactly as given, so the caller
            // controls which categories the device is asked about.
            var response = await CallWithRetryAsync(Client.GetCapabilitiesAsync(request));
            // Only the Capabilities part of the response is returned to the caller.
            return response.Capabilities;
        }

#if REPEATS
        /// <summary>
        /// Gets the URL of the device's WSDL.
        /// </summary>
        /// <exception cref="TimeoutException">Thrown when the device has not responded within the configured connection timeout.</exception>
        /// <exception cref="FaultException">Thrown when the device encounters an issue with processing the request.</exception>
        public async Task<string> GetWsdlUrl()
        {
            var request = new GetWsdlUrlRequest();
            // The request is built with no arguments, and only the WsdlUrl string is taken from
            // the response.
            var response = await CallWithRetryAsync(Client.GetWsdlUrlAsync(request));
            return response.WsdlUrl;
        }
#endif
    }
}
