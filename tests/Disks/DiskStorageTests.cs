using System;
using System.IO;
using System.Linq;
using Drarorix.Configuration;
using Drarorix.Configuration.Hardware;
using Drarorix.Configuration.Machine;
using Microsoft.Win32;
using Xunit;

namespace Drarorix.Tests.Disks
{
    // As DiskStorageView's loader and its check-disk and recycle-bin panes use the classes.
    public class DiskStorageTests
    {
        /// <summary>
        /// This is a decimal gigabyte, used as slack for free space that changes while the tests
        /// run.
        /// </summary>
        private const ulong GB = 1000000000;

        public DiskStorageTests()
        {
            TestEnvironment.Init();
        }

        [Fact]
        public void LogicalDrivesIncludeTheRootFileSystemWithItsSizeAndFreeSpace()
        {
            var root = LogicalDriveInfo.GetLogicalDrives(Environment.MachineName, null, null).Single(d => d.Name == "/");
            var drive = new DriveInfo("/");

            // Size must match exactly, but free space only to within a gigabyte.
            Assert.Equal((ulong)drive.TotalSize, root.Size);
            // Other tests write files meanwhile.
            Assert.InRange(root.FreeSpace, (ulong)drive.TotalFreeSpace - GB, (ulong)drive.TotalFreeSpace + GB);
            Assert.Equal(drive.DriveType, root.LogicalDriveType);
        }

        [Fact]
        public void VolumesAreListedWhenWmiKnowsWin32VolumeAndMatchTheLogicalDrives()
        {
            Assert.True(WmiAccess.WmiClassExists("Win32_Volume"));
            Assert.False(WmiAccess.WmiClassExists("Win32_NoSuchClass"));

            var volumes = StorageVolume.GetStorageVolumes(Environment.MachineName, null, null);
            var drives = LogicalDriveInfo.GetLogicalDrives(Environment.MachineName, null, null);
            // Every volume's drive letter is the name of a logical drive, and the two lists hold
            // the same set.
            Assert.Equal(drives.Select(d => d.Name).OrderBy(n => n), volumes.Select(v => v.DriveLetter).OrderBy(n => n));
            Assert.All(volumes, v => Assert.Equal(drives.Single(d => d.Name == v.DriveLetter).Size, v.Size));
            // Exactly one volume is the boot volume.
            Assert.Single(volumes, v => v.BootVolume);
        }

        [Fact]
        public void EachDiskReportsWholeCylindersOfItsGeometryNoLargerThanTheDisk()
        {
            var disks = PhysicalDriveInfo.GetPhysicalDrives(Environment.MachineName, null, null);

            Assert.NotEmpty(disks);
            foreach (var disk in disks)
            {
                ulong bytes = ulong.Parse(File.ReadAllText("/sys/block/" + Path.GetFileName(disk.DeviceId) + "/size")) * 512;
                // This is bytes per cylinder. For example, 255 × 63 × 512 = 8,225,280.
                ulong cylinder = (ulong)disk.TracksPerCylinder * disk.SectorsPerTrack * disk.BytesPerSector;
                Assert.Equal(disk.TotalCylinders * disk.TracksPerCylinder, disk.TotalTracks);
                Assert.Equal(disk.TotalSectors * disk.BytesPerSector, disk.Size);
                // The reported size is rounded down to whole cylinders, so it falls short of the
                // real size by less than one cylinder.
                Assert.InRange(disk.Size, bytes - cylinder + 1, bytes);
            }
        }

        [Fact]
        public void CheckDiskOfTheRootReportsTheStateItsFileSystemRecords()
        {
            var volume = StorageVolume.GetStorageVolumes(Environment.MachineName, null, null).Single(v => v.Name == "/");
            var drive = LogicalDriveInfo.GetLogicalDrives(Environment.MachineName, null, null).Single(d => d.Name == "/");
            // A later mount on "/" hides earlier ones, so the last line is the one in effect.
            string device = File.ReadAllLines("/proc/mounts").Select(l => l.Split(' ')).Last(f => f[1] == "/")[0];
            string errors = "/sys/fs/ext4/" + Path.GetFileName(device) + "/errors_count";
            // A missing ext4 errors_count file gives InvalidFileSystem, "0" gives Success, and any
            // other count gives Failed.
            var expected = !File.Exists(errors) ? CheckDiskReturnValue.InvalidFileSystem
                : File.ReadAllText(errors).Trim() == "0" ? CheckDiskReturnValue.Success : CheckDiskReturnValue.Failed;

            Assert.Equal(expected, volume.CheckDisk(true, true, false, true, true, false));
            Assert.Equal(expected, drive.CheckDisk(true, true));
        }

        [Fact]
        public void RecycleBinSettingsSavedOnAVolumeAreReadBack()
        {
            var volume = StorageVolume.GetStorageVolumes(Environment.MachineName, null, null).First(v => v.VolumeRecycleBin != null);
            var bin = volume.VolumeRecycleBin;
            // RegistryPath begins with the HKEY_CURRENT_USER name and a backslash, which are
            // stripped to get a subkey path.
            string keyName = bin.RegistryPath.Substring(Registry.CurrentUser.Name.Length + 1);
            // The test deletes the key afterwards only if it created it.
            bool existed = Registry.CurrentUser.OpenSubKey(keyName) != null;
            try
            {
                bin.Bypass = true;
                // The disk view stores its MB figure times 1000.
                bin.MaxCapacity = 12000;
                bin.Save();

                var again = StorageVolume.GetStorageVolumes(Environment.MachineName, null, null).Single(v => v.DeviceId == volume.DeviceId).VolumeRecycleBin;
                Assert.True(again.Bypass);
                Assert.Equal(12000, again.MaxCapacity);
                using (var key = Registry.CurrentUser.OpenSubKey(keyName))
                {
                    // Bypass is stored as NukeOnDelete = 1.
                    Assert.Equal(1, key.GetValue("NukeOnDelete"));
                    // 12000 is stored divided by 1000, as a DWord of 12.
                    Assert.Equal(12, key.GetValue("MaxCapacity"));
                    Assert.Equal(RegistryValueKind.DWord, key.GetValueKind("MaxCapacity"));
                }
            }
            finally
            {
                if (!existed)
                {
                    Registry.CurrentUser.DeleteSubKeyTree(keyName);
                }
            }
        }

        [Fact]
        public void FirmwareSearchKeepsTheDriveModelInItsQuery()
        {
            // As the physical-drive menu's firmware check builds its search address.
            Uri search = Internet.CleanseUrl(new Uri("http://www.firmwarehq.com/search.php?keywords=VBOX CD-ROM&chk=222"));

            // The space in the model name becomes %20, and the rest of the query is kept as it
            // was.
            Assert.Equal("http://www.firmwarehq.com/search.php?keywords=VBOX%20CD-ROM&chk=222", search.AbsoluteUri);
        }
    }
}
