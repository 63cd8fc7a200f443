// Stand-in for JHSoftware.DnsClient (not served on NuGet): only the members the connection test
// calls. The lookup is handed on to the served DnsClient package and asks only the DNS servers
// given in RequestOptions (UDP/TCP port 53).
using System.Linq;
using System.Net;

namespace JHSoftware
{
    public static class DnsClient
    {
        public enum IPVersion
        {
            IPv4
        }

        public class RequestOptions
        {
            public IPAddress[] DnsServers;
        }

        /// <summary>
        /// Returns the host's IPv4 addresses (A records) as the given servers answer them.
        /// </summary>
        public static IPAddress[] LookupHost(string hostName, IPVersion ipVersion, RequestOptions options)
        {
            var lookupOptions = new global::DnsClient.LookupClientOptions(options.DnsServers)
            {
                UseCache = false,
                Retries = 1,
                Timeout = System.TimeSpan.FromSeconds(2),
                ThrowDnsErrors = true
            };
            var client = new global::DnsClient.LookupClient(lookupOptions);
            var response = client.Query(hostName, global::DnsClient.QueryType.A);
            return response.Answers.OfType<global::DnsClient.Protocol.ARecord>().Select(record => record.Address).ToArray();
        }
    }
}
