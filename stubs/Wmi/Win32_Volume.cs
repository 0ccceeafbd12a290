using System.Collections.Generic;

// Stands in for WMI's Win32_Volume class: the volumes of this machine (see MountedVolume for
// which mounted file systems count), with the methods Chkdsk, DefragAnalysis and Defrag worked
// out on the volume itself. Nothing is repaired or moved on this machine: Chkdsk reports the
// state the file system records, Defrag reports the analysis of the volume as it stands.
namespace System.Management
{
    /// <summary>
    /// Win32_Volume: DeviceID "\\?\Volume{GUID}\", Name, Caption and DriveLetter (the mount
    /// point), Label, SerialNumber, Capacity, FreeSpace, FileSystem, BlockSize, DriveType,
    /// MaximumFileNameLength, AutoMount, BootVolume, SystemVolume, PageFilePresent,
    /// IndexingEnabled, Compressed, SupportsFileBasedCompression, SupportsDiskQuotas, SystemName.
    /// </summary>
    internal sealed class Win32_Volume : WmiProvider
    {
        public Win32_Volume() : base("Win32_Volume")
        {
            Methods["Chkdsk"] = (volume, inParameters, outParameters) => Chkdsk(volume["Name"]);
            Methods["DefragAnalysis"] = (volume, inParameters, outParameters) =>
            {
                var analysis = DefragAnalyzer.Analyze(MountedVolume.Find(volume["Name"]));
                // Windows recommends defragmenting above 10 % file fragmentation.
                outParameters["DefragRecommended"] = (uint)analysis["FilePercentFragmentation"] > 10;
                outParameters["DefragAnalysis"] = new ManagementBaseObject(analysis);
                return 0;
            };
            Methods["Defrag"] = (volume, inParameters, outParameters) =>
            {
                outParameters["DefragAnalysis"] = new ManagementBaseObject(DefragAnalyzer.Analyze(MountedVolume.Find(volume["Name"])));
                return 0;
            };
        }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            var volumes = MountedVolume.GetVolumes();
            string bootLoaderVolume = MountedVolume.OwnerOf("/boot", volumes);
            foreach (var mounted in volumes)
            {
                var volume = NewInstance();
                volume["DeviceID"] = string.Format(@"\\?\Volume{{{0}}}\", mounted.Guid);
                volume["Name"] = mounted.MountPoint;
                volume["Caption"] = mounted.MountPoint;
                volume["DriveLetter"] = mounted.MountPoint;
                volume["Label"] = mounted.Label;
                volume["SerialNumber"] = mounted.SerialNumber;
                volume["Capacity"] = mounted.Size;
                volume["FreeSpace"] = mounted.FreeSpace;
                volume["FileSystem"] = mounted.FileSystem;
                volume["BlockSize"] = mounted.BlockSize;
                volume["DriveType"] = mounted.DriveType;
                volume["MaximumFileNameLength"] = (uint)mounted.MaxFileNameLength;
                volume["AutoMount"] = mounted.AutoMount;
                // The boot volume holds the operating system; the system volume its boot loader.
                volume["BootVolume"] = mounted.MountPoint == "/";
                volume["SystemVolume"] = mounted.MountPoint == bootLoaderVolume;
                volume["PageFilePresent"] = mounted.SwapFiles.Count > 0;
                volume["IndexingEnabled"] = false; // this machine runs no Windows Search indexer
                volume["Compressed"] = mounted.Compressed;
                volume["SupportsFileBasedCompression"] = mounted.SupportsFileBasedCompression;
                volume["SupportsDiskQuotas"] = mounted.SupportsDiskQuotas;
                volume["SystemName"] = Environment.MachineName;
                yield return volume;
            }
        }

        /// <summary>
        /// Win32_Volume.Chkdsk's answer for a volume: 0 when its file system records no errors,
        /// 5 (unknown error) when it records some, 2 (unsupported file system) when it keeps no
        /// such record (only ext2/3/4 do), 4 when no media is loaded.
        /// </summary>
        public static uint Chkdsk(object mountPoint)
        {
            var volume = MountedVolume.Find(mountPoint);
            if (volume == null || !volume.IsMediaLoaded)
            {
                return 4;
            }
            int? errors = volume.ErrorCount;
            return errors == null ? 2u : errors == 0 ? 0u : 5u;
        }
    }
}
