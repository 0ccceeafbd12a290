using System.Collections.Generic;
using System.IO;
using System.Linq;

// Stands in for WMI's Win32_NetworkProtocol class: the IP transport protocols (TCP, UDP and raw IP,
// over IPv4 and IPv6) that this machine's kernel offers, as /proc/net/protocols lists them, with
// the properties of their kind of socket.
namespace System.Management
{
    /// <summary>
    /// Win32_NetworkProtocol: one instance per protocol.
    /// </summary>
    internal sealed class Win32_NetworkProtocol : WmiProvider
    {
        private static readonly string[] transports = { "TCP", "UDP", "RAW", "TCPv6", "UDPv6", "RAWv6" };

        public Win32_NetworkProtocol() : base("Win32_NetworkProtocol") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            foreach (string name in File.ReadAllLines("/proc/net/protocols").Skip(1).Select(l => l.Split(' ')[0]).Where(transports.Contains))
            {
                bool stream = name.StartsWith("TCP"), v6 = name.EndsWith("v6");
                var protocol = NewInstance();
                protocol["Name"] = protocol["Caption"] = protocol["Description"] = name;
                // sockaddr_in or sockaddr_in6; a datagram carries at most 65535 bytes less the headers.
                protocol["MaximumAddressSize"] = protocol["MinimumAddressSize"] = v6 ? 28u : 16u;
                protocol["MaximumMessageSize"] = stream ? 0u : v6 ? 65527u : 65507u;
                protocol["ConnectionlessService"] = protocol["MessageOriented"] = protocol["SupportsMulticasting"] = !stream;
                protocol["SupportsBroadcasting"] = !stream && !v6;
                protocol["GuaranteesDelivery"] = protocol["GuaranteesSequencing"] = stream;
                protocol["SupportsGracefulClosing"] = protocol["SupportsExpeditedData"] = stream;
                protocol["PseudoStreamOriented"] = false;
                yield return protocol;
            }
        }
    }
}
