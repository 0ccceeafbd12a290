using System.Collections.Generic;
using Microsoft.Win32;

// Stands in for WMI's Win32_QuickFixEngineering class: the operating-system updates recorded
// where Windows records them (one subkey of the registry's Hotfix key per update, with the values
// "Fix Description", "Comments", "Installed By", "Installed On" and "Service Pack").
namespace System.Management
{
    internal sealed class Win32_QuickFixEngineering : WmiProvider
    {
        public Win32_QuickFixEngineering() : base("Win32_QuickFixEngineering") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            using (var hotfixes = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Hotfix"))
            {
                foreach (string id in hotfixes == null ? new string[0] : hotfixes.GetSubKeyNames())
                {
                    using (var key = hotfixes.OpenSubKey(id))
                    {
                        var fix = NewInstance();
                        fix["HotFixID"] = fix["Name"] = id;
                        fix["CSName"] = Environment.MachineName;
                        fix["Description"] = key.GetValue("Fix Description");
                        fix["FixComments"] = key.GetValue("Comments");
                        fix["InstalledBy"] = key.GetValue("Installed By");
                        fix["InstalledOn"] = key.GetValue("Installed On");
                        fix["ServicePackInEffect"] = key.GetValue("Service Pack");
                        yield return fix;
                    }
                }
            }
        }
    }
}
