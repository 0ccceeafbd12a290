using System.Collections.Generic;

// Stands in for WMI's Win32_LogicalDisk class: the drives of this machine, one per mounted
// volume (see MountedVolume for which mounted file systems count); a drive's DeviceID is its
// mount point, where Windows has a letter ("C:"). Method Chkdsk as Win32_Volume's.
namespace System.Management
{
    /// <summary>
    /// Win32_LogicalDisk: DeviceID, Name, Caption, Description, DriveType, MediaType,
    /// FileSystem, Size, FreeSpace, VolumeName, VolumeSerialNumber, ProviderName, Compressed,
    /// SupportsFileBasedCompression, SupportsDiskQuotas, SystemName.
    /// </summary>
    internal sealed class Win32_LogicalDisk : WmiProvider
    {
        // Windows' descriptions by drive type.
        private static readonly string[] descriptions =
            { "Unknown", "No Root Directory", "Removable Disk", "Local Fixed Disk", "Network Connection", "CD-ROM Disc", "RAM Disk" };

        public Win32_LogicalDisk() : base("Win32_LogicalDisk")
        {
            // Win32_LogicalDisk.Chkdsk answers 2 for an unknown file system and 3 for an
            // unknown error where Win32_Volume.Chkdsk answers 2 or 4, and 5.
            Methods["Chkdsk"] = (disk, inParameters, outParameters) =>
            {
                uint result = Win32_Volume.Chkdsk(disk["DeviceID"]);
                return result == 0 ? 0u : result == 2 ? 2u : 3u;
            };
        }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            foreach (var volume in MountedVolume.GetVolumes())
            {
                var disk = NewInstance();
                uint driveType = volume.DriveType;
                disk["DeviceID"] = volume.MountPoint;
                disk["Name"] = volume.MountPoint;
                disk["Caption"] = volume.MountPoint;
                disk["Description"] = descriptions[driveType];
                disk["DriveType"] = driveType;
                // Windows' media types: 12 fixed hard disk, 11 removable media, 0 unknown.
                disk["MediaType"] = driveType == 3 ? 12u : driveType == 2 ? 11u : 0u;
                disk["FileSystem"] = volume.FileSystem;
                disk["Size"] = volume.Size;
                disk["FreeSpace"] = volume.FreeSpace;
                disk["VolumeName"] = volume.Label;
                disk["VolumeSerialNumber"] = volume.SerialNumber.ToString("X8");
                disk["ProviderName"] = volume.IsNetwork ? volume.Device : null;
                disk["Compressed"] = volume.Compressed;
                disk["SupportsFileBasedCompression"] = volume.SupportsFileBasedCompression;
                disk["SupportsDiskQuotas"] = volume.SupportsDiskQuotas;
                disk["SystemName"] = Environment.MachineName;
                yield return disk;
            }
        }
    }
}
