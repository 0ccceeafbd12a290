using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

// Stands in for WMI's Win32_SoundDevice and Win32_DesktopMonitor classes: the sound cards the
// kernel lists in /proc/asound/cards, and the connected display outputs under /sys/class/drm with
// the size of their preferred (first) mode.
namespace System.Management
{
    internal sealed class Win32_SoundDevice : WmiProvider
    {
        public Win32_SoundDevice() : base("Win32_SoundDevice") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            // " 0 [PCH            ]: HDA-Intel - HDA Intel PCH"
            string text = File.Exists("/proc/asound/cards") ? File.ReadAllText("/proc/asound/cards") : "";
            return Regex.Matches(text, @"^\s*(\d+) \[.*?\]: \S+ - (.*)$", RegexOptions.Multiline).Cast<Match>()
                .Select(m => Sysfs.Device("card" + m.Groups[1].Value, m.Groups[2].Value.Trim()));
        }
    }

    internal sealed class Win32_DesktopMonitor : WmiProvider
    {
        public Win32_DesktopMonitor() : base("Win32_DesktopMonitor") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            foreach (string folder in Sysfs.Folders("/sys/class/drm", "card*-*").Where(f => Sysfs.Read(f + "/status") == "connected"))
            {
                var monitor = Sysfs.Device(Path.GetFileName(folder), Path.GetFileName(folder));
                var size = Regex.Match(Sysfs.Read(folder + "/modes") ?? "", @"^(\d+)x(\d+)");
                if (size.Success)
                {
                    monitor["ScreenWidth"] = uint.Parse(size.Groups[1].Value);
                    monitor["ScreenHeight"] = uint.Parse(size.Groups[2].Value);
                }
                yield return monitor;
            }
        }
    }
}
