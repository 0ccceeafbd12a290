using System;
using System.Linq;
using Drarorix.Configuration.Machine;
using Drarorix.SystemNucleus.Controls;
using Xunit;

namespace Drarorix.Tests.Disks
{
    // As DiskStorageView's analysis and defrag workers and its report pane use the classes. Each
    // walks the whole root volume, so the two jobs sit in two classes, which run side by side.
    public class DefragAnalysisTests
    {
        [Fact]
        public void AnalysisOfTheRootVolumeAgreesWithItsSizeAndFreeSpace()
        {
            // On this machine the root volume is the one named "/".
            var volume = StorageVolume.GetStorageVolumes(Environment.MachineName, null, null).Single(v => v.Name == "/");

            var analysis = volume.DefragAnalysisReport();

            Assert.Equal(volume.Size, analysis.VolumeSize);
            Assert.Equal(volume.BlockSize, analysis.ClusterSize);
            Assert.Equal(analysis.VolumeSize, analysis.UsedSpace + analysis.FreeSpace);
            // Other tests write files meanwhile, so free space is allowed to drift by a decimal
            // gigabyte either way.
            Assert.InRange(analysis.FreeSpace, volume.FreeSpace - 1000000000, volume.FreeSpace + 1000000000);
            // The percentage is whole-number division and truncates. For example, 299 free of 1000
            // gives 29.
            Assert.Equal(analysis.FreeSpace * 100 / analysis.VolumeSize, analysis.FreeSpacePercent);
            Assert.True(analysis.TotalFiles > 0 && analysis.TotalFolders > 0);
            // Every file counts as at least one fragment.
            Assert.InRange(analysis.AverageFragmentsPerFile, 1, double.MaxValue);
            Assert.InRange(analysis.LargestFreeSpaceExtent, 0UL, analysis.FreeSpace);
            using (var report = new DiskAnalysisReport(analysis, volume))
            {
                var figures = report.Controls.OfType<System.Windows.Forms.ListView>().Single();
                // The report shows 21 figures. The second column holds the value with thousands
                // separators, for example 12,345 files.
                Assert.Equal(21, figures.Items.Count);
                Assert.Contains(figures.Items.Cast<System.Windows.Forms.ListViewItem>(),
                    i => i.SubItems[1].Text == string.Format("{0:N0}", analysis.TotalFiles));
            }
        }
    }

    public class DefragTests
    {
        [Fact]
        public void DefragmentingTheRootVolumeReportsItsAnalysis()
        {
            var volume = StorageVolume.GetStorageVolumes(Environment.MachineName, null, null).Single(v => v.Name == "/");

            var analysis = volume.Defrag(true);

            Assert.Equal(volume.Size, analysis.VolumeSize);
            Assert.True(analysis.TotalFiles > 0);
        }
    }
}
