/*
 * Part of the disk storage form: it sets the display unit for the size columns, starts the view
 * when the form is shown and saves settings on close, and handles the logical, volume and physical
 * drive grids. It also runs CheckDisk on a BackgroundWorker. Keyboard, selection and right-click
 * handlers fill the shared selection lists that UpdateDetails reads. The chkDiskRunning flag lets
 * only one CheckDisk run happen at a time. It is set when a run starts, cleared on each early
 * exit, and cleared again by the worker's completion handler. During a volume run, chkDskVolumes
 * and currentVolumeCheckIndex are shared between the worker's progress reports and the UI.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Microsoft.Win32.TaskScheduler;

using Drarorix;
using Drarorix.Configuration;
using Drarorix.Configuration.Hardware;
using Drarorix.Configuration.Machine;
using Drarorix.Toolkit;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Properties;


namespace Drarorix.SystemNucleus
{
    /// <summary>
    /// The main form that shows information on all the logical drive(s) attached to this PC.
    /// </summary>
    public partial class DiskStorageView : SystemNucleusViewBase
    {
        /// <summary>
        /// Applies _sizeScaling to every size and free-space column: it picks a .NET custom numeric
        /// format, header unit and tooltip text, checks the matching menu item, then has the main
        /// form refresh columns for all three data categories.
        /// </summary>
        private void UpdateDataScalingFormat()
        {
            // These defaults are the bytes case: "N0" shows thousands separators and no decimals,
            // so the Bytes branch below only has to check its menu item.
            string scalingFormat = "N0";
            string unit = "(bytes)";
            string units = "bytes";

            // Uncheck all menu items
            foreach (ToolStripMenuItem item in dataUnitContextMenu.Items)
            {
                // Clearing every item first leaves exactly one item checked after the switch; a
                // _sizeScaling value no case matches leaves none checked and keeps the byte
                // format.
                item.Checked = false;
            }

            // Now set selections
            switch (_sizeScaling)
            {
                case DataStorageScalingFactor.Kilobytes:
                    // Each comma right before the end of a custom format divides the value by
                    // 1,000, so 1,234,567,890 bytes shows as 1,234,568; a value that rounds to
                    // zero shows as an empty cell because # placeholders print no digits for zero.
                    scalingFormat = "#,###,";
                    unit = "(KB)";
                    units = "Kilobytes (1 KB = 1,000 bytes)";
                    kilobytesKBToolStripMenuItem.Checked = true;
                    break;

                case DataStorageScalingFactor.Bytes:
                    bytesToolStripMenuItem.Checked = true;
                    break;

                case DataStorageScalingFactor.Megabytes:
                    // Two trailing commas divide by 1,000,000, so 1,234,567,890 bytes shows as
                    // 1,235.
                    scalingFormat = "#,###,,";
                    unit = "(MB)";
                    units = "Megabytes (1 MB = 1,000,000 bytes)";
                    megabytesMBToolStripMenuItem.Checked = true;
                    break;

                case DataStorageScalingFactor.Gigabytes:
                    // Three commas before the decimal point divide by 1,000,000,000 and .## keeps
                    // up to two decimals, so 1,234,567,890 shows as 1.23 and 500,000,000 as .5,
                    // since no 0 placeholder forces a leading zero.
                    scalingFormat = "#,###,,,.##";
                    unit = "(GB)";
                    units = "Gigabytes (1 GB = 1,000,000,000 bytes)";
                    gigabytesGBToolStripMenuItem.Checked = true;
                    break;
            }

            // Set the formatting of the displayed items
            sizeDataGridViewTextBoxColumn.DefaultCellStyle.Format = scalingFormat;
            // The same format, unit and tooltip go to five columns, so every grid shows sizes in
            // one unit; only the header prefix differs between Size and Free columns.
            sizeDataGridViewTextBoxColumn.HeaderText = string.Format("Size {0}", unit);
            sizeDataGridViewTextBoxColumn.ToolTipText = string.Format("Size in {0}", units);

            sizeDataGridViewTextBoxColumn1.DefaultCellStyle.Format = scalingFormat;
            sizeDataGridViewTextBoxColumn1.HeaderText = string.Format("Size {0}", unit);
            sizeDataGridViewTextBoxColumn1.ToolTipText = string.Format("Size in {0}", units);

            sizeDataGridViewTextBoxColumn3.DefaultCellStyle.Format = scalingFormat;
            sizeDataGridViewTextBoxColumn3.HeaderText = string.Format("Size {0}", unit);
            sizeDataGridViewTextBoxColumn3.ToolTipText = string.Format("Size in {0}", units);

            freeSpaceDataGridViewTextBoxColumn.DefaultCellStyle.Format = scalingFormat;
            freeSpaceDataGridViewTextBoxColumn.HeaderText = string.Format("Free {0}", unit);
            freeSpaceDataGridViewTextBoxColumn.ToolTipText = string.Format("Free space in {0}", units);

            freeSpaceDataGridViewTextBoxColumn2.DefaultCellStyle.Format = scalingFormat;
            freeSpaceDataGridViewTextBoxColumn2.HeaderText = string.Format("Free {0}", unit);
            freeSpaceDataGridViewTextBoxColumn2.ToolTipText = string.Format("Free space in {0}", units);

            // Refresh columns
            MainForm.UpdateColumnsByType(DataCategory.LogicalDrive);
            MainForm.UpdateColumnsByType(DataCategory.PhysicalDrive);
            MainForm.UpdateColumnsByType(DataCategory.Volume);
        }

        private void DiskStorageView_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads the data when the disk storage form is shown
        /// </summary>
        private void DiskStorageView_Shown(object sender, EventArgs e)
        {
            // Force event processing
            Application.DoEvents();

            // Show Progress Message Label
            ShowProgressPanel();

            // Default is name (with ascending sort direction)
            DataSortDirection = ListSortDirection.Ascending;
            // All three grids start with an ascending sort, set before LoadSettings and LoadData
            // run; the default sort property name comes from defaultPhysicalSortPropertyName.
            DefaultSortPropertyName = defaultPhysicalSortPropertyName;
            physicalDataSortDirection = ListSortDirection.Ascending;
            volumeDataSortDirection = ListSortDirection.Ascending;

            // Initialize data structures
            _selectedItems = new List<LogicalDriveInfo>();
            // The selection lists must exist before LoadData binds the grids, because the
            // SelectionChanged handlers below call Clear and Add on them without null checks once
            // loading flags are set.
            selectedDriveNames = new List<string>();
            _selectedVolumes = new List<StorageVolume>();
            selectedVolumeNames = new List<string>();
            _selectedPhysicalItems = new List<PhysicalDriveInfo>();
            selectedPhysicalDriveNames = new List<string>();
            defragAnalysisResults = new List<DefragAnalysis>();

            // Initialize nonlocal variables
            currentDefragVolumeIndex = 0;
            currentAnalysisVolumeIndex = 0;
            currentVolumeCheckIndex = 0;
            chkDskResultMessage = "";

            // Initialize data pager variables
            firstCol = 0;
            // Scroll position pairs for the logical, physical and volume grids all start at the
            // first row and column.
            firstRow = 0;

            firstPhysicalCol = 0;
            firstPhysicalRow = 0;

            firstVolCol = 0;
            firstVolRow = 0;

            // Apply row height setting
            RowHeight = Settings.Default.rowHeight;

            // Add submenu drop handler
            showSizeValuesInToolStripMenuItem.DropDown = dataUnitContextMenu;
            // One dataUnitContextMenu serves as the drop-down of three menu items, so the
            // checkmarks set by UpdateDataScalingFormat show the same unit in each of them.
            showVolumeSizeValuesInToolStripMenuItem.DropDown = dataUnitContextMenu;
            showLogicalSizeValuesInToolStripMenuItem.DropDown = dataUnitContextMenu;

            // Apply settings
            LoadSettings();

            // Check analysis results pane and volume splitter size 
            if (analysisHeaderGrp.Collapsed || analysisHeaderGrp.Panel.Controls.Count < 4)
            {
                // When the analysis group is collapsed or its panel holds fewer than four
                // controls, SplitterDistance becomes the container height minus 31; this runs
                // after LoadSettings and before LoadData.
                volAnalysisSplitContainer.SplitterDistance = volAnalysisSplitContainer.Height - 31;
            }

            // Load our data...
            LoadData();

            // Data is shown
            DataShown = true;
        }

        /// <summary>
        /// Saves settings when the main window is closing (app is shutting down)
        /// </summary>
        private void DiskStorageView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved here only when the main form is not itself closing and
            // UnsavedChanges is set; the column and tool strip handlers below are what set that
            // flag.
            if (!MainForm.IsClosing && UnsavedChanges)
                SaveSettings();
        }

        /// <summary>
        /// Jumps to closest item in list beginning with pressed char
        /// </summary>
        private void driveDataGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only letters and digits start a jump. The searched column is the sorted column, or
            // nameColumn when nothing is sorted. The scan always starts from the top, so pressing
            // the same key again lands on the same row. Both sides are upper-cased with the
            // invariant culture: with rows "C:" and "D:", pressing 'd' matches "D:". Null cells
            // are skipped.
            if (Char.IsLetterOrDigit(e.KeyChar))
            {
                // Determine sort column
                int index = mainDataGrid.Columns["nameColumn"].Index;
                if (mainDataGrid.SortedColumn != null)
                    index = mainDataGrid.SortedColumn.Index;

                foreach (DataGridViewRow row in mainDataGrid.Rows)
                {
                    if (row.Cells[index].Value != null && row.Cells[index].Value.ToString().ToUpperInvariant().StartsWith(e.KeyChar.ToString().ToUpperInvariant()))
                    {
                        // Scrolling first puts the match at the top of the visible rows, and
                        // ClearSelection before selecting leaves it as the only selected row; the
                        // break stops at the first match.
                        mainDataGrid.FirstDisplayedScrollingRowIndex = row.Index;
                        mainDataGrid.ClearSelection();
                        mainDataGrid.Rows[row.Index].Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Update filter settings
        /// </summary>
        private void UpdateLogicalDriveFilter()
        {
            // Does nothing before the list exists. Each entry's drive type is turned into an int
            // and ANDed with the LogicalDriveFilter mask, and any shared bit keeps the entry; for
            // example, a filter of zero hides every drive. ResetBindings makes the bound grid show
            // the filtered result.
            if (dataItemList != null)
            {
                dataItemList.ApplyAdvancedFilter(entry => ((ConvertDriveTypeToInt(entry.LogicalDriveType) & LogicalDriveFilter) != 0));
                dataItemList.ResetBindings();
            }
        }

        /// <summary>
        /// Updates buttons based on selected logical drive(s)
        /// </summary>
        private void driveDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Ignore this unless we're on logical drive tab
            if (DataLoaded && diskTabControl.SelectedTab == logicalDiskTab)
            {
                // Runs only once data is loaded and while the logical tab is active, so selection
                // changes raised during binding or from other tabs leave the list alone; it is
                // rebuilt from scratch from the selected rows, each cast to LogicalDriveInfo,
                // before UpdateDetails reads it.
                _selectedItems.Clear();

                foreach (DataGridViewRow row in mainDataGrid.SelectedRows)
                {
                    _selectedItems.Add((LogicalDriveInfo)row.DataBoundItem);
                }

                UpdateDetails(logicalDiskTab);
            }
        }

        /// <summary>
        /// When drive grid's column settings change, unsaved changes flag is set
        /// </summary>
        private void driveDataGrid_ColumnSettingChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Column changes count as unsaved only after all three grids have loaded, so widths
            // and order applied while loading do not mark the view as changed.
            if (DataLoaded && physicalDisksLoaded && volumesLoaded)
                UnsavedChanges = true;
        }

        /// <summary>
        /// When visibility of any columns change in drive grid, unsaved changes flag is set
        /// </summary>
        private void driveDataGrid_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            // Only changes to column visibility mark the view as changed; other column state
            // changes are ignored.
            if (DataLoaded && physicalDisksLoaded && volumesLoaded && e.StateChanged == DataGridViewElementStates.Visible)
                UnsavedChanges = true;
        }

        private void logicalDrvBindingNavigator_VisibleChanged(object sender, EventArgs e)
        {
            if (DataLoaded)
            {
                // The navigator's visibility is copied into ShowMainToolStrip so it is saved with
                // the settings; before data loads, visibility changes caused by layout are
                // ignored.
                ShowMainToolStrip = logicalDrvBindingNavigator.Visible;
                UnsavedChanges = true;
            }
        }

        private void mainDataGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-button press on a data row (RowIndex is -1 on the header) follows the main
            // form's RightClick preference. Nothing leaves the selection alone. AddToSelection
            // adds the row to whatever is already selected. ClearSelectionAndSelect makes it the
            // only selected row.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                switch (MainForm.RightClick)
                {
                    case Drarorix.SystemNucleus.RightClickAction.Nothing:
                        // Do nothing...
                        break;

                    case Drarorix.SystemNucleus.RightClickAction.AddToSelection:
                        mainDataGrid.Rows[e.RowIndex].Selected = true;
                        break;

                    case Drarorix.SystemNucleus.RightClickAction.ClearSelectionAndSelect:
                        mainDataGrid.ClearSelection();
                        mainDataGrid.Rows[e.RowIndex].Selected = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Having this handler attached, even though it is empty, stops the DataGridView from
        /// showing its default error dialog when a volume cell value fails to format or parse; the
        /// error is dropped.
        /// </summary>
        private void volumeDataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Same type-to-jump rule as the logical grid, searching nameDataGridViewTextBoxColumn1
        /// when the volume grid is not sorted.
        /// </summary>
        private void volumeDataGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Char.IsLetterOrDigit(e.KeyChar))
            {
                // Determine sort column
                int index = volumeDataGrid.Columns["nameDataGridViewTextBoxColumn1"].Index;
                if (volumeDataGrid.SortedColumn != null)
                    index = volumeDataGrid.SortedColumn.Index;

                foreach (DataGridViewRow row in volumeDataGrid.Rows)
                {
                    if (row.Cells[index].Value != null && row.Cells[index].Value.ToString().ToUpperInvariant().StartsWith(e.KeyChar.ToString().ToUpperInvariant()))
                    {
                        volumeDataGrid.FirstDisplayedScrollingRowIndex = row.Index;
                        volumeDataGrid.ClearSelection();
                        volumeDataGrid.Rows[row.Index].Selected = true;
                        break;
                    }
                }
            }
        }

        private void volumeDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Ignore this unless we're on volume tab
            if (volumesLoaded && diskTabControl.SelectedTab == volumeTab)
            {
                // Gated on volumesLoaded and the volume tab; after rebuilding _selectedVolumes,
                // recycle bin data is loaded for the new selection before the details pane
                // updates.
                _selectedVolumes.Clear();

                foreach (DataGridViewRow row in volumeDataGrid.SelectedRows)
                {
                    _selectedVolumes.Add((StorageVolume)row.DataBoundItem);
                }

                LoadRecycleBin();
                UpdateDetails(volumeTab);
            }
        }

        private void volumeDataGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Same right-click rule as the logical grid, applied to volume rows.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                switch (MainForm.RightClick)
                {
                    case Drarorix.SystemNucleus.RightClickAction.Nothing:
                        // Do nothing...
                        break;

                    case Drarorix.SystemNucleus.RightClickAction.AddToSelection:
                        volumeDataGrid.Rows[e.RowIndex].Selected = true;
                        break;

                    case Drarorix.SystemNucleus.RightClickAction.ClearSelectionAndSelect:
                        volumeDataGrid.ClearSelection();
                        volumeDataGrid.Rows[e.RowIndex].Selected = true;
                        break;
                }
            }
        }

        private void physicalDriveDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Ignore this until physical disks are loaded...
            if (physicalDisksLoaded && diskTabControl.SelectedTab == physicalDiskTab)
            {
                // Gated on physicalDisksLoaded and the physical tab; the list is rebuilt from the
                // selected rows before UpdateDetails reads it.
                _selectedPhysicalItems.Clear();

                foreach (DataGridViewRow row in physicalDriveDataGrid.SelectedRows)
                {
                    _selectedPhysicalItems.Add((PhysicalDriveInfo)row.DataBoundItem);
                }

                UpdateDetails(physicalDiskTab);
            }
        }

        private void physicalDriveDataGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Same right-click rule as the logical grid, applied to physical drive rows.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                switch (MainForm.RightClick)
                {
                    case Drarorix.SystemNucleus.RightClickAction.Nothing:
                        // Do nothing...
                        break;

                    case Drarorix.SystemNucleus.RightClickAction.AddToSelection:
                        physicalDriveDataGrid.Rows[e.RowIndex].Selected = true;
                        break;

                    case Drarorix.SystemNucleus.RightClickAction.ClearSelectionAndSelect:
                        physicalDriveDataGrid.ClearSelection();
                        physicalDriveDataGrid.Rows[e.RowIndex].Selected = true;
                        break;
                }
            }
        }

        private void physicalDriveDataGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same type-to-jump rule as the logical grid, searching nameDataGridViewTextBoxColumn
            // when the physical grid is not sorted.
            if (Char.IsLetterOrDigit(e.KeyChar))
            {
                // Determine sort column
                int index = physicalDriveDataGrid.Columns["nameDataGridViewTextBoxColumn"].Index;
                if (physicalDriveDataGrid.SortedColumn != null)
                    index = physicalDriveDataGrid.SortedColumn.Index;

                foreach (DataGridViewRow row in physicalDriveDataGrid.Rows)
                {
                    if (row.Cells[index].Value != null && row.Cells[index].Value.ToString().ToUpperInvariant().StartsWith(e.KeyChar.ToString().ToUpperInvariant()))
                    {
                        physicalDriveDataGrid.FirstDisplayedScrollingRowIndex = row.Index;
                        physicalDriveDataGrid.ClearSelection();
                        physicalDriveDataGrid.Rows[row.Index].Selected = true;
                        break;
                    }
                }
            }
        }

        private void autoSizeColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptimizeColumnWidths(DataGridViewAutoSizeColumnMode.AllCells);
        }

        private void volAutoSizeColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // AllCells sizes each column to fit its header and every cell, including rows that are
            // scrolled out of view.
            OptimizeColumnWidths(volumeDataGrid, DataGridViewAutoSizeColumnMode.AllCells);
        }

        private void physAutoSizeColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptimizeColumnWidths(physicalDriveDataGrid, DataGridViewAutoSizeColumnMode.AllCells);
        }

        private void refreshContextMenuItem_Click(object sender, EventArgs e)
        {
            // Reloads all data through LoadData whichever tab is active; the physical drive menu
            // item below does the same.
            LoadData(); // Load data
        }

        private void detailsContextMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.ShowDetails();
        }

        private void selectColumnsContextMenuItem_Click(object sender, EventArgs e)
        {
            // The column chooser opens for the current ViewType unless the sender is exactly a
            // ToolStripMenuItem; in that case the item's Tag text must hold the number of a
            // DataCategory, for example the Tag of a volume grid menu item.
            DataCategory viewType = ViewType;

            if (sender.GetType() == typeof(ToolStripMenuItem))
            {
                viewType = (DataCategory)Convert.ToInt32(((ToolStripMenuItem)sender).Tag.ToString());
            }

            MainForm.SelectColumns(viewType);
        }

        private void checkDiskContextMenuItem_Click(object sender, EventArgs e)
        {
            CheckSelectedDisks();
        }

        private void browseDiskContextMenuItem_Click(object sender, EventArgs e)
        {
            if (mainDataGrid.SelectedRows.Count > 0)
            {
                // Only the first selected row's nameColumn value is browsed, even when several
                // rows are selected.
                MainForm.BrowseDirectory(mainDataGrid.SelectedRows[0].Cells["nameColumn"].Value.ToString());
            }
        }

        private void refreshPhysicalDrivesContextMenuItem_Click(object sender, EventArgs e)
        {
            LoadData(); // Load data
        }

        private void volCheckDskBtn_Click(object sender, EventArgs e)
        {
            // Only brings the check-disk task group forward and opens the task pane if it is
            // collapsed; no check starts from this click.
            ActivateTaskGroup(chkDskHeaderGrp);

            // Default for collapsible panel is Panel2
            if (volSplitContainer.Panel2Collapsed) ToggleTaskPaneVisibility();
        }

        private void DefragBtnClick(object sender, EventArgs e)
        {
            // Default for collapsible panel is Panel2
            if (volSplitContainer.Panel2Collapsed) ToggleTaskPaneVisibility();

            // The task pane is opened before DefragSelectedVolumes is called.
            DefragSelectedVolumes();
        }

        private void DefragAnalysisBtnClick(object sender, EventArgs e)
        {
            AnalyzeSelectedVolumes();
        }

        private void editRecycleBinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Brings the recycle bin task group forward and opens the task pane if it is
            // collapsed.
            ActivateTaskGroup(recycleHeaderGrp);

            // Default for collapsible panel is Panel2
            if (volSplitContainer.Panel2Collapsed) ToggleTaskPaneVisibility();
        }

        private void sizeScalingMenuItem_Click(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(ToolStripMenuItem))
            {
                ToolStripMenuItem item = (ToolStripMenuItem)sender;

                if (item.Tag != null)
                {
                    // The Tag holds a DataStorageScalingFactor number, either boxed or as numeric
                    // text, since Convert.ToInt32 accepts both; items without a Tag are ignored,
                    // and UpdateDataScalingFormat then redoes every size column.
                    _sizeScaling = (DataStorageScalingFactor)Convert.ToInt32(item.Tag);
                    UpdateDataScalingFormat();
                }
            }
        }

        public override void StartSelectedItems()
        {
            // The start action depends on the tab: the volume tab checks volumes, the logical tab
            // checks drives, and the physical tab does nothing.
            if (diskTabControl.SelectedTab == volumeTab)
            {
                CheckSelectedVolumes();
            }
            else if (diskTabControl.SelectedTab == logicalDiskTab)
            {
                CheckSelectedDisks();
            }
        }

        public void CheckSelectedDisks()
        {
            // chkDiskRunning keeps the logical and volume paths from running at the same time. It
            // is set here and cleared on every early exit below. Otherwise
            // chkDiskWorker_RunWorkerCompleted clears it. A second request made while a run is
            // active only shows an information dialog.
            if (!chkDiskRunning)
            {
                // Flag process as running
                chkDiskRunning = true;

                // Check selected disk(s)
                if (mainDataGrid.SelectedRows.Count > 0)
                {
                    // Get selected rows
                    DataGridViewSelectedRowCollection rows = mainDataGrid.SelectedRows;

                    // Build list of selected disks
                    List<LogicalDriveInfo> disks = new List<LogicalDriveInfo>();
                    foreach (DataGridViewRow row in rows)
                    {
                        // Only Removable and Fixed drives are queued: selecting a fixed C: and a
                        // CD-ROM drive queues C: alone; if nothing qualifies, the flag is cleared
                        // and nothing runs.
                        switch (((LogicalDriveInfo)row.DataBoundItem).LogicalDriveType)
                        {
                            case DriveType.Removable:
                            case DriveType.Fixed:
                                disks.Add((LogicalDriveInfo)row.DataBoundItem);
                                break;
                        }
                    }

                    if (disks.Count > 0)
                    {
                        // Log start of check disk operation
                        MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.LogicalDisks, LogEntryType.Information,
                            string.Format("Running CheckDisk on {0}...", disks[0].Name), "CheckDisk");

                        // Run check disk on these disks...
                        RunCheckDisk(disks);
                    }
                    else
                    {
                        // Flag process as not running
                        chkDiskRunning = false;
                    }
                }
                else
                {
                    // Nothing selected, flag process as not running
                    chkDiskRunning = false;
                }
            }
            else
            {
                // The dialog is kept in _cmdDialog so OkButton_Click can close it; both check
                // methods store their dialog in this one field.
                _cmdDialog = CommandDialog.Create("CheckDisk is currently running. Please wait for" + Environment.NewLine +
                    "all active & pending CheckDisk tasks to complete.", "CheckDisk In Progress", CommandDialogButtons.OK,
                    CommandDialogIcon.Information, this, true);

                _cmdDialog.OkButton.Click += new EventHandler(OkButton_Click);
                _cmdDialog.ShowOptimized();
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Closes whichever dialog _cmdDialog refers to at the time of the click.
            _cmdDialog.Close();
        }

        public void CheckSelectedVolumes()
        {
            // Same guard as CheckSelectedDisks. chkDskVolumes is a field, not a local, because
            // ProgressChanged indexes into it while the worker runs. The running flag keeps it
            // from being cleared or refilled in the middle of a run.
            if (!chkDiskRunning)
            {
                // Flag process as running
                chkDiskRunning = true;

                // Check selected volumes
                if (volumeDataGrid.SelectedRows.Count > 0)
                {
                    // Get selected rows
                    DataGridViewSelectedRowCollection rows = volumeDataGrid.SelectedRows;

                    // Build list of selected volumes
                    if (chkDskVolumes == null)
                        chkDskVolumes = new List<StorageVolume>();
                    else
                        chkDskVolumes.Clear();

                    foreach (DataGridViewRow row in rows)
                    {
                        switch (((StorageVolume)row.DataBoundItem).LogicalDriveType)
                        {
                            case DriveType.Removable:
                            case DriveType.Fixed:
                                // Only Removable and Fixed volumes are queued; with none, the flag
                                // is cleared and no progress panel appears.
                                chkDskVolumes.Add((StorageVolume)row.DataBoundItem);
                                break;
                        }
                    }

                    if (chkDskVolumes.Count > 0)
                    {
                        // Rebuild progress panel if needed...
                        if (chkDskProgress == null)
                            InitializeChkDskProgressPanel();

                        // Hide run button
                        chkDiskRunTaskBtn.Visible = false;

                        // Prep progress panel
                        chkDskProgress.Dock = DockStyle.Fill;

                        // Reset progress message
                        currentVolumeCheckIndex = 0;
                        // The index starts at zero so it lines up with ProgressChanged: the first
                        // volume's start is logged below, and each later volume's start is logged
                        // when the previous one reports.
                        string volumeName = GetVolumeDisplayName(chkDskVolumes[currentVolumeCheckIndex]);

                        // Set progress message
                        chkDskProgress.ProgressMessage = string.Format("Running CheckDisk on {0},", volumeName);

                        // Show progress panel
                        chkDskProgress.BringToFront();
                        // The progress panel fills the check-disk group and sits on top of it. The
                        // run button is hidden until volumeCheckDisk_RunWorkerCompleted shows it
                        // again.
                        chkDskProgress.Show();

                        // Log start of check disk operation
                        MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Volumes, LogEntryType.Information, "CheckDisk started...", volumeName);

                        // Run check disk on these volumes...
                        RunVolumeCheckDisk(chkDskVolumes);
                    }
                    else
                    {
                        // Flag process as not running
                        chkDiskRunning = false;
                    }
                }
                else
                {
                    // Nothing selected, flag process as not running
                    chkDiskRunning = false;
                }
            }
            else
            {
                _cmdDialog = CommandDialog.Create("CheckDisk is currently running. Please wait for" + Environment.NewLine +
                    "all active & pending CheckDisk tasks to complete.", "CheckDisk In Progress", CommandDialogButtons.OK,
                    CommandDialogIcon.Information, this, true);

                _cmdDialog.OkButton.Click += new EventHandler(OkButton_Click);
                _cmdDialog.ShowOptimized();
            }
        }

        private void InitializeChkDskProgressPanel()
        {
            // The panel is created on first use and then reused. It starts hidden, takes the task
            // pane's back colour, and lives in the check-disk group, so docking it to fill covers
            // that group.
            chkDskProgress = new ProgressPanel();
            chkDskProgress.BackColor = taskPaneBackColor;
            chkDskProgress.Visible = false;

            chkDskHeaderGrp.Panel.Controls.Add(chkDskProgress);
        }

        /// <summary>
        /// Runs check disk on logical drive(s) in list
        /// </summary>
        private void RunCheckDisk(List<LogicalDriveInfo> disks)
        {
            // A new worker with handlers is built when none exists or the current one is idle, so
            // handlers attach once per worker object; this path attaches no ProgressChanged
            // handler, and the disk list goes to the worker as its argument.
            if (chkDiskWorker == null || !chkDiskWorker.IsBusy)
            {
                chkDiskWorker = new BackgroundWorker();
                chkDiskWorker.WorkerReportsProgress = true;
                chkDiskWorker.WorkerSupportsCancellation = true;

                chkDiskWorker.DoWork += new DoWorkEventHandler(chkDiskWorker_DoWork);
                chkDiskWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(chkDiskWorker_RunWorkerCompleted);
            }

            chkDiskWorker.RunWorkerAsync(disks);
        }

        private void RunVolumeCheckDisk(List<StorageVolume> volumes)
        {
            // Same pattern for volumes, with ProgressChanged attached as well so each finished
            // volume is reported back to the UI.
            if (chkDiskWorker == null || !chkDiskWorker.IsBusy)
            {
                chkDiskWorker = new BackgroundWorker();
                chkDiskWorker.WorkerReportsProgress = true;
                chkDiskWorker.WorkerSupportsCancellation = true;

                chkDiskWorker.DoWork += new DoWorkEventHandler(volumeCheckDisk_DoWork);
                chkDiskWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(volumeCheckDisk_RunWorkerCompleted);
                chkDiskWorker.ProgressChanged += new ProgressChangedEventHandler(chkDiskWorker_ProgressChanged);
            }

            chkDiskWorker.RunWorkerAsync(volumes);
        }

        /// <summary>
        /// BackgroundWorker raises ProgressChanged through the starting thread's synchronization
        /// context, which lets this handler update the ListView and the log. Tracing three volumes:
        /// the start of volume 1 is logged at launch. Its report moves the index to 1 and logs the
        /// start of volume 2. The third report moves the index to 3, which is not below Count, so
        /// nothing more is logged.
        /// </summary>
        private void chkDiskWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Each finished volume adds one timestamped row holding the message passed with its
            // report.
            ListViewItem result = new ListViewItem();

            DateTime now = DateTime.Now;
            result.Text = string.Format("{0} {1}", now.ToShortDateString(), now.ToShortTimeString());
            result.SubItems.Add((string)e.UserState);

            chkDskResultListView.Items.Add(result);

            // Log progress entry
            MainForm.WriteLogEntry(now, LogEntryCategory.Volumes, LogEntryType.Information, (string)e.UserState, "CheckDisk");

            // Display new message...
            currentVolumeCheckIndex++;

            if (currentVolumeCheckIndex < chkDskVolumes.Count)
            {
                string volumeName = GetVolumeDisplayName(chkDskVolumes[currentVolumeCheckIndex]);

                // Log start of check disk operation
                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Volumes, LogEntryType.Information,
                    string.Format("CheckDisk started on volume {0}...", volumeName), "CheckDisk");
            }
        }

        /// <summary>
        /// Prefers the drive letter, then the label, then the name: a volume with no letter and the
        /// label "Data" shows as "Data", and one with neither uses volume.Name.
        /// </summary>
        private string GetVolumeDisplayName(StorageVolume volume)
        {
            string volName = volume.DriveLetter;

            if (string.IsNullOrEmpty(volName))
            {
                if (!string.IsNullOrEmpty(volume.Label))
                {
                    volName = volume.Label;
                }
                else
                {
                    volName = volume.Name;
                }
            }

            return volName;
        }

        private void chkDiskWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only clears the running flag; the logical drive path shows no progress panel, so
            // there is nothing to hide.
            chkDiskRunning = false;
        }

        private void volumeCheckDisk_DoWork(object sender, DoWorkEventArgs e)
        {
            // The list holds at least one volume, because CheckSelectedVolumes starts the worker
            // only when it does. The increment uses integer division: 3 volumes give 33 per step
            // and a final report of 99, 7 volumes give 14 per step and a final 98, and more than
            // 100 volumes give 0.
            List<StorageVolume> volumes = (List<StorageVolume>)e.Argument;

            int progressIncrement = 100 / volumes.Count;
            int progressValue = 0;

            foreach (StorageVolume volume in volumes)
            {
                // Cancellation is checked only between volumes, so a CheckDisk call already
                // running finishes; returning early still raises RunWorkerCompleted, which
                // restores the UI.
                if (chkDiskWorker.CancellationPending)
                    return;

                // The message field is reset for each volume on the worker thread, and its value
                // travels to the UI thread as the UserState of ReportProgress.
                chkDskResultMessage = null;

                // The six option fields are read on the worker thread for each volume, so a change
                // to them during a run applies to the volumes not yet checked.
                CheckDiskReturnValue returnValue = volume.CheckDisk(chkDskFixErrors, chkDskRecoverBadSectors,
                    chkDskForceDismount, chkDskStartup, chkDskVigorous, chkDskSkipFolder);

                string volName = GetVolumeDisplayName(volume);

                switch (returnValue)
                {
                    case CheckDiskReturnValue.Success:
                        chkDskResultMessage = string.Format("CheckDisk completed on volume {0}.", volName);
                        break;

                    // Scheduled means the check could not run now and is deferred to the next
                    // reboot; the message names the volume twice through the same {0} argument.
                    case CheckDiskReturnValue.Scheduled:
                        chkDskResultMessage = string.Format("Unable to run CheckDisk on volume {0}.  CheckDisk" +
                            " has been scheduled to run on {0} at next system reboot.", volName);
                        break;

                    case CheckDiskReturnValue.Failed:
                        chkDskResultMessage = string.Format("Unknown error running CheckDisk on volume {0}.", volName);
                        break;

                    case CheckDiskReturnValue.InvalidFileSystem:
                        chkDskResultMessage = string.Format("Unable to run CheckDisk on volume {0} due to unknown file system.", volName);
                        break;

                    default:
                        chkDskResultMessage = "Unknown result.";
                        break;
                }

                // Prepare local progress variables
                progressValue += progressIncrement;
                // ReportProgress also serves as the per-volume signal that writes the result row
                // and log entry; the volume's message goes with it.
                chkDiskWorker.ReportProgress(progressValue, chkDskResultMessage);
            }
        }

        /// <summary>
        /// Runs on the UI thread after the loop finishes, returns on cancellation or throws. It
        /// shows the run button again, hides the progress panel, and clears the flag so a new run
        /// can start.
        /// </summary>
        private void volumeCheckDisk_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Restore run button
            chkDiskRunTaskBtn.Visible = true;

            // Restore default
            chkDskProgress.Hide();
            chkDiskRunning = false;
        }

        /// <summary>
        /// Checks selected disks on separate thread
        /// </summary>
        private void chkDiskWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Checks each queued disk in order on the worker thread; this path makes no progress
            // reports, so only RunWorkerCompleted marks its end, and CheckDisk's result is not
            // stored.
            List<LogicalDriveInfo> disks = (List<LogicalDriveInfo>)e.Argument;

            foreach (LogicalDriveInfo disk in disks)
            {
                if (chkDiskWorker.CancellationPending)
                    return;

                disk.CheckDisk(true, true);
            }
        }
    }
}
