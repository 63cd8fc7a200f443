using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PriteTia.Communication.Device;

namespace PriteTia.Communication.Clients {
    
    /// <summary>
    /// Implementation of the device management API 
    /// </summary>
    public partial class DeviceClient : ClientBase<PriteTia.Communication.Device.DeviceClient, PriteTia.Communication.Device.Device>
    {

        public void SetUser(IEnumerable<Device.User> users)
        {
            // ToArray enumerates the sequence once, here, so a lazy query is not run again during
            // serialization; a null sequence throws ArgumentNullException before any request is
            // sent.
            var req = new SetUserRequest(users.ToArray());
            // The service call is made while building the argument, before CallWithRetry is
            // entered; the response is not used, and success is shown only by the absence of an
            // exception.
            var resp = CallWithRetry(Client.SetUser(req));

        }

        public async Task SetUserAsync(IEnumerable<Device.User> users)
        {
            // As in SetUser, a null sequence throws here, before the request task is created.
            var req = new SetUserRequest(users.ToArray());
            // The async call is started while building the argument, so CallWithRetryAsync
            // receives a task that is already running.
            var resp = await CallWithRetryAsync(Client.SetUserAsync(req));

        }

        public string GetWsdlUrl()
        {
            var req = new GetWsdlUrlRequest();
            var resp = CallWithRetry(Client.GetWsdlUrl(req));

            return resp.WsdlUrl;
        }

        public async Task<string> GetWsdlUrlAsync()
        {
            var req = new GetWsdlUrlRequest();
            var resp = await CallWithRetryAsync(Client.GetWsdlUrlAsync(req));

            return resp.WsdlUrl;
        }

#if REPEATS
        /// <summary>
        /// With no arguments, params passes an empty array rather than null, so the request always
        /// carries a categories array.
        /// </summary>
        public Capabilities GetCapabilities(params CapabilityCategory[] categories)
        {
            var req = new GetCapabilitiesRequest(categories);
            var resp = CallWithRetry(Client.GetCapabilities(req));

            return resp.Capabilities;
        }
#endif

        public async Task<Capabilities> GetCapabilitiesAsync(params CapabilityCategory[] categories)
        {
            var req = new GetCapabilitiesRequest(categories);
            var resp = await CallWithRetryAsync(Client.GetCapabilitiesAsync(req));

            return resp.Capabilities;
        }

        public HostnameInformation GetHostname()
        {
            // The response object is returned as received, with no copying or reshaping.
            var resp = CallWithRetry(Client.GetHostname());

            return resp;
        }

        public async Task<HostnameInformation> GetHostnameAsync()
        {

            var resp = await CallWithRetryAsync(Client.GetHostnameAsync());

            return resp;
        }


        public void SetHostname(string name)
        {
            var req = new SetHostnameRequest(name);
            var resp = CallWithRetry(Client.SetHostname(req));
        }

        public async Task SetHostnameAsync(string name)
        {
            var req = new SetHostnameRequest(name);
            var resp = await CallWithRetryAsync(Client.SetHostnameAsync(req));
        }

        public void SetHostnameFromDHCP(bool fromDHCP)
        {
            // The flag goes straight to the service; no request wrapper is built for this
            // operation.
            CallWithRetry(Client.SetHostnameFromDHCP(fromDHCP));
        }

        public async Task SetHostnameFromDHCPAsync(bool fromDHCP)
        {
            await CallWithRetryAsync(Client.SetHostnameFromDHCPAsync(fromDHCP));
        }

        public DNSInformation GetDNS()
        {
            var resp = CallWithRetry(Client.GetDNS());

            return resp;
        }


        public async Task<DNSInformation> GetDNSAsync()
        {

            var resp = await CallWithRetryAsync(Client.GetDNSAsync());

            return resp;
        }

