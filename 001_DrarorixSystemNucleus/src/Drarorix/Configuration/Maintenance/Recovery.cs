using System.Management;
using Microsoft.Win32;

namespace Drarorix.Configuration.Maintenance
{
    /// <summary>
    /// The recovery settings of a machine: whether System Restore is on.
    /// </summary>
    public class Recovery
    {
        private const string SystemRestoreKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\SystemRestore";

        private readonly string machineName;
        private bool? systemRestoreEnabled;

        /// <summary>
        /// The settings of the machine, read now with loadSettings, otherwise on first use.
        /// </summary>
        public Recovery(bool loadSettings, string machineName)
        {
            this.machineName = machineName;
            if (loadSettings)
            {
                Load();
            }
        }

        /// <summary>
        /// Whether System Restore is on (the registry's DisableSR is not 1); setting it turns
        /// System Restore on or off for every drive through WMI.
        /// </summary>
        public bool SystemRestoreEnabled
        {
            get
            {
                if (systemRestoreEnabled == null)
                {
                    Load();
                }
                return systemRestoreEnabled.Value;
            }
            set
            {
                string method = value ? "Enable" : "Disable";
                var systemRestore = new ManagementClass(new ManagementScope(string.Format(@"\\{0}\root\default", machineName)), new ManagementPath("SystemRestore"), null);
                var parameters = systemRestore.GetMethodParameters(method);
                parameters["Drive"] = "";
                systemRestore.InvokeMethod(method, parameters, null);
                Load();
            }
        }

        private void Load()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(SystemRestoreKey))
            {
                systemRestoreEnabled = key == null || System.Convert.ToInt32(key.GetValue("DisableSR", 0)) != 1;
            }
        }
    }
}
