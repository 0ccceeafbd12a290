using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

// Stands in for WMI's Win32_OperatingSystem class: the system of this machine, read from
// /etc/os-release, the kernel's release, /proc/meminfo, /proc/stat, /proc/mounts and Environment.
// What this machine does not have (service pack, serial number, registered owner, ...) stays null.
namespace System.Management
{
    /// <summary>
    /// Win32_OperatingSystem: one instance; memory sizes in kilobytes as WMI gives them.
    /// </summary>
    internal sealed class Win32_OperatingSystem : WmiProvider
    {
        public Win32_OperatingSystem() : base("Win32_OperatingSystem")
        {
        }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            var memory = ReadMemInfo();
            string version = Regex.Match(ReadText("/proc/sys/kernel/osrelease") ?? "", @"^\d+(\.\d+)*").Value;
            var os = NewInstance();
            // Properties of the class that this machine has no value for.
            foreach (string name in new[] { "CSDVersion", "ServicePackMajorVersion", "ServicePackMinorVersion", "OSProductSuite", "SuiteMask", "SerialNumber", "BuildType", "CountryCode", "InstallDate", "RegisteredUser", "Organization", "SystemDirectory", "WindowsDirectory", "ForegroundApplicationBoost", "MaxProcessMemorySize", "NumberOfUsers", "EncryptionLevel" })
            {
                os[name] = null;
            }
            os["CSName"] = Environment.MachineName;
            os["Caption"] = OsRelease("PRETTY_NAME");
            os["Version"] = version.Length == 0 ? null : version;
            os["BuildNumber"] = version.Split('.').Length > 2 ? version.Split('.')[2] : null;
            os["OSArchitecture"] = Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit";
            os["SystemDevice"] = MountDevice("/");
            os["BootDevice"] = MountDevice("/boot") ?? MountDevice("/");
            os["SystemDrive"] = "/";
            os["CodeSet"] = Encoding.Default.CodePage.ToString(CultureInfo.InvariantCulture);
            os["Locale"] = CultureInfo.CurrentCulture.LCID.ToString("x4", CultureInfo.InvariantCulture);
            os["TotalVisibleMemorySize"] = memory["MemTotal"];
            os["FreePhysicalMemory"] = memory["MemAvailable"];
            os["SizeStoredInPagingFiles"] = memory["SwapTotal"];
            os["FreeSpaceInPagingFiles"] = memory["SwapFree"];
            os["TotalVirtualMemorySize"] = memory["MemTotal"] + memory["SwapTotal"];
            os["FreeVirtualMemory"] = memory["MemAvailable"] + memory["SwapFree"];
            uint maxProcesses;
            os["MaxNumberOfProcesses"] = uint.TryParse(ReadText("/proc/sys/kernel/pid_max"), out maxProcesses) ? (object)maxProcesses : null;
            os["NumberOfProcesses"] = (uint)Directory.GetDirectories("/proc").Count(d => Path.GetFileName(d).All(char.IsDigit));
            string bootTime = File.ReadAllLines("/proc/stat").First(line => line.StartsWith("btime ")).Substring(6);
            os["LastBootUpTime"] = ManagementDateTimeConverter.ToDmtfDateTime(
                new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(long.Parse(bootTime, CultureInfo.InvariantCulture)));
            os["LocalDateTime"] = ManagementDateTimeConverter.ToDmtfDateTime(DateTime.Now);
            yield return os;
        }

        /// <summary>
        /// The sizes of /proc/meminfo in kilobytes; MemAvailable falls back to MemFree on old kernels.
        /// </summary>
        internal static Dictionary<string, ulong> ReadMemInfo()
        {
            var sizes = new Dictionary<string, ulong> { { "SwapTotal", 0 }, { "SwapFree", 0 } };
            foreach (Match line in Regex.Matches(File.ReadAllText("/proc/meminfo"), @"^(\w+):\s+(\d+)", RegexOptions.Multiline))
            {
                sizes[line.Groups[1].Value] = ulong.Parse(line.Groups[2].Value, CultureInfo.InvariantCulture);
            }
            if (!sizes.ContainsKey("MemAvailable"))
            {
                sizes["MemAvailable"] = sizes["MemFree"];
            }
            return sizes;
        }

        /// <summary>
        /// The device mounted at a folder, from /proc/mounts, or null when nothing is mounted there.
        /// </summary>
        internal static string MountDevice(string mountPoint)
        {
            return File.ReadAllLines("/proc/mounts").Select(line => line.Split(' '))
                .Where(fields => fields.Length > 1 && fields[1] == mountPoint).Select(fields => fields[0]).LastOrDefault();
        }

        /// <summary>
        /// A file's trimmed text, or null when it cannot be read or is empty.
        /// </summary>
        internal static string ReadText(string path)
        {
            try
            {
                string text = File.ReadAllText(path).Trim();
                return text.Length == 0 ? null : text;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return null;
            }
        }

        private static string OsRelease(string name)
        {
            string text = ReadText("/etc/os-release") ?? "";
            var match = Regex.Match(text, "^" + name + "=\"?(.*?)\"?$", RegexOptions.Multiline);
            return match.Success ? match.Groups[1].Value : null;
        }
    }
}
