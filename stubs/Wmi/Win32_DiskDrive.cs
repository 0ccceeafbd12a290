using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

// Stands in for WMI's Win32_DiskDrive class: the disks of this machine, read from /sys/block.
// A block device counts as a disk when it sits on a device of the machine (/sys/block/X/device);
// loop, RAM (zram) and device-mapper devices have none and are left out, as Windows lists no
// disk drive for them. A disk's DeviceID and Name are its device file ("/dev/sda") where
// Windows has "\\.\PHYSICALDRIVE0".
namespace System.Management
{
    /// <summary>
    /// Win32_DiskDrive: DeviceID, Name, Index, Caption, Model, Manufacturer, Description,
    /// MediaType, MediaLoaded, Partitions, Size, BytesPerSector and the geometry Windows reports
    /// (TotalHeads, TotalCylinders, TotalTracks, TotalSectors, TracksPerCylinder,
    /// SectorsPerTrack), SCSI address (SCSIPort, SCSIBus, SCSITargetId, SCSILogicalUnit),
    /// SystemName.
    /// </summary>
    internal sealed class Win32_DiskDrive : WmiProvider
    {
        public Win32_DiskDrive() : base("Win32_DiskDrive") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            uint index = 0;
            foreach (string folder in Directory.GetDirectories("/sys/block").OrderBy(f => f, StringComparer.Ordinal))
            {
                string name = Path.GetFileName(folder);
                if (!Directory.Exists(folder + "/device"))
                {
                    continue;
                }
                uint bytesPerSector = uint.Parse(Read(folder + "/queue/logical_block_size") ?? "512");
                // /sys gives the size in 512-byte units whatever the sector size.
                ulong bytes = ulong.Parse(Read(folder + "/size")) * 512;
                // Windows reports every disk in the translated geometry of 255 heads and 63
                // sectors a track, and its size as whole cylinders of that geometry.
                const uint heads = 255, sectorsPerTrack = 63;
                ulong cylinders = bytes / ((ulong)heads * sectorsPerTrack * bytesPerSector);
                string model = Read(folder + "/device/model") ?? Driver(folder);
                string vendor = Read(folder + "/device/vendor");
                // The SCSI address "host:bus:target:lun" names a SCSI/SATA/USB disk's device folder.
                var address = Regex.Match(Path.GetFileName(MountedVolume.RealPath(folder + "/device") ?? ""), @"^(\d+):(\d+):(\d+):(\d+)$");
                var disk = NewInstance();
                disk["DeviceID"] = "/dev/" + name;
                disk["Name"] = "/dev/" + name;
                disk["Index"] = index++;
                disk["Caption"] = model;
                disk["Model"] = model;
                // A vendor name as SCSI gives it, else Windows' name for the standard disk driver.
                disk["Manufacturer"] = vendor != null && !vendor.StartsWith("0x") ? vendor : "(Standard disk drives)";
                disk["Description"] = "Disk drive";
                disk["MediaType"] = Read(folder + "/removable") == "1" ? "Removable Media" : "Fixed hard disk media";
                disk["MediaLoaded"] = bytes > 0;
                disk["Partitions"] = (uint)Directory.GetDirectories(folder, name + "*").Length;
                disk["BytesPerSector"] = bytesPerSector;
                disk["TotalHeads"] = heads;
                disk["SectorsPerTrack"] = sectorsPerTrack;
                disk["TracksPerCylinder"] = heads;
                disk["TotalCylinders"] = cylinders;
                disk["TotalTracks"] = cylinders * heads;
                disk["TotalSectors"] = cylinders * heads * sectorsPerTrack;
                disk["Size"] = cylinders * heads * sectorsPerTrack * bytesPerSector;
                disk["SCSIPort"] = address.Success ? ushort.Parse(address.Groups[1].Value) : (ushort)0;
                disk["SCSIBus"] = address.Success ? uint.Parse(address.Groups[2].Value) : 0u;
                disk["SCSITargetId"] = address.Success ? ushort.Parse(address.Groups[3].Value) : (ushort)0;
                disk["SCSILogicalUnit"] = address.Success ? ushort.Parse(address.Groups[4].Value) : (ushort)0;
                disk["SystemName"] = Environment.MachineName;
                yield return disk;
            }
        }

        /// <summary>
        /// The name of the kernel driver of the disk's device (e.g. "virtio_blk").
        /// </summary>
        private static string Driver(string folder)
        {
            string uevent = Read(folder + "/device/uevent") ?? "";
            return Regex.Match(uevent, @"^DRIVER=(.*)$", RegexOptions.Multiline).Groups[1].Value.Trim();
        }

        private static string Read(string file)
        {
            return File.Exists(file) ? File.ReadAllText(file).Trim() : null;
        }
    }
}
