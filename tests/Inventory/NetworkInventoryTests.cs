using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using Drarorix.Configuration;
using Drarorix.Configuration.Network;
using Xunit;

namespace Drarorix.Tests.Inventory
{
    public class NetworkInventoryTests
    {
        private readonly SystemConfiguration config;

        public NetworkInventoryTests()
        {
            TestEnvironment.Init();
            config = new SystemConfiguration(Environment.MachineName, false);
        }

        [Fact]
        public void AdaptersAreThisMachinesInterfacesWithTheLoopbackAddress()
        {
            // There is one adapter per interface, and the adapter's ConnectionId is the interface
            // name.
            Assert.Equal(NetworkInterface.GetAllNetworkInterfaces().Select(n => n.Name).OrderBy(n => n),
                config.NetworkAdapters.Select(a => a.ConnectionId).OrderBy(n => n));
            var loopback = config.NetworkAdapters.Single(a => a.ConnectionId == "lo");
            Assert.True(loopback.IPEnabled);
            // IPSubnets runs parallel to IPAddresses, so the same index gives an address's mask.
            Assert.Equal("255.0.0.0", loopback.IPSubnets[loopback.IPAddresses.IndexOf("127.0.0.1")]);
            Assert.False(loopback.PhysicalAdapter);
            Assert.Equal(loopback.IPAddresses.Count, loopback.IPSubnets.Count);
        }

        [Fact]
        public void RoutesHoldTheDefaultRouteThroughTheKernelsGateway()
        {
            // The route file has a header line and tab-separated fields. Destination 00000000
            // marks the default route.
            var fields = File.ReadAllLines("/proc/net/route").Skip(1).Select(l => l.Split('\t')).First(f => f[1] == "00000000");
            // The gateway is hex in the kernel's byte order. For example, "0101A8C0" becomes
            // 192.168.1.1.
            var gateway = new IPAddress(Convert.ToInt64(fields[2], 16)).ToString();
            var route = config.IPRoutes.Single(r => r.Destination == "0.0.0.0" && r.Mask == "0.0.0.0");
            Assert.Equal(gateway, route.NextHop);
            Assert.Equal(IPRouteTableType.IP4Routes, route.RouteTableType);
            Assert.Equal(4u, route.RouteType);
            // The interface name in the route file is trimmed before it is matched.
            Assert.Equal(NetworkInterface.GetAllNetworkInterfaces().First(n => n.Name == fields[0].Trim()).GetIPProperties().GetIPv4Properties().Index, route.InterfaceIndex);
        }

        [Fact]
        public void ProtocolsListTcpAsAStreamWithGuaranteedDelivery()
        {
            var tcp = config.NetworkProtocols.Single(p => p.Name == "TCP");
            Assert.True(tcp.GuaranteesDelivery && tcp.GuaranteesSequencing);
            Assert.False(tcp.ConnectionlessService);
            Assert.True(config.NetworkProtocols.Single(p => p.Name == "UDP").SupportsBroadcast);
        }
    }
}
