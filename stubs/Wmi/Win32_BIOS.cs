using System.Collections.Generic;
using System.Globalization;
using System.IO;

// Stands in for WMI's Win32_BIOS class: the firmware of this machine as the kernel exposes it
// under /sys/class/dmi/id. A machine without that folder answers no instance.
namespace System.Management
{
    /// <summary>
    /// Win32_BIOS: maker, version, release date and the system's serial number where readable.
    /// </summary>
    internal sealed class Win32_BIOS : WmiProvider
    {
        private const string DmiFolder = "/sys/class/dmi/id/";

        public Win32_BIOS() : base("Win32_BIOS")
        {
        }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            if (!Directory.Exists(DmiFolder))
            {
                yield break;
            }
            var bios = NewInstance();
            bios["Status"] = null; // a property of the class that this machine has no value for
            string version = ReadDmi("bios_version");
            DateTime released;
            bios["Manufacturer"] = ReadDmi("bios_vendor");
            bios["Name"] = version;
            bios["Caption"] = version;
            bios["SMBIOSBIOSVersion"] = version;
            bios["BIOSVersion"] = version == null ? null : new[] { version };
            bios["SerialNumber"] = ReadDmi("product_serial");
            bios["ReleaseDate"] = DateTime.TryParseExact(ReadDmi("bios_date"), "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out released)
                ? ManagementDateTimeConverter.ToDmtfDateTime(released) : null;
            yield return bios;
        }

        /// <summary>
        /// One DMI field, or null when the kernel does not give it or it is readable by root only.
        /// </summary>
        internal static string ReadDmi(string name)
        {
            return Win32_OperatingSystem.ReadText(DmiFolder + name);
        }
    }
}
