using System;
using System.Collections.Generic;
using System.IO;
using System.Management;

namespace Drarorix.Configuration.Machine
{
    /// <summary>
    /// A storage volume of a machine, as WMI's Win32_Volume gives it, with its disk check,
    /// defragmentation and recycle-bin settings.
    /// </summary>
    public class StorageVolume
    {
        private readonly ManagementObject volume;

        private StorageVolume(ManagementObject volume)
        {
            this.volume = volume;
            Name = (string)volume["Name"];
            DeviceId = (string)volume["DeviceID"];
            DriveLetter = (string)volume["DriveLetter"];
            Caption = (string)volume["Caption"];
            Label = (string)volume["Label"];
            SerialNumber = Convert.ToUInt32(volume["SerialNumber"]);
            FileSystem = (string)volume["FileSystem"];
            MachineName = (string)volume["SystemName"];
            LogicalDriveType = (DriveType)Convert.ToInt32(volume["DriveType"]);
            Size = Convert.ToUInt64(volume["Capacity"]);
            FreeSpace = Convert.ToUInt64(volume["FreeSpace"]);
            BlockSize = Convert.ToUInt64(volume["BlockSize"]);
            MaxFileNameLength = Convert.ToUInt32(volume["MaximumFileNameLength"]);
            AutoMount = (bool)volume["AutoMount"];
            BootVolume = (bool)volume["BootVolume"];
            SystemVolume = (bool)volume["SystemVolume"];
            PageFilePresent = (bool)volume["PageFilePresent"];
            IndexingEnabled = (bool)volume["IndexingEnabled"];
            IsCompressed = (bool)volume["Compressed"];
            SupportsCompression = (bool)volume["SupportsFileBasedCompression"];
            SupportsDiskQuotas = (bool)volume["SupportsDiskQuotas"];
            // Windows keeps a recycle bin on local fixed and removable volumes only.
            if (LogicalDriveType == DriveType.Fixed || LogicalDriveType == DriveType.Removable)
            {
                // DeviceID is "\\?\Volume{GUID}\"; the recycle bin's key is named "{GUID}".
                VolumeRecycleBin = new RecycleBin(DeviceId.Substring(DeviceId.IndexOf('{')).TrimEnd('\\'), Size);
            }
        }

        /// <summary>
        /// The volumes of a machine, connecting as the given account (null: the current one).
        /// </summary>
        public static List<StorageVolume> GetStorageVolumes(string machineName, string userName, string password)
        {
            return WmiAccess.Query(machineName, userName, password, "Win32_Volume").ConvertAll(v => new StorageVolume(v));
        }

        /// <summary>
        /// Checks the volume's file system with the given chkdsk options.
        /// </summary>
        public CheckDiskReturnValue CheckDisk(bool fixErrors, bool recoverBadSectors, bool forceDismount, bool okToRunAtBootUp, bool vigorousIndexCheck, bool skipFolderCycle)
        {
            var parameters = volume.GetMethodParameters("Chkdsk");
            parameters["FixErrors"] = fixErrors;
            parameters["RecoverBadSectors"] = recoverBadSectors;
            parameters["ForceDismount"] = forceDismount;
            parameters["OKToRunAtBootUp"] = okToRunAtBootUp;
            parameters["VigorousIndexCheck"] = vigorousIndexCheck;
            parameters["SkipFolderCycle"] = skipFolderCycle;
            switch (Convert.ToUInt32(volume.InvokeMethod("Chkdsk", parameters, null)["ReturnValue"]))
            {
                case 0:
                    return CheckDiskReturnValue.Success;
                case 1:
                    return CheckDiskReturnValue.Scheduled;
                case 2:
                case 3:
                    return CheckDiskReturnValue.InvalidFileSystem;
                default:
                    return CheckDiskReturnValue.Failed;
            }
        }

        /// <summary>
        /// Defragments the volume (also when free space is low, if forced) and gives the
        /// analysis of the result.
        /// </summary>
        public DefragAnalysis Defrag(bool force)
        {
            var parameters = volume.GetMethodParameters("Defrag");
            parameters["Force"] = force;
            return Analysis(volume.InvokeMethod("Defrag", parameters, null));
        }

        /// <summary>
        /// Analyses the volume's fragmentation.
        /// </summary>
        public DefragAnalysis DefragAnalysisReport()
        {
            return Analysis(volume.InvokeMethod("DefragAnalysis", null, null));
        }

        private DefragAnalysis Analysis(ManagementBaseObject result)
        {
            uint returnValue = Convert.ToUInt32(result["ReturnValue"]);
            if (returnValue != 0)
            {
                throw new InvalidOperationException(string.Format("Defragmentation of volume {0} failed with code {1}.", Name, returnValue));
            }
            return new DefragAnalysis((ManagementBaseObject)result["DefragAnalysis"]);
        }

        /// <summary>The volume's name: its drive letter path ("C:\") or mount path.</summary>
        public string Name { get; private set; }

        public string DeviceId { get; private set; }

        /// <summary>The drive letter ("C:"), or null for a volume without one.</summary>
        public string DriveLetter { get; private set; }

        public string Caption { get; private set; }

        public string Label { get; private set; }

        public uint SerialNumber { get; private set; }

        public string FileSystem { get; private set; }

        public string MachineName { get; private set; }

        public DriveType LogicalDriveType { get; private set; }

        /// <summary>The capacity in bytes.</summary>
        public ulong Size { get; private set; }

        /// <summary>The free space in bytes.</summary>
        public ulong FreeSpace { get; private set; }

        public double PercentFreeSpace
        {
            get { return Size == 0 ? 0 : FreeSpace * 100.0 / Size; }
        }

        /// <summary>The cluster size in bytes.</summary>
        public ulong BlockSize { get; private set; }

        public uint MaxFileNameLength { get; private set; }

        public bool AutoMount { get; private set; }

        public bool BootVolume { get; private set; }

        public bool SystemVolume { get; private set; }

        public bool PageFilePresent { get; private set; }

        public bool IndexingEnabled { get; private set; }

        public bool IsCompressed { get; private set; }

        public bool SupportsCompression { get; private set; }

        public bool SupportsDiskQuotas { get; private set; }

        /// <summary>
        /// The volume's recycle-bin settings, or null for a volume without a recycle bin.
        /// </summary>
        public RecycleBin VolumeRecycleBin { get; private set; }
    }
}
