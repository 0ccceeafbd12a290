/*
 * Defines the fixed numeric kinds of startup entry, each tagged with a display label through
 * FieldDisplayName. Several pairs of names share one number, and each name in a pair carries the
 * same label text. A value cast from a number therefore lands on one kind, whichever name the code
 * used to write it.
 */
using Drarorix.CustomAttribute;

namespace Drarorix.Configuration.Software
{
    /// <summary>
    /// The kind of place a startup entry comes from. The startup view's type filter casts its
    /// menu Tags to these values, so the numbers are fixed. Two names for the same kind share a
    /// value; kinds that one switch names side by side keep distinct values.
    /// </summary>
    public enum StartupItemType
    {
        /// <summary>
        /// Numbering starts at 1 and no member has 0. So default(StartupItemType), or a cast from
        /// 0, is a value with no name, and ToString on it gives "0".
        /// </summary>
        [FieldDisplayName("Registry Run")]
        Run = 1,
        /// <summary>
        /// This shares 1 with Run, so the two compare equal and nothing can tell them apart at run
        /// time. For a shared value, ToString and Enum.GetName may return either name, which is why
        /// both carry the same label.
        /// </summary>
        [FieldDisplayName("Registry Run")]
        RegistryCurrentMachineRun = 1,
        [FieldDisplayName("RunOnceEx")]
        RunOnceEx = 2,
        [FieldDisplayName("Shared Task Scheduler")]
        SharedTaskScheduler = 3,
        [FieldDisplayName("Policy Run")]
        Policy = 4,
        [FieldDisplayName("Browser Helper Object")]
        Browser = 5,
        [FieldDisplayName("Registry Variable")]
        RegistryVariable = 6,
        [FieldDisplayName("Userinit")]
        Userinit = 7,
        [FieldDisplayName("Startup Folder Shortcut")]
        Shortcut = 8,
        /// <summary>
        /// This is an alias of Shortcut at 8. A value cast from a Tag of 8 matches both names.
        /// </summary>
        [FieldDisplayName("Startup Folder Shortcut")]
        StartMenuEntry = 8,
        [FieldDisplayName("Winlogon Notify")]
        Notify = 9,
        [FieldDisplayName("AppInit DLL")]
        AppInit = 10,
        [FieldDisplayName("Print Spooler")]
        Spooler = 11,
        [FieldDisplayName("PowerShell")]
        PowerShell = 12,
        [FieldDisplayName("Shell Extension")]
        ShellExtension = 13,
        [FieldDisplayName("Sidebar")]
        Sidebar = 14,
        [FieldDisplayName("Icon Overlay Handler")]
        IconHandler = 15,
        [FieldDisplayName("Scheduled Task")]
        ScheduledTask = 16,
        /// <summary>
        /// This shares 16 with ScheduledTask. A switch may list only one of the two names as a case
        /// label, since a second would repeat the same constant.
        /// </summary>
        [FieldDisplayName("Scheduled Task")]
        Task = 16,
        [FieldDisplayName("Column Handler")]
        ColumnHandler = 17,
        [FieldDisplayName("Context Menu Handler")]
        ContextMenu = 18,
        [FieldDisplayName("Shell Browser Handler")]
        ShellBrowserHandler = 19,
        [FieldDisplayName("Send To Handler")]
        SenderHandler = 20,
        [FieldDisplayName("Known DLL")]
        KnownDLL = 21,
        [FieldDisplayName("Network Provider")]
        NetworkProvider = 22,
        [FieldDisplayName("Print Monitor")]
        PrintMonitor = 23,
        [FieldDisplayName("Internet Explorer Toolbar")]
        ToolbarPlugin = 24,
        [FieldDisplayName("Internet Explorer Button")]
        ToolbarButton = 25,
        [FieldDisplayName("Internet Explorer Interface")]
        ExplorerInterface = 26,
        [FieldDisplayName("Internet Explorer Action")]
        Action = 27,
        [FieldDisplayName("Windows Service")]
        WindowsService = 28,
        [FieldDisplayName("Windows Service")]
        Service = 28,
        [FieldDisplayName("Local Install Service")]
        WindowsLocalInstallService = 29,
        [FieldDisplayName("Codec")]
        Codec = 30,
        [FieldDisplayName("Boot or System Driver")]
        FileSelect = 31,
        /// <summary>
        /// This shares 31 with FileSelect. Both carry the "Boot or System Driver" label, so either
        /// name shows the same text.
        /// </summary>
        [FieldDisplayName("Boot or System Driver")]
        BootOrSystemDriver = 31,
        [FieldDisplayName("Installed Component")]
        InstalledComponent = 32,
        [FieldDisplayName("Logon Shell")]
        Logon = 33,
        [FieldDisplayName("Boot Execute")]
        BootExecute = 34,
        [FieldDisplayName("Kernel Driver")]
        Kernel = 35,
        [FieldDisplayName("Kernel Driver")]
        KernelDriver = 35,
        [FieldDisplayName("File System Driver")]
        FileSystem = 36,
        [FieldDisplayName("File System Driver")]
        SystemDriver = 36,
        [FieldDisplayName("Config File Entry")]
        IniFileEntry = 37,
        [FieldDisplayName("Config File Entry")]
        ConfigFileEntry = 37,
        [FieldDisplayName("Config File Variable")]
        IniVariable = 38,
        /// <summary>
        /// This shares 38 with IniVariable, so both show as "Config File Variable". They are
        /// distinct from the 37 pair, which shows as "Config File Entry".
        /// </summary>
        [FieldDisplayName("Config File Variable")]
        WOWConfigFileEntry = 38,
        [FieldDisplayName("Gadget")]
        Gadget = 39,
        /// <summary>
        /// This is the highest value in use. A new kind needs a number not taken above, unless it
        /// is meant to alias an existing one.
        /// </summary>
        [FieldDisplayName("Security Provider")]
        SecurityProvider = 40
    }
}
