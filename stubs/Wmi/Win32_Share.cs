using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

// Stands in for WMI's Win32_Share class: the shares this machine's SMB server offers, the
// sections of /etc/samba/smb.conf other than [global] (none without a Samba configuration).
namespace System.Management
{
    internal sealed class Win32_Share : WmiProvider
    {
        public Win32_Share() : base("Win32_Share") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            string text = Sysfs.Read("/etc/samba/smb.conf") ?? "";
            foreach (Match section in Regex.Matches(text, @"^\s*\[([^\]]+)\]([^\[]*)", RegexOptions.Multiline).Cast<Match>()
                .Where(m => !m.Groups[1].Value.Equals("global", StringComparison.OrdinalIgnoreCase)))
            {
                var settings = Regex.Matches(section.Groups[2].Value, @"^\s*([^=;#\n]+?)\s*=\s*(.*?)\s*$", RegexOptions.Multiline).Cast<Match>()
                    .GroupBy(m => m.Groups[1].Value.ToLowerInvariant()).ToDictionary(g => g.Key, g => g.First().Groups[2].Value);
                Func<string, string> value = key => settings.ContainsKey(key) ? settings[key] : null;
                var share = NewInstance();
                share["Name"] = share["Caption"] = section.Groups[1].Value;
                share["Path"] = value("path");
                share["Description"] = value("comment");
                share["Type"] = value("printable") == "yes" ? 1u : 0u; // print queue or disk drive
                share["Status"] = "OK";
                yield return share;
            }
        }
    }
}
