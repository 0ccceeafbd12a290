/*
 * Joins each Win32_NetworkAdapter instance with the Win32_NetworkAdapterConfiguration instance
 * that has the same Index, so one object answers questions about both the hardware and the IP
 * settings. GetNetworkAdapters first loads every configuration into a dictionary keyed by Index,
 * then builds one adapter for each adapter instance by looking up that key. Hardware properties
 * read the adapter's own WMI data, while the IP, DHCP and DNS properties read the wrapped
 * configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace Drarorix.Configuration.Network
{
    /// <summary>
    /// A network adapter with its IP settings (WMI Win32_NetworkAdapter and the
    /// Win32_NetworkAdapterConfiguration of the same Index).
    /// </summary>
    public class NetworkAdapter : WmiObject
    {
        /// <summary>
        /// A second WmiObject around the configuration instance, so the configuration properties
        /// can use the same Get as the adapter fields.
        /// </summary>
        private readonly WmiObject settings;

        internal NetworkAdapter(ManagementBaseObject adapter, ManagementBaseObject settings) : base(adapter)
        {
            this.settings = new WmiObject(settings);
        }

        internal static List<NetworkAdapter> GetNetworkAdapters(string machine)
        {
            // Both key and lookup go through Convert.ToUInt32, so their types match; ToDictionary
            // throws if two configurations share an Index.
            var settings = Query(machine, "Win32_NetworkAdapterConfiguration", o => o).ToDictionary(o => Convert.ToUInt32(o["Index"]));
            // The dictionary indexer throws KeyNotFoundException if an adapter has no
            // configuration with its Index, and this stops the whole listing.
            return Query(machine, "Win32_NetworkAdapter", o => new NetworkAdapter(o, settings[Convert.ToUInt32(o["Index"])]));
        }

        public uint Index { get { return Get<uint>("Index"); } }
        public string AdapterType { get { return Get<string>("AdapterType"); } }
        public string ProductName { get { return Get<string>("ProductName"); } }
        public string Manufacturer { get { return Get<string>("Manufacturer"); } }
        public string Caption { get { return Get<string>("Caption"); } }
        public string Description { get { return Get<string>("Description"); } }
        public string PnpDeviceId { get { return Get<string>("PNPDeviceID"); } }
        public string ConnectionId { get { return Get<string>("NetConnectionID"); } }
        public string DeviceId { get { return Get<string>("DeviceID"); } }
        public string Guid { get { return Get<string>("GUID"); } }
        public string ServiceName { get { return Get<string>("ServiceName"); } }
        public bool PhysicalAdapter { get { return Get<bool>("PhysicalAdapter"); } }
        public string MacAddress { get { return Get<string>("MACAddress"); } }
        /// <summary>In bits per second.</summary>
        public ulong Speed { get { return Get<ulong>("Speed"); } }
        public ushort Availability { get { return Get<ushort>("Availability"); } }
        public bool PowerManagementSupported { get { return Get<bool>("PowerManagementSupported"); } }
        /// <summary>
        /// From here on the properties read the configuration object, not the adapter instance.
        /// </summary>
        public bool IPEnabled { get { return settings.Get<bool>("IPEnabled"); } }
        public List<string> IPAddresses { get { return List("IPAddress"); } }
        public List<string> IPSubnets { get { return List("IPSubnet"); } }
        public List<string> DefaultIPGateway { get { return List("DefaultIPGateway"); } }
        public bool DhcpEnabled { get { return settings.Get<bool>("DHCPEnabled"); } }
        public DateTime DhcpLeaseObtained { get { return settings.Get<DateTime>("DHCPLeaseObtained"); } }
        public DateTime DhcpLeaseExpires { get { return settings.Get<DateTime>("DHCPLeaseExpires"); } }
        public string DhcpServer { get { return settings.Get<string>("DHCPServer"); } }
        public string DnsDomain { get { return settings.Get<string>("DNSDomain"); } }
        public string DnsName { get { return settings.Get<string>("DNSHostName"); } }
        public bool DomainDnsRegistrationEnabled { get { return settings.Get<bool>("DomainDNSRegistrationEnabled"); } }
        public bool FullDnsRegistrationEnabled { get { return settings.Get<bool>("FullDNSRegistrationEnabled"); } }
        public ushort TcpWindowSize { get { return settings.Get<ushort>("TcpWindowSize"); } }

        /// <summary>
        /// Copies a string-array field of the configuration into a new list and turns a null array
        /// into an empty list, so IPAddresses, IPSubnets and DefaultIPGateway never return null.
        /// </summary>
        private List<string> List(string name)
        {
            return new List<string>(settings.Get<string[]>(name) ?? new string[0]);
        }
    }
}
