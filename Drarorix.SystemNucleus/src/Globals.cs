/*
 * Declares enumerations in three namespaces, with no methods or state of their own. Every member
 * has an explicit integer value, so reordering members leaves their numbers unchanged. Three enums
 * carry the Flags attribute and use power-of-two values, so members can be combined with bitwise
 * OR and tested with AND. The rest are plain lists of choices. MachineType members may also carry
 * a FieldDisplayName attribute holding a spaced text.
 */
using System;
using Drarorix.CustomAttribute;
namespace Drarorix.SystemNucleus
{
    /// <summary>
    /// Values run from 0 to 46 with no member for 37, so casting 37 to this type yields an unnamed
    /// value and Enum.IsDefined returns false for it.
    /// </summary>
    public enum AuditCategory
    {
        Overview = 0,
        AudioCodecs = 1,
        Hardware = 2,
        Software = 3,
        Network = 4,
        SystemSecurity = 5,
        Processors = 6,
        Memory = 7,
        PhysicalDrives = 8,
        Internet = 9,
        NetSecurity = 10,
        NetPerformance = 11,
        NetConnections = 12,
        SystemPerformance = 13,
        StorageVolumes = 14,
        UsersAndGroups = 15,
        Users = 16,
        Groups = 17,
        Desktop = 18,
        BackupAndRecovery = 19,
        VideoController = 20,
        Printer = 21,
        StorageControllers = 22,
        PCMCIAControllers = 23,
        FloppyControllers = 24,
        USBControllers = 25,
        IEEE1394Controllers = 26,
        IDEControllers = 27,
        Monitors = 28,
        Keyboards = 29,
        PointingDevices = 30,
        SoundDevices = 31,
        Ports = 32,
        EnvironmentVariables = 33,
        InfraredDevices = 34,
        USBHubs = 35,
        VideoCodecs = 36,
        Windows = 38,
        WindowsMemoryAndProcesses = 39,
        Batteries = 40,
        Fans = 41,
        UserSessions = 42,
        UPS = 43,
        NetProtocols = 44,
        IPRouteTable = 45,
        OnBoardDevices = 46
    }
    /// <summary>
    /// Numbering starts at 1, so the default value 0 matches no member.
    /// </summary>
    public enum DataStorageScalingFactor
    {
        Bytes = 1,
        Kilobytes = 2,
        Megabytes = 3,
        Gigabytes = 4
    }
    public enum DateOperators
    {
        Before = 0,
        Between = 1,
        After = 2
    }
    public enum DiskMode
    {
        Logical = 0,
        Physical = 1,
        Volume = 2
    }
    public enum DriverState
    {
        Unknown = 0,
        Enabled = 1,
        Disabled = 2,
        Deleted = 3
    }
    /// <summary>
    /// Members 0 to 11 are consecutive, while Advanced and Review sit at 32 and 64, outside that
    /// run; the enum has no Flags attribute.
    /// </summary>
    public enum EditMode
    {
        Appearance = 0,
        Security = 1,
        Performance = 2,
        Recovery = 3,
        Explorer = 4,
        Privacy = 5,
        Start = 6,
        Internet = 7,
        Network = 8,
        SpecialFolders = 9,
        Fix = 10,
        EnvironmentVariables = 11,
        Advanced = 32,
        Review = 64
    }
    public enum FilterOperator
    {
        And = 1,
        Or = 2
    }
    public enum InstallEditType
    {
        Modify = 0,
        Uninstall = 1,
        Delete = 2
    }
    public enum ItemAction
    {
        Start = 0,
        Stop = 1,
        Restart = 2,
        Pause = 3,
        Delete = 4
    }
    public enum ItemState
    {
        Running = 0,
        Stopped = 1,
        Paused = 2,
        Disabled = 3,
        Enabled = 4,
        Starting = 5,
        Stopping = 6,
        Pausing = 7
    }
    /// <summary>
    /// Each member after None is a distinct bit, so categories combine: Services | Drivers is 64 +
    /// 128 = 192, and HasFlag(Services) on 192 is true. None is 0, and HasFlag(None) returns true
    /// for any value.
    /// </summary>
    [Flags]
    public enum LogEntryCategory
    {
        None = 0,
        Application = 1,
        Security = 2,
        Inventory = 4,
        Volumes = 8,
        PhysicalDisks = 16,
        Processes = 32,
        Services = 64,
        Drivers = 128,
        Startup = 256,
        Programs = 512,
        Options = 1024,
        LogicalDisks = 2048,
        Com = 4096,
        EventLog = 8192,
        Backup = 16384,
        Recovery = 32768,
        SystemEditor = 65536
    }
    /// <summary>
    /// Values 1 through 16 are single bits that combine like LogEntryCategory, for example Warning
    /// | Error = 6; there is no zero member, so default(LogEntryType) has no name.
    /// </summary>
    [Flags]
    public enum LogEntryType
    {
        Information = 1,
        Warning = 2,
        Error = 4,
        Success = 8,
        Failure = 16
    }
    /// <summary>
    /// Each member above Unknown is a single bit, from 1 up to Virtual at 2^23, so a machine can
    /// hold several roles at once: Server | WebServer | Virtual is 8 + 16 + 8388608 = 8388632.
    /// Unknown is 0, the value with no bits set.
    /// </summary>
    [Flags]
    public enum MachineType
    {
		Unknown = 0,
        Desktop = 1,
        Workstation = 2,
        Laptop = 4,
        Server = 8,
        /// <summary>
        /// The attribute attaches a spaced text to a member; members without it, such as Router or
        /// Gateway, carry no such text.
        /// </summary>
        [FieldDisplayName("Web Server")]
        WebServer = 16,
		[FieldDisplayName("Database Server")]
		DatabaseServer = 32,
        [FieldDisplayName("Domain Controller")]
        DomainController = 64,
        [FieldDisplayName("DNS Server")]
        DnsServer = 128,
        [FieldDisplayName("DHCP Server")]
        DhcpServer = 256,
        [FieldDisplayName("WINS Server")]
        WinsServer = 512,
        [FieldDisplayName("FTP Server")]
        FtpServer = 1024,
        [FieldDisplayName("SSH Server")]
        SshServer = 2048,
        [FieldDisplayName("File Server")]
        FileServer = 4096,
        [FieldDisplayName("Update Server")]
        UpdateServer = 8192,
        [FieldDisplayName("Terminal Server")]
        TerminalServer = 16384,
        [FieldDisplayName("Application Server")]
        ApplicationServer = 32768,
        Router = 65536,
        Firewall = 131072,
        [FieldDisplayName("Email Server")]
        EmailServer = 262144,
        Gateway = 524288,
        [FieldDisplayName("Certificate Authority")]
        CertificateAuthority = 1048576,
        [FieldDisplayName("License Server")]
        LicenseServer = 2097152,
        [FieldDisplayName("Messaging Server")]
        MessagingServer = 4194304,
        Virtual = 8388608
    }
    /// <summary>
    /// OpenAndActivate is 3, equal to Open | Activate (1 | 2), even though the enum has no Flags
    /// attribute, so ToString on 3 prints OpenAndActivate.
    /// </summary>
    public enum PanelAction
    {
        None = 0,
        Open = 1,
        Activate = 2,
        OpenAndActivate = 3
    }
    public enum PanelSettings
    {
        Processes = 0,
        Services = 1,
        Drivers = 2,
        Installations = 3,
        Startups = 4,
        Disks = 5,
        Volumes = 6,
        Log = 7
    }
    public enum ProtectionLevel
    {
        None = 0,
        Low = 1,
        Medium = 2,
        High = 3
    }
    public enum ReportFormat
    {
        Html = 0,
        Csv = 1,
        Xml = 2,
        Pdf = 3
    }
    public enum ReportType
    {
        Standard = 0,
        Audit = 1
    }
    public enum RightClickAction
    {
        AddToSelection = 0,
        ClearSelectionAndSelect = 1,
        Nothing = 2
    }
    public enum SelectedCategory
    {
        General = 0,
        Confirmations = 1,
        Disks = 2,
        Editor = 3,
        Logging = 4,
        Input = 5
    }
    public enum SelectedMode
    {
        Browse = 0,
        Edit = 1,
        Report = 2
    }
    public enum SystemConfigurationViewType
    {
        Unknown = 0,
        Browser = 1,
        Editor = 2,
        Report = 3
    }
}
namespace Drarorix.SystemNucleus.Database
{
    /// <summary>
    /// Numbering starts at 1, so default(DataBaseType) is 0 and matches neither member.
    /// </summary>
    public enum DataBaseType
    {
        Primary = 1,
        EventLog = 2
    }
}
namespace Drarorix
{
	public enum DataType
	{
		IPv4 = 0,
		IPv6 = 1,
        NetworkPort = 2,
        ZipUS = 3,
        ZipCA = 4,
        AreaCode = 5,
        EmailAddress = 6
	}
	public enum NumericBase
	{
        Binary = 0,
        Octal = 1,
        Decimal = 2,
        Hexidecimal = 3
	}
}
