using System.Management;
using Microsoft.Win32;

namespace Drarorix.Configuration.Maintenance
{
    /// <summary>
    /// What the machine does on a crash (CrashControl, Dr. Watson), its Recovery Console and
    /// System Restore settings, read from the registry values Windows keeps them in.
    /// </summary>
    public class Recovery : RegistrySettings
    {
        private const string CrashControl = @"SYSTEM\CurrentControlSet\Control\CrashControl";
        private const string DrWatson = @"SOFTWARE\Microsoft\DrWatson";
        private const string RecoveryConsole = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Setup\RecoveryConsole";
        private const string SystemRestore = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\SystemRestore";

        public Recovery(bool liveUpdate, string machineName) : base(machineName, liveUpdate)
        {
        }

        public string DebugFilePath { get { return GetString(RegistryHive.LocalMachine, CrashControl, "DumpFile"); } }

        public string MiniDumpDirectory { get { return GetString(RegistryHive.LocalMachine, CrashControl, "MinidumpDir"); } }

        /// <summary>
        /// CrashDumpEnabled 2: a kernel memory dump.
        /// </summary>
        public bool KernelDumpOnly { get { return GetInt(RegistryHive.LocalMachine, CrashControl, "CrashDumpEnabled") == 2; } }

        public bool SendAdminAlert { get { return GetFlag(RegistryHive.LocalMachine, CrashControl, "SendAlert"); } }

        public bool WriteDebugInfo { get { return GetFlag(RegistryHive.LocalMachine, CrashControl, "CrashDumpEnabled"); } }

        public bool WriteToSystemLog { get { return GetFlag(RegistryHive.LocalMachine, CrashControl, "LogEvent"); } }

        public bool OverwriteDebugFile { get { return GetFlag(RegistryHive.LocalMachine, CrashControl, "Overwrite"); } }

        public bool AutoRebootOnCrash { get { return GetFlag(RegistryHive.LocalMachine, CrashControl, "AutoReboot"); } }

        public string DrWatsonCrashDumpFile { get { return GetString(RegistryHive.LocalMachine, DrWatson, "CrashDumpFile"); } }

        public int DrWatsonDumpType { get { return GetInt(RegistryHive.LocalMachine, DrWatson, "DumpType"); } }

        public string DrWatsonLogPath { get { return GetString(RegistryHive.LocalMachine, DrWatson, "LogFilePath"); } }

        public int DrWatsonInstructionCount { get { return GetInt(RegistryHive.LocalMachine, DrWatson, "Instructions"); } }

        public int DrWatsonMaxErrorsLogged { get { return GetInt(RegistryHive.LocalMachine, DrWatson, "MaximumCrashes"); } }

        public string DrWatsonSoundNotificationFile { get { return GetString(RegistryHive.LocalMachine, DrWatson, "WaveFile"); } }

        public bool DrWatsonAppendLog { get { return GetFlag(RegistryHive.LocalMachine, DrWatson, "AppendToLogFile"); } }

        public bool DrWatsonCreateCrashDump { get { return GetFlag(RegistryHive.LocalMachine, DrWatson, "CreateCrashDump"); } }

        public bool DrWatsonDumpAllThreads { get { return GetFlag(RegistryHive.LocalMachine, DrWatson, "DumpAllThreads"); } }

        public bool DrWatsonDumpSymbols { get { return GetFlag(RegistryHive.LocalMachine, DrWatson, "DumpSymbols"); } }

        public bool DrWatsonSoundNotification { get { return GetFlag(RegistryHive.LocalMachine, DrWatson, "SoundNotification"); } }

        public bool DrWatsonVisualNotification { get { return GetFlag(RegistryHive.LocalMachine, DrWatson, "VisualNotification"); } }

        public bool RecoveryConsoleAutoAdminLogOn { get { return GetFlag(RegistryHive.LocalMachine, RecoveryConsole, "SecurityLevel"); } }

        public bool RecoveryConsoleFloppyAccess { get { return GetFlag(RegistryHive.LocalMachine, RecoveryConsole, "SetCommand"); } }

        /// <summary>
        /// System Restore is on unless DisableSR is set; setting it turns System Restore on or off
        /// for every drive through WMI.
        /// </summary>
        public bool SystemRestoreEnabled
        {
            get { return !GetFlag(RegistryHive.LocalMachine, SystemRestore, "DisableSR"); }
            set
            {
                string method = value ? "Enable" : "Disable";
                var systemRestore = new ManagementClass(new ManagementScope(string.Format(@"\\{0}\root\default", machineName)), new ManagementPath("SystemRestore"), null);
                var parameters = systemRestore.GetMethodParameters(method);
                parameters["Drive"] = "";
                systemRestore.InvokeMethod(method, parameters, null);
            }
        }

        /// <summary>
        /// Seconds after which a System Restore stopped for lack of disk space starts again (ThawInterval).
        /// </summary>
        public int SystemRestoreReactivationDelay { get { return GetInt(RegistryHive.LocalMachine, SystemRestore, "ThawInterval"); } }

        /// <summary>
        /// Seconds a restore point is kept (RPLifeInterval).
        /// </summary>
        public int SystemRestoreRetentionPeriod { get { return GetInt(RegistryHive.LocalMachine, SystemRestore, "RPLifeInterval"); } }

        /// <summary>
        /// Seconds between scheduled restore points (RPGlobalInterval).
        /// </summary>
        public int SystemRestoreAutoInterval { get { return GetInt(RegistryHive.LocalMachine, SystemRestore, "RPGlobalInterval"); } }

        /// <summary>
        /// Seconds after start-up when a restore point is made; 0 for none (RPSessionInterval).
        /// </summary>
        public int SystemRestoreSessionInterval { get { return GetInt(RegistryHive.LocalMachine, SystemRestore, "RPSessionInterval"); } }

        public int SystemRestoreDiskPercent { get { return GetInt(RegistryHive.LocalMachine, SystemRestore, "DiskPercent"); } }

        /// <summary>
        /// Most disk space System Restore uses, in MB (DSMax).
        /// </summary>
        public int SystemRestoreSizeMax { get { return GetInt(RegistryHive.LocalMachine, SystemRestore, "DSMax"); } }

        /// <summary>
        /// Least disk space System Restore needs, in MB (DSMin).
        /// </summary>
        public int SystemRestoreSizeMin { get { return GetInt(RegistryHive.LocalMachine, SystemRestore, "DSMin"); } }
    }
}
