using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

// Stands in for WMI's Win32_Keyboard and Win32_PointingDevice classes: the input devices the
// kernel lists in /proc/bus/input/devices. A keyboard is a device with the keyboard handler that
// repeats keys (buttons such as the power button do not); a pointing device has the mouse handler.
namespace System.Management
{
    internal sealed class Win32_Keyboard : WmiProvider
    {
        public Win32_Keyboard() : base("Win32_Keyboard") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            // EV_REP is bit 20 of the event-type mask.
            return InputDevices.With("kbd").Where(d => (Convert.ToInt64(d.Value["EV"], 16) & 0x100000) != 0).Select(d => d.Key);
        }
    }

    internal sealed class Win32_PointingDevice : WmiProvider
    {
        public Win32_PointingDevice() : base("Win32_PointingDevice") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            return InputDevices.With("mouse").Select(d => d.Key);
        }
    }

    internal static class InputDevices
    {
        /// <summary>
        /// The devices with a handler, each with its raw "key=value" lines.
        /// </summary>
        public static IEnumerable<KeyValuePair<IDictionary<string, object>, Dictionary<string, string>>> With(string handler)
        {
            string text = File.Exists("/proc/bus/input/devices") ? File.ReadAllText("/proc/bus/input/devices") : "";
            foreach (string block in text.Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                var values = Regex.Matches(block, @"^\w: (\w+)=(.*)$", RegexOptions.Multiline).Cast<Match>()
                    .GroupBy(m => m.Groups[1].Value).ToDictionary(g => g.Key, g => g.First().Groups[2].Value.Trim('"'));
                if (values.ContainsKey("Handlers") && values["Handlers"].Split(' ').Contains(handler))
                {
                    yield return new KeyValuePair<IDictionary<string, object>, Dictionary<string, string>>(
                        Sysfs.Device(values["Sysfs"], values["Name"]), values);
                }
            }
        }
    }
}
