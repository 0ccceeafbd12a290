/*
 * Describes a machine's operating system from two sources. One is a WmiValues view of
 * Win32_OperatingSystem built once in the constructor. The other is the CurrentVersion registry
 * key, read on every access through RegistrySettings.ReadValue for edition, product id and install
 * source. Numeric WMI values come from os.Number and are cast to the nullable type each property
 * declares; text values come from os.Text. Major and minor version numbers are parsed out of the
 * WMI version string rather than read separately.
 */
using System;
using System.Globalization;
using Microsoft.Win32;

namespace Drarorix.Configuration
{
    /// <summary>
    /// The operating system of a machine (WMI Win32_OperatingSystem; edition, product id and
    /// install source from the registry key where Windows keeps them). Memory sizes are in KB.
    /// </summary>
    public class OperatingSystemInfo
    {
        /// <summary>
        /// Opened under HKLM of the same machine; it holds EditionID, ProductId and SourcePath.
        /// </summary>
        private const string CurrentVersionKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";

        private readonly string machineName;
        private readonly WmiValues os;

        internal OperatingSystemInfo(string machineName)
        {
            this.machineName = machineName;
            // The machine name is kept separately for the registry reads, which do not go through
            // WmiValues.
            os = new WmiValues(machineName, "Win32_OperatingSystem");
        }

        public string WindowsProductName { get { return os.Text("Caption"); } }

        public string Edition { get { return CurrentVersion("EditionID"); } }

        public string WindowsVersion { get { return os.Text("Version"); } }

        public int? WindowsMajorVersion { get { return VersionPart(0); } }

        public int? WindowsMinorVersion { get { return VersionPart(1); } }

        public string ProductId { get { return CurrentVersion("ProductId"); } }

        /// <summary>
        /// An explicit nullable cast keeps a missing value null instead of 0.
        /// </summary>
        public uint? OSProductSuite { get { return (uint?)os.Number("OSProductSuite"); } }

        public uint? OSSuiteMask { get { return (uint?)os.Number("SuiteMask"); } }

        public string OSSerialNumber { get { return os.Text("SerialNumber"); } }

        public string WindowsServicePack { get { return os.Text("CSDVersion"); } }

        public ushort? WindowsServicePackMajorVersion { get { return (ushort?)os.Number("ServicePackMajorVersion"); } }

        public ushort? WindowsServicePackMinorVersion { get { return (ushort?)os.Number("ServicePackMinorVersion"); } }

        public string OSArchitecture { get { return os.Text("OSArchitecture"); } }

        public string BootDevice { get { return os.Text("BootDevice"); } }

        public string WindowsBuildNumber { get { return os.Text("BuildNumber"); } }

        public string OSBuildType { get { return os.Text("BuildType"); } }

        public string OSCodeSet { get { return os.Text("CodeSet"); } }

        public string OSCountryCode { get { return os.Text("CountryCode"); } }

        public string OSInstallDate
        {
            // The indexer test is needed because Date returns a non-nullable DateTime, so a
            // missing install date gives null here. Otherwise the date is formatted with the
            // current culture, so the text follows the user's locale.
            get { return os["InstallDate"] == null ? null : os.Date("InstallDate").ToString(CultureInfo.CurrentCulture); }
        }

        public string WindowsInstallSourcePath { get { return CurrentVersion("SourcePath"); } }

        public string Locale { get { return os.Text("Locale"); } }

        public string WindowsOwner { get { return os.Text("RegisteredUser"); } }

        public string WindowsOrganization { get { return os.Text("Organization"); } }

        public string SystemDevice { get { return os.Text("SystemDevice"); } }

        public string SystemRoot { get { return os.Text("SystemDirectory"); } }

        public string SystemDrive { get { return os.Text("SystemDrive"); } }

        public string WindowsDirectory { get { return os.Text("WindowsDirectory"); } }

        public byte? ForegroundApplicationBoost { get { return (byte?)os.Number("ForegroundApplicationBoost"); } }

        public ulong? FreePhysicalMemory { get { return os.Number("FreePhysicalMemory"); } }

        public ulong? FreeSpaceInPageFiles { get { return os.Number("FreeSpaceInPagingFiles"); } }

        public ulong? FreeVirtualMemory { get { return os.Number("FreeVirtualMemory"); } }

        public uint? MaxProcesses { get { return (uint?)os.Number("MaxNumberOfProcesses"); } }

        public ulong? MaxProcessMemory { get { return os.Number("MaxProcessMemorySize"); } }

        public ulong? PageFileStorageSize { get { return os.Number("SizeStoredInPagingFiles"); } }

        public uint? ProcessCount { get { return (uint?)os.Number("NumberOfProcesses"); } }

        public ulong? VirtualMemorySizeTotal { get { return os.Number("TotalVirtualMemorySize"); } }

        public ulong? VisibleMemorySizeTotal { get { return os.Number("TotalVisibleMemorySize"); } }

        public DateTime LastBootUpTime { get { return os.Date("LastBootUpTime"); } }

        public uint? UserSessionCount { get { return (uint?)os.Number("NumberOfUsers"); } }

        public uint? EncryptionLevel { get { return (uint?)os.Number("EncryptionLevel"); } }

        private int? VersionPart(int index)
        {
            // For a version such as "10.0.19041" the parts are {"10", "0", "19041"}, so index 0
            // gives 10 and index 1 gives 0. A null version becomes "", whose single empty part
            // fails TryParse. That case, an index past the last part, or a non-numeric part each
            // give null.
            string[] parts = (WindowsVersion ?? "").Split('.');
            int part;
            return index < parts.Length && int.TryParse(parts[index], out part) ? part : (int?)null;
        }

        private string CurrentVersion(string name)
        {
            // Opens the hive and key on each call, so every registry-backed property reads the
            // current value. A missing key or value gives null; anything else gives its ToString
            // text.
            object value = RegistrySettings.ReadValue(machineName, RegistryHive.LocalMachine, CurrentVersionKey, name);
            return value == null ? null : value.ToString();
        }
    }
}
