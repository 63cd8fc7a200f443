using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using PriteTia.Communication.Device;

namespace PriteTia.Communication.Clients
{
	public partial class DeviceClient : ClientBase<Device.DeviceClient, Device.Device>
	{
		public async Task<DynamicDNSInformation> GetDynamicDnsAsync()
		{
			// The service call is started before CallWithRetryAsync receives it. Every method in
			// this class passes the running task this way, not a way to start the call again.
			DynamicDNSInformation result = await CallWithRetryAsync(Client.GetDynamicDNSAsync());

			return result;
		}

		public async Task SetDynamicDnsAsync(DynamicDNSType type, string name, string ttl)
		{
			SetDynamicDNSRequest requestParams = new SetDynamicDNSRequest(type, name, ttl);

			await CallWithRetryAsync(Client.SetDynamicDNSAsync(requestParams));
		}

#if REPEATS
		public async Task<IEnumerable<NetworkInterface>> GetNetworkInterfacesAsync()
		{
			GetNetworkInterfacesRequest requestParams = new GetNetworkInterfacesRequest();

			// Only the interface list is returned, and the rest of the response is dropped.
			GetNetworkInterfacesResponse response = await CallWithRetryAsync(Client.GetNetworkInterfacesAsync(requestParams));

			return response.NetworkInterfaces;
		}
#endif

#if REPEATS
		public async Task<bool> SetNetworkInterfacesAsync(string interfaceToken, NetworkInterfaceSetConfiguration networkInterface)
		{
			bool result = await CallWithRetryAsync(Client.SetNetworkInterfacesAsync(interfaceToken, networkInterface));

			return result;
		}
#endif

#if REPEATS
		public async Task<IEnumerable<NetworkProtocol>> GetNetworkProtocolsAsync()
		{
			GetNetworkProtocolsRequest requestParams = new GetNetworkProtocolsRequest();

			// Only the protocol list is returned, and the rest of the response is dropped.
			GetNetworkProtocolsResponse response = await CallWithRetryAsync(Client.GetNetworkProtocolsAsync(requestParams));

			return response.NetworkProtocols;
		}
#endif

#if REPEATS
		public async Task SetNetworkProtocolsAsync(IEnumerable<NetworkProtocol> networkProtocols)
		{
			// The protocols are copied with ToArray first, so a null sequence throws before the
			// request is built. Later changes to the caller's collection do not change the array
			// that was sent.
			SetNetworkProtocolsRequest requestParams = new SetNetworkProtocolsRequest(networkProtocols.ToArray());

			await CallWithRetryAsync(Client.SetNetworkProtocolsAsync(requestParams));
		}
#endif

#if REPEATS
		public async Task<NetworkGateway> GetNetworkDefaultGatewayAsync()
		{
			NetworkGateway response = await CallWithRetryAsync(Client.GetNetworkDefaultGatewayAsync());

			return response;
		}
#endif

#if REPEATS
		public async Task SetNetworkDefaultGatewayAsync(IEnumerable<string> IPv4Address, IEnumerable<string> IPv6Address)
		{
			// Both address lists are copied with ToArray before any request is sent, so a null
			// list throws ArgumentNullException here and nothing reaches the device. Pass an empty
			// sequence to leave one address family unset.
			SetNetworkDefaultGatewayRequest requestParams = new SetNetworkDefaultGatewayRequest(IPv4Address.ToArray(), IPv6Address.ToArray());

			await CallWithRetryAsync(Client.SetNetworkDefaultGatewayAsync(requestParams));
		}
#endif

#if REPEATS
		public async Task<NetworkZeroConfiguration> GetZeroConfigurationAsync()
		{
			NetworkZeroConfiguration response = await CallWithRetryAsync(Client.GetZeroConfigurationAsync());

			return response;
		}
#endif

#if REPEATS
		public async Task SetZeroConfigurationAsync(string interfaceToken, bool enabled)
		{
			await CallWithRetryAsync(Client.SetZeroConfigurationAsync(interfaceToken, enabled));
		}
#endif

		public async Task<IPAddressFilter> GetIpFilterAsync()
		{
			IPAddressFilter response = await CallWithRetryAsync(Client.GetIPAddressFilterAsync());

			return response;
		}

		public async Task SetIpFilterAsync(IPAddressFilter ipAddressFilter)
		{
			await CallWithRetryAsync(Client.SetIPAddressFilterAsync(ipAddressFilter));
		}

		public async Task AddIpAddressFilterAsync(IPAddressFilter ipAddressFilter)
		{
			await CallWithRetryAsync(Client.AddIPAddressFilterAsync(ipAddressFilter));
		}
	}
}
