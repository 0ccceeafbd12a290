using System.Collections.Generic;
using System.IO;
using System.Linq;

// Part of the System.Management stand-in: reads the kernel's device folders under /sys and /proc,
// where Windows' device classes get their instances from the Plug and Play manager.
namespace System.Management
{
    internal static class Sysfs
    {
        /// <summary>
        /// The folders matching a pattern in a folder, none when the folder does not exist.
        /// </summary>
        public static IEnumerable<string> Folders(string folder, string pattern)
        {
            return Directory.Exists(folder) ? Directory.GetDirectories(folder, pattern).OrderBy(f => f) : Enumerable.Empty<string>();
        }

        /// <summary>
        /// A file's text without the line end, or null when it cannot be read.
        /// </summary>
        public static string Read(string path)
        {
            try
            {
                return File.ReadAllText(path).Trim();
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return null;
            }
        }

        /// <summary>
        /// A KEY=value line of a uevent file (e.g. DRIVER, PCI_ID), or null.
        /// </summary>
        public static string Uevent(string folder, string key)
        {
            return (Read(folder + "/uevent") ?? "").Split('\n').Where(l => l.StartsWith(key + "="))
                .Select(l => l.Substring(key.Length + 1)).FirstOrDefault();
        }

        /// <summary>
        /// A device instance with the properties every device class has.
        /// </summary>
        public static IDictionary<string, object> Device(string deviceId, string name)
        {
            var device = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            device["DeviceID"] = deviceId;
            device["Name"] = device["Caption"] = device["Description"] = name;
            device["Availability"] = (ushort)3; // running
            device["Status"] = "OK";
            device["PowerManagementSupported"] = false;
            return device;
        }
    }
}
