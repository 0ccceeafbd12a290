/*
 * Both classes list the queue sections that Win32_Printer.Queues finds in printers.conf, so when
 * Sysfs.Read gives null, neither class lists any instance.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

// Stands in for WMI's Win32_Printer and Win32_PrinterConfiguration classes: the print queues of
// this machine's CUPS server (/etc/cups/printers.conf, readable by root). The job settings CUPS
// keeps in each queue's PPD are not read: the configuration instances hold only the Name.
namespace System.Management
{
    internal sealed class Win32_Printer : WmiProvider
    {
        public Win32_Printer() : base("Win32_Printer") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            foreach (Match queue in Queues())
            {
                var settings = Regex.Matches(queue.Groups[3].Value, @"^\s*(\w+) (.*)$", RegexOptions.Multiline).Cast<Match>()
                    .GroupBy(m => m.Groups[1].Value).ToDictionary(g => g.Key, g => g.First().Groups[2].Value.Trim());
                Func<string, string> value = key => settings.ContainsKey(key) ? settings[key] : null;
                var printer = NewInstance();
                printer["Name"] = printer["DeviceID"] = printer["Caption"] = queue.Groups[2].Value;
                printer["Default"] = queue.Groups[1].Value == "DefaultPrinter";
                printer["Comment"] = value("Info");
                printer["Location"] = value("Location");
                printer["PortName"] = value("DeviceURI");
                printer["Shared"] = value("Shared") == "Yes";
                printer["ShareName"] = value("Shared") == "Yes" ? queue.Groups[2].Value : null;
                printer["WorkOffline"] = value("State") == "Stopped";
                // This is fixed true here, where WMI reports whether the queue spools its jobs.
                printer["Queued"] = true;
                printer["Network"] = !(value("DeviceURI") ?? "").StartsWith("usb:") && !(value("DeviceURI") ?? "").StartsWith("parallel:");
                printer["Status"] = value("State") == "Stopped" ? "Degraded" : "OK";
                yield return printer;
            }
        }

        /// <summary>
        /// Each &lt;Printer name&gt; or &lt;DefaultPrinter name&gt; section: kind, name, body.
        /// </summary>
        internal static IEnumerable<Match> Queues()
        {
            string text = Sysfs.Read("/etc/cups/printers.conf") ?? "";
            return Regex.Matches(text, @"<(Printer|DefaultPrinter) ([^>]+)>(.*?)</\1>", RegexOptions.Singleline).Cast<Match>();
        }
    }

    internal sealed class Win32_PrinterConfiguration : WmiProvider
    {
        public Win32_PrinterConfiguration() : base("Win32_PrinterConfiguration") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            foreach (Match queue in Win32_Printer.Queues())
            {
                var settings = NewInstance();
                settings["Name"] = queue.Groups[2].Value;
                yield return settings;
            }
        }
    }
}
