using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

// Part of the System.Management stand-in: what Windows' volume manager knows about the volumes
// behind Win32_LogicalDisk and Win32_Volume, read from this machine's mounted file systems.
// A mounted file system counts as a volume when Windows would have a drive for it: the root
// file system always (the system drive), file systems on a block device (/dev/...) and network
// file systems. Pseudo file systems (proc, sysfs, cgroup, devpts, tmpfs, overlay parts, ...)
// have no drive on Windows and are left out, as are files bind-mounted over files. Linux has
// no drive letters: a volume's mount point ("/", "/home") takes the place of "C:", as Mono's
// DriveInfo names drives.
namespace System.Management
{
    /// <summary>
    /// One mounted file system of this machine, seen as a Windows volume.
    /// </summary>
    internal sealed class MountedVolume
    {
        private static readonly string[] networkTypes = { "nfs", "nfs4", "cifs", "smb3", "smbfs", "fuse.sshfs" };
        private static readonly string[] quotaTypes = { "ext2", "ext3", "ext4", "xfs" };

        public string MountPoint;
        public string Device;
        public string FileSystem;
        public string Options;
        public ulong Size;
        public ulong FreeSpace;
        public ulong BlockSize;
        public ulong MaxFileNameLength;
        public ulong Inodes;
        public ulong FreeInodes;

        /// <summary>
        /// The volumes of this machine as /proc/mounts lists them now; a mount point mounted
        /// over keeps only its last file system.
        /// </summary>
        public static List<MountedVolume> GetVolumes()
        {
            var volumes = new Dictionary<string, MountedVolume>();
            foreach (string line in File.ReadAllLines("/proc/mounts"))
            {
                string[] fields = line.Split(' ');
                if (fields.Length < 4)
                {
                    continue;
                }
                var volume = new MountedVolume
                {
                    Device = Unescape(fields[0]),
                    MountPoint = Unescape(fields[1]),
                    FileSystem = fields[2],
                    Options = fields[3]
                };
                bool isDrive = volume.MountPoint == "/" || volume.Device.StartsWith("/dev/") || volume.IsNetwork;
                if (isDrive && Directory.Exists(volume.MountPoint) && volume.ReadSizes())
                {
                    volumes.Remove(volume.MountPoint);
                    volumes.Add(volume.MountPoint, volume);
                }
            }
            return volumes.Values.ToList();
        }

        /// <summary>
        /// The volume mounted at the given mount point, or null.
        /// </summary>
        public static MountedVolume Find(object mountPoint)
        {
            return GetVolumes().FirstOrDefault(v => v.MountPoint == (string)mountPoint);
        }

        public bool IsNetwork
        {
            get { return networkTypes.Contains(FileSystem); }
        }

        /// <summary>
        /// Windows' drive type: 2 removable, 3 local disk, 4 network, 5 CD-ROM.
        /// </summary>
        public uint DriveType
        {
            get
            {
                if (IsNetwork)
                {
                    return 4;
                }
                if (FileSystem == "iso9660" || FileSystem == "udf")
                {
                    return 5;
                }
                return ReadBlockFile("removable") == "1" ? 2u : 3u;
            }
        }