        /// <summary>
        /// The three values are sent together in one request, so the DHCP flag, the search domains
        /// and the manual servers are always set at the same time.
        /// </summary>
        public void SetDNS(bool fromDhcp, string[] searchDomain, IPAddress[] dnsManual)
        {
            var req = new SetDNSRequest(fromDhcp, searchDomain, dnsManual);
            var resp = CallWithRetry(Client.SetDNS(req));
        }

        public async Task SetDNSAsync(bool fromDhcp, string[] searchDomain, IPAddress[] dnsManual)
        {
            var req = new SetDNSRequest(fromDhcp, searchDomain, dnsManual);
            var resp = await CallWithRetryAsync(Client.SetDNSAsync(req));
        }

        public NTPInformation GetNTP()
        {
            var resp = CallWithRetry(Client.GetNTP());

            return resp;
        }


        public async Task<NTPInformation> GetNTPAsync()
        {
            var resp = await CallWithRetryAsync(Client.GetNTPAsync());

            return resp;
        }

        public void SetNTP(bool fromDHCP, NetworkHost[] ntpManual)
        {
            var req = new SetNTPRequest(fromDHCP, ntpManual);
            var resp = CallWithRetry(Client.SetNTP(req));
        }

        public async Task SetNTPAsync(bool fromDHCP, NetworkHost[] ntpManual = null)
        {
            var req = new SetNTPRequest(fromDHCP, ntpManual);
            var resp = await CallWithRetryAsync(Client.SetNTPAsync(req));
        }

        public DynamicDNSInformation GetDynamicDNS()
        {
            var resp = CallWithRetry(Client.GetDynamicDNS());

            return resp;
        }


        public async Task<DynamicDNSInformation> GetDynamicDNSAsync()
        {
            var resp = await CallWithRetryAsync(Client.GetDynamicDNSAsync());

            return resp;
        }

        /// <summary>
        /// TTL is sent as a string, exactly as given; it is not parsed or range-checked here.
        /// </summary>
        public void SetDynamicDNS(DynamicDNSType Type, string Name, string TTL)
        {
            var req = new SetDynamicDNSRequest(Type, Name, TTL);
            var resp = CallWithRetry(Client.SetDynamicDNS(req));
        }

        public async Task SetDynamicDNSAsync(DynamicDNSType Type, string Name, string TTL)
        {
            var req = new SetDynamicDNSRequest(Type, Name, TTL);
            var resp = await CallWithRetryAsync(Client.SetDynamicDNSAsync(req));
        }

        public IEnumerable<NetworkInterface> GetNetworkInterfaces()
        {
            var req = new GetNetworkInterfacesRequest();

            var resp = CallWithRetry(Client.GetNetworkInterfaces(req));

            // The returned sequence is the array from the response, not a copy, so changes the
            // caller makes to it are changes to that object.
            return resp.NetworkInterfaces;
        }

        public async Task<IEnumerable<NetworkInterface>> GetNetworkInterfacesAsync()
        {
            var req = new GetNetworkInterfacesRequest();

            var resp = await CallWithRetryAsync(Client.GetNetworkInterfacesAsync(req));

            return resp.NetworkInterfaces;
        }

        /// <summary>
        /// The boolean comes straight from the service; this method neither reads nor changes it.
        /// </summary>
        public bool SetNetworkInterfaces(string interfaceToken, NetworkInterfaceSetConfiguration networkInterface)
        {
            var resp = CallWithRetry(Client.SetNetworkInterfaces(interfaceToken, networkInterface));

            return resp;

        }

        public async Task<bool> SetNetworkInterfacesAsync(string interfaceToken, NetworkInterfaceSetConfiguration networkInterface)
        {
            var resp = await CallWithRetryAsync(Client.SetNetworkInterfacesAsync(interfaceToken, networkInterface));

            return resp;

        }

        public IEnumerable<NetworkProtocol> GetNetworkProtocols()
        {
            var req = new GetNetworkProtocolsRequest();
            var resp = CallWithRetry(Client.GetNetworkProtocols(req));

            return resp.NetworkProtocols;
        }


