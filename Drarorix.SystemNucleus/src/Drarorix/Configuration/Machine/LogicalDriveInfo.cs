using System;
using System.Collections.Generic;
using System.IO;
using System.Management;

namespace Drarorix.Configuration.Machine
{
    /// <summary>
    /// A logical drive of a machine, as WMI's Win32_LogicalDisk gives it.
    /// </summary>
    public class LogicalDriveInfo
    {
        private readonly ManagementObject disk;

        private LogicalDriveInfo(ManagementObject disk)
        {
            this.disk = disk;
            Name = (string)disk["Name"];
            DeviceId = (string)disk["DeviceID"];
            Label = (string)disk["VolumeName"];
            SerialNumber = (string)disk["VolumeSerialNumber"];
            Description = (string)disk["Description"];
            FileSystem = (string)disk["FileSystem"];
            Provider = (string)disk["ProviderName"];
            MachineName = (string)disk["SystemName"];
            LogicalDriveType = (DriveType)Convert.ToInt32(disk["DriveType"]);
            MediaType = Convert.ToUInt32(disk["MediaType"]);
            Size = Convert.ToUInt64(disk["Size"]);
            FreeSpace = Convert.ToUInt64(disk["FreeSpace"]);
            IsCompressed = (bool)disk["Compressed"];
            SupportsCompression = (bool)disk["SupportsFileBasedCompression"];
            SupportsDiskQuotas = (bool)disk["SupportsDiskQuotas"];
        }

        /// <summary>
        /// The logical drives of a machine, connecting as the given account (null: the current
        /// one).
        /// </summary>
        public static List<LogicalDriveInfo> GetLogicalDrives(string machineName, string userName, string password)
        {
            return WmiAccess.Query(machineName, userName, password, "Win32_LogicalDisk").ConvertAll(d => new LogicalDriveInfo(d));
        }

        /// <summary>
        /// Checks the drive's file system, fixing errors and recovering bad sectors as asked.
        /// </summary>
        public CheckDiskReturnValue CheckDisk(bool fixErrors, bool recoverBadSectors)
        {
            var parameters = disk.GetMethodParameters("Chkdsk");
            parameters["FixErrors"] = fixErrors;
            parameters["RecoverBadSectors"] = recoverBadSectors;
            switch (Convert.ToUInt32(disk.InvokeMethod("Chkdsk", parameters, null)["ReturnValue"]))
            {
                case 0:
                    return CheckDiskReturnValue.Success;
                case 1:
                    return CheckDiskReturnValue.Scheduled;
                case 2:
                    return CheckDiskReturnValue.InvalidFileSystem;
                default:
                    return CheckDiskReturnValue.Failed;
            }
        }

        /// <summary>The drive's name, e.g. "C:".</summary>
        public string Name { get; private set; }

        public string DeviceId { get; private set; }

        public string Label { get; private set; }

        public string SerialNumber { get; private set; }

        public string Description { get; private set; }

        public string FileSystem { get; private set; }

        /// <summary>The network path of a network drive.</summary>
        public string Provider { get; private set; }

        public string MachineName { get; private set; }

        public DriveType LogicalDriveType { get; private set; }

        /// <summary>WMI's media type code, e.g. 12 for a fixed hard disk.</summary>
        public uint MediaType { get; private set; }

        /// <summary>The size in bytes.</summary>
        public ulong Size { get; private set; }

        /// <summary>The free space in bytes.</summary>
        public ulong FreeSpace { get; private set; }

        public double PercentFreeSpace
        {
            get { return Size == 0 ? 0 : FreeSpace * 100.0 / Size; }
        }

        public bool IsCompressed { get; private set; }

        public bool SupportsCompression { get; private set; }

        public bool SupportsDiskQuotas { get; private set; }
    }
}
