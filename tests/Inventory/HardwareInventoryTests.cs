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
            Assert.Equal(Environment.ProcessorCount, threads);
            var first = Processor.GetProcessors()[0];
            string modelName = File.ReadLines("/proc/cpuinfo").First(l => l.StartsWith("model name")).Split(new[] { ':' }, 2)[1].Trim();
            Assert.Equal(modelName, first.Name);
            Assert.Equal("CPU0", first.DeviceId);
            Assert.InRange(first.CoreCount, 1, first.LogicalProcessorCount);
            Assert.True(first.CurrentSpeed > 0);
            Assert.InRange(first.LoadPercentage, 0, 100);
        }
    }
}
