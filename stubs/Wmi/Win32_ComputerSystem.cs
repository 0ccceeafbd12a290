using System.Collections.Generic;
using System.Runtime.InteropServices;

// Stands in for WMI's Win32_ComputerSystem class: this machine's name, domain, maker and model
// (from /sys/class/dmi/id where readable), memory (/proc/meminfo) and system type. States this
// machine does not report (power supply, thermal, passwords, domain role) stay null.
namespace System.Management
{
    /// <summary>
    /// Win32_ComputerSystem: one instance; TotalPhysicalMemory in bytes as WMI gives it.
    /// </summary>
    internal sealed class Win32_ComputerSystem : WmiProvider
    {
        public Win32_ComputerSystem() : base("Win32_ComputerSystem")
        {
        }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            var system = NewInstance();
            // Properties of the class that this machine has no value for.
            foreach (string name in new[] { "DomainRole", "PowerSupplyState", "ThermalState", "AdminPasswordStatus", "PowerOnPasswordStatus" })
            {
                system[name] = null;
            }
            string domain = Win32_OperatingSystem.ReadText("/proc/sys/kernel/domainname");
            system["Name"] = Environment.MachineName;
            system["Domain"] = domain == "(none)" ? null : domain;
            system["Manufacturer"] = Win32_BIOS.ReadDmi("sys_vendor");
            system["Model"] = Win32_BIOS.ReadDmi("product_name");
            system["TotalPhysicalMemory"] = Win32_OperatingSystem.ReadMemInfo()["MemTotal"] * 1024;
            system["SystemType"] = SystemType(RuntimeInformation.OSArchitecture);
            yield return system;
        }

        /// <summary>
        /// Windows' names of the machine types, e.g. "x64-based PC".
        /// </summary>
        private static string SystemType(Architecture architecture)
        {
            switch (architecture)
            {
                case Architecture.X64: return "x64-based PC";
                case Architecture.X86: return "X86-based PC";
                case Architecture.Arm64: return "ARM64-based PC";
                default: return "ARM-based PC";
            }
        }
    }
}
