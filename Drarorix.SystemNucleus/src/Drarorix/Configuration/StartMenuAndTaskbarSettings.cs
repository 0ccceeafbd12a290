/*
 * Reports Start menu and taskbar settings as read-only properties, each doing one registry read
 * through the base class's GetFlag or GetInt on every access. Most read either the Explorer
 * policies key or the Explorer advanced key, named by PoliciesExplorer and ExplorerAdvanced, while
 * StartMenuSpeed reads Control Panel\Desktop. Several settings come in user and machine pairs that
 * read the same value name from each hive and report them separately, with no rule that combines
 * them. Some properties invert or compare the stored number, so a property's name does not always
 * match the sense of its registry value.
 */
using Microsoft.Win32;

namespace Drarorix.Configuration
{
    /// <summary>
    /// How a Start menu item shows (Explorer's Start_Show* values: 0, 1, 2).
    /// </summary>
    public enum StartMenuDisplayStyle
    {
        /// <summary>
        /// This is also what default(StartMenuDisplayStyle) and a cast from 0 give.
        /// </summary>
        HiddenItem = 0,
        NavigateTo = 1,
        DisplayAsMenu = 2
    }

    /// <summary>
    /// Start menu and taskbar settings, read from the registry values Windows keeps them in.
    /// </summary>
    public class StartMenuAndTaskbarSettings : RegistrySettings
    {
        /// <summary>
        /// Only code in this assembly can create it. Both arguments go to the base unchanged.
        /// </summary>
        internal StartMenuAndTaskbarSettings(string machineName, bool liveUpdate) : base(machineName, liveUpdate)
        {
        }

        /// <summary>
        /// Only the current user's policy is read here. Unlike grouping and toolbars, no
        /// machine-hive counterpart exists.
        /// </summary>
        public bool FrequentProgramsListDisabled
        {
            get { return GetFlag(RegistryHive.CurrentUser, PoliciesExplorer, "NoStartMenuMFUprogramsList"); }
        }

        public int FrequentProgramsListCount
        {
            get { return GetInt(RegistryHive.CurrentUser, ExplorerAdvanced, "Start_MinMFU"); }
        }

        public bool TaskbarGroupingEnabledUser
        {
            // The value records that grouping is turned off, and the property reports the reverse.
            // A set NoTaskGrouping flag gives false, and an unset one gives true.
            get { return !GetFlag(RegistryHive.CurrentUser, PoliciesExplorer, "NoTaskGrouping"); }
        }

        public bool TaskbarGroupingEnabledMachine
        {
            // This reads the same value name as the user form, but from HKEY_LOCAL_MACHINE, with
            // the same inversion.
            get { return !GetFlag(RegistryHive.LocalMachine, PoliciesExplorer, "NoTaskGrouping"); }
        }

        /// <summary>
        /// The taskbar cannot be moved or sized (TaskbarSizeMove is not 1).
        /// </summary>
        public bool LockTaskbar
        {
            // Only a stored 1 means unlocked. A 0 gives true, and so does any other number,
            // including whatever GetInt returns when the value is missing.
            get { return GetInt(RegistryHive.CurrentUser, ExplorerAdvanced, "TaskbarSizeMove") != 1; }
        }

        public bool NotificationAreaCleanUpDisabledUser
        {
            get { return GetFlag(RegistryHive.CurrentUser, PoliciesExplorer, "NoAutoTrayNotify"); }
        }

        public bool NotificationAreaCleanUpDisabledMachine
        {
            get { return GetFlag(RegistryHive.LocalMachine, PoliciesExplorer, "NoAutoTrayNotify"); }
        }

        public bool HideCommonProgramGroups
        {
            get { return GetFlag(RegistryHive.CurrentUser, PoliciesExplorer, "NoCommonGroups"); }
        }

        public bool HideFind
        {
            get { return GetFlag(RegistryHive.CurrentUser, PoliciesExplorer, "NoFind"); }
        }

        public bool HideLogOff
        {
            // This returns the flag as read, so a set StartMenuLogOff reads as HideLogOff being
            // true.
            get { return GetFlag(RegistryHive.CurrentUser, PoliciesExplorer, "StartMenuLogOff"); }
        }

        public bool ShowFavorites
        {
            get { return GetFlag(RegistryHive.CurrentUser, ExplorerAdvanced, "StartMenuFavorites"); }
        }

        public bool ShowRecentDocs
        {
            get { return GetFlag(RegistryHive.CurrentUser, ExplorerAdvanced, "Start_ShowRecentDocs"); }
        }

