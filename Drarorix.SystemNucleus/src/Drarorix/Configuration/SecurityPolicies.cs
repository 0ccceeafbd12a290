/*
 * Reads log-on and security settings of the machine given at construction through
 * RegistrySettings' getters, opening the registry anew on every property read. Each property only
 * reads; a missing key or value comes back as 0, and so as false for the flags.
 */
using Microsoft.Win32;

namespace Drarorix.Configuration
{
    /// <summary>
    /// What Windows does when an unsigned driver is installed; a higher value is stricter.
    /// </summary>
    public enum Behavior
    {
        Silently = 0,
        Warn = 1,
        Block = 2
    }

    /// <summary>
    /// Log-on and security settings, read from the registry values Windows keeps them in.
    /// </summary>
    public class SecurityPolicies : RegistrySettings
    {
        private const string Winlogon = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon";
        private const string Lsa = @"SYSTEM\CurrentControlSet\Control\Lsa";
        private const string DriverSigning = @"Software\Microsoft\Driver Signing";

        /// <summary>
        /// liveUpdate goes to the base class, where it decides whether SetValue writes at once or
        /// queues a pending change.
        /// </summary>
        internal SecurityPolicies(string machineName, bool liveUpdate) : base(machineName, liveUpdate)
        {
        }

        public int CachedLogOnCount
        {
            // CachedLogonsCount may be stored as text; ToInt turns "10" into 10 and gives 0 for
            // text it cannot parse.
            get { return GetInt(RegistryHive.LocalMachine, Winlogon, "CachedLogonsCount"); }
        }

        public bool ClearPageFileOnShutdown
        {
            // GetFlag is true for any nonzero value, so a stored 2 also counts as on.
            get { return GetFlag(RegistryHive.LocalMachine, @"SYSTEM\CurrentControlSet\Control\Session Manager\Memory Management", "ClearPageFileAtShutdown"); }
        }

        public bool CtrlAltDeleteDisabled
        {
            get { return GetFlag(RegistryHive.LocalMachine, PoliciesSystem, "DisableCAD"); }
        }

        /// <summary>
        /// No LAN Manager hash of a password is stored (NoLMHash).
        /// </summary>
        public bool DisablePasswordHashStorage
        {
            get { return GetFlag(RegistryHive.LocalMachine, Lsa, "NoLMHash"); }
        }

        public bool HideLastUserName
        {
            get { return GetFlag(RegistryHive.LocalMachine, PoliciesSystem, "DontDisplayLastUserName"); }
        }

        public bool IncludeAnonymousInEveryoneGroup
        {
            get { return GetFlag(RegistryHive.LocalMachine, Lsa, "EveryoneIncludesAnonymous"); }
        }

        /// <summary>
        /// 1 for the Welcome screen, 0 for the classic log-on dialog.
        /// </summary>
        public int LogOnType
        {
            // A missing value also reads as 0, the same as an explicit classic dialog.
            get { return GetInt(RegistryHive.LocalMachine, Winlogon, "LogonType"); }
        }

        public bool ShowLogOnOptions
        {
            get { return GetFlag(RegistryHive.LocalMachine, Winlogon, "ShowLogonOptions"); }
        }

        public bool ShutdownWithoutLogOn
        {
            get { return GetFlag(RegistryHive.LocalMachine, PoliciesSystem, "ShutdownWithoutLogon"); }
        }

        public bool UacEnabled
        {
            get { return GetFlag(RegistryHive.LocalMachine, PoliciesSystem, "EnableLUA"); }
        }

        public Behavior UnsignedDriverInstallBehavior
        {
            // A missing value reads as 0, which is Silently. A stored 3 casts to an unnamed
            // Behavior without any error.
            get { return (Behavior)GetInt(RegistryHive.CurrentUser, DriverSigning, "Policy"); }
        }

        public Behavior UnsignedDriverInstallBehaviorMachine
        {
            // The machine-wide policy, read separately from the current user's; no precedence
            // between the two is applied here.
            get { return (Behavior)GetInt(RegistryHive.LocalMachine, DriverSigning, "Policy"); }
        }
    }
}