        /// <summary>
        /// The volume's GUID: the file system's UUID where /dev/disk/by-uuid names it, otherwise
        /// a GUID computed from its device and mount point, the same each time on this machine.
        /// </summary>
        public Guid Guid
        {
            get
            {
                string name = LinkTo("/dev/disk/by-uuid");
                Guid guid;
                if (name != null && Guid.TryParse(name, out guid))
                {
                    return guid;
                }
                using (var md5 = MD5.Create())
                {
                    return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(Device + "\n" + MountPoint)));
                }
            }
        }

        /// <summary>
        /// The 32-bit serial number Windows shows for a volume, from the first bytes of its GUID.
        /// </summary>
        public uint SerialNumber
        {
            get { return Convert.ToUInt32(Guid.ToString("N").Substring(0, 8), 16); }
        }

        /// <summary>
        /// The file system's label where /dev/disk/by-label names it, else "" (no label).
        /// </summary>
        public string Label
        {
            get { return (LinkTo("/dev/disk/by-label") ?? "").Replace(@"\x20", " "); }
        }

        public bool SupportsDiskQuotas
        {
            get { return quotaTypes.Contains(FileSystem); }
        }

        public bool SupportsFileBasedCompression
        {
            get { return FileSystem == "btrfs"; }
        }

        public bool Compressed
        {
            get { return Options.Split(',').Any(o => o.StartsWith("compress")); }
        }

        /// <summary>
        /// Volumes this machine mounts at start: the root file system and those in /etc/fstab.
        /// </summary>
        public bool AutoMount
        {
            get
            {
                return MountPoint == "/" || (File.Exists("/etc/fstab") && File.ReadAllLines("/etc/fstab")
                    .Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                    .Any(f => f.Length > 1 && !f[0].StartsWith("#") && Unescape(f[1]) == MountPoint));
            }
        }

        /// <summary>
        /// The swap files of this machine that lie on this volume (Windows' page files).
        /// </summary>
        public List<string> SwapFiles
        {
            get
            {
                var volumes = GetVolumes();
                return File.ReadAllLines("/proc/swaps").Skip(1)
                    .Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                    .Where(f => f.Length > 1 && f[1] == "file" && OwnerOf(Unescape(f[0]), volumes) == this.MountPoint)
                    .Select(f => Unescape(f[0])).ToList();
            }
        }

        /// <summary>
        /// The mount point of the volume holding a path.
        /// </summary>
        public static string OwnerOf(string path, List<MountedVolume> volumes)
        {
            return volumes.Select(v => v.MountPoint)
                .Where(m => path == m || path.StartsWith(m == "/" ? m : m + "/"))
                .OrderByDescending(m => m.Length).FirstOrDefault();
        }

        /// <summary>
        /// The ext2/3/4 error count the kernel keeps for the volume, or null when the file
        /// system keeps none.
        /// </summary>
        public int? ErrorCount
        {
            get
            {
                string file = "/sys/fs/ext4/" + BlockName + "/errors_count";
                return File.Exists(file) ? int.Parse(File.ReadAllText(file).Trim()) : (int?)null;
            }
        }

        /// <summary>
        /// The kernel's name of the volume's block device (e.g. "vda", "sda1", "dm-0"), or null.
        /// </summary>
        public string BlockName
        {
            get
            {
                string device = RealPath(Device);
                return device != null && device.StartsWith("/dev/") ? Path.GetFileName(device) : null;
            }
        }

        public bool IsMediaLoaded
        {
            get { return Size > 0; }
        }

        /// <summary>
        /// A file of the volume's block device in /sys, or of the disk it is a partition of.
        /// </summary>
        private string ReadBlockFile(string name)
        {
            if (BlockName == null)
            {
                return null;
            }
            string folder = "/sys/class/block/" + BlockName;
            foreach (string file in new[] { folder + "/" + name, folder + "/../" + name })
            {
                if (File.Exists(file))
                {
                    return File.ReadAllText(file).Trim();
                }
            }
            return null;
        }

        /// <summary>
        /// The name of the link in a /dev/disk folder that points at the volume's device.
        /// </summary>
        private string LinkTo(string folder)
        {
            string device = RealPath(Device);
            if (device == null || !Directory.Exists(folder))
            {
                return null;
            }
            return Directory.GetFiles(folder).Where(l => RealPath(l) == device).Select(Path.GetFileName).FirstOrDefault();
        }

        private bool ReadSizes()
        {
            StatVfs stat;
            if (statvfs(MountPoint, out stat) != 0)
            {
                return false;
            }
            Size = stat.Blocks * stat.FragmentSize;
            FreeSpace = stat.FreeBlocks * stat.FragmentSize;
            BlockSize = stat.FragmentSize;
            MaxFileNameLength = stat.MaxNameLength;
            Inodes = stat.Files;
            FreeInodes = stat.FreeFiles;
            return true;
        }

        /// <summary>
        /// Undoes the octal escapes of /proc/mounts and /proc/swaps ("\040" for a space).
        /// </summary>
        private static string Unescape(string text)
        {
            return Text.RegularExpressions.Regex.Replace(text, @"\\([0-7]{3})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 8)).ToString());
        }

        /// <summary>
        /// The path with every symbolic link resolved, or null when it does not exist.
        /// </summary>
        public static string RealPath(string path)
        {
            var buffer = new byte[4096];
            if (realpath(path, buffer) == IntPtr.Zero)
            {
                return null;
            }
            return Encoding.UTF8.GetString(buffer, 0, Array.IndexOf(buffer, (byte)0));
        }

        // glibc's struct statvfs on 64-bit Linux (x86-64 and Arm alike).
        [StructLayout(LayoutKind.Sequential)]
        private struct StatVfs
        {
            public ulong BlockSize, FragmentSize, Blocks, FreeBlocks, AvailableBlocks, Files, FreeFiles, AvailableFiles, FileSystemId, Flags, MaxNameLength;
            public ulong Spare1, Spare2, Spare3;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int statvfs(string path, out StatVfs buffer);

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr realpath(string path, byte[] resolved);
    }
}
