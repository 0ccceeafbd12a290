/*
 * Logical processors from /proc/cpuinfo are grouped by physical id into one instance each, and
 * most values come from the package's first logical processor.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

// Stands in for WMI's Win32_Processor class: one instance per processor package of this machine,
// read from /proc/cpuinfo, /proc/stat and the kernel's cache description under /sys.
namespace System.Management
{
    /// <summary>
    /// Win32_Processor. Values /proc does not give (socket, voltages, cache speeds, upgrade
    /// method) are absent, as WMI leaves them null.
    /// </summary>
    internal sealed class Win32_Processor : WmiProvider
    {
        // The CPUID leaf 1 EDX feature bits, by the names /proc/cpuinfo gives them.
        private static readonly string[] edxFlags = ("fpu vme de pse tsc msr pae mce cx8 apic - sep mtrr pge mca cmov "
            + "pat pse36 pn clflush - dts acpi mmx fxsr sse sse2 ss ht tm ia64 pbe").Split(' ');

        public Win32_Processor() : base("Win32_Processor") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            // Blocks of "key : value" lines, one per logical processor.
            var logical = File.ReadAllText("/proc/cpuinfo").Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries)
                .Select(block => block.Split('\n').Where(l => l.Contains(':')).GroupBy(l => l.Substring(0, l.IndexOf(':')).Trim())
                    .ToDictionary(g => g.Key, g => g.First().Substring(g.First().IndexOf(':') + 1).Trim()))
                .Where(p => p.ContainsKey("processor")).ToList();
            ushort load = Load();
            int index = 0;
            foreach (var package in logical.GroupBy(p => Value(p, "physical id")))
            {
                var first = package.First();
                int family = int.Parse(Value(first, "cpu family") ?? "0");
                int model = int.Parse(Value(first, "model") ?? "0");
                int stepping = int.Parse(Value(first, "stepping") ?? "0");
                var flags = (Value(first, "flags") ?? "").Split(' ');
                uint edx = 0;
                for (int bit = 0; bit < 32; bit++)
                {
                    edx |= flags.Contains(edxFlags[bit]) ? 1u << bit : 0;
                }
                // CPUID leaf 1 EAX is rebuilt from the cpuinfo numbers instead of being read from
                // the processor: family 6, model 158, stepping 10 give 0x000906EA, which follows
                // edx in ProcessorId as in WMI.
                uint signature = (uint)(stepping | (model & 0xF) << 4 | (Math.Min(family, 15) << 8) | (model >> 4) << 16 | Math.Max(family - 15, 0) << 20);
                double mhz;
                double.TryParse(Value(first, "cpu MHz"), NumberStyles.Float, CultureInfo.InvariantCulture, out mhz);
                string vendor = Value(first, "vendor_id");
                var processor = NewInstance();
                processor["DeviceID"] = "CPU" + index++;
                processor["Name"] = Value(first, "model name");
                processor["Caption"] = processor["Description"] = string.Format("{0} Family {1} Model {2} Stepping {3}",
                    RuntimeInformation.OSArchitecture != Architecture.X64 ? RuntimeInformation.OSArchitecture.ToString()
                    : vendor == "AuthenticAMD" ? "AMD64" : "Intel64", family, model, stepping);
                processor["Manufacturer"] = vendor;
                processor["ProcessorId"] = vendor == null ? null : edx.ToString("X8") + signature.ToString("X8");
                processor["ProcessorType"] = (ushort)3; // central processor
                processor["Family"] = (ushort)2; // the SMBIOS family is not known here: unknown
                processor["Level"] = (ushort)family;
                processor["Revision"] = (ushort)(model << 8 | stepping);
                processor["Stepping"] = stepping.ToString();
                processor["Architecture"] = ArchitectureCode();
                // Both widths follow the OS bitness here, so a 32-bit system on a 64-bit processor
                // gives a DataWidth of 32, where WMI gives 64.
                processor["DataWidth"] = processor["AddressWidth"] = (ushort)(Environment.Is64BitOperatingSystem ? 64 : 32);
                processor["CurrentClockSpeed"] = (uint)mhz;
                processor["MaxClockSpeed"] = MaxSpeed(Value(first, "processor")) ?? (uint)mhz;
                processor["L2CacheSize"] = CacheSize(Value(first, "processor"), 2);
                processor["L3CacheSize"] = CacheSize(Value(first, "processor"), 3);
                processor["NumberOfCores"] = (uint)package.Select(p => Value(p, "core id")).Distinct().Count();
                processor["NumberOfLogicalProcessors"] = (uint)package.Count();
                // A single machine-wide sample is shared by every package, where WMI gives each
                // processor its own load.
                processor["LoadPercentage"] = load;
                processor["CpuStatus"] = (ushort)1; // enabled
                processor["Status"] = "OK";
                processor["Availability"] = (ushort)3; // running
                processor["PowerManagementSupported"] = false;
                yield return processor;
            }
        }

        private static string Value(Dictionary<string, string> processor, string key)
        {
            string value;
            return processor.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>
        /// WMI's architecture code: 0 x86, 5 ARM, 9 x64, 12 ARM64.
        /// </summary>
        private static ushort ArchitectureCode()
        {
            switch (RuntimeInformation.OSArchitecture)
            {
                case Architecture.X64: return 9;
                case Architecture.Arm: return 5;
                case Architecture.Arm64: return 12;
                default: return 0;
            }
        }

        /// <summary>
        /// The busy share of all processors over a tenth of a second, from /proc/stat.
        /// </summary>
        private static ushort Load()
        {
            Func<long[]> read = () => File.ReadLines("/proc/stat").First().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Skip(1).Select(long.Parse).ToArray();
            var before = read();
            Thread.Sleep(100);
            var after = read();
            long total = after.Sum() - before.Sum();
            long idle = after[3] + after[4] - before[3] - before[4];
            return (ushort)(total == 0 ? 0 : 100 * (total - idle) / total);
        }

        private static object MaxSpeed(string cpu)
        {
            string path = "/sys/devices/system/cpu/cpu" + cpu + "/cpufreq/cpuinfo_max_freq";
            return File.Exists(path) ? (object)(uint)(long.Parse(File.ReadAllText(path).Trim()) / 1000) : null;
        }

        /// <summary>
        /// The size in KB of the unified cache of a level, or null when the kernel lists none.
        /// </summary>
        private static object CacheSize(string cpu, int level)
        {
            string folder = "/sys/devices/system/cpu/cpu" + cpu + "/cache";
            if (!Directory.Exists(folder))
            {
                return null;
            }
            foreach (string index in Directory.GetDirectories(folder, "index*"))
            {
                if (File.ReadAllText(index + "/level").Trim() == level.ToString() && File.ReadAllText(index + "/type").Trim() == "Unified")
                {
                    return uint.Parse(File.ReadAllText(index + "/size").Trim().TrimEnd('K'));
                }
            }
            return null;
        }
    }
}
