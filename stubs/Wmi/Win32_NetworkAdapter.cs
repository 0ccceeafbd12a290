/*
 * Both classes walk NetworkInterface.GetAllNetworkInterfaces() and share Win32_NetworkAdapter's
 * Index and Read, so an adapter and its configuration carry the same kernel ifindex. Read turns an
 * unreadable sysfs file into null, which leaves ServiceName null and Speed unset, for example on a
 * link that is down.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

// Stands in for WMI's Win32_NetworkAdapter and Win32_NetworkAdapterConfiguration classes: the
// network interfaces of this machine (NetworkInterface, with /sys/class/net and /proc/net/if_inet6),
// one instance of each class per interface, both with the interface's index as Index.
namespace System.Management
{
    /// <summary>
    /// Win32_NetworkAdapter: the interface, its driver (ServiceName), link speed and MAC address.
    /// </summary>
    internal sealed class Win32_NetworkAdapter : WmiProvider
    {
        public Win32_NetworkAdapter() : base("Win32_NetworkAdapter") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                string folder = "/sys/class/net/" + nic.Name;
                var adapter = NewInstance();
                adapter["Index"] = Index(nic);
                adapter["DeviceID"] = Index(nic).ToString();
                adapter["Name"] = adapter["ProductName"] = adapter["Description"] = nic.Description;
                adapter["Caption"] = string.Format("[{0:D8}] {1}", Index(nic), nic.Description);
                adapter["NetConnectionID"] = nic.Name;
                adapter["AdapterType"] = nic.NetworkInterfaceType == NetworkInterfaceType.Ethernet ? "Ethernet 802.3" : nic.NetworkInterfaceType.ToString();
                adapter["PhysicalAdapter"] = Directory.Exists(folder + "/device");
                adapter["ServiceName"] = (Read(folder + "/device/uevent") ?? "").Split('\n')
                    .Where(l => l.StartsWith("DRIVER=")).Select(l => l.Substring(7)).FirstOrDefault();
                var mac = nic.GetPhysicalAddress().GetAddressBytes();
                adapter["MACAddress"] = mac.Length == 0 ? null : string.Join(":", mac.Select(b => b.ToString("X2")));
                long mbits;
                if (long.TryParse(Read(folder + "/speed"), out mbits) && mbits > 0)
                {
                    adapter["Speed"] = (ulong)mbits * 1000000;
                }
                adapter["NetEnabled"] = nic.OperationalStatus == OperationalStatus.Up;
                adapter["Availability"] = (ushort)3; // running
                adapter["PowerManagementSupported"] = false;
                yield return adapter;
            }
        }

        internal static uint Index(NetworkInterface nic)
        {
            return uint.Parse(Read("/sys/class/net/" + nic.Name + "/ifindex"));
        }

        internal static string Read(string path)
        {
            try
            {
                return File.ReadAllText(path).Trim();
            }
            catch (IOException)
            {
                return null; // e.g. the speed of a link that is down
            }
        }
    }

    /// <summary>
    /// Win32_NetworkAdapterConfiguration: the interface's addresses (IPv4 with its mask, IPv6 with
    /// its prefix length), gateways, DHCP state and DNS names.
    /// </summary>
    internal sealed class Win32_NetworkAdapterConfiguration : WmiProvider
    {
        public Win32_NetworkAdapterConfiguration() : base("Win32_NetworkAdapterConfiguration") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            // IPv6 prefix lengths by address, as the kernel lists them.
            var prefixes = File.Exists("/proc/net/if_inet6") ? File.ReadAllLines("/proc/net/if_inet6")
                .Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .GroupBy(f => f[0].ToUpperInvariant()).ToDictionary(g => g.Key, g => Convert.ToInt32(g.First()[2], 16).ToString())
                : new Dictionary<string, string>();
            var global = IPGlobalProperties.GetIPGlobalProperties();
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                var ip = nic.GetIPProperties();
                var addresses = ip.UnicastAddresses.Select(a => a.Address).ToList();
                var settings = NewInstance();
                settings["Index"] = Win32_NetworkAdapter.Index(nic);
                settings["Description"] = nic.Description;
                settings["IPEnabled"] = addresses.Count > 0;
                settings["IPAddress"] = addresses.Select(a => new IPAddress(a.GetAddressBytes()).ToString()).ToArray();
                settings["IPSubnet"] = ip.UnicastAddresses.Select(a => a.Address.AddressFamily == AddressFamily.InterNetwork ? a.IPv4Mask.ToString()
                    : prefixes[BitConverter.ToString(a.Address.GetAddressBytes()).Replace("-", "")]).ToArray();
                settings["DefaultIPGateway"] = ip.GatewayAddresses.Select(g => g.Address.ToString()).ToArray();
                settings["DHCPEnabled"] = ip.GetIPv4Properties() != null && ip.GetIPv4Properties().IsDhcpEnabled;
                settings["DNSHostName"] = global.HostName;
                settings["DNSDomain"] = string.IsNullOrEmpty(ip.DnsSuffix) ? null : ip.DnsSuffix;
                yield return settings;
            }
        }
    }
}
