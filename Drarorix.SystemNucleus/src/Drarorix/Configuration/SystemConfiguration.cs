/*
 * Gives one object for a machine's configuration. WMI-backed info parts and registry-backed
 * settings parts are each created on the first read of their property and then kept. The policy
 * and timeout properties instead read the registry again on every access, through Value, Number
 * and Policy. The liveUpdate flag is handed to each settings part when it is created, and the
 * LiveUpdate setter pushes it to parts already created, so parts created later still get the
 * latest value. LiveUpdate, PendingChanges and ClearPendingChanges reach only the settings parts
 * that LoadedSettings finds created; OS, SystemInformation and Region are outside that list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Drarorix.Configuration.Maintenance;
using Microsoft.Win32;

namespace Drarorix.Configuration
{
    /// <summary>
    /// The configuration of one machine: its system (through WMI) and its settings and policies
    /// (from the registry, HKCU and HKLM as Windows keeps them). Each part is read when first used.
    /// With LiveUpdate a changed setting is written at once; otherwise it waits in PendingChanges.
    /// </summary>
    public partial class SystemConfiguration
    {
        /// <summary>
        /// Key paths below a hive. Each policy property pairs one of them with HKCU or HKLM, so the
        /// same path can be read in both hives.
        /// </summary>
        private const string PoliciesExplorer = @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";
        private const string PoliciesSystem = @"Software\Microsoft\Windows\CurrentVersion\Policies\System";
        private const string ErrorReporting = @"Software\Microsoft\Windows\Windows Error Reporting";
        /// <summary>
        /// Read under HKLM. PrefetchState appends a subkey to it, giving
        /// SYSTEM\CurrentControlSet\Control\Session Manager\Memory Management\PrefetchParameters.
        /// </summary>
        private const string Control = @"SYSTEM\CurrentControlSet\Control";
        /// <summary>
        /// Read only under HKCU, by the desktop timeout properties and AutoEndTasks.
        /// </summary>
        private const string Desktop = @"Control Panel\Desktop";

        /// <summary>
        /// Stored as given and passed to every part and every registry read, so one instance
        /// targets one machine for its whole life.
        /// </summary>
        private readonly string machineName;
        /// <summary>
        /// Handed to each settings part at its creation; the LiveUpdate setter also updates parts
        /// created before the change.
        /// </summary>
        private bool liveUpdate;
        /// <summary>
        /// The part fields below stay null until their property is first read; LoadedSettings
        /// relies on that null to skip parts never used.
        /// </summary>
        private OperatingSystemInfo os;
        private ComputerSystemInfo systemInformation;
        private RegionalSettings region;
        private WindowsShellSettings windowsShellSettings;
        private StartMenuAndTaskbarSettings startMenuAndTaskbar;
        private Recovery recoverySettings;
        private ControlPanelSettings controlPanelSettings;
        private SecurityPolicies securityPolicies;
        private DesktopSettings desktopSettings;
        private NetworkSettings networkSettings;
        private SpecialFolderPaths specialFolderPaths;

        /// <summary>
        /// The configuration of this machine.
        /// </summary>
        public SystemConfiguration(bool liveUpdate) : this(Environment.MachineName, liveUpdate)
        {
        }

        /// <summary>
        /// No check of machineName is made here; a null or empty name is passed on unchanged to the
        /// parts and the registry reads.
        /// </summary>
        public SystemConfiguration(string machineName, bool liveUpdate)
        {
            this.machineName = machineName;
            this.liveUpdate = liveUpdate;
        }

        /// <summary>
        /// False for this machine: ".", "localhost", "127.0.0.1", its own name or no name.
        /// </summary>
        public static bool IsRemoteMachine(string machineName)
        {
            // A null or empty name returns false before the toolkit check is called.
            return !string.IsNullOrEmpty(machineName) && Toolkit.DataEvaluation.IsRemoteMachine(machineName);
        }

        public string MachineName
        {
            get { return machineName; }
        }

        /// <summary>
        /// The user whose settings (HKCU) are read.
        /// </summary>
        public string UserName
        {
            // Taken from the process that runs this code, so even with a remote machineName it
            // names the local process's account.
            get { return Environment.UserName; }
        }

        /// <summary>
        /// Whether changed settings are written at once; applies to every settings part.
        /// </summary>
        public bool LiveUpdate
        {
            get { return liveUpdate; }
            set
            {
                // The field is set first so that parts created after this call also start with the
                // new value.
                liveUpdate = value;
                // Only parts already created are updated here; a part created later reads the
                // field through its constructor.
                foreach (RegistrySettings settings in LoadedSettings())
                {
                    settings.LiveUpdate = value;
                }
            }
        }

        /// <summary>
        /// The changes of all settings parts that wait to be saved.
        /// </summary>
        public Collection<PendingChange> PendingChanges
        {
            get
            {
                // Changes are copied into a new list, so adding to or removing from the returned
                // collection leaves each part's own PendingChanges as it was.
                var changes = new List<PendingChange>();
                foreach (RegistrySettings settings in LoadedSettings())
                {
                    changes.AddRange(settings.PendingChanges);
                }
                return new Collection<PendingChange>(changes);
            }
        }

        /// <summary>
        /// Drops every change that waits to be saved.
        /// </summary>
        public void ClearPendingChanges()
        {
            // Clears the PendingChanges collection of each created settings part; parts never read
            // are skipped.
            foreach (RegistrySettings settings in LoadedSettings())
            {
                settings.PendingChanges.Clear();
            }
        }

        public OperatingSystemInfo OS
        {
            // Created on first read and kept, so later reads return the same instance. This part
            // and the two below get no liveUpdate and are not in LoadedSettings.
            get { return os ?? (os = new OperatingSystemInfo(machineName)); }
        }

        public ComputerSystemInfo SystemInformation
        {
            get { return systemInformation ?? (systemInformation = new ComputerSystemInfo(machineName)); }
        }

        public RegionalSettings Region
        {
            get { return region ?? (region = new RegionalSettings(machineName)); }
        }

        public WindowsShellSettings WindowsShellSettings
        {
            // Gets the liveUpdate value current at its creation; later changes reach it through
            // the LiveUpdate setter.
            get { return windowsShellSettings ?? (windowsShellSettings = new WindowsShellSettings(machineName, liveUpdate)); }
        }

        public StartMenuAndTaskbarSettings StartMenuAndTaskbar
        {
            get { return startMenuAndTaskbar ?? (startMenuAndTaskbar = new StartMenuAndTaskbarSettings(machineName, liveUpdate)); }
        }

        public Recovery RecoverySettings
        {
            // Recovery takes liveUpdate first and machineName second, unlike the other settings
            // parts.
            get { return recoverySettings ?? (recoverySettings = new Recovery(liveUpdate, machineName)); }
        }

        public ControlPanelSettings ControlPanelSettings
        {
            get { return controlPanelSettings ?? (controlPanelSettings = new ControlPanelSettings(machineName, liveUpdate)); }
        }

        public SecurityPolicies SecurityPolicies
        {
            get { return securityPolicies ?? (securityPolicies = new SecurityPolicies(machineName, liveUpdate)); }
        }

        public DesktopSettings DesktopSettings
        {
            get { return desktopSettings ?? (desktopSettings = new DesktopSettings(machineName, liveUpdate)); }
        }

        public NetworkSettings NetworkSettings
        {
            get { return networkSettings ?? (networkSettings = new NetworkSettings(machineName, liveUpdate)); }
        }

        public SpecialFolderPaths SpecialFolderPaths
        {
            get { return specialFolderPaths ?? (specialFolderPaths = new SpecialFolderPaths(machineName, liveUpdate)); }
        }

        /// <summary>
        /// Each User/Machine pair reads the same value name separately under HKCU and HKLM. Nothing
        /// here combines the two, and each access reads the registry anew.
        /// </summary>
        public bool DisableRegistryEditorUser { get { return Policy(RegistryHive.CurrentUser, PoliciesSystem, "DisableRegistryTools"); } }

        public bool DisableRegistryEditorMachine { get { return Policy(RegistryHive.LocalMachine, PoliciesSystem, "DisableRegistryTools"); } }

        public bool DisableTaskManagerUser { get { return Policy(RegistryHive.CurrentUser, PoliciesSystem, "DisableTaskMgr"); } }

        public bool DisableTaskManagerMachine { get { return Policy(RegistryHive.LocalMachine, PoliciesSystem, "DisableTaskMgr"); } }

        public bool DisableControlPanelAccessUser { get { return Policy(RegistryHive.CurrentUser, PoliciesExplorer, "NoControlPanel"); } }

        public bool DisableControlPanelAccessMachine { get { return Policy(RegistryHive.LocalMachine, PoliciesExplorer, "NoControlPanel"); } }

        public bool HideSystemPropertiesUser { get { return Policy(RegistryHive.CurrentUser, PoliciesExplorer, "NoPropertiesMyComputer"); } }

        public bool HideSystemPropertiesMachine { get { return Policy(RegistryHive.LocalMachine, PoliciesExplorer, "NoPropertiesMyComputer"); } }

        public bool HideAppearanceSettingsUser { get { return Policy(RegistryHive.CurrentUser, PoliciesSystem, "NoDispAppearancePage"); } }

        public bool HideAppearanceSettingsMachine { get { return Policy(RegistryHive.LocalMachine, PoliciesSystem, "NoDispAppearancePage"); } }

        public bool HideBackgroundSettingsUser { get { return Policy(RegistryHive.CurrentUser, PoliciesSystem, "NoDispBackgroundPage"); } }

        public bool HideBackgroundSettingsMachine { get { return Policy(RegistryHive.LocalMachine, PoliciesSystem, "NoDispBackgroundPage"); } }

        public bool HideDisplaySettingsUser { get { return Policy(RegistryHive.CurrentUser, PoliciesSystem, "NoDispCPL"); } }

        public bool HideDisplaySettingsMachine { get { return Policy(RegistryHive.LocalMachine, PoliciesSystem, "NoDispCPL"); } }

        public bool HideScreensaverSettingsUser { get { return Policy(RegistryHive.CurrentUser, PoliciesSystem, "NoDispScrSavPage"); } }

        public bool HideScreensaverSettingsMachine { get { return Policy(RegistryHive.LocalMachine, PoliciesSystem, "NoDispScrSavPage"); } }

        public bool HideThemeSettingsUser { get { return Policy(RegistryHive.CurrentUser, PoliciesExplorer, "NoThemesTab"); } }

        public bool HideThemeSettingsMachine { get { return Policy(RegistryHive.LocalMachine, PoliciesExplorer, "NoThemesTab"); } }

        /// <summary>
        /// Reads HKCU although the name has no User suffix; the Machine variant below reads HKLM.
        /// </summary>
        public bool ErrorReportingDisabled { get { return Policy(RegistryHive.CurrentUser, ErrorReporting, "Disabled"); } }

        public bool ErrorReportingDisabledMachine { get { return Policy(RegistryHive.LocalMachine, ErrorReporting, "Disabled"); } }

        /// <summary>
        /// Read only under HKCU.
        /// </summary>
        public bool MediaPlayerMruDisabled { get { return Policy(RegistryHive.CurrentUser, @"Software\Policies\Microsoft\WindowsMediaPlayer", "DisableMRU"); } }

        /// <summary>
        /// Explorer unloads a program's DLLs when it ends: the AlwaysUnloadDLL key's default value is "1".
        /// </summary>
        public bool ALwaysUnloadDll
        {
            // The empty value name addresses the key's default value; any number other than zero
            // reads as true.
            get { return Policy(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\AlwaysUnloadDLL", ""); }
        }

        /// <summary>
        /// Boot files are defragmented when the machine is idle (BootOptimizeFunction Enable is "Y").
        /// </summary>
        public bool BootOptimizationEnabled
        {
            get
            {
                // Convert.ToString turns a missing (null) value into an empty string, which reads
                // as false. "Y" and "y" both read as true because of the case-insensitive compare;
                // "N" reads as false.
                return string.Equals(Convert.ToString(Value(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Dfrg\BootOptimizeFunction", "Enable")),
                    "Y", StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// EnablePrefetcher: 0 off, 1 programs, 2 boot, 3 both.
        /// </summary>
        public int PrefetchState
        {
            // The raw number is returned with no range check, e.g. 3 when both programs and boot
            // are prefetched.
            get { return Number(RegistryHive.LocalMachine, Control + @"\Session Manager\Memory Management\PrefetchParameters", "EnablePrefetcher"); }
        }

        /// <summary>
        /// Milliseconds a service may take to start (ServicesPipeTimeout).
        /// </summary>
        public int ServiceStartTimeout { get { return Number(RegistryHive.LocalMachine, Control, "ServicesPipeTimeout"); } }

        /// <summary>
        /// Milliseconds a program gets to close at log-off or shutdown (WaitToKillAppTimeout).
        /// </summary>
        public int AppShutdownTimeout { get { return Number(RegistryHive.CurrentUser, Desktop, "WaitToKillAppTimeout"); } }

        /// <summary>
        /// Programs that do not close at log-off or shutdown are ended without asking (AutoEndTasks).
        /// </summary>
        public bool ShutdownAutoClose { get { return Policy(RegistryHive.CurrentUser, Desktop, "AutoEndTasks"); } }

        /// <summary>
        /// Milliseconds before a program that does not respond counts as hung (HungAppTimeout).
        /// </summary>
        public int HungAppTimeout { get { return Number(RegistryHive.CurrentUser, Desktop, "HungAppTimeout"); } }

        /// <summary>
        /// Milliseconds services get to stop at shutdown (WaitToKillServiceTimeout).
        /// </summary>
        public int ServiceShutdownTimeout { get { return Number(RegistryHive.LocalMachine, Control, "WaitToKillServiceTimeout"); } }

        /// <summary>
        /// Yields only settings parts whose lazy property has been read. The array order sets the
        /// order in which PendingChanges lists their changes.
        /// </summary>
        private IEnumerable<RegistrySettings> LoadedSettings()
        {
            var parts = new RegistrySettings[] { windowsShellSettings, startMenuAndTaskbar, recoverySettings, controlPanelSettings,
                securityPolicies, desktopSettings, networkSettings, specialFolderPaths };
            foreach (RegistrySettings settings in parts)
            {
                // A null entry is a part whose property was never read.
                if (settings != null)
                {
                    yield return settings;
                }
            }
        }

        /// <summary>
        /// Every registry read of the policy and timeout properties goes through here, against
        /// machineName.
        /// </summary>
        private object Value(RegistryHive hive, string key, string name)
        {
            return RegistrySettings.ReadValue(machineName, hive, key, name);
        }

        private int Number(RegistryHive hive, string key, string name)
        {
            // Converting the raw value to int is left to RegistrySettings.ToInt.
            return RegistrySettings.ToInt(Value(hive, key, name));
        }

        private bool Policy(RegistryHive hive, string key, string name)
        {
            // Any non-zero number reads as true: 1 or 2 gives true, 0 gives false.
            return Number(hive, key, name) != 0;
        }
    }
}
