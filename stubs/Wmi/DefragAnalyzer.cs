using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

// Part of the System.Management stand-in: what Windows' defragmenter reports as a
// Win32_DefragAnalysis object, measured on one of this machine's volumes. Sizes come from the
// file system (statvfs); files and folders from a walk of the volume (other volumes mounted
// inside it are not entered), each one's fragments from the kernel's extent map (FIEMAP, as
// filefrag reads it); free-space extents from ext4's allocator (/proc/fs/ext4/<dev>/mb_groups,
// none for other file systems); page files are the swap files on the volume; the inode table
// takes the place of NTFS's MFT (its records are the inodes; it is preallocated, so it has no
// fragments to report).
namespace System.Management
{
    /// <summary>
    /// Computes a Win32_DefragAnalysis for a volume. Nothing on the volume is changed.
    /// </summary>
    internal static class DefragAnalyzer
    {
        private const ulong FsIocFiemap = 0xC020660B;
        private const int HeaderSize = 32, ExtentSize = 56, ExtentCount = 64;

        /// <summary>
        /// The analysis of the volume as it is now.
        /// </summary>
        public static IDictionary<string, object> Analyze(MountedVolume volume)
        {
            var otherMounts = new HashSet<string>(File.ReadAllLines("/proc/mounts")
                .Select(l => l.Split(' ')[1]).Where(m => m != volume.MountPoint));
            ulong folders = 0, fragmentedFolders = 0, excessFolderFragments = 0;
            ulong files = 0, bytes = 0, fragmentedBytes = 0, excessFileFragments = 0;
            var pending = new Stack<string>();
            pending.Push(volume.MountPoint);
            while (pending.Count > 0)
            {
                string folder = pending.Pop();
                folders++;
                ulong fragments = Fragments(folder);
                if (fragments > 1)
                {
                    fragmentedFolders++;
                    excessFolderFragments += fragments - 1;
                }
                FileSystemInfo[] entries;
                try
                {
                    entries = new DirectoryInfo(folder).GetFileSystemInfos();
                }
                catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
                {
                    continue;
                }
                foreach (var entry in entries)
                {
                    if ((entry.Attributes & FileAttributes.ReparsePoint) != 0)
                    {
                        continue; // a symbolic link holds no data of its own
                    }
                    if (entry is DirectoryInfo)
                    {
                        if (!otherMounts.Contains(entry.FullName))
                        {
                            pending.Push(entry.FullName);
                        }
                        continue;
                    }
                    files++;
                    ulong length = (ulong)((FileInfo)entry).Length;
                    bytes += length;
                    fragments = Fragments(entry.FullName);
                    if (fragments > 1)
                    {
                        fragmentedBytes += length;
                        excessFileFragments += fragments - 1;
                    }
                }
            }

            ulong freeExtents = 0, largestFreeExtent = 0, freeBlocks = 0, splitFreeBlocks = 0;
            string groups = "/proc/fs/ext4/" + volume.BlockName + "/mb_groups";
            if (volume.BlockName != null && File.Exists(groups))
            {
                // "#group: free frags first [ 2^0 2^1 ... 2^13 ]": free blocks and free extents of
                // each block group, and how many free chunks of 2^k blocks it has. Wholly free
                // groups next to each other make one extent.
                ulong blocksPerGroup = 8 * volume.BlockSize, run = 0;
                foreach (string line in File.ReadAllLines(groups).Skip(1))
                {
                    string[] fields = line.Split(new[] { ' ', ':', '[', ']' }, StringSplitOptions.RemoveEmptyEntries);
                    ulong free = ulong.Parse(fields[1]);
                    if (free == blocksPerGroup)
                    {
                        freeBlocks += free;
                        freeExtents += run == 0 ? 1UL : 0;
                        run += free;
                        continue;
                    }
                    largestFreeExtent = Math.Max(largestFreeExtent, run * volume.BlockSize);
                    run = 0;
                    ulong extents = ulong.Parse(fields[2]);
                    freeExtents += extents;
                    freeBlocks += free;
                    splitFreeBlocks += extents > 1 ? free : 0;
                    // One extent is all the group's free space; of several, the largest is at
                    // least their mean and the largest free chunk.
                    ulong largest = extents == 0 ? 0 : (free + extents - 1) / extents;
                    for (int order = fields.Length - 5; order >= 0 && extents > 1; order--)
                    {
                        if (fields[4 + order] != "0")
                        {
                            largest = Math.Max(largest, 1UL << order);
                            break;
                        }
                    }
                    largestFreeExtent = Math.Max(largestFreeExtent, largest * volume.BlockSize);
                }
                largestFreeExtent = Math.Max(largestFreeExtent, run * volume.BlockSize);
            }

            var swapFiles = volume.SwapFiles;
            uint filePercent = bytes == 0 ? 0 : (uint)(fragmentedBytes * 100 / bytes);
            // The share of free space lying in block groups where it is split into several extents.
            uint freeSpacePercentFragmentation = freeBlocks == 0 ? 0 : (uint)(splitFreeBlocks * 100 / freeBlocks);
            var analysis = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            analysis["VolumeName"] = volume.MountPoint;
            analysis["VolumeSize"] = volume.Size;
            analysis["ClusterSize"] = volume.BlockSize;
            analysis["UsedSpace"] = volume.Size - volume.FreeSpace;
            analysis["FreeSpace"] = volume.FreeSpace;
            analysis["FreeSpacePercent"] = volume.Size == 0 ? 0u : (uint)(volume.FreeSpace * 100 / volume.Size);
            analysis["TotalFolders"] = folders;
            analysis["FragmentedFolders"] = fragmentedFolders;
            analysis["ExcessFolderFragments"] = excessFolderFragments;
            analysis["TotalFiles"] = files;
            analysis["AverageFileSize"] = files == 0 ? 0UL : bytes / files;
            analysis["AverageFragmentsPerFile"] = files == 0 ? 0.0 : (double)(files + excessFileFragments) / files;
            analysis["FilePercentFragmentation"] = filePercent;
            analysis["TotalUnmovableFiles"] = (ulong)swapFiles.Count; // swap files in use cannot be moved
            analysis["PageFileSize"] = (ulong)swapFiles.Sum(f => new FileInfo(f).Length);
            analysis["TotalPageFileFragments"] = (ulong)swapFiles.Sum(f => (long)Fragments(f));
            analysis["TotalFreeSpaceExtents"] = freeExtents;
            analysis["LargestFreeSpaceExtent"] = largestFreeExtent;
            analysis["AverageFreeSpacePerExtent"] = freeExtents == 0 ? 0UL : volume.FreeSpace / freeExtents;
            analysis["FreeSpacePercentFragmentation"] = freeSpacePercentFragmentation;
            // As Windows' report gives it: the mean of file and free-space fragmentation.
            analysis["TotalPercentFragmentation"] = (filePercent + freeSpacePercentFragmentation) / 2;
            analysis["TotalMFTFragments"] = 0UL;
            analysis["MFTRecordCount"] = volume.Inodes - volume.FreeInodes;
            analysis["MFTPercentInUse"] = volume.Inodes == 0 ? 0u : (uint)((volume.Inodes - volume.FreeInodes) * 100 / volume.Inodes);
            return analysis;
        }

