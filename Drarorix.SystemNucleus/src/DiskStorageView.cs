/*
 * Shows the system's disks in three tabs (logical drives, physical drives and volumes), each tab
 * backed by its own bound list, selection lists and sort state. Every constructor passes to
 * Initialize. Initialize records the machine and main form, builds the designer controls, makes
 * the logical drive grid and navigator the base view's Grid and MainToolStrip, and then picks the
 * starting tab. LoadData creates one background loader the first time it is called and ignores
 * calls made while that loader is busy. Before each run it saves grid state if data is already
 * loaded, covers the view with a progress panel and removes any no-volume group box. The remaining
 * fields hold the state of separate background runs for check disk, defragmentation and defrag
 * analysis, each with its own volume list, index, flag and progress panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime;
using System.Windows.Forms;

using Microsoft.Win32.TaskScheduler;

using COMAdmin;

using ComponentFactory.Krypton.Toolkit;

using Drarorix;
using Drarorix.Configuration;
using Drarorix.Configuration.Hardware;
using Drarorix.Configuration.Machine;
using Drarorix.Toolkit;

using WeifenLuo.WinFormsUI.Docking;
using Drarorix.SystemNucleus.Controls;


namespace Drarorix.SystemNucleus {
    /// <summary>
    /// Displays information about the physical disks and local drives
    /// on the system.
    /// </summary>
    public partial class DiskStorageView : SystemNucleusViewBase {
        private Color taskPaneBackColor = Color.MintCream;

        #region Private Fields & Members

        /// <summary>
        /// Default sort keys, given as property names rather than column names: volumes sort by
        /// DriveLetter and physical drives sort by Name.
        /// </summary>
        const string defaultVolumeSortPropertyName = "DriveLetter";
        const string defaultPhysicalSortPropertyName = "Name";

        /// <summary>
        /// The Physical Drive Sort Order
        /// </summary>
        ListSortDirection physicalDataSortDirection;
        /// <summary>
        /// Name of the property the physical drive list is sorted by. It pairs with
        /// physicalDataSortDirection.
        /// </summary>
        string physicalDataSortProperty;

        /// <summary>
        /// The Volume Sort Order
        /// </summary>
        ListSortDirection volumeDataSortDirection;
        /// <summary>
        /// Name of the property the volume list is sorted by. It pairs with
        /// volumeDataSortDirection.
        /// </summary>
        string volumeDataSortProperty;

        /// <summary>
        /// The loaded Logical Drive Information
        /// </summary>
        BindingListView3<LogicalDriveInfo> dataItemList;
        /// <summary>
        /// Logical drives currently selected. SelectedItem returns element 0 of this list while the
        /// logical tab is active, and returns null when the list is null or empty.
        /// </summary>
        List<LogicalDriveInfo> _selectedItems;
        /// <summary>
        /// Names of the selected logical drives, kept as strings alongside the item list.
        /// </summary>
        List<string> selectedDriveNames;

        /// <summary>
        /// Loaded Volume Information
        /// </summary>
        BindingListView3<StorageVolume> volumeItemList;
        /// <summary>
        /// Volumes currently selected. SelectedItem returns element 0 of this list while the volume
        /// tab is active.
        /// </summary>
        List<StorageVolume> _selectedVolumes;
        List<string> selectedVolumeNames;

        /// <summary>
        /// Loaded Physical Drive Information
        /// </summary>
        BindingListView3<PhysicalDriveInfo> physicalItemList;
        /// <summary>
        /// Physical drives currently selected. SelectedItem returns element 0 of this list while
        /// the physical tab is active.
        /// </summary>
        List<PhysicalDriveInfo> _selectedPhysicalItems;
        /// <summary>
        /// Names of the selected physical drives, kept as strings alongside the item list.
        /// </summary>
        List<string> selectedPhysicalDriveNames;

        /// <summary>
        /// Volumes queued for a defragment run and the results collected for them. These are kept
        /// apart from the analysis lists below so that a defrag run and an analysis run each keep
        /// their own state.
        /// </summary>
        List<DefragAnalysis> defragResults;
        List<StorageVolume> defragVolumes;

        /// <summary>
        /// Volumes queued for defrag analysis and their collected results, used with
        /// defragAnalysisWorker and currentAnalysisVolumeIndex.
        /// </summary>
        List<StorageVolume> defragAnalysisVolumes;
        List<DefragAnalysis> defragAnalysisResults;

        // Disk Defrag
        int currentDefragVolumeIndex;
        /// <summary>
        /// Index of the volume currently being analysed in defragAnalysisVolumes. It is the
        /// analysis counterpart of currentDefragVolumeIndex.
        /// </summary>
        int currentAnalysisVolumeIndex;

        /// <summary>
        /// First time the control has been loaded
        /// </summary>
        bool firstLoad;

        /// <summary>
        /// Disk Defrag analysis and run status
        /// </summary>
        bool defragInProgress;
        /// <summary>
        /// True while a defrag analysis is running. It is tracked separately from defragInProgress.
        /// </summary>
        bool analysisInProgress;

        /// <summary>
        /// These flags record whether physical disks and volumes have been loaded, and whether
        /// volumes are supported on the target machine.
        /// </summary>
        bool physicalDisksLoaded;
        bool volumesLoaded;
        bool volumesSupported;

        /// <summary>
        /// Records whether the volume task pane, which is Panel2 of volSplitContainer, is shown.
        /// Initialize sets it from the designer's collapse state only when the view opens on the
        /// volume tab.
        /// </summary>
        bool _volTasksShown = false;

        // Drive type counts
        int fixedDriveCount;
        /// <summary>
        /// Per-type counts of logical drives: fixed, network, removable, RAM and optical. There is
        /// one count for each drive filter button declared below.
        /// </summary>
        int netDriveCount;
        int RemovableDriveCount;
        int ramDriveCount;
        int opticalDriveCount;

        // Grid refresh stuff for LD Tab
        int firstCol;
        int firstRow;

        // Grid refresh stuff for PD Tab
        int firstPhysicalCol;
        int firstPhysicalRow;

        // Grid refresh stuff for Volume Tab
        int firstVolCol;
        int firstVolRow;


        BackgroundWorker chkDiskWorker;                                                                // Worker thread used to perform chkdsk
        BackgroundWorker dataLoader;                                                                // Worker thread to load the data
        BackgroundWorker defragWorker;                                                                // Worker thread to run defrag on selected drive
        /// <summary>
        /// Runs defrag analysis on its own worker, so an analysis can be tracked apart from a full
        /// defragmentation on defragWorker.
        /// </summary>
        BackgroundWorker defragAnalysisWorker;
        ProgressPanel progress;                                                                        // Loading drive panel

        List<StorageVolume> chkDskVolumes;                                                            // List of Volumes to check during check disk
        /// <summary>
        /// Size unit setting for displayed sizes. The designer's data unit menu offers bytes, KB,
        /// MB and GB.
        /// </summary>
        DataStorageScalingFactor _sizeScaling;

        int currentVolumeCheckIndex;                                                                // The current drive being checked wsith chkdsk
        bool chkDiskRunning = false;                                                                // Indicator if chkdsk is currently running
        DiskAnalysisReport _analysisReport;                                                                            // the report viewer for the analysis results

        ProgressPanel chkDskProgress;                                                                // the progress panel shown during chkdsk runs

        #region ChkDsk setup fields

        /// <summary>
        /// Options for a check disk run, with one flag per option. The result text is kept in
        /// chkDskResultMessage.
        /// </summary>
        bool chkDskFixErrors;
        bool chkDskForceDismount;
        bool chkDskRecoverBadSectors;
        bool chkDskVigorous;
        bool chkDskStartup;
        bool chkDskSkipFolder;
        string chkDskResultMessage;

        #endregion

        CommandDialog _cmdDialog;

        /// <summary>
        /// Group box that LoadData disposes at the start of every reload, if it still exists.
        /// </summary>
        KryptonGroupBox noVolGrp;

        bool showVolumeToolbar;

        /// <summary>
        /// Controls for a WMI repair action: a progress label and the button that starts it.
        /// </summary>
        ProgressLabel wmiRepairProgress;
        KryptonButton wmiRepairBtn;
        /// <summary>
        /// Progress panels for defrag and analysis runs. They are kept apart from the loading panel
        /// and the check disk panel.
        /// </summary>
        ProgressPanel defragProgress;
        ProgressPanel analysisProgress;
        int analysisShownHeight;
        bool recycleCapacityChanging;
        Control filterStripParent;
        Control volumeStripParent;

        #endregion
        #region Designer Fields

        /// <summary>
        /// Controls created by InitializeComponent. Every one of these is null until Initialize has
        /// called it.
        /// </summary>
        IContainer components;
        ToolStripButton taskPaneBtn;
        BindingSource dataBindingSource;
        ContextMenuStrip gridContextMenu;
        ToolStripMenuItem refreshContextMenuItem;
        ToolStripSeparator toolStripSeparator1;
        ToolStripMenuItem detailsContextMenuItem;
        ToolStripMenuItem selectColumnsContextMenuItem;
        ToolStripMenuItem checkDiskContextMenuItem;
        ToolStripMenuItem browseDiskContextMenuItem;
        BindingSource physicalDriveBindingSource;
        ContextMenuStrip physicalDriveContextMenu;
        ToolStripMenuItem refreshPhysicalDrivesContextMenuItem;
        ToolStripSeparator toolStripSeparator2;
        ToolStripMenuItem detailsPhysicalDrivesContextMenuItem;
        ToolStripMenuItem columnsPhysicalDrivesContextMenuItem;
        ToolStripContainer mainToolStripContainer;
        BindingNavigator logicalDrvBindingNavigator;
        ToolStripButton fixedDrvFilterBtn;
        ToolStripButton netDrvFilterBtn;
        ToolStripButton opticalDrvFilterBtn;
        ToolStripButton ramDrvFilterBtn;
        ToolStripButton removableDrvFilterBtn;
        ToolStripLabel filterLbl;
        TabControl diskTabControl;
        TabPage physicalDiskTab;
        TabPage logicalDiskTab;
        TabPage volumeTab;
        ContextMenuStrip volumeContextMenu;
        ToolStripMenuItem toolStripMenuItem1;
        ToolStripMenuItem toolStripMenuItem2;
        ToolStripMenuItem toolStripMenuItem3;
        ToolStripSeparator toolStripSeparator7;
        ToolStripMenuItem toolStripMenuItem4;
        ToolStripMenuItem toolStripMenuItem5;
        BindingSource volumeBindingSource;
        ToolStripMenuItem defragAnalysisToolStripMenuItem;
        ToolStripMenuItem defragmentToolStripMenuItem;
        ToolStripContainer volumeToolStripContainer;
        ToolStrip volumeToolStrip;
        ToolStripButton defragBtn;
        ToolStripButton defragAnalysisBtn;
        ToolStripButton volCheckDskBtn;
        ToolStripButton formatBtn;
        ToolStripSeparator toolStripSeparator6;
        CheckBox chkDskVigorousChk;
        CheckBox chkDskStartupChk;
        CheckBox chkDskForceDismountChk;
        CheckBox chkDiskRecoverChk;
        CheckBox chkDiskFixChk;
        CheckBox chkDskSkipFldrChk;
        Label chkDiskSelectLbl;
        ContextMenuStrip filterBarContextMenu;
        ToolStripMenuItem textImagesToolStripMenuItem;
        ToolStripMenuItem textOnlyToolStripMenuItem;
        ToolStripMenuItem imagesOnlyToolStripMenuItem;
        ToolStripSeparator toolStripSeparator8;
        ToolStripMenuItem showToolbarContextMenuItem;
        ToolStripSeparator toolStripSeparator9;
        ContextMenuStrip volumeBarContextMenu;
        ToolStripMenuItem volTextImageMenuItem;
        ToolStripMenuItem volTextOnlyMenuItem;
        ToolStripMenuItem volImageOnlyMenuItem;
        ToolStripMenuItem checkForFirmwareUpdatesToolStripMenuItem;
        Label recycleVolumeLbl;
        Label recycleCapacityUnitLbl;
        TrackBar recycleCapacityTrackBar;
        ToolStripMenuItem editRecycleBinToolStripMenuItem;
        ToolStripButton recycleBinBtn;
        KryptonButton chkDiskRunTaskBtn;
        KryptonButton analyzeNowBtn;
        KryptonButton recycleApplyBtn;
        KryptonButton recycleResetBtn;
        KryptonSplitContainer volSplitContainer;
        KryptonSeparator volSeparator;
        KryptonHeader volTaskHeader;
        ButtonSpecAny buttonSpecAny1;
        KryptonHeaderGroup analysisHeaderGrp;
        ButtonSpecHeaderGroup buttonSpecAnalysisHeaderGrp;
        KryptonLabel analysisRptLbl;
        KryptonHeaderGroup recycleHeaderGrp;
        ButtonSpecHeaderGroup buttonSpecRecycleHeaderGrp;
        KryptonHeaderGroup chkDskHeaderGrp;
        ButtonSpecHeaderGroup buttonSpecChkDskHeaderGrp;
        KryptonGroupBox chkDskOptionGrp;
        KryptonGroupBox chkDskResultGrp;
        ListView chkDskResultListView;
        ColumnHeader columnHeader1;
        ColumnHeader columnHeader2;
        KryptonListBox analysisRptList;
        KryptonHeaderGroup defragHeaderGrp;
        ButtonSpecHeaderGroup buttonSpecDefragHeaderGrp;
        ToolStripMenuItem showHideFilterBarToolStripMenuItem;
        KryptonDataGridView mainDataGrid;
        KryptonDataGridView physicalDriveDataGrid;
        KryptonLabel recycleCapacityLbl;
        KryptonCheckBox recycleBypassChk;
        KryptonLabel recycleCapacityMaxLbl;
        KryptonLabel recycleCapacityMinLbl;
        KryptonNumericUpDown recycleCapacityNumericUpDown;
        KryptonHeaderGroup analysisReportGrp;
        ButtonSpecHeaderGroup analysisCollapseBtn;
        KryptonDataGridView volumeDataGrid;
        KryptonSplitContainer volAnalysisSplitContainer;
        ContextMenuStrip dataUnitContextMenu;
        ToolStripMenuItem bytesToolStripMenuItem;
        ToolStripMenuItem kilobytesKBToolStripMenuItem;
        ToolStripMenuItem megabytesMBToolStripMenuItem;
        ToolStripMenuItem gigabytesGBToolStripMenuItem;
        ToolStripMenuItem showSizeValuesInToolStripMenuItem;
        ToolStripMenuItem showVolumeSizeValuesInToolStripMenuItem;
        ToolStripMenuItem showLogicalSizeValuesInToolStripMenuItem;
        ToolStripSeparator toolStripSeparator3;
        ToolStripSeparator toolStripSeparator4;
        ToolStripMenuItem autoSizeColumnsToolStripMenuItem;
        ToolStripMenuItem physAautoSizeColumnsToolStripMenuItem;
        ToolStripMenuItem volAutoSizeColumnsToolStripMenuItem;
        ToolStripSeparator toolStripSeparator5;
        ToolStripMenuItem showVolumeBarContextMenuItem;
        ToolStripMenuItem showVolumeBarToolStripMenuItem;
        DataGridViewTextBoxColumn nameColumn;
        DataGridViewTextBoxColumn labelDataGridViewTextBoxColumn2;
        DataGridViewTextBoxColumn serialNumberDataGridViewTextBoxColumn2;
        DataGridViewTextBoxColumn deviceIdDataGridViewTextBoxColumn3;
        DataGridViewTextBoxColumn sizeDataGridViewTextBoxColumn3;
        DataGridViewTextBoxColumn freeSpaceDataGridViewTextBoxColumn2;
        DataGridViewTextBoxColumn percentFreeSpaceDataGridViewTextBoxColumn2;
        DataGridViewTextBoxColumn fileSystemDataGridViewTextBoxColumn2;
        DataGridViewTextBoxColumn providerDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn2;
        DataGridViewTextBoxColumn machineNameDataGridViewTextBoxColumn3;
        DataGridViewTextBoxColumn logicalDriveTypeDataGridViewTextBoxColumn2;
        DataGridViewTextBoxColumn mediaTypeDataGridViewTextBoxColumn2;
        KryptonDataGridViewCheckBoxColumn isCompressedDataGridViewCheckBoxColumn2;
        KryptonDataGridViewCheckBoxColumn supportsCompressionDataGridViewCheckBoxColumn2;
        KryptonDataGridViewCheckBoxColumn supportsDiskQuotasDataGridViewCheckBoxColumn2;
        DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        DataGridViewTextBoxColumn sizeDataGridViewTextBoxColumn;
        DataGridViewTextBoxColumn deviceIdDataGridViewTextBoxColumn;
        DataGridViewTextBoxColumn captionDataGridViewTextBoxColumn2;
        DataGridViewTextBoxColumn manufacturerDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn modelDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn mediaTypeDataGridViewTextBoxColumn;
        DataGridViewTextBoxColumn partitionsDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn totalHeadsDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn totalCylindersDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn totalTracksDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn totalSectorsDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn tracksPerCylinderDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn sectorsPerTrackDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn bytesPerSectorDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn scsiPortDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn scsiTargetIdDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn scsiBusDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn scsiLogicalUnitDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn machineNameDataGridViewTextBoxColumn;
        DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        KryptonDataGridViewCheckBoxColumn mediaLoadedDataGridViewCheckBoxColumn1;
        DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn driveLetterDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn labelDataGridViewTextBoxColumn;
        DataGridViewTextBoxColumn serialNumberDataGridViewTextBoxColumn;
        DataGridViewTextBoxColumn deviceIdDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn sizeDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn freeSpaceDataGridViewTextBoxColumn;
        DataGridViewTextBoxColumn percentFreeSpaceDataGridViewTextBoxColumn;
        DataGridViewTextBoxColumn fileSystemDataGridViewTextBoxColumn;
        DataGridViewTextBoxColumn blockSizeDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn machineNameDataGridViewTextBoxColumn1;
        DataGridViewTextBoxColumn captionDataGridViewTextBoxColumn;
        DataGridViewTextBoxColumn logicalDriveTypeDataGridViewTextBoxColumn;
        DataGridViewTextBoxColumn maxFileNameLengthDataGridViewTextBoxColumn1;
        KryptonDataGridViewCheckBoxColumn autoMountDataGridViewCheckBoxColumn1;
        KryptonDataGridViewCheckBoxColumn bootVolumeDataGridViewCheckBoxColumn1;
        KryptonDataGridViewCheckBoxColumn systemVolumeDataGridViewCheckBoxColumn1;
        KryptonDataGridViewCheckBoxColumn pageFilePresentDataGridViewCheckBoxColumn1;
        KryptonDataGridViewCheckBoxColumn isCompressedDataGridViewCheckBoxColumn;
        KryptonDataGridViewCheckBoxColumn indexingEnabledDataGridViewCheckBoxColumn1;
        KryptonDataGridViewCheckBoxColumn supportsCompressionDataGridViewCheckBoxColumn;
        KryptonDataGridViewCheckBoxColumn supportsDiskQuotasDataGridViewCheckBoxColumn;

        #endregion
        #region Ctor/Events

        /// <summary>
        /// Constructor that optionally accepts a data category to
        /// set as the initial category to show
        /// </summary>
        public DiskStorageView(taskManMain mainForm) {
            // Targets the local machine and opens on the Volumes tab.
            this.Initialize(mainForm, System.Environment.MachineName, DataCategory.Volumes);
        }
        /// <summary>
        /// Targets the given machine and opens on the Volumes tab.
        /// </summary>
        public DiskStorageView(taskManMain mainForm, string machineName) {
            this.Initialize(mainForm, machineName, DataCategory.Volumes);
        }

        /// <summary>
        /// Targets the given machine and opens on the given category.
        /// </summary>
        public DiskStorageView(taskManMain mainForm, string machineName, DataCategory initialView) {
            this.Initialize(mainForm, machineName, initialView);
        }

        /// <summary>
        /// Targets the local machine and opens on the given category.
        /// </summary>
        public DiskStorageView(taskManMain mainForm, DataCategory initialView) {
            this.Initialize(mainForm, System.Environment.MachineName, initialView);
        }

        /// <summary>
        /// ViewType is always Disks, whatever initialView is; initialView only chooses the starting
        /// tab. MachineName and MainForm are set before InitializeComponent runs.
        /// </summary>
        private void Initialize(taskManMain mainForm, string machineName, DataCategory initialView) {
            this.ViewType = DataCategory.Disks;
            this.MachineName = machineName;
            this.MainForm = mainForm;
            this.InitializeComponent();

            // This must come after InitializeComponent, because the navigator, grid and context
            // menu fields are null until it runs. The logical drive grid becomes the base Grid,
            // whichever tab opens first.
            this.MainToolStrip = logicalDrvBindingNavigator;
            this.Grid = mainDataGrid;
            this.Grid.ContextMenuStrip = gridContextMenu;

            // Only two categories select a tab. Disks opens the logical tab, not the physical one,
            // and Volumes opens the volume tab. Any other value leaves the tab the designer
            // selected.
            switch (initialView) {
                case DataCategory.Disks:
                    this.diskTabControl.SelectedTab = logicalDiskTab;
                    break;
                case DataCategory.Volumes:
                    this.diskTabControl.SelectedTab = volumeTab;
                    // The task pane button and _volTasksShown follow the pane's designer state: if
                    // Panel2 is expanded, both become true.
                    this.taskPaneBtn.Checked = volSplitContainer.Panel2Collapsed ? false : true;
                    _volTasksShown = (volSplitContainer.Panel2Collapsed) ? false : true;
                    break;
                default:
                    break;
            }
        }

        #endregion
        #region Private Properties

        /// <summary>
        /// Returns the first selected item of the active tab's list, or null when that list is null
        /// or empty. The match is on the tab's Name string, so renaming a tab page makes this
        /// return null for that tab.
        /// </summary>
        public override object SelectedItem {
            get {
                object toReturn = null;

                switch (diskTabControl.SelectedTab.Name) {
                    case "logicalDiskTab":
                        if (this._selectedItems != null && this._selectedItems.Count > 0) {
                            toReturn = this._selectedItems[0];
                        }
                        break;
                    case "physicalDiskTab":
                        if (this._selectedPhysicalItems != null && this._selectedPhysicalItems.Count > 0) {
                            toReturn = this._selectedPhysicalItems[0];
                        }
                        break;
                    case "volumeTab":
                        if (this._selectedVolumes != null && this._selectedVolumes.Count > 0) {
                            toReturn = this._selectedVolumes[0];
                        }
                        break;

                    default:
                        break;

                }
                return toReturn;
            }
        }

        /// <summary>
        /// Applies saved widths to the logical drive grid only when the list length equals the
        /// column count. Each width is matched by column Index, so with 16 columns, entries 0 to 15
        /// go to the columns with Index 0 to 15, and a 15-entry list changes nothing. A null list
        /// throws at value.Count. The grid is refreshed whether or not the widths were applied.
        /// </summary>
        public List<int> LogicalDriveColumnWidths {
            set {
                if (value.Count == this.mainDataGrid.Columns.Count) {
                    foreach (DataGridViewColumn c in this.mainDataGrid.Columns) {
                        c.Width = value[c.Index];
                    }
                    this.mainDataGrid.Refresh();
                }
                this.mainDataGrid.Refresh();
            }
        }

        /// <summary>
        /// Same rule as LogicalDriveColumnWidths, applied to the physical drive grid: widths are
        /// set only when the counts match, and the grid is refreshed either way.
        /// </summary>
        public List<int> PhysicalDriveColumnWidths {
            set {
                if (value.Count == this.physicalDriveDataGrid.Columns.Count) {
                    foreach (DataGridViewColumn c in this.physicalDriveDataGrid.Columns) {
                        c.Width = value[c.Index];
                    }
                    this.physicalDriveDataGrid.Refresh();
                }
                this.physicalDriveDataGrid.Refresh();
            }
        }

        /// <summary>
        /// Same rule as LogicalDriveColumnWidths, applied to the volume grid: widths are set only
        /// when the counts match, and the grid is refreshed either way.
        /// </summary>
        public List<int> VolumeColumnWidths {
            set {
                if (value.Count == this.volumeDataGrid.Columns.Count) {
                    foreach (DataGridViewColumn c in this.volumeDataGrid.Columns) {
                        c.Width = value[c.Index];
                    }
                    this.volumeDataGrid.Refresh();
                }
                this.volumeDataGrid.Refresh();
            }
        }

        int LogicalDriveFilter = 31;

        #endregion
        #region Public Properties

        public taskManMain MainForm { get; set; }
        /// <summary>
        /// Exposes the physical drive and volume grids. The logical drive grid is reached through
        /// the base Grid property.
        /// </summary>
        public DataGridView PhysicalDriveGrid { get { return this.physicalDriveDataGrid; } }
        public DataGridView VolumeGrid { get { return this.volumeDataGrid; } }

        /// <summary>
        /// The getter reads only the check disk button's style, as a stand for the whole strip. The
        /// setter applies the style to every button on the volume strip through the main form,
        /// marks the view as having unsaved changes, and updates the volume context menu to match.
        /// </summary>
        public ToolStripItemDisplayStyle VolumeToolStripDisplayStyle {
            get {
                return this.volCheckDskBtn.DisplayStyle;
            }
            set {
                MainForm.SetToolStripButtonDisplayStyle(this.volumeToolStrip, value);
                base.UnsavedChanges = true;
                UpdateVolumeContextMenu();
            }
        }

        /// <summary>
        /// Maps the selected tab's Name to a DiskMode, and returns Logical for any unmatched name.
        /// The setter leaves the current tab in place for any value other than the three it
        /// handles.
        /// </summary>
        public DiskMode ActiveTab {
            get {
                switch (this.diskTabControl.SelectedTab.Name) {
                    case "logicalDiskTab":
                        return DiskMode.Logical;
                    case "physicalDiskTab":
                        return DiskMode.Physical;
                    case "volumeTab":
                        return DiskMode.Volume;
                    default:
                        return DiskMode.Logical;
                }
            }
            set {
                switch (value) {
                    case DiskMode.Logical:
                        this.diskTabControl.SelectedTab = this.logicalDiskTab;
                        break;
                    case DiskMode.Physical:
                        this.diskTabControl.SelectedTab = this.physicalDiskTab;
                        break;
                    case DiskMode.Volume:
                        this.diskTabControl.SelectedTab = this.volumeTab;
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Displays the progress panel
        /// </summary>
        public void ShowProgressPanel() {
            // Setup the progress bar
            if (this.progress == null || this.progress.IsDisposed) {
                // The panel is created on first use and created again if it has been disposed,
                // then added to this control's Controls once for each new instance. Its cancel
                // button is hidden, so a load cannot be stopped from the panel.
                this.progress = new ProgressPanel();
                this.progress.CancelButton.Visible = false;
                this.progress.BackColor = Color.MintCream;
                this.Controls.Add(this.progress);
            }
            this.progress.ProgressMessage = "Loading Disks && Drives,";
            // The panel is docked to fill and brought to the front on every call, so it covers the
            // tabs even after other controls have been added.
            this.progress.Dock = DockStyle.Fill;
            this.progress.BringToFront();
            this.progress.Show();
        }


        /// <summary>
        /// Loads the disk and/or Drives
        /// </summary>
        public override void LoadData(bool machineChange) {
            // machineChange is ignored, so a machine change and a plain refresh run the same
            // reload.
            this.LoadData();
        }

        public void LoadData() {

            // The worker is created and its handlers attached only once. Calling this method again
            // therefore does not subscribe the DoWork and completion handlers a second time.
            if (dataLoader == null) {
                dataLoader = new BackgroundWorker();
                dataLoader.WorkerReportsProgress = true;
                dataLoader.WorkerSupportsCancellation = true;
                dataLoader.DoWork += new DoWorkEventHandler(dataLoader_DoWork);
                dataLoader.RunWorkerCompleted += new RunWorkerCompletedEventHandler(dataLoader_RunWorkerCompleted);
            }
            else {
                // A call made while a load is still running returns at once and is not queued.
                // This also keeps RunWorkerAsync from being called on a busy worker, which would
                // throw.
                if (dataLoader.IsBusy) {
                    return;
                }
            }

            // Store the worker list settings
            if (this.DataLoaded) {
                // Grid state is saved only when there is earlier data to keep; the first load
                // skips this step.
                this.SaveStateBeforeRefresh();
            }

            // Show Load Panel   
            this.ShowProgressPanel();

            // Get rid of no volume group box
            if (this.noVolGrp != null && !this.noVolGrp.IsDisposed) {
                // The group box is disposed rather than hidden, so any code that needs it again
                // must create a new one.
                this.noVolGrp.Dispose();
            }

            // Run it
            dataLoader.RunWorkerAsync();
        }
        #endregion
    }
}
