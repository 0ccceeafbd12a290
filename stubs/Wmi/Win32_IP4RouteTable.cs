using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using Microsoft.Win32;

// Stands in for WMI's Win32_IP4RouteTable and Win32_IP4PersistedRouteTable classes: the IPv4
// routes of this machine's kernel (/proc/net/route), and the persistent routes kept where Windows
// keeps them (the registry's Tcpip PersistentRoutes key, "destination,mask,gateway,metric").
namespace System.Management
{
    /// <summary>
    /// Win32_IP4RouteTable: one instance per kernel route.
    /// </summary>
    internal sealed class Win32_IP4RouteTable : WmiProvider
    {
        public Win32_IP4RouteTable() : base("Win32_IP4RouteTable") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            // Iface Destination Gateway Flags RefCnt Use Metric Mask ...; addresses in hex.
            foreach (var fields in File.ReadAllLines("/proc/net/route").Skip(1).Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)))
            {
                var route = NewInstance();
                route["Destination"] = route["Name"] = Address(fields[1]);
                route["NextHop"] = Address(fields[2]);
                route["Mask"] = Address(fields[7]);
                route["Description"] = string.Format("{0} - {1} - {2}", route["Destination"], route["Mask"], route["NextHop"]);
                route["InterfaceIndex"] = int.Parse(File.ReadAllText("/sys/class/net/" + fields[0] + "/ifindex").Trim());
                route["Metric1"] = int.Parse(fields[6]);
                route["Metric2"] = route["Metric3"] = route["Metric4"] = route["Metric5"] = -1; // unused
                route["Type"] = (int.Parse(fields[3], NumberStyles.HexNumber) & 2) == 0 ? 3u : 4u; // direct, or through a gateway
                yield return route;
            }
        }

        private static string Address(string hex)
        {
            return new IPAddress(long.Parse(hex, NumberStyles.HexNumber)).ToString();
        }
    }

    /// <summary>
    /// Win32_IP4PersistedRouteTable: one instance per value of the PersistentRoutes key.
    /// </summary>
    internal sealed class Win32_IP4PersistedRouteTable : WmiProvider
    {
        public Win32_IP4PersistedRouteTable() : base("Win32_IP4PersistedRouteTable") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters\PersistentRoutes"))
            {
                foreach (var fields in (key == null ? new string[0] : key.GetValueNames()).Select(n => n.Split(',')).Where(f => f.Length == 4))
                {
                    var route = NewInstance();
                    route["Destination"] = route["Name"] = fields[0];
                    route["Mask"] = fields[1];
                    route["NextHop"] = fields[2];
                    route["Metric1"] = int.Parse(fields[3]);
                    route["Description"] = string.Join(" - ", fields.Take(3));
                    yield return route;
                }
            }
        }
    }
}
