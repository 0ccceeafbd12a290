using System.Collections.Generic;
using System.IO;

// Stands in for WMI's Win32_BaseBoard class: the main board the firmware describes, as the kernel
// gives it under /sys/class/dmi/id (none when the firmware gives no DMI tables).
namespace System.Management
{
    internal sealed class Win32_BaseBoard : WmiProvider
    {
        public Win32_BaseBoard() : base("Win32_BaseBoard") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            const string folder = "/sys/class/dmi/id/";
            if (File.Exists(folder + "board_name"))
            {
                var board = NewInstance();
                board["Name"] = board["Caption"] = board["Description"] = "Base Board";
                board["Product"] = Sysfs.Read(folder + "board_name");
                board["Manufacturer"] = Sysfs.Read(folder + "board_vendor");
                board["Version"] = Sysfs.Read(folder + "board_version");
                board["SerialNumber"] = Sysfs.Read(folder + "board_serial"); // readable by root only
                board["Tag"] = "Base Board";
                board["Status"] = "OK";
                board["PoweredOn"] = board["HostingBoard"] = true;
                yield return board;
            }
        }
    }
}
