/*
 * Shows the figures of one disk fragmentation analysis as a bold heading over a two-column list of
 * name and value rows. The constructor lays the two controls out and fills them through
 * UpdateAnalysisReport, which can be called again later to show a new analysis in the same
 * control. Each call clears the list and rebuilds every row in a fixed order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Drarorix.Configuration.Machine;

namespace Drarorix.SystemNucleus.Controls
{
    /// <summary>
    /// Shows one fragmentation analysis of a volume: a heading with the volume and the time of
    /// the analysis, then one list row per figure. The list scrolls on its own, as Mono's
    /// scrollable controls throw when a collapsed pane shrinks them to nothing.
    /// </summary>
    public class DiskAnalysisReport : UserControl
    {
        private readonly Label heading = new Label();
        private readonly ListView figures = new ListView();

        public DiskAnalysisReport(DefragAnalysis analysis, StorageVolume volume)
        {
            Dock = DockStyle.Fill;
            heading.Dock = DockStyle.Top;
            heading.AutoSize = true;
            heading.Padding = new Padding(4);
            heading.Font = new Font(Font, FontStyle.Bold);
            figures.Dock = DockStyle.Fill;
            figures.View = View.Details;
            figures.FullRowSelect = true;
            figures.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            figures.Columns.Add("Figure", 200);
            figures.Columns.Add("Value", 200);
            // Docking runs from the control added last, so the heading takes the top strip first
            // and the list fills what is left. Adding them the other way round would let the list
            // cover the heading.
            Controls.Add(figures);
            Controls.Add(heading);
            UpdateAnalysisReport(analysis, volume);
        }

        /// <summary>
        /// Shows another analysis in place of the one shown.
        /// </summary>
        public void UpdateAnalysisReport(DefragAnalysis analysis, StorageVolume volume)
        {
            // A volume with no drive letter, such as one mounted in a folder, is named by its Name
            // instead.
            string volumeName = string.IsNullOrEmpty(volume.DriveLetter) ? volume.Name : volume.DriveLetter;
            // The "g" format gives the current culture's short date and short time.
            heading.Text = string.Format("Analysis of {0} {1} - {2:g}", volumeName, volume.Label, analysis.AnalysisDateTime);
            // BeginUpdate holds back redrawing until EndUpdate, so the clear and the 21 additions
            // below paint once and not row by row.
            figures.BeginUpdate();
            figures.Items.Clear();
            // Byte counts are divided by 1,000,000, so the sizes are decimal megabytes:
            // 2,000,000,000 bytes shows as "2,000 MB". N0 puts in the culture's group separators
            // and no decimals.
            Add("Volume size", string.Format("{0:N0} MB", analysis.VolumeSize / 1000000));
            Add("Cluster size", string.Format("{0:N0} bytes", analysis.ClusterSize));
            Add("Used space", string.Format("{0:N0} MB", analysis.UsedSpace / 1000000));
            Add("Free space", string.Format("{0:N0} MB ({1}%)", analysis.FreeSpace / 1000000, analysis.FreeSpacePercent));
            Add("Total fragmentation", string.Format("{0}%", analysis.TotalPercentFragmentation));
            Add("Total folders", string.Format("{0:N0}", analysis.TotalFolders));
            Add("Fragmented folders", string.Format("{0:N0}", analysis.FragmentedFolders));
            Add("Excess folder fragments", string.Format("{0:N0}", analysis.ExcessFolderFragments));
            Add("Total files", string.Format("{0:N0}", analysis.TotalFiles));
            // Divided by 1,000, so the size is in decimal kilobytes.
            Add("Average file size", string.Format("{0:N0} KB", analysis.AverageFileSize / 1000));
            Add("Average fragments per file", string.Format("{0:N2}", analysis.AverageFragmentsPerFile));
            Add("Unmovable files", string.Format("{0:N0}", analysis.TotalUnmoveableFiles));
            Add("Free space fragmentation", string.Format("{0}%", analysis.FreeSpacePercentFragmentation));
            Add("Free space extents", string.Format("{0:N0}", analysis.TotalFreeSpaceExtents));
            Add("Average free space per extent", string.Format("{0:N0} bytes", analysis.AverageFreeSpacePerExtent));
            Add("Largest free space extent", string.Format("{0:N0} bytes", analysis.LargestFreeSpaceExtent));
            Add("Page file size", string.Format("{0:N0} MB", analysis.PageFileSize / 1000000));
            Add("Page file fragments", string.Format("{0:N0}", analysis.TotalPageFileFragments));
            Add("MFT fragments", string.Format("{0:N0}", analysis.TotalMFTFragments));
            Add("MFT records", string.Format("{0:N0}", analysis.MFTRecordCount));
            Add("MFT in use", string.Format("{0}%", analysis.MFTPercentInUse));
            figures.EndUpdate();
        }

        /// <summary>
        /// Each row fills the two columns, the name under "Figure" and the value under "Value".
        /// </summary>
        private void Add(string name, string value)
        {
            figures.Items.Add(new ListViewItem(new[] { name, value }));
        }
    }
}
