// Stand-in for a reader (a device) that the commissioning tool (004) finds and configures, plus the
// connection test's host and, when asked, a DNS server for the name lookup. Run it on loopback
// (127.0.0.2) or inside a network namespace; see the README.
using System;
using System.Net;

namespace ReaderStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var options = new ReaderOptions();
            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    string value = i + 1 < args.Length ? args[i + 1] : null;
                    switch (args[i])
                    {
                        case "--ip": options.Address = IPAddress.Parse(value); i++; break;
                        case "--broadcast": options.Broadcast = IPAddress.Parse(value); i++; break;
                        case "--mac": options.Mac = ParseMac(value); i++; break;
                        case "--model": options.Model = value; i++; break;
                        case "--version": options.Version = value; i++; break;
                        case "--server-port": options.ServerPort = ushort.Parse(value); i++; break;
                        case "--host-port": options.HostPort = int.Parse(value); i++; break;
                        case "--host-ip": options.HostAddress = IPAddress.Parse(value); i++; break;
                        case "--dns-name":
                            string[] pair = value.Split('=');
                            options.DnsNames[pair[0].ToLowerInvariant().TrimEnd('.')] = IPAddress.Parse(pair[1]);
                            i++;
                            break;
                        case "--restart-seconds": options.RestartSeconds = int.Parse(value); i++; break;
                        default: throw new ArgumentException("unknown option " + args[i]);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("usage: ReaderStandIn [--ip 127.0.0.2] [--broadcast ADDRESS] [--mac 00:18:C8:00:00:01]"
                    + " [--model P3|P4|B1|B2] [--version 42.15] [--server-port 10001] [--host-port 55533 [--host-ip 127.0.0.1]]"
                    + " [--dns-name NAME=ADDRESS ...] [--restart-seconds 2]");
                return 2;
            }

            var reader = new Reader(options, Console.WriteLine);
            reader.Start();
            Console.WriteLine("Reader stand-in {0} ({1}, {2}) on {3}: UDP/TCP 30718, control ports {4}-{5}{6}{7}. Ctrl+C stops it.",
                BitConverter.ToString(options.Mac), options.Model, options.Version, options.Address, options.ServerPort, options.ServerPort + 2,
                options.HostPort > 0 ? ", host " + options.HostAddress + ":" + options.HostPort : "",
                options.DnsNames.Count > 0 ? ", DNS " + options.Address + ":53" : "");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            return 0;
        }

        static byte[] ParseMac(string text)
        {
            string[] parts = text.Split(':', '-');
            var mac = new byte[6];
            for (int i = 0; i < 6; i++)
            {
                mac[i] = Convert.ToByte(parts[i], 16);
            }
            return mac;
        }
    }
}
