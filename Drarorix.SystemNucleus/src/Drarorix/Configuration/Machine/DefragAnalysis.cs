/*
 * Turns one Win32_DefragAnalysis result into a fixed snapshot: the internal constructor copies
 * every value at once, so the object keeps its numbers after the WMI object is gone. Numbers go
 * through Convert, which reads a missing value as 0 and widens whatever numeric type WMI boxes.
 * The time of the analysis is not taken from WMI but from this machine's clock.
 */
using System;
using System.Management;

namespace Drarorix.Configuration.Machine
{
    /// <summary>
    /// The fragmentation of a volume at one moment, as WMI's Win32_DefragAnalysis gives it.
    /// Sizes are in bytes.
    /// </summary>
    public class DefragAnalysis
    {
        internal DefragAnalysis(ManagementBaseObject analysis)
        {
            // This is local time at construction, so it marks when this object was built. That can
            // lag the analysis itself if the object is built later.
            AnalysisDateTime = DateTime.Now;
            VolumeSize = Convert.ToUInt64(analysis["VolumeSize"]);
            ClusterSize = Convert.ToUInt64(analysis["ClusterSize"]);
            UsedSpace = Convert.ToUInt64(analysis["UsedSpace"]);
            FreeSpace = Convert.ToUInt64(analysis["FreeSpace"]);
            FreeSpacePercent = Convert.ToUInt32(analysis["FreeSpacePercent"]);
            TotalPercentFragmentation = Convert.ToUInt32(analysis["TotalPercentFragmentation"]);
            TotalFolders = Convert.ToUInt64(analysis["TotalFolders"]);
            FragmentedFolders = Convert.ToUInt64(analysis["FragmentedFolders"]);
            ExcessFolderFragments = Convert.ToUInt64(analysis["ExcessFolderFragments"]);
            TotalFiles = Convert.ToUInt64(analysis["TotalFiles"]);
            AverageFileSize = Convert.ToUInt64(analysis["AverageFileSize"]);
            // Converted to double so that fractions stay, e.g. 1.25 fragments per file.
            AverageFragmentsPerFile = Convert.ToDouble(analysis["AverageFragmentsPerFile"]);
            // The WMI property is spelled TotalUnmovableFiles, while the property here is
            // TotalUnmoveableFiles; a rename must keep the string exactly as it is.
            TotalUnmoveableFiles = Convert.ToUInt64(analysis["TotalUnmovableFiles"]);
            FreeSpacePercentFragmentation = Convert.ToUInt32(analysis["FreeSpacePercentFragmentation"]);
            PageFileSize = Convert.ToUInt64(analysis["PageFileSize"]);
            TotalPageFileFragments = Convert.ToUInt64(analysis["TotalPageFileFragments"]);
            TotalFreeSpaceExtents = Convert.ToUInt64(analysis["TotalFreeSpaceExtents"]);
            AverageFreeSpacePerExtent = Convert.ToUInt64(analysis["AverageFreeSpacePerExtent"]);
            LargestFreeSpaceExtent = Convert.ToUInt64(analysis["LargestFreeSpaceExtent"]);
            TotalMFTFragments = Convert.ToUInt64(analysis["TotalMFTFragments"]);
            MFTRecordCount = Convert.ToUInt64(analysis["MFTRecordCount"]);
            MFTPercentInUse = Convert.ToUInt32(analysis["MFTPercentInUse"]);
        }

        /// <summary>When the analysis was made.</summary>
        public DateTime AnalysisDateTime { get; private set; }

        public ulong VolumeSize { get; private set; }

        /// <summary>
        /// Sizes here are in bytes, so a 4096-byte cluster on a 500 GB volume is kept as 4096 and
        /// 500000000000.
        /// </summary>
        public ulong ClusterSize { get; private set; }

        public ulong UsedSpace { get; private set; }

        public ulong FreeSpace { get; private set; }

        /// <summary>
        /// Percent values are whole numbers from 0 to 100 as WMI reports them; none is worked out
        /// here from the sizes.
        /// </summary>
        public uint FreeSpacePercent { get; private set; }

        public uint TotalPercentFragmentation { get; private set; }

        public ulong TotalFolders { get; private set; }

        public ulong FragmentedFolders { get; private set; }

        public ulong ExcessFolderFragments { get; private set; }

        public ulong TotalFiles { get; private set; }

        public ulong AverageFileSize { get; private set; }

        public double AverageFragmentsPerFile { get; private set; }

        public ulong TotalUnmoveableFiles { get; private set; }

        public uint FreeSpacePercentFragmentation { get; private set; }

        public ulong PageFileSize { get; private set; }

        public ulong TotalPageFileFragments { get; private set; }

        public ulong TotalFreeSpaceExtents { get; private set; }

        public ulong AverageFreeSpacePerExtent { get; private set; }

        public ulong LargestFreeSpaceExtent { get; private set; }

        public ulong TotalMFTFragments { get; private set; }

        /// <summary>
        /// A count of records, not a size.
        /// </summary>
        public ulong MFTRecordCount { get; private set; }

        public uint MFTPercentInUse { get; private set; }
    }
}
