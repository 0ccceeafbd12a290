using System;
using System.Linq;
using System.Collections.Generic;
using System.Management;

namespace Drarorix.Configuration.Machine
{
    /// <summary>
    /// A driver of a machine, read and controlled through WMI (Win32_SystemDriver) as a service
    /// is; its startup type is told in the driver's own terms.
    /// </summary>
    public class DriverControllerEx : ServiceControllerEx
    {
        // WMI's start modes by DriverStartupType value.
        private static readonly string[] startModes = { "Disabled", "Manual", "System", "Boot", "Auto" };

        /// <summary>
        /// The driver of this machine with the given name.
        /// </summary>
        public DriverControllerEx(string driverName) : base("Win32_SystemDriver", ".", driverName)
        {
        }

        private DriverControllerEx(string machineName, ManagementObject driver) : base("Win32_SystemDriver", machineName, driver)
        {
        }

        /// <summary>
        /// The drivers of a machine ("." or its name; another machine must answer WMI).
        /// </summary>
        public static new DriverControllerEx[] GetDevices(string machineName)
        {
            return Query(machineName, "Win32_SystemDriver").Select(d => new DriverControllerEx(machineName, d)).ToArray();
        }

        /// <summary>
        /// When the driver starts; setting it changes the driver's start mode.
        /// </summary>
        public new DriverStartupType StartupMode
        {
            get { return (DriverStartupType)Array.IndexOf(startModes, Value("StartMode")); }
            set
            {
                string startMode = value == DriverStartupType.AutomaticStart ? "Automatic" : startModes[(int)value];
                Run("ChangeStartMode", new Dictionary<string, object> { { "StartMode", startMode } });
            }
        }

        /// <summary>
        /// The drivers whose DependOnService names this one.
        /// </summary>
        public new DriverControllerEx[] DependentServices
        {
            get { return GetDevices(Machine).Where(d => d.DependsOn(ServiceName)).ToArray(); }
        }

        public string DriverRegistryKey { get { return ServiceRegistryKey; } }

        /// <summary>
        /// Always 0: a driver runs in the kernel, in no process of its own.
        /// </summary>
        public override int ProcessId { get { return 0; } }
    }
}
