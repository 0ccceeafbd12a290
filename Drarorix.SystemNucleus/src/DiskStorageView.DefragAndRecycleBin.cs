/*
 * Runs defragmentation and defrag analysis of the selected volumes on background workers. Each
 * returned DefragAnalysis becomes a log entry and an item in the analysis task pane list, and
 * selecting an item shows it in a report panel. The defrag path and the analysis path each keep a
 * volume list, a result list and a running index: DoWork appends one result per volume and reports
 * progress, then the progress handler pairs result i with volume i by that index before advancing
 * it. The recycle bin controls keep a numeric up-down and a track bar in step through a shared
 * guard flag and write their values to the first selected volume. The remaining code collapses and
 * expands the task header groups, toggles the task pane, builds the drive type filter bitmask and
 * tracks where the tool strips are docked.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;
using System.ComponentModel;
using Drarorix;
using Drarorix.Toolkit;
using Drarorix.Configuration;
using Drarorix.Configuration.Machine;
using ComponentFactory.Krypton.Toolkit;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Properties;

#endregion

namespace Drarorix.SystemNucleus
{
    public partial class DiskStorageView : SystemNucleusViewBase
    {

        #region Volume Task Methods

        /// <summary>
        /// Starts a defrag of every selected volume with a nonzero size, or shows a dialog if one
        /// is already running. defragInProgress is set first and is cleared only here, when no
        /// volume qualifies, or in the completed handler, so a second call while the worker runs
        /// falls into the dialog branch.
        /// </summary>
        public void DefragSelectedVolumes()
        {
            if (!defragInProgress)
            {
                defragInProgress = true;
                // The index is reset before the worker starts because the progress handler reads
                // both lists through it; starting at 0 pairs the first reported result with the
                // first volume.
                currentDefragVolumeIndex = 0;

                if (defragResults == null)
                    defragResults = new List<DefragAnalysis>();
                else
                    defragResults.Clear();

                // The worker is created once and then reused, so its three handlers are attached
                // only once.
                if (defragWorker == null)
                    InitializeDefragWorker();

                if (defragVolumes == null)
                    defragVolumes = new List<StorageVolume>();
                else
                    defragVolumes.Clear();

                //build a list of selected volumes excluding eSATA volumes
                foreach (StorageVolume vol in _selectedVolumes)
                    if (vol.Size > 0)
                        defragVolumes.Add(vol);

                // With no volume left nothing starts, so the next call may start again.
                if (defragVolumes.Count == 0)
                    defragInProgress = false;

                if (defragVolumes.Count > 0)
                    if (!defragWorker.IsBusy)
                    {
                        if (defragResults == null)
                            defragResults = new List<DefragAnalysis>();
                        else
                            defragResults.Clear();

                        // The progress panel is created on first use and docked to fill the defrag
                        // header group; later runs reuse it and only change its message.
                        if (defragProgress == null)
                        {
                            defragProgress = new ProgressPanel();
                            defragProgress.Dock = DockStyle.Fill;
                            defragProgress.BackColor = taskPaneBackColor;
                            defragHeaderGrp.Panel.Controls.Add(defragProgress);
                        }

                        defragProgress.ProgressMessage = string.Format("Defragmenting {0},", defragVolumes[currentDefragVolumeIndex].DriveLetter);
                        defragProgress.BringToFront();

                        // Expanding the defrag group collapses every other task group, so the
                        // progress panel stays in view while the worker runs.
                        ActivateTaskGroup(defragHeaderGrp);
                        defragProgress.Show();

                        MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Volumes, LogEntryType.Information,
                            string.Format("Defragmenting volume {0}", defragVolumes[0].DriveLetter), "Defrag");

                        // The volume list is passed as the worker argument; DoWork reads it back
                        // from e.Argument.
                        defragWorker.RunWorkerAsync(defragVolumes);
                    }
            }
            else
            {
                // The OK click handler is attached to a newly created dialog each time this branch
                // runs.
                _cmdDialog = CommandDialog.Create("Please wait for the current defrag to finish before starting another.", "Volume Defrag In Progress", CommandDialogButtons.OK, CommandDialogIcon.Information, this, true);
                _cmdDialog.OkButton.Click += new EventHandler(OkButton_Click);
                _cmdDialog.ShowOptimized();
            }
        }

        /// <summary>
        /// Progress reporting and cancellation are switched on before the handlers are attached;
        /// ReportProgress throws if WorkerReportsProgress is false.
        /// </summary>
        private void InitializeDefragWorker()
        {
            defragWorker = new BackgroundWorker();
            defragWorker.WorkerReportsProgress = true;
            defragWorker.WorkerSupportsCancellation = true;

            defragWorker.DoWork += new DoWorkEventHandler(defragWorker_DoWork);
            defragWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(defragWorker_RunWorkerCompleted);
            defragWorker.ProgressChanged += new ProgressChangedEventHandler(defragWorker_ProgressChanged);
        }

        /// <summary>
        /// Runs on a worker thread and defragments the volumes one at a time, in list order. Each
        /// result is appended before ReportProgress is called, so when the progress handler sees
        /// report n, the result at index n-1 already exists. Once cancellation is pending, the
        /// remaining volumes are skipped with no result and no report. The percentage passed is not
        /// read by the progress handler, which uses its own index.
        /// </summary>
        private void defragWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            defragVolumes = (List<StorageVolume>)e.Argument;
            foreach (StorageVolume vol in defragVolumes)
            {
                //if user selected cancel abort the rest of the operation
                if (!defragWorker.CancellationPending)
                {
                    //build defrag analysis list to pass to log and taskpanel adding operations
                    defragResults.Add(vol.Defrag(true));

                    defragWorker.ReportProgress(((defragVolumes.IndexOf(vol) + 1) / defragVolumes.Count) * 100);
                }
            }
        }

        /// <summary>
        /// Raised on the thread that started the worker, so it can update controls. Each call
        /// consumes one result: it logs and lists the entry at currentDefragVolumeIndex, advances
        /// the index and logs that the next volume has started. With three volumes the index goes
        /// 0, 1, 2 and ends at 3, with no further start entry.
        /// </summary>
        void defragWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            //log results of defrag volume iteration
            LogDefragAnalysis(string.Format("Defrag Report for {0}", defragVolumes[currentDefragVolumeIndex].DriveLetter), defragResults[currentDefragVolumeIndex], "Defrag");
            //add result to taskpane list 
            AddAnalysisReportTaskPane(defragResults[currentDefragVolumeIndex], defragVolumes[currentDefragVolumeIndex]);

            currentDefragVolumeIndex++;
            if (currentDefragVolumeIndex < defragVolumes.Count)
                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Volumes, LogEntryType.Information,
                    string.Format("Defragmenting volume {0} started.", defragVolumes[currentDefragVolumeIndex].DriveLetter), "Defrag");
        }

        /// <summary>
        /// DoWork never sets e.Cancel, so a cancel is detected through CancellationPending, which
        /// stays set until the worker runs again. The panel is hidden and the flag is cleared even
        /// after a cancel, so a new defrag can start.
        /// </summary>
        private void defragWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (defragWorker.CancellationPending)
                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Volumes, LogEntryType.Information,
                    "Defragmenting canceled.", "Defrag");

            defragProgress.Hide();
            defragInProgress = false;

            //auto select the last analysis report
            if (analysisRptList.Items.Count > 0)
            {
                // The analysis group is expanded so the list is visible. Selecting the last item
                // then raises SelectedValueChanged, which shows that report.
                ActivateTaskGroup(analysisHeaderGrp);
                analysisRptList.SelectedIndex = analysisRptList.Items.Count - 1;
            }
        }

        /// <summary>
        /// Follows the same flow as the defrag path but calls DefragAnalysisReport on each volume.
        /// It has its own flag, lists, index, worker and progress panel, so the in-progress check
        /// here does not block on a running defrag.
        /// </summary>
        public void AnalyzeSelectedVolumes()
        {
            if (!analysisInProgress)
            {
                analysisInProgress = true;
                currentAnalysisVolumeIndex = 0;

                if (defragAnalysisResults == null)
                    defragAnalysisResults = new List<DefragAnalysis>();
                else
                    defragAnalysisResults.Clear();

                if (defragAnalysisVolumes == null)
                    defragAnalysisVolumes = new List<StorageVolume>();
                else
                    defragAnalysisVolumes.Clear();

                //build a list of selected volumes excluding eSATA volumes
                foreach (StorageVolume vol in _selectedVolumes)
                    if (vol.Size > 0)
                        defragAnalysisVolumes.Add(vol);

                // If no volumes are left after filtering, nothing starts, and analysisInProgress
                // is cleared for the next call.
                if (defragAnalysisVolumes.Count == 0)
                    analysisInProgress = false;
                else
                {
                    // The analysis worker is only created once there is at least one volume to
                    // analyze.
                    if (defragAnalysisWorker == null)
                        InitializeDefragAnalysisWorker();

                    if (!defragAnalysisWorker.IsBusy)
                    {
                        if (analysisProgress == null)
                        {
                            analysisProgress = new ProgressPanel();
                            analysisProgress.Dock = DockStyle.Fill;
                            analysisProgress.BackColor = taskPaneBackColor;
                            analysisHeaderGrp.Panel.Controls.Add(analysisProgress);
                        }

                        analysisProgress.ProgressMessage = string.Format("Analyzing {0},", defragAnalysisVolumes[currentAnalysisVolumeIndex].DriveLetter);
                        analysisProgress.BringToFront();

                        ActivateTaskGroup(analysisHeaderGrp);
                        analysisProgress.Show();

                        MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Volumes, LogEntryType.Information,
                            string.Format("Analysis of volume {0} started.", defragAnalysisVolumes[currentAnalysisVolumeIndex].DriveLetter), "Disk Analysis");

                        defragAnalysisWorker.RunWorkerAsync(defragAnalysisVolumes);
                    }
                }
            }
            else
            {
                _cmdDialog = CommandDialog.Create("Please wait for the current analysis to finish before starting another.", "Disk Analysis In Progress", CommandDialogButtons.OK, CommandDialogIcon.Information, this, true);
                _cmdDialog.OkButton.Click += new EventHandler(OkButton_Click);
                _cmdDialog.ShowOptimized();
            }
        }

        private void InitializeDefragAnalysisWorker()
        {

            defragAnalysisWorker = new BackgroundWorker();
            defragAnalysisWorker.WorkerReportsProgress = true;
            defragAnalysisWorker.WorkerSupportsCancellation = true;

            defragAnalysisWorker.DoWork += new DoWorkEventHandler(defragAnalysisWorker_DoWork);
            defragAnalysisWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(defragAnalysisWorker_RunWorkerCompleted);
            defragAnalysisWorker.ProgressChanged += new ProgressChangedEventHandler(defragAnalysisWorker_ProgressChanged);
        }

        /// <summary>
        /// Mirrors the defrag DoWork: one result is appended per volume before its report, and
        /// volumes are skipped once cancellation is pending. The progress handler does not read the
        /// percentage.
        /// </summary>
        private void defragAnalysisWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            defragAnalysisVolumes = (List<StorageVolume>)e.Argument;
            foreach (StorageVolume vol in defragAnalysisVolumes)
            {
                //if user selected cancel abort the rest of the operation
                if (!defragAnalysisWorker.CancellationPending)
                {
                    defragAnalysisResults.Add(vol.DefragAnalysisReport());
                    defragAnalysisWorker.ReportProgress((defragAnalysisVolumes.IndexOf(vol) / defragAnalysisVolumes.Count) * 100);
                }
            }
        }

        /// <summary>
        /// Uses the same index pairing as the defrag progress handler, but log entries are tagged
        /// with the "Disk Analysis" category.
        /// </summary>
        private void defragAnalysisWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            LogDefragAnalysis(string.Format("Analysis for {0}", defragAnalysisVolumes[currentAnalysisVolumeIndex].DriveLetter), defragAnalysisResults[currentAnalysisVolumeIndex], "Disk Analysis");
            AddAnalysisReportTaskPane(defragAnalysisResults[currentAnalysisVolumeIndex], defragAnalysisVolumes[currentAnalysisVolumeIndex]);

            currentAnalysisVolumeIndex++;
            if (currentAnalysisVolumeIndex < defragAnalysisVolumes.Count)
                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Volumes, LogEntryType.Information,
                    string.Format("Analysis for volume {0} started.", defragAnalysisVolumes[currentAnalysisVolumeIndex].DriveLetter), "Disk Analysis");
        }

        /// <summary>
        /// Unlike the defrag path, this does not re-activate the analysis group, which was already
        /// expanded when the analysis started.
        /// </summary>
        private void defragAnalysisWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (defragAnalysisWorker.CancellationPending)
                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Volumes, LogEntryType.Information,
                    "Analysis canceled.", "Disk Analysis");

            analysisProgress.Hide();
            analysisInProgress = false;

            //auto select the last analysis report
            if (analysisRptList.Items.Count > 0)
                analysisRptList.SelectedIndex = analysisRptList.Items.Count - 1;
        }

        /// <summary>
        /// Builds one multi-line text block from the analysis and writes it as a single information
        /// log entry under the given category. Sizes are divided by 1,000,000 to show MB and
        /// average file size by 1,000 to show KB; percentages are printed as they come.
        /// </summary>
        private void LogDefragAnalysis(string title, DefragAnalysis analysis, string category)
        {
            string report = string.Format("{0}{1}{1}", title, Environment.NewLine);
            report += string.Format("Volume Size: {0:N2} MB{1}Cluster Size: {2} bytes{1}Total Fragmentation: {3}%{1}{1}",
                analysis.VolumeSize / 1000000,
                Environment.NewLine,
                analysis.ClusterSize,
                analysis.TotalPercentFragmentation);

            report += string.Format("Total Folders: {0:N0}{1}Fragmented Folders: {2:N0}{1} Excess Folder Fragments: {3:N0}{1}{1}",
                analysis.TotalFolders,
                Environment.NewLine,
                analysis.FragmentedFolders,
                analysis.ExcessFolderFragments);

            // Format items are matched by index, not by position: {4}, the unmoveable file count,
            // is printed second, right after the total, and {2} and {3} follow it.
            report += string.Format("Total Files: {0:N0}{1}Unmoveable Files: {4:N0}{1}Avg. File Size: {2:N2} KB{1}Avg. Fragments per File: {3:N0}{1}{1}",
                analysis.TotalFiles,
                Environment.NewLine,
                analysis.AverageFileSize / 1000,
                analysis.AverageFragmentsPerFile,
                analysis.TotalUnmoveableFiles);

            report += string.Format("Used Space: {0:N2} MB{1}Free Space: {2:N2} MB ({3}%){1}Free Space Fragmented: {4}%{1}{1}",
                analysis.UsedSpace / 1000000,
                Environment.NewLine,
                analysis.FreeSpace / 1000000,
                analysis.FreeSpacePercent,
                analysis.FreeSpacePercentFragmentation);

            report += string.Format("Page File Size: {0:N2} MB{1}Page File Fragments: {2}{1}{1}",
                analysis.PageFileSize / 1000000,
                Environment.NewLine,
                analysis.TotalPageFileFragments);

            report += string.Format("Total Free Space Extents: {0:N0}{1}Avg. Free Space per Extent: {2:N0} bytes{1}Largest Free Space Extent: {3:N0} bytes{1}{1}",
                analysis.TotalFreeSpaceExtents,
                Environment.NewLine,
                analysis.AverageFreeSpacePerExtent,
                analysis.LargestFreeSpaceExtent);

            // This last block ends without the blank line the others add, so the report has no
            // trailing line break.
            report += string.Format("Total MFT Fragments: {0:N0}{1}MFT Record Count: {2:N0}{1}MFT Percent In Use: {3}%",
              analysis.TotalMFTFragments,
              Environment.NewLine,
              analysis.MFTRecordCount,
              analysis.MFTPercentInUse);

            MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Volumes, LogEntryType.Information, report, category);

        }

        /// <summary>
        /// Adds one list item per analysis. Its label is the drive letter, or the volume label when
        /// the letter is null or empty, followed by the analysis time in the "g" format.
        /// </summary>
        private void AddAnalysisReportTaskPane(DefragAnalysis analysisReport, StorageVolume drive)
        {
            string driveName;
            if (!string.IsNullOrEmpty(drive.DriveLetter))
                driveName = drive.DriveLetter;
            else
                driveName = drive.Label;

            string shortName = string.Format("{0} - {1:g}", driveName, analysisReport.AnalysisDateTime);

            KryptonListItem item = new KryptonListItem();

            item.ShortText = shortName;
            // Picks the icon by drive type; fixed drives and any type not listed share the plain
            // drive icon.
            switch (drive.LogicalDriveType)
            {
                case DriveType.CDRom:
                    item.Image = Resources.drive_cd;
                    break;
                case DriveType.Fixed:
                    item.Image = Resources.drive;
                    break;
                case DriveType.Network:
                    item.Image = Resources.drive_network;
                    break;
                case DriveType.Ram:
                    item.Image = Resources.memory;
                    break;
                case DriveType.Removable:
                    item.Image = Resources.usbpendrive_unmount;
                    break;
                default:
                    item.Image = Resources.drive;
                    break;
            }

            // The volume and its analysis are stored in Tag as a KeyValuePair, which
            // analysisRptList_SelectedValueChanged casts back.
            item.Tag = new KeyValuePair<StorageVolume, DefragAnalysis>(drive, analysisReport);

            analysisRptList.Items.Add(item);
            taskPaneBtn.Checked = true;

        }

        /// <summary>
        /// A single DiskAnalysisReport control is created and added to the report group on first
        /// use, or again if it has been disposed. Otherwise the existing control is refilled with
        /// the new analysis and volume.
        /// </summary>
        private void ShowAnalysisReport(KeyValuePair<StorageVolume, DefragAnalysis> analysisKeyValuePair)
        {
            //select and show the report in the winform and activate the report pane
            if (_analysisReport == null || _analysisReport.IsDisposed)
            {
                _analysisReport = new DiskAnalysisReport(analysisKeyValuePair.Value, analysisKeyValuePair.Key);
                analysisReportGrp.Panel.Controls.Add(this._analysisReport);
            }
            else
                _analysisReport.UpdateAnalysisReport(analysisKeyValuePair.Value, analysisKeyValuePair.Key);

            ActivateReportPanel();
        }

        /// <summary>
        /// Acts only when the report group is collapsed: it expands the group, flips the arrow up,
        /// frees the splitter and places it so the bottom panel gets the saved height. A 600 pixel
        /// container with a saved height of 250 puts the splitter at 350; a saved height of 30 or
        /// less falls back to 200, giving 400.
        /// </summary>
        private void ActivateReportPanel()
        {
            //if dock panel reports visibility is collapsed show it otherwise leave it
            if (analysisReportGrp.Collapsed)
            {
                analysisReportGrp.Collapsed = false;
                analysisCollapseBtn.Type = PaletteButtonSpecStyle.ArrowUp;

                volAnalysisSplitContainer.IsSplitterFixed = false;
                //adjust split position to saved split position
                if (analysisShownHeight > 30)
                    volAnalysisSplitContainer.SplitterDistance = volAnalysisSplitContainer.Height - analysisShownHeight;
                else
                    volAnalysisSplitContainer.SplitterDistance = volAnalysisSplitContainer.Height - 200;
            }
        }

        /// <summary>
        /// When the group is collapsed, saves the bottom panel height, shrinks the panel to a 31
        /// pixel strip and fixes the splitter; a 600 pixel container gives a splitter distance of
        /// 569. When the group is expanded, restores the saved height, but here the fallback to 200
        /// applies to saved heights of 32 or less.
        /// </summary>
        private void analysisCollapseBtn_Click(object sender, EventArgs e)
        {
            if (analysisReportGrp.Collapsed)
            {
                //hide
                analysisShownHeight = volAnalysisSplitContainer.Panel2.Height;
                volAnalysisSplitContainer.SplitterDistance = volAnalysisSplitContainer.Height - 31;
                volAnalysisSplitContainer.IsSplitterFixed = true;
            }
            else
            {
                //show
                volAnalysisSplitContainer.IsSplitterFixed = false;
                //adjust split position to saved split position
                if (analysisShownHeight > 32)
                    volAnalysisSplitContainer.SplitterDistance = volAnalysisSplitContainer.Height - analysisShownHeight;
                else
                    volAnalysisSplitContainer.SplitterDistance = volAnalysisSplitContainer.Height - 200;
            }
        }

        /// <summary>
        /// Also fires when the defrag or analysis completion handlers select the last item. A null
        /// selection is ignored.
        /// </summary>
        void analysisRptList_SelectedValueChanged(object sender, EventArgs e)
        {
            if (analysisRptList.SelectedItem != null)
            {
                ComponentFactory.Krypton.Toolkit.KryptonListItem item = (ComponentFactory.Krypton.Toolkit.KryptonListItem)analysisRptList.SelectedItem;
                KeyValuePair<StorageVolume, DefragAnalysis> keyValue = (KeyValuePair<StorageVolume, DefragAnalysis>)item.Tag;
                ShowAnalysisReport(keyValue);
            }
        }

        /// <summary>
        /// The recycleCapacityChanging guard stops the two capacity controls from echoing each
        /// other: setting the track bar raises its ValueChanged, which sees the flag and returns.
        /// The up-down value is rounded to a whole number before being scaled by 100, so 3.4 gives
        /// a track bar value of 300. Any user change enables Apply and Reset.
        /// </summary>
        private void recycleCapacityNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!recycleCapacityChanging)
            {
                this.recycleCapacityChanging = true;
                recycleCapacityTrackBar.Value = Convert.ToInt32(recycleCapacityNumericUpDown.Value) * 100;
                recycleApplyBtn.Enabled = true;
                recycleResetBtn.Enabled = true;
                this.recycleCapacityChanging = false;
            }
        }

        /// <summary>
        /// The track bar holds hundredths of the up-down value, so a track bar value of 250 sets
        /// the up-down to 2.5.
        /// </summary>
        private void recycleCapacityTrackBar_ValueChanged(object sender, EventArgs e)
        {
            if (!recycleCapacityChanging)
            {
                this.recycleCapacityChanging = true;
                recycleCapacityNumericUpDown.Value = (Convert.ToDecimal(recycleCapacityTrackBar.Value) / 100);
                recycleApplyBtn.Enabled = true;
                recycleResetBtn.Enabled = true;
                this.recycleCapacityChanging = false;
            }
        }

        /// <summary>
        /// Bypass disables both capacity controls. Apply and Reset are enabled only when the change
        /// does not come from LoadRecycleBin, which sets the guard while loading.
        /// </summary>
        private void recycleBypassChk_CheckedChanged(object sender, EventArgs e)
        {
            if (recycleBypassChk.Checked)
            {
                recycleCapacityNumericUpDown.Enabled = false;
                recycleCapacityTrackBar.Enabled = false;
            }
            else
            {
                recycleCapacityNumericUpDown.Enabled = true;
                recycleCapacityTrackBar.Enabled = true;
            }

            if (!recycleCapacityChanging)
            {
                recycleApplyBtn.Enabled = true;
                recycleResetBtn.Enabled = true;
            }

        }

        private void recycleApplyBtn_Click(object sender, EventArgs e)
        {
            //since the Recycle Bin UI is not vislble when more than one volume is selcted we can safely assume selectedvolumes will have one at most
            StorageVolume volume = _selectedVolumes[0];

            //apply the recycle bin settings to the selected volume
            volume.VolumeRecycleBin.Bypass = ( recycleBypassChk.Checked);
            // The up-down value is stored multiplied by 1000, so 2.5 becomes 2500; LoadRecycleBin
            // divides by 1000 when reading it back.
            volume.VolumeRecycleBin.MaxCapacity = Convert.ToInt32((recycleCapacityNumericUpDown.Value * 1000));
            volume.VolumeRecycleBin.Save();

            //log the change
            string msg = string.Format("Recycle Bin settings changed for {0}.  New Settings:{1}Bypass Recycle Bin = {2}{1}Maximum Capacity = {3}{1}",
                volume.Name, Environment.NewLine, volume.VolumeRecycleBin.Bypass, volume.VolumeRecycleBin.MaxCapacity);
            MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Volumes, LogEntryType.Information,
                msg, "Recycle Bin");

            // After saving, Apply and Reset stay disabled until the next edit.
            recycleApplyBtn.Enabled = false;
            recycleResetBtn.Enabled = false;
        }

        /// <summary>
        /// Reset re-reads the saved settings from the volume, discarding edits that were not
        /// applied.
        /// </summary>
        private void recycleResetBtn_Click(object sender, EventArgs e)
        {
            LoadRecycleBin();
        }

        /// <summary>
        /// Fills the recycle bin controls from the first selected volume and does nothing when none
        /// is selected. Because the guard is set, loading does not enable Apply and Reset. The
        /// panel is enabled only when the volume has a recycle bin.
        /// </summary>
        private void LoadRecycleBin()
        {
            if (_selectedVolumes.Count > 0)
            {
                //show volume name and recycle bin bypass setting
                if (string.IsNullOrEmpty(_selectedVolumes[0].DriveLetter))
                    recycleVolumeLbl.Text = string.Format("Settings For Volume {0}", _selectedVolumes[0].Name);
                else
                    recycleVolumeLbl.Text = string.Format("Settings For Volume {0}", _selectedVolumes[0].DriveLetter);

                if (_selectedVolumes[0].VolumeRecycleBin != null)
                {
                    this.recycleCapacityChanging = true;

                    // The up-down maximum is the volume size in MB; the track bar works in
                    // hundredths of it. For a 500,000,000,000 byte volume that gives 500000 and
                    // 50000000.
                    recycleCapacityNumericUpDown.Maximum = (decimal)(_selectedVolumes[0].Size / 1000000);
                    recycleCapacityTrackBar.Maximum = Convert.ToInt32(_selectedVolumes[0].Size / 10000);

                    // The stored capacity is divided by 1000, matching the scaling in
                    // recycleApplyBtn_Click, so 2500 shows as 2.5.
                    decimal cap = (Convert.ToDecimal(_selectedVolumes[0].VolumeRecycleBin.MaxCapacity) / 1000);

                    // A stored capacity above the volume size in MB would exceed the up-down
                    // maximum, so in that case both controls are set to their maximums instead.
                    if (cap <= recycleCapacityNumericUpDown.Maximum)
                    {
                        recycleCapacityNumericUpDown.Value = cap;
                        recycleCapacityTrackBar.Value = Convert.ToInt32(cap * 100);
                    }
                    else
                    {
                        recycleCapacityNumericUpDown.Value = recycleCapacityNumericUpDown.Maximum;
                        recycleCapacityTrackBar.Value = recycleCapacityTrackBar.Maximum;
                    }

                    recycleCapacityMaxLbl.Text = string.Format("{0:N0} MB", Convert.ToInt32(_selectedVolumes[0].Size / 1000000));
                    // Keeps the label's right edge 48 pixels from the group's right edge, since
                    // the label width changes with its text.
                    recycleCapacityMaxLbl.Location = new System.Drawing.Point(recycleHeaderGrp.Width - recycleCapacityMaxLbl.Width - 48, recycleCapacityMaxLbl.Location.Y);
                    recycleBypassChk.Checked = _selectedVolumes[0].VolumeRecycleBin.Bypass;
                    recycleApplyBtn.Enabled = false;
                    recycleResetBtn.Enabled = false;
                    this.recycleCapacityChanging = false;

                    recycleHeaderGrp.Panel.Enabled = true;
                }
                else
                {
                    // Without a recycle bin the controls are zeroed, the label is cleared and the
                    // panel is disabled.
                    recycleCapacityNumericUpDown.Value = 0;
                    recycleCapacityTrackBar.Value = 0;
                    recycleCapacityMaxLbl.Text = "";
                    recycleBypassChk.Checked = false;
                    recycleHeaderGrp.Panel.Enabled = false;
                }

            }
        }

        /// <summary>
        /// Only controls whose exact type is KryptonHeaderGroup are sized, because the GetType
        /// comparison skips subclasses. A collapsed group is capped at its 22 pixel header. An
        /// expanded group gets equal minimum and maximum heights: the container height minus the
        /// task header and 66 pixels, so 700 - 40 - 66 = 594. A width of 0 leaves the width
        /// unconstrained.
        /// </summary>
        private void AdjustTaskGroupHeight()
        {
            //loop through each panel in Panel2 of left of volSplitContainer
            foreach (Control panel in volSplitContainer.Panel2.Controls)
            {
                //check only header groups
                if (panel.GetType() == typeof(ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup))
                {
                    ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup grp = (ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup)panel;

                    //if group is collapsed resize the group to the height of the group header only
                    if (grp.Collapsed)
                    {
                        grp.MinimumSize = new Size(0, 0);
                        grp.MaximumSize = new Size(0, 22);
                    }
                    else
                    {
                        //otherwise resize header group so that it fills the space to the volTaskButtons control
                        grp.MaximumSize = new Size(0, (volSplitContainer.Height - volTaskHeader.Height - 66));
                        int adjHeight = volSplitContainer.Height - volTaskHeader.Height - 66;
                        grp.MinimumSize = new Size(0, adjHeight);
                    }
                }
            }
        }

        /// <summary>
        /// Collapses every header group in the task pane and sets its first button spec to a down
        /// arrow, then expands activeGroup with an up arrow, so at most one group is open; null
        /// leaves all of them collapsed. Each group needs at least one button spec. Heights are
        /// recomputed last because they depend on the collapsed states just set.
        /// </summary>
        public void ActivateTaskGroup(ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup activeGroup)
        {
            //collapse every task group
            foreach (Control panel in volSplitContainer.Panel2.Controls)
            {
                if (panel.GetType() == typeof(ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup))
                {
                    ((ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup)panel).Collapsed = true;
                    ((ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup)panel).ButtonSpecs[0].Type = PaletteButtonSpecStyle.ArrowDown;
                }
            }

            //if active group is not null then open and show it
            if (activeGroup != null)
            {
                activeGroup.Collapsed = false;
                activeGroup.ButtonSpecs[0].Type = PaletteButtonSpecStyle.ArrowUp;
            }

            AdjustTaskGroupHeight();

        }

        /// <summary>
        /// Flips the pane's collapsed state, sets the button to the opposite of that state, and
        /// stores the new collapsed value in _volTasksShown.
        /// </summary>
        public void ToggleTaskPaneVisibility()
        {
            volSplitContainer.Panel2Collapsed = !volSplitContainer.Panel2Collapsed;
            taskPaneBtn.Checked = !volSplitContainer.Panel2Collapsed;
            _volTasksShown = volSplitContainer.Panel2Collapsed;
        }

        private void volSeparator_Click(object sender, EventArgs e)
        {
            ToggleTaskPaneVisibility();
        }

        /// <summary>
        /// Acts only when the collapsed state equals the checked state, the one case where pane and
        /// button disagree. After ToggleTaskPaneVisibility has set both, it does nothing.
        /// </summary>
        private void TaskPaneBtnCheckedChanged(object sender, EventArgs e)
        {
            if (this.volSplitContainer.Panel2Collapsed == this.taskPaneBtn.Checked)
            {
                this.volSplitContainer.Panel2Collapsed = !this.taskPaneBtn.Checked;
                _volTasksShown = volSplitContainer.Panel2Collapsed;
            }
        }

        /// <summary>
        /// Only button specs owned by a KryptonHeaderGroup are handled. An up arrow opens the
        /// owning group through ActivateTaskGroup; any other arrow collapses every group.
        /// </summary>
        private void buttonSpecToggleShowHeaderGrp_Click(object sender, EventArgs e)
        {
            //check if sender is a ButtonSpecHeaderGroup
            if (sender.GetType() == typeof(ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup))
                //check if sender's owner is a KryptonHeaderGroup
                if (((ButtonSpecHeaderGroup)sender).Owner.GetType() == typeof(ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup))
                {
                    ButtonSpecHeaderGroup buttonSpec = (ButtonSpecHeaderGroup)sender;

                    //if type is ArrowUp then open this header group
                    //else collapse all header groups
                    if (buttonSpec.Type == PaletteButtonSpecStyle.ArrowUp)
                        ActivateTaskGroup((KryptonHeaderGroup)buttonSpec.Owner);
                    else
                        ActivateTaskGroup(null);
                }



        }

        /// <summary>
        /// Gives each listed drive type its own bit so LogicalDriveFilter can hold several types at
        /// once. Unlisted types map to 0 and leave the filter unchanged.
        /// </summary>
        private int ConvertDriveTypeToInt(DriveType driveType)
        {
            switch (driveType)
            {
                case DriveType.CDRom:
                    return 1;
                case DriveType.Fixed:
                    return 2;
                case DriveType.Network:
                    return 4;
                case DriveType.Ram:
                    return 8;
                case DriveType.Removable:
                    return 16;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The button Tag holds the numeric DriveType value as text, so "3" parses to
        /// DriveType.Fixed, which is bit 2. Checking a button ORs its bit in and unchecking
        /// subtracts it: with a filter of 6 (Fixed and Network), unchecking Network gives 2.
        /// </summary>
        private void DrvFilterBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(ToolStripButton))
            {
                ToolStripButton btn = (ToolStripButton)sender;
                if (btn.Tag != null)
                {
                    DriveType driveType = (DriveType)Convert.ToInt32(btn.Tag.ToString());
                    int driveTypeVal = ConvertDriveTypeToInt(driveType);
                    if (btn.Checked)
                        LogicalDriveFilter = LogicalDriveFilter | driveTypeVal;
                    else
                        LogicalDriveFilter = LogicalDriveFilter - driveTypeVal;
                    UpdateLogicalDriveFilter();
                    // ResetBindings(false) makes bound controls re-read the data without a schema
                    // change.
                    dataBindingSource.ResetBindings(false);
                }
            }

        }

        /// <summary>
        /// If the navigator is dropped anywhere other than the container's four edge panels, it is
        /// moved back to filterStripParent. A move to one of those panels is remembered in
        /// filterStripParent and sets UnsavedChanges.
        /// </summary>
        private void filterToolStrip_ParentChanged(object sender, EventArgs e)
        {
            if (logicalDrvBindingNavigator.Parent != mainToolStripContainer.TopToolStripPanel &&
                logicalDrvBindingNavigator.Parent != mainToolStripContainer.RightToolStripPanel &&
                logicalDrvBindingNavigator.Parent != mainToolStripContainer.LeftToolStripPanel &&
                logicalDrvBindingNavigator.Parent != mainToolStripContainer.BottomToolStripPanel)
                logicalDrvBindingNavigator.Parent = filterStripParent;
            else
            {
                filterStripParent = logicalDrvBindingNavigator.Parent;
                UnsavedChanges = true;
            }
        }

        /// <summary>
        /// The placement check is delegated to MainForm.ToolStripParentChanged; only a true result
        /// records the new parent in volumeStripParent and sets UnsavedChanges.
        /// </summary>
        private void volumeToolStrip_ParentChanged(object sender, EventArgs e)
        {
            if (MainForm.ToolStripParentChanged(volumeToolStrip, mainToolStripContainer, filterStripParent))
            {
                volumeStripParent = volumeToolStrip.Parent;
                UnsavedChanges = true;
            }
        }
        #endregion
    }
}
