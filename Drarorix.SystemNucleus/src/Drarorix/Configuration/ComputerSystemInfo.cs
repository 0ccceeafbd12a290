/*
 * Gathers three WMI classes for one machine, each behind its own WmiValues created in the
 * constructor, and turns their raw values into typed properties. Numeric codes pass through a
 * nullable int cast into the enums declared here, so a missing value stays null instead of
 * becoming an enum member. Text, dates and the BIOS version list come from the WmiValues Text,
 * Date and indexer accessors.
 */
using System;

namespace Drarorix.Configuration
{
    /// <summary>
    /// Win32_ComputerSystem.DomainRole.
    /// </summary>
    public enum DomainRole
    {
        StandaloneWorkstation = 0,
        MemberWorkstation = 1,
        StandaloneServer = 2,
        MemberServer = 3,
        BackupDomainController = 4,
        PrimaryDomainController = 5
    }

    /// <summary>
    /// Win32_ComputerSystem.PowerSupplyState and ThermalState.
    /// </summary>
    public enum SystemState
    {
        Other = 1,
        Unknown = 2,
        Safe = 3,
        Warning = 4,
        Critical = 5,
        NonRecoverable = 6
    }

    /// <summary>
    /// Win32_ComputerSystem.AdminPasswordStatus and PowerOnPasswordStatus.
    /// </summary>
    public enum PasswordStatus
    {
        Disabled = 0,
        Enabled = 1,
        NotImplemented = 2,
        Unknown = 3
    }

    /// <summary>
    /// The computer itself (WMI Win32_ComputerSystem), its firmware (Win32_BIOS) and its boot
    /// configuration (Win32_BootConfiguration). PhysicalMemoryTotal is in bytes.
    /// </summary>
    public class ComputerSystemInfo
    {
        private readonly WmiValues system;
        private readonly WmiValues bios;
        private readonly WmiValues boot;

        /// <summary>
        /// The three sources are set up together for the same machine name, and every property
        /// reads from one of them.
        /// </summary>
        internal ComputerSystemInfo(string machineName)
        {
            system = new WmiValues(machineName, "Win32_ComputerSystem");
            bios = new WmiValues(machineName, "Win32_BIOS");
            boot = new WmiValues(machineName, "Win32_BootConfiguration");
        }

        public string MachineDomain { get { return system.Text("Domain"); } }

        /// <summary>
        /// The number goes through int? before the enum cast: a DomainRole of 3 gives MemberServer,
        /// and a null value gives a null role rather than StandaloneWorkstation.
        /// </summary>
        public DomainRole? DomainRole { get { return (DomainRole?)(int?)system.Number("DomainRole"); } }

        public string SystemManufacturer { get { return system.Text("Manufacturer"); } }

        public string Model { get { return system.Text("Model"); } }

        /// <summary>
        /// The raw byte count is returned unconverted; 8589934592 is 8 GiB.
        /// </summary>
        public ulong? PhysicalMemoryTotal { get { return system.Number("TotalPhysicalMemory"); } }

        public string ComputerSystemType { get { return system.Text("SystemType"); } }

        /// <summary>
        /// The same SystemState values serve both the power supply state and the thermal state. A
        /// value outside 1 to 6 still casts and shows as its number.
        /// </summary>
        public SystemState? PowerSupplyState { get { return (SystemState?)(int?)system.Number("PowerSupplyState"); } }

        public SystemState? ThermalState { get { return (SystemState?)(int?)system.Number("ThermalState"); } }

        public PasswordStatus? AdminPasswordStatus { get { return (PasswordStatus?)(int?)system.Number("AdminPasswordStatus"); } }

        public PasswordStatus? PowerOnPasswordStatus { get { return (PasswordStatus?)(int?)system.Number("PowerOnPasswordStatus"); } }

        public string BiosName { get { return bios.Text("Name"); } }

        public string BiosVendor { get { return bios.Text("Manufacturer"); } }

        public string BiosSerialNumber { get { return bios.Text("SerialNumber"); } }

        public string BiosVersion { get { return bios.Text("SMBIOSBIOSVersion"); } }

        public string BiosCaption { get { return bios.Text("Caption"); } }

        public DateTime BiosReleaseDate { get { return bios.Date("ReleaseDate"); } }

        public string BiosStatus { get { return bios.Text("Status"); } }

        /// <summary>
        /// The indexer returns an object; a null array becomes an empty one, so callers can
        /// enumerate without a null check.
        /// </summary>
        public string[] BiosVersions { get { return (string[])bios["BIOSVersion"] ?? new string[0]; } }

        public string BootDirectory { get { return boot.Text("BootDirectory"); } }

        public string BootConfigurationPath { get { return boot.Text("ConfigurationPath"); } }

        public string BootDescription { get { return boot.Text("Description"); } }

        public string BootLastDrive { get { return boot.Text("LastDrive"); } }

        public string BootScratchDirectory { get { return boot.Text("ScratchDirectory"); } }

        public string BootTemporaryDirectory { get { return boot.Text("TempDirectory"); } }
    }
}
