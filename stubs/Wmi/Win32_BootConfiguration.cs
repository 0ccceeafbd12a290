using System.Collections.Generic;
using System.IO;

// Stands in for WMI's Win32_BootConfiguration class: where this machine boots from and keeps its
// configuration and temporary files (/boot, /etc, the temp folder). No last drive letter exists.
namespace System.Management
{
    /// <summary>
    /// Win32_BootConfiguration: one instance.
    /// </summary>
    internal sealed class Win32_BootConfiguration : WmiProvider
    {
        public Win32_BootConfiguration() : base("Win32_BootConfiguration")
        {
        }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            var boot = NewInstance();
            boot["LastDrive"] = null; // a property of the class that this machine has no value for
            string temp = Path.GetTempPath().TrimEnd('/');
            boot["Name"] = "BootConfiguration";
            boot["BootDirectory"] = Directory.Exists("/boot") ? "/boot" : null;
            boot["ConfigurationPath"] = "/etc";
            boot["Description"] = Win32_OperatingSystem.MountDevice("/boot") ?? Win32_OperatingSystem.MountDevice("/");
            boot["ScratchDirectory"] = temp;
            boot["TempDirectory"] = temp;
            yield return boot;
        }
    }
}