        /// <summary>
        /// The number of physically separate pieces a file or folder is stored in (0 when it
        /// holds no blocks or the file system does not tell).
        /// </summary>
        private static ulong Fragments(string path)
        {
            int fd = open(path, 0x800); // O_RDONLY | O_NONBLOCK: a FIFO must not block the walk
            if (fd < 0)
            {
                return 0;
            }
            ulong fragments = 0, start = 0, end = ulong.MaxValue;
            var buffer = new byte[HeaderSize + ExtentSize * ExtentCount];
            try
            {
                while (true)
                {
                    Array.Clear(buffer, 0, buffer.Length);
                    BitConverter.GetBytes(start).CopyTo(buffer, 0);
                    BitConverter.GetBytes(ulong.MaxValue - start).CopyTo(buffer, 8);
                    BitConverter.GetBytes((uint)ExtentCount).CopyTo(buffer, 24);
                    if (ioctl(fd, FsIocFiemap, buffer) != 0)
                    {
                        return fragments;
                    }
                    uint mapped = BitConverter.ToUInt32(buffer, 20);
                    if (mapped == 0)
                    {
                        return fragments;
                    }
                    for (int i = 0; i < mapped; i++)
                    {
                        int offset = HeaderSize + ExtentSize * i;
                        ulong physical = BitConverter.ToUInt64(buffer, offset + 8);
                        ulong length = BitConverter.ToUInt64(buffer, offset + 16);
                        if (physical != end)
                        {
                            fragments++;
                        }
                        end = physical + length;
                        start = BitConverter.ToUInt64(buffer, offset) + length;
                        if ((BitConverter.ToUInt32(buffer, offset + 40) & 1) != 0) // FIEMAP_EXTENT_LAST
                        {
                            return fragments;
                        }
                    }
                }
            }
            finally
            {
                close(fd);
            }
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);

        [DllImport("libc", SetLastError = true)]
        private static extern int ioctl(int fd, ulong request, byte[] buffer);

        [DllImport("libc")]
        private static extern int close(int fd);
    }
}