        public async Task<IEnumerable<NetworkProtocol>> GetNetworkProtocolsAsync()
        {
            var req = new GetNetworkProtocolsRequest();
            var resp = await CallWithRetryAsync(Client.GetNetworkProtocolsAsync(req));

            return resp.NetworkProtocols;
        }

        public void SetNetworkProtocols(IEnumerable<NetworkProtocol> networkProtocols)
        {
            // The protocols are copied to an array here, so a null sequence throws before the call
            // is made.
            var req = new SetNetworkProtocolsRequest(networkProtocols.ToArray());
            var resp = CallWithRetry(Client.SetNetworkProtocols(req));
        }

        public async Task SetNetworkProtocolsAsync(IEnumerable<NetworkProtocol> networkProtocols)
        {
            var req = new SetNetworkProtocolsRequest(networkProtocols.ToArray());
            var resp = await CallWithRetryAsync(Client.SetNetworkProtocolsAsync(req));
        }

        public NetworkGateway GetNetworkDefaultGateway()
        {
            var resp = CallWithRetry(Client.GetNetworkDefaultGateway());

            return resp;
        }


        public async Task<NetworkGateway> GetNetworkDefaultGatewayAsync()
        {
            var resp = await CallWithRetryAsync(Client.GetNetworkDefaultGatewayAsync());

            return resp;
        }

        public void SetNetworkDefaultGateway(IEnumerable<string> IPv4Address, IEnumerable<string> IPv6Address)
        {
            // Both sequences are enumerated before the request is sent, so either one being null
            // throws even if the other holds addresses; pass an empty sequence to send no
            // addresses for that family.
            var req = new SetNetworkDefaultGatewayRequest(IPv4Address.ToArray(), IPv6Address.ToArray());
            var resp = CallWithRetry(Client.SetNetworkDefaultGateway(req));
        }

        public async Task SetNetworkDefaultGatewayAsync(IEnumerable<string> IPv4Address, IEnumerable<string> IPv6Address)
        {
            var req = new SetNetworkDefaultGatewayRequest(IPv4Address.ToArray(), IPv6Address.ToArray());
            var resp = await CallWithRetryAsync(Client.SetNetworkDefaultGatewayAsync(req));
        }

        public NetworkZeroConfiguration GetZeroConfiguration()
        {
            var resp = CallWithRetry(Client.GetZeroConfiguration());

            return resp;
        }

        public async Task<NetworkZeroConfiguration> GetZeroConfigurationAsync()
        {
            var resp = await CallWithRetryAsync(Client.GetZeroConfigurationAsync());

            return resp;
        }

        public void SetZeroConfiguration(string interfaceToken, bool enabled)
        {
            // The lambda defers the service call, so CallWithRetry can invoke it again on each
            // attempt instead of receiving a call that has already run.
            CallWithRetry(() => Client.SetZeroConfiguration(interfaceToken, enabled));
        }

        public async Task SetZeroConfigurationAsync(string interfaceToken, bool enabled)
        {
            // The lambda lets CallWithRetryAsync start a new task on each attempt instead of
            // awaiting one that has already started.
            await CallWithRetryAsync(() => Client.SetZeroConfigurationAsync(interfaceToken, enabled));
        }

        public IPAddressFilter GetIPAddressFilter()
        {
            var resp = CallWithRetry(Client.GetIPAddressFilter());

            return resp;
        }

        public async Task<IPAddressFilter> GetIPAddressFilterAsync()
        {
            var resp = await CallWithRetryAsync(Client.GetIPAddressFilterAsync());

            return resp;
        }

        public void SetIPAddressFilter(IPAddressFilter ipAddressFilter)
        {
            // The filter object is captured by the lambda, so every attempt sends the same
            // instance; changes made to it while retrying are sent on later attempts.
            CallWithRetry(() => Client.SetIPAddressFilter(ipAddressFilter));
        }

