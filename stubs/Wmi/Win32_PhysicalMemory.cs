using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

// Stands in for WMI's Win32_PhysicalMemory class: the memory devices of the firmware's SMBIOS
// tables (type 17 structures), as the kernel gives them in /sys/firmware/dmi/entries/17-*/raw.
// None when the firmware gives no DMI tables.
namespace System.Management
{
    internal sealed class Win32_PhysicalMemory : WmiProvider
    {
        public Win32_PhysicalMemory() : base("Win32_PhysicalMemory") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            int index = 0;
            foreach (string folder in Sysfs.Folders("/sys/firmware/dmi/entries", "17-*"))
            {
                byte[] raw = File.ReadAllBytes(folder + "/raw");
                // The strings follow the formatted area, numbered from 1, each ended by a zero.
                var strings = Encoding.ASCII.GetString(raw, raw[1], raw.Length - raw[1]).Split('\0');
                Func<int, string> text = offset => raw[offset] == 0 ? null : strings[raw[offset] - 1].Trim();
                Func<int, ushort> word = offset => BitConverter.ToUInt16(raw, offset);
                ulong size = word(0x0C) == 0x7FFF ? BitConverter.ToUInt32(raw, 0x1C) * 1048576UL
                    : (word(0x0C) & 0x8000) != 0 ? (word(0x0C) & 0x7FFFUL) * 1024 : word(0x0C) * 1048576UL;
                if (size == 0)
                {
                    continue; // an empty slot
                }
                var module = NewInstance();
                module["Tag"] = "Physical Memory " + index++;
                module["Name"] = module["Caption"] = module["Description"] = "Physical Memory";
                module["Capacity"] = size;
                module["DataWidth"] = word(0x0A);
                module["FormFactor"] = (ushort)raw[0x0E];
                module["DeviceLocator"] = text(0x10);
                module["BankLabel"] = text(0x11);
                module["SMBIOSMemoryType"] = (uint)raw[0x12];
                module["TypeDetail"] = word(0x13);
                module["Speed"] = raw.Length > 0x16 ? (uint)word(0x15) : 0u;
                module["Manufacturer"] = raw.Length > 0x17 ? text(0x17) : null;
                module["SerialNumber"] = raw.Length > 0x18 ? text(0x18) : null;
                module["PartNumber"] = raw.Length > 0x1A ? text(0x1A) : null;
                yield return module;
            }
        }
    }
}
