using Drarorix.SystemNucleus;
using Xunit;

namespace Drarorix.Tests.Program
{
    /// <summary>
    /// Address setters ignore invalid input rather than throwing, so each failed assignment must
    /// leave the earlier value readable.
    /// </summary>
    public class MachineTests
    {
        [Fact]
        public void AddressSettersKeepTheLastValidAddress()
        {
            var machine = new Machine("server1");
            machine.IPv4 = "192.168.1.20";
            // An invalid string is ignored, so the earlier value stays.
            machine.IPv4 = "not an address";
            Assert.Equal("192.168.1.20", machine.IPv4);

            machine.IPv6 = "fe80:0000:0000:0000:0202:b3ff:fe1e:8329";
            // The short form is not taken; only the full eight-group address set before stays.
            machine.IPv6 = "fe80::1";
            Assert.Equal("fe80:0000:0000:0000:0202:b3ff:fe1e:8329", machine.IPv6);
        }

        [Fact]
        public void ValidationChecksAddressesAndPorts()
        {
            Assert.True(Validation.IsValidIPv4Address("10.0.0.255"));
            Assert.False(Validation.IsValidIPv4Address("10.0.0"));
            Assert.True(Validation.IsValidNetworkPort(65535));
            Assert.False(Validation.IsValidNetworkPort(65536));
            Assert.True(Validation.IsValidSubnetMask("255.255.255.0"));
            // A mask passes only with its ones contiguous from the left; this one has a gap after
            // the first octet.
            Assert.False(Validation.IsValidSubnetMask("255.0.255.0"));
            Assert.True(Validation.IsValidMacAddress("00-1A-2B-3C-4D-5E"));
            Assert.False(Validation.IsValidMacAddress("00-1A-2B"));
        }
    }
}