        public async Task SetIPAddressFilterAsync(IPAddressFilter ipAddressFilter)
        {
            await CallWithRetryAsync(() => Client.SetIPAddressFilterAsync(ipAddressFilter));
        }

        public void AddIPAddressFilter(IPAddressFilter ipAddressFilter)
        {
            // This filter is sent through the AddIPAddressFilter operation, which is separate from
            // SetIPAddressFilter, and it is passed the same way.
            CallWithRetry(() => Client.AddIPAddressFilter(ipAddressFilter));
        }

        public async Task AddIPAddressFilterAsync(IPAddressFilter ipAddressFilter)
        {
            await CallWithRetryAsync(() => Client.AddIPAddressFilterAsync(ipAddressFilter));
        }

        public void RemoveIPAddressFilter(IPAddressFilter ipAddressFilter)
        {
            // The filter is passed to the RemoveIPAddressFilter operation exactly as given.
            CallWithRetry(() => Client.RemoveIPAddressFilter(ipAddressFilter));
        }

        public async Task RemoveIPAddressFilterAsync(IPAddressFilter ipAddressFilter)
        {
            await CallWithRetryAsync(() => Client.RemoveIPAddressFilterAsync(ipAddressFilter));
        }

        public BinaryData GetAccessPolicy()
        {
            var resp = CallWithRetry(Client.GetAccessPolicy());

            return resp;
        }

        public async Task<BinaryData> GetAccessPolicyAsync()
        {
            var resp = await CallWithRetryAsync(Client.GetAccessPolicyAsync());

            return resp;
        }

        public void SetAccessPolicy(BinaryData policyFile)
        {
            // The policy is passed as the BinaryData object it is, with no conversion here.
            CallWithRetry(() => Client.SetAccessPolicy(policyFile));
        }

        public async Task SetAccessPolicyAsync(BinaryData policyFile)
        {
            await CallWithRetryAsync(() => Client.SetAccessPolicyAsync(policyFile));
        }

        /// <summary>
        /// Both validity bounds are passed on as they are; their order and DateTimeKind are not
        /// checked here.
        /// </summary>
        public Certificate CreateCertificate(string certificateId, string subject, System.DateTime validNotBefore, System.DateTime validNotAfter)
        {
            var req = new CreateCertificateRequest(certificateId, subject, validNotBefore, validNotAfter);
            var resp = CallWithRetry(Client.CreateCertificate(req));

            // The response property is named NvtCertificate, and here it holds the single created
            // certificate.
            return resp.NvtCertificate;
        }

        public async Task<Certificate> CreateCertificateAsync(string certificateId, string subject, System.DateTime validNotBefore, System.DateTime validNotAfter)
        {
            var req = new CreateCertificateRequest(certificateId, subject, validNotBefore, validNotAfter);
            var resp = await CallWithRetryAsync(Client.CreateCertificateAsync(req));

            return resp.NvtCertificate;
        }

        public IEnumerable<Certificate> GetCertificates()
        {
            var req = new GetCertificatesRequest();
            var resp = CallWithRetry(Client.GetCertificates(req));

            // Here the same NvtCertificate property name holds the full certificate array.
            return resp.NvtCertificate;
        }

        public async Task<IEnumerable<Certificate>> GetCertificatesAsync()
        {
            var req = new GetCertificatesRequest();
            var resp = await CallWithRetryAsync(Client.GetCertificatesAsync(req));

            return resp.NvtCertificate;
        }

        public IEnumerable<CertificateStatus> GetCertificatesStatus()
        {
            var req = new GetCertificatesStatusRequest();
            var resp = CallWithRetry(Client.GetCertificatesStatus(req));

            // The status array is returned as received, and it is not matched against
            // GetCertificates.
            return resp.CertificateStatus;
        }

    }
}