        public bool ShowRun
        {
            get { return GetFlag(RegistryHive.CurrentUser, ExplorerAdvanced, "Start_ShowRun"); }
        }

        public bool HideMyNetworkPlacesMachine
        {
            get { return GetFlag(RegistryHive.LocalMachine, PoliciesExplorer, "NoStartMenuNetworkPlaces"); }
        }

        public bool HideMyNetworkPlacesUser
        {
            get { return GetFlag(RegistryHive.CurrentUser, PoliciesExplorer, "NoStartMenuNetworkPlaces"); }
        }

        public bool ShowHelp
        {
            get { return GetFlag(RegistryHive.CurrentUser, ExplorerAdvanced, "Start_ShowHelp"); }
        }

        public bool ShowPrinters
        {
            get { return GetFlag(RegistryHive.CurrentUser, ExplorerAdvanced, "Start_ShowPrinters"); }
        }

        public bool ShowSearch
        {
            get { return GetFlag(RegistryHive.CurrentUser, ExplorerAdvanced, "Start_ShowSearch"); }
        }

        public bool ShowSetProgramDefaults
        {
            get { return GetFlag(RegistryHive.CurrentUser, ExplorerAdvanced, "Start_ShowSetProgramAccessAndDefaults"); }
        }

        public StartMenuDisplayStyle ControlPanel
        {
            // The number is cast without a range check. A stored 3 yields
            // (StartMenuDisplayStyle)3, which matches no named member, so callers switching on the
            // result may need a default branch.
            get { return (StartMenuDisplayStyle)GetInt(RegistryHive.CurrentUser, ExplorerAdvanced, "Start_ShowControlPanel"); }
        }

        public StartMenuDisplayStyle ShowMyComputer
        {
            get { return (StartMenuDisplayStyle)GetInt(RegistryHive.CurrentUser, ExplorerAdvanced, "Start_ShowMyComputer"); }
        }

        public StartMenuDisplayStyle ShowMyDocs
        {
            get { return (StartMenuDisplayStyle)GetInt(RegistryHive.CurrentUser, ExplorerAdvanced, "Start_ShowMyDocs"); }
        }

        public StartMenuDisplayStyle ShowMyMusic
        {
            get { return (StartMenuDisplayStyle)GetInt(RegistryHive.CurrentUser, ExplorerAdvanced, "Start_ShowMyMusic"); }
        }

        public StartMenuDisplayStyle ShowMyPictures
        {
            // The registry's value name is the shorter "Start_ShowMyPics", not a spelled-out form.
            get { return (StartMenuDisplayStyle)GetInt(RegistryHive.CurrentUser, ExplorerAdvanced, "Start_ShowMyPics"); }
        }

        public StartMenuDisplayStyle ShowNetConnections
        {
            get { return (StartMenuDisplayStyle)GetInt(RegistryHive.CurrentUser, ExplorerAdvanced, "Start_ShowNetConn"); }
        }

        public bool GreyUnavailableMsiShortcuts
        {
            get { return GetFlag(RegistryHive.CurrentUser, PoliciesExplorer, "GreyMSIAds"); }
        }

        /// <summary>
        /// The delay before a submenu opens, in milliseconds (MenuShowDelay).
        /// </summary>
        public int StartMenuSpeed
        {
            // This is the one property here outside the Explorer keys; it reads
            // HKEY_CURRENT_USER\Control Panel\Desktop directly.
            get { return GetInt(RegistryHive.CurrentUser, @"Control Panel\Desktop", "MenuShowDelay"); }
        }

        public bool ShowRunInSeparateMemorySpaceOption
        {
            get { return GetFlag(RegistryHive.CurrentUser, PoliciesExplorer, "MemCheckBoxInRunDlg"); }
        }

        public bool TaskbarToolBarsDisabledUser
        {
            // The user and machine forms at 359 and 364 read the same value name from the two
            // hives. They are reported separately.
            get { return GetFlag(RegistryHive.CurrentUser, PoliciesExplorer, "NoToolbarsOnTaskbar"); }
        }

        public bool TaskbarToolBarsDisabledMachine
        {
            get { return GetFlag(RegistryHive.LocalMachine, PoliciesExplorer, "NoToolbarsOnTaskbar"); }
        }

        public bool ClearRecentDocsOnExit
        {
            get { return GetFlag(RegistryHive.CurrentUser, PoliciesExplorer, "ClearRecentDocsOnExit"); }
        }
    }
}
