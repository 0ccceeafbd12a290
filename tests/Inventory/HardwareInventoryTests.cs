using System;
using System.IO;
using System.Linq;
using Drarorix.Configuration;
using Drarorix.Configuration.Hardware;
using Xunit;

namespace Drarorix.Tests.Inventory
{
    public class HardwareInventoryTests
    {
        public HardwareInventoryTests()
        {
            TestEnvironment.Init();
        }

        [Fact]
        public void ProcessorsMatchWhatThisMachineReports()
        {
            var config = new SystemConfiguration(Environment.MachineName, false);
            int threads = config.Processors.Sum(p => p.LogicalProcessorCount);
            // The logical processor counts summed over all processors must match
            // Environment.ProcessorCount.
            Assert.Equal(Environment.ProcessorCount, threads);
            var first = Processor.GetProcessors()[0];
            // Only the first colon splits the line, so colons inside the model name are kept.
            string modelName = File.ReadLines("/proc/cpuinfo").First(l => l.StartsWith("model name")).Split(new[] { ':' }, 2)[1].Trim();
            Assert.Equal(modelName, first.Name);
            Assert.Equal("CPU0", first.DeviceId);
            // The core count lies between 1 and the logical processor count.
            Assert.InRange(first.CoreCount, 1, first.LogicalProcessorCount);
            Assert.True(first.CurrentSpeed > 0);
            Assert.InRange(first.LoadPercentage, 0, 100);
        }

        [Fact]
        public void AbsentHardwareGivesEmptyCollections()
        {
            var config = new SystemConfiguration(Environment.MachineName, false);
            var supplies = Directory.Exists("/sys/class/power_supply") ? Directory.GetDirectories("/sys/class/power_supply") : new string[0];
            // Only power_supply entries of type Battery count, and with no folder there are no
            // batteries.
            Assert.Equal(supplies.Count(s => File.ReadAllText(s + "/type").Trim() == "Battery"), config.Batteries.Count);
            // One motherboard is reported exactly when the DMI folder exists.
            Assert.Equal(Directory.Exists("/sys/class/dmi/id") ? 1 : 0, config.MotherBoards.Count);
            // Each ttyACM device counts as one modem.
            Assert.Equal(Directory.GetDirectories("/sys/class/tty", "ttyACM*").Length, config.Modems.Count);
        }

        [Fact]
        public void ControllersAndPortsAreThePciAndSerialDevicesOfThisMachine()
        {
            var config = new SystemConfiguration(Environment.MachineName, false);
            int storage = Directory.GetDirectories("/sys/bus/pci/devices").Select(d => File.ReadAllText(d + "/class").Trim())
                .Count(c => new[] { "0x0100", "0x0104", "0x0107", "0x0180" }.Any(c.StartsWith));
            Assert.Equal(storage, config.HardwareControllers.Count(c => c.Protocol == ControllerProtocol.SCSI));
            Assert.All(config.HardwareControllers, c => Assert.StartsWith("PCI\\VEN_", c.PNPDeviceId));
            // ttyS entries whose type is "0" are not counted as serial ports.
            var uarts = Directory.GetDirectories("/sys/class/tty", "ttyS*").Where(d => File.ReadAllText(d + "/type").Trim() != "0").ToList();
            Assert.Equal(uarts.Count, config.SerialPorts.Count);
            Assert.All(config.SerialPorts, p => Assert.True(p.MaxBaudRate > 0));
        }
    }
}
