/*
 * Builds, once in the constructor, a catalog of Windows tools grouped by ApplicationType, plus the
 * lists of session states and power states shown in the menus. Static methods call into user32 and
 * powrprof to carry out those states. Every entry goes through AddApplication or LoadIcon, which
 * load an icon only when loadIcons was true, so a catalog built without icons never reads the
 * resources. GetApplicationsByType, SystemStates and SystemPowerStates return their lists in the
 * order they were filled. Lock is carried out by LockWorkStation, the other session states by
 * WindowsStateChange, and the power states by SetSystemState.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Drarorix.SystemNucleus.Properties;

namespace Drarorix
{
    /// <summary>
    /// The Windows tools the Tools menus list, the ways to end the session and the power states,
    /// with the Windows calls that carry them out.
    /// </summary>
    public class WindowsApplications
    {
        // A planned shutdown of the "other" category.
        private const uint ShutdownReasonPlanned = 0x80000000;

        /// <summary>
        /// Read by LoadIcon during construction, so it must be set before any entry is added.
        /// </summary>
        private readonly bool _loadIcons;
        /// <summary>
        /// A type gets a key only when its first tool is added; each list keeps the order of the
        /// AddApplication calls.
        /// </summary>
        private readonly Dictionary<ApplicationType, List<ApplicationInfo>> _applications = new Dictionary<ApplicationType, List<ApplicationInfo>>();
        /// <summary>
        /// Filled in the constructor; this class does not change it afterwards.
        /// </summary>
        private readonly List<SystemState> _systemStates = new List<SystemState>();
        private readonly List<SystemPowerState> _powerStates = new List<SystemPowerState>();

        /// <summary>
        /// EntryPoint binds the native LockWorkStation under another managed name, which leaves the
        /// public name LockWorkStation free for the wrapper below.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "LockWorkStation", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool LockWorkStationNative();

        /// <summary>
        /// Receives the ExitWindows value as uFlags and a shutdown reason code as dwReason.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool ExitWindowsEx(uint uFlags, uint dwReason);

        /// <summary>
        /// The native arguments and the result are one-byte BOOLEANs, hence the I1 marshalling on
        /// each bool.
        /// </summary>
        [DllImport("powrprof.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.I1)]
        private static extern bool SetSuspendState([MarshalAs(UnmanagedType.I1)] bool hibernate,
            [MarshalAs(UnmanagedType.I1)] bool forceCritical, [MarshalAs(UnmanagedType.I1)] bool disableWakeEvent);

        /// <param name="loadIcons">Whether the tools and states carry their menu icons.</param>
        public WindowsApplications(bool loadIcons)
        {
            // Set before the AddApplication and LoadIcon calls below, because both read it.
            _loadIcons = loadIcons;

            // Each call adds one entry with the program to start and its arguments; an empty
            // string means the program starts with no arguments.
            AddApplication(ApplicationType.SystemTool, "Registry Editor", "regedit.exe", "", () => Resources.registry16);
            AddApplication(ApplicationType.SystemTool, "System Configuration", "msconfig.exe", "", () => Resources.cog_edit);
            AddApplication(ApplicationType.SystemTool, "Command Prompt", "cmd.exe", "", () => Resources.script_gear);
            AddApplication(ApplicationType.SystemTool, "Task Manager", "taskmgr.exe", "", () => Resources.processes);
            AddApplication(ApplicationType.SystemTool, "System Information", "msinfo32.exe", "", () => Resources.information);
            AddApplication(ApplicationType.SystemTool, "Disk Cleanup", "cleanmgr.exe", "", () => Resources.broom);
            AddApplication(ApplicationType.SystemTool, "Disk Defragmenter", "dfrgui.exe", "", () => Resources.disk);
            AddApplication(ApplicationType.SystemTool, "System Restore", "rstrui.exe", "", () => Resources.backup16);

            // mmc.exe opens the snap-in named by its .msc argument.
            AddApplication(ApplicationType.SecurityTool, "Local Security Policy", "mmc.exe", "secpol.msc", () => Resources.shield);
            AddApplication(ApplicationType.SecurityTool, "Local Group Policy Editor", "mmc.exe", "gpedit.msc", () => Resources.report_key);
            AddApplication(ApplicationType.SecurityTool, "Local Users and Groups", "mmc.exe", "lusrmgr.msc", () => Resources.user);
            AddApplication(ApplicationType.SecurityTool, "Certificates", "mmc.exe", "certmgr.msc", () => Resources.key16);
            AddApplication(ApplicationType.SecurityTool, "Windows Firewall", "mmc.exe", "wf.msc", () => Resources.shield);
            AddApplication(ApplicationType.SecurityTool, "User Account Control Settings", "UserAccountControlSettings.exe", "", () => Resources.user_magnify);

            // control.exe opens the Control Panel item given as its argument: a .cpl file, or
            // /name followed by a canonical name.
            AddApplication(ApplicationType.NetworkTool, "Network Connections", "control.exe", "ncpa.cpl", () => Resources.net_tools);
            AddApplication(ApplicationType.NetworkTool, "Network and Sharing Center", "control.exe", "/name Microsoft.NetworkAndSharingCenter", () => Resources.drive_network);
            AddApplication(ApplicationType.NetworkTool, "Shared Folders", "mmc.exe", "fsmgmt.msc", () => Resources.folder_explore);
            AddApplication(ApplicationType.NetworkTool, "Internet Options", "control.exe", "inetcpl.cpl", () => Resources.internet36);
            AddApplication(ApplicationType.NetworkTool, "Remote Desktop Connection", "mstsc.exe", "", () => Resources.computer_magnify);

            AddApplication(ApplicationType.DiagnosticTool, "Event Viewer", "mmc.exe", "eventvwr.msc", () => Resources.eventLog16);
            AddApplication(ApplicationType.DiagnosticTool, "Performance Monitor", "mmc.exe", "perfmon.msc", () => Resources.chart_curve);
            AddApplication(ApplicationType.DiagnosticTool, "Resource Monitor", "resmon.exe", "", () => Resources.chart_bar);
            AddApplication(ApplicationType.DiagnosticTool, "Reliability Monitor", "perfmon.exe", "/rel", () => Resources.performance36);
            AddApplication(ApplicationType.DiagnosticTool, "DirectX Diagnostic Tool", "dxdiag.exe", "", () => Resources.hwinfo);
            AddApplication(ApplicationType.DiagnosticTool, "Windows Memory Diagnostic", "MdSched.exe", "", () => Resources.memory);

            AddApplication(ApplicationType.ControlPanelTool, "Control Panel", "control.exe", "", () => Resources.control_panel);
            AddApplication(ApplicationType.ControlPanelTool, "Programs and Features", "control.exe", "appwiz.cpl", () => Resources.install);
            AddApplication(ApplicationType.ControlPanelTool, "System Properties", "control.exe", "sysdm.cpl", () => Resources.system36);
            AddApplication(ApplicationType.ControlPanelTool, "Display", "control.exe", "desk.cpl", () => Resources.desktop36);
            AddApplication(ApplicationType.ControlPanelTool, "Power Options", "control.exe", "powercfg.cpl", () => Resources.power);
            AddApplication(ApplicationType.ControlPanelTool, "Date and Time", "control.exe", "timedate.cpl", () => Resources.history);
            // A null icon delegate leaves Icon null even when loadIcons is true.
            AddApplication(ApplicationType.ControlPanelTool, "Sound", "control.exe", "mmsys.cpl", null);
            AddApplication(ApplicationType.ControlPanelTool, "Mouse", "control.exe", "main.cpl", null);
            AddApplication(ApplicationType.ControlPanelTool, "Region", "control.exe", "intl.cpl", null);

            AddApplication(ApplicationType.AdminTool, "Computer Management", "mmc.exe", "compmgmt.msc", () => Resources.computer_magnify);
            AddApplication(ApplicationType.AdminTool, "Services", "mmc.exe", "services.msc", () => Resources.Service_Manager);
            AddApplication(ApplicationType.AdminTool, "Device Manager", "mmc.exe", "devmgmt.msc", () => Resources.driver);
            AddApplication(ApplicationType.AdminTool, "Disk Management", "mmc.exe", "diskmgmt.msc", () => Resources.drive);
            AddApplication(ApplicationType.AdminTool, "Task Scheduler", "mmc.exe", "taskschd.msc", () => Resources.hourglass);
            AddApplication(ApplicationType.AdminTool, "Component Services", "mmc.exe", "comexp.msc", () => Resources.com_apps16);
            AddApplication(ApplicationType.AdminTool, "ODBC Data Sources", "odbcad32.exe", "", () => Resources.databases_arrow);

            AddApplication(ApplicationType.DesktopApplication, "Windows Explorer", "explorer.exe", "", () => Resources.explorer16);
            AddApplication(ApplicationType.DesktopApplication, "Notepad", "notepad.exe", "", null);
            AddApplication(ApplicationType.DesktopApplication, "Calculator", "calc.exe", "", null);
            AddApplication(ApplicationType.DesktopApplication, "Paint", "mspaint.exe", "", () => Resources.image_resize);
            AddApplication(ApplicationType.DesktopApplication, "WordPad", "write.exe", "", null);
            AddApplication(ApplicationType.DesktopApplication, "Character Map", "charmap.exe", "", null);
            AddApplication(ApplicationType.DesktopApplication, "Snipping Tool", "SnippingTool.exe", "", null);

            // The order of these Add calls is the order in which SystemPowerStates returns the
            // states.
            _powerStates.Add(new SystemPowerState { Name = "Sleep", StateFlags = PowerState.Suspend, Icon = LoadIcon(() => Resources.control_pause) });
            _powerStates.Add(new SystemPowerState { Name = "Hibernate", StateFlags = PowerState.Hibernate, Icon = LoadIcon(() => Resources.level_pause_green) });

            // Lock comes first in the menu; according to the ExitWindows enum, its flag is carried
            // out by LockWorkStation rather than ExitWindowsEx.
            _systemStates.Add(new SystemState { Name = "Lock", StateFlags = ExitWindows.Lock, Icon = LoadIcon(() => Resources._lock) });
            _systemStates.Add(new SystemState { Name = "Log Off", StateFlags = ExitWindows.LogOff, Icon = LoadIcon(() => Resources.user) });
            _systemStates.Add(new SystemState { Name = "Restart", StateFlags = ExitWindows.Reboot, Icon = LoadIcon(() => Resources.control_repeat) });
            _systemStates.Add(new SystemState { Name = "Shut Down", StateFlags = ExitWindows.PowerOff, Icon = LoadIcon(() => Resources.control_power_blue) });
        }

        /// <summary>The ways to end or lock the session.</summary>
        public IEnumerable<SystemState> SystemStates
        {
            get { return _systemStates; }
        }

        /// <summary>The power states the machine can be put into.</summary>
        public IEnumerable<SystemPowerState> SystemPowerStates
        {
            get { return _powerStates; }
        }

        /// <summary>The tools listed in the menu of the given type.</summary>
        public IEnumerable<ApplicationInfo> GetApplicationsByType(ApplicationType type)
        {
            List<ApplicationInfo> apps;
            // A type with no tools gets a new empty list rather than null; otherwise the stored
            // list itself is returned.
            return _applications.TryGetValue(type, out apps) ? apps : new List<ApplicationInfo>();
        }

        /// <summary>Orders tools by name, ignoring case.</summary>
        public static int CompareAppNames(ApplicationInfo x, ApplicationInfo y)
        {
            // Fits Comparison<ApplicationInfo>, e.g. for List.Sort. The order follows the current
            // culture, and "notepad" and "Notepad" compare equal.
            return string.Compare(x.Name, y.Name, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>Locks the workstation.</summary>
        public static void LockWorkStation()
        {
            // The native call's bool result is not passed on to the caller.
            LockWorkStationNative();
        }

        /// <summary>Logs off, restarts or shuts down through ExitWindowsEx.</summary>
        public static void WindowsStateChange(ExitWindows flags)
        {
            // The enum value is cast straight to uFlags, and every call gives the same
            // planned-shutdown reason.
            ExitWindowsEx((uint)flags, ShutdownReasonPlanned);
        }

        /// <summary>Puts the machine to sleep or into hibernation.</summary>
        public static void SetSystemState(PowerState state)
        {
            // Only PowerState.Hibernate hibernates; any other value, Suspend included, asks for
            // sleep. forceCritical and disableWakeEvent are both false, so wake events stay
            // enabled.
            SetSuspendState(state == PowerState.Hibernate, false, false);
        }

        private void AddApplication(ApplicationType type, string name, string executable, string arguments, Func<Image> icon)
        {
            // Creates the list for a type when its first tool is added.
            if (!_applications.ContainsKey(type))
            {
                _applications.Add(type, new List<ApplicationInfo>());
            }
            // The icon is resolved now, once per entry, and not when the menu is shown.
            _applications[type].Add(new ApplicationInfo { Name = name, ExecutablePath = executable, Arguments = arguments, Icon = LoadIcon(icon) });
        }

        private Image LoadIcon(Func<Image> icon)
        {
            // The delegate runs only when icons are wanted and a delegate was given; otherwise
            // this returns null and the resource is not read.
            return _loadIcons && icon != null ? icon() : null;
        }
    }
}
