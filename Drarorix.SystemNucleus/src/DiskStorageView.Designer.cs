namespace Drarorix.SystemNucleus
{
    using Drarorix.SystemNucleus.Controls;
    using Drarorix.SystemNucleus.Resource;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class DiskStorageView : SystemNucleusViewBase
    {
    #region Windows Form Designer generated code

    /// <summary>
    /// InitializeComponent method. This method contains all the code to set initial
    /// property values, create and add child controls, link events to methods and
    /// wire events to event handlers.
    /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiskStorageView));
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle19 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle20 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle21 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle22 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle23 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle24 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle25 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle26 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle27 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle28 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle29 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle30 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle31 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle32 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle33 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle34 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle35 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle36 = new DataGridViewCellStyle();
            this.mainToolStripContainer = new ToolStripContainer();
            this.mainDataGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.nameColumn = new DataGridViewTextBoxColumn();
            this.labelDataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.serialNumberDataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.deviceIdDataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.sizeDataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.freeSpaceDataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.percentFreeSpaceDataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.fileSystemDataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.providerDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.machineNameDataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.logicalDriveTypeDataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.mediaTypeDataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.isCompressedDataGridViewCheckBoxColumn2 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.supportsCompressionDataGridViewCheckBoxColumn2 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.supportsDiskQuotasDataGridViewCheckBoxColumn2 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.gridContextMenu = new ContextMenuStrip(this.components);
            this.refreshContextMenuItem = new ToolStripMenuItem();
            this.checkDiskContextMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.checkForFirmwareUpdatesToolStripMenuItem = new ToolStripMenuItem();
            this.browseDiskContextMenuItem = new ToolStripMenuItem();
            this.detailsContextMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.showLogicalSizeValuesInToolStripMenuItem = new ToolStripMenuItem();
            this.showHideFilterBarToolStripMenuItem = new ToolStripMenuItem();
            this.autoSizeColumnsToolStripMenuItem = new ToolStripMenuItem();
            this.selectColumnsContextMenuItem = new ToolStripMenuItem();
            this.dataBindingSource = new BindingSource(this.components);
            this.logicalDrvBindingNavigator = new BindingNavigator(this.components);
            this.filterBarContextMenu = new ContextMenuStrip(this.components);
            this.textImagesToolStripMenuItem = new ToolStripMenuItem();
            this.textOnlyToolStripMenuItem = new ToolStripMenuItem();
            this.imagesOnlyToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.showToolbarContextMenuItem = new ToolStripMenuItem();
            this.filterLbl = new ToolStripLabel();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.fixedDrvFilterBtn = new ToolStripButton();
            this.netDrvFilterBtn = new ToolStripButton();
            this.opticalDrvFilterBtn = new ToolStripButton();
            this.ramDrvFilterBtn = new ToolStripButton();
            this.removableDrvFilterBtn = new ToolStripButton();
            this.volumeToolStripContainer = new ToolStripContainer();
            this.volSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.volAnalysisSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.volumeDataGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.nameDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.driveLetterDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.labelDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.serialNumberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.deviceIdDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.sizeDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.freeSpaceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.percentFreeSpaceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.fileSystemDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.blockSizeDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.machineNameDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.captionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.logicalDriveTypeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.maxFileNameLengthDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.autoMountDataGridViewCheckBoxColumn1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.bootVolumeDataGridViewCheckBoxColumn1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.systemVolumeDataGridViewCheckBoxColumn1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.pageFilePresentDataGridViewCheckBoxColumn1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.isCompressedDataGridViewCheckBoxColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.indexingEnabledDataGridViewCheckBoxColumn1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.supportsCompressionDataGridViewCheckBoxColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.supportsDiskQuotasDataGridViewCheckBoxColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.volumeContextMenu = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.defragAnalysisToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripMenuItem();
            this.defragmentToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.editRecycleBinToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripMenuItem();
            this.toolStripMenuItem4 = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.showVolumeSizeValuesInToolStripMenuItem = new ToolStripMenuItem();
            this.showVolumeBarToolStripMenuItem = new ToolStripMenuItem();
            this.volAutoSizeColumnsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem5 = new ToolStripMenuItem();
            this.volumeBindingSource = new BindingSource(this.components);
            this.analysisReportGrp = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.analysisCollapseBtn = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.volSeparator = new ComponentFactory.Krypton.Toolkit.KryptonSeparator();
            this.defragHeaderGrp = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecDefragHeaderGrp = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.chkDskHeaderGrp = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecChkDskHeaderGrp = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.chkDskResultGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.chkDskResultListView = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.chkDiskRunTaskBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.chkDskOptionGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.chkDiskFixChk = new CheckBox();
            this.chkDiskRecoverChk = new CheckBox();
            this.chkDskSkipFldrChk = new CheckBox();
            this.chkDskForceDismountChk = new CheckBox();
            this.chkDskVigorousChk = new CheckBox();
            this.chkDskStartupChk = new CheckBox();
            this.chkDiskSelectLbl = new Label();
            this.recycleHeaderGrp = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecRecycleHeaderGrp = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.recycleCapacityNumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.recycleCapacityMaxLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.recycleCapacityMinLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.recycleBypassChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.recycleCapacityLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.recycleVolumeLbl = new Label();
            this.recycleApplyBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.recycleCapacityUnitLbl = new Label();
            this.recycleResetBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.recycleCapacityTrackBar = new TrackBar();
            this.analysisHeaderGrp = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecAnalysisHeaderGrp = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.analysisRptList = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.analysisRptLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.analyzeNowBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.volTaskHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.buttonSpecAny1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.volumeToolStrip = new ToolStrip();
            this.volumeBarContextMenu = new ContextMenuStrip(this.components);
            this.volTextImageMenuItem = new ToolStripMenuItem();
            this.volTextOnlyMenuItem = new ToolStripMenuItem();
            this.volImageOnlyMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.showVolumeBarContextMenuItem = new ToolStripMenuItem();
            this.volCheckDskBtn = new ToolStripButton();
            this.defragBtn = new ToolStripButton();
            this.defragAnalysisBtn = new ToolStripButton();
            this.formatBtn = new ToolStripButton();
            this.recycleBinBtn = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.taskPaneBtn = new ToolStripButton();
            this.physicalDriveContextMenu = new ContextMenuStrip(this.components);
            this.refreshPhysicalDrivesContextMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.detailsPhysicalDrivesContextMenuItem = new ToolStripMenuItem();
            this.showSizeValuesInToolStripMenuItem = new ToolStripMenuItem();
            this.physAautoSizeColumnsToolStripMenuItem = new ToolStripMenuItem();
            this.columnsPhysicalDrivesContextMenuItem = new ToolStripMenuItem();
            this.diskTabControl = new TabControl();
            this.logicalDiskTab = new TabPage();
            this.physicalDiskTab = new TabPage();
            this.physicalDriveDataGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.sizeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.deviceIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.captionDataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.manufacturerDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.modelDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.mediaTypeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.partitionsDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.totalHeadsDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.totalCylindersDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.totalTracksDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.totalSectorsDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.tracksPerCylinderDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.sectorsPerTrackDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.bytesPerSectorDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.scsiPortDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.scsiTargetIdDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.scsiBusDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.scsiLogicalUnitDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.machineNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.mediaLoadedDataGridViewCheckBoxColumn1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.physicalDriveBindingSource = new BindingSource(this.components);
            this.volumeTab = new TabPage();
            this.dataUnitContextMenu = new ContextMenuStrip(this.components);
            this.bytesToolStripMenuItem = new ToolStripMenuItem();
            this.kilobytesKBToolStripMenuItem = new ToolStripMenuItem();
            this.megabytesMBToolStripMenuItem = new ToolStripMenuItem();
            this.gigabytesGBToolStripMenuItem = new ToolStripMenuItem();
            this.mainToolStripContainer.ContentPanel.SuspendLayout();
            this.mainToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.mainToolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logicalDrvBindingNavigator)).BeginInit();
            this.logicalDrvBindingNavigator.SuspendLayout();
            this.filterBarContextMenu.SuspendLayout();
            this.volumeToolStripContainer.ContentPanel.SuspendLayout();
            this.volumeToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.volumeToolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volSplitContainer.Panel1)).BeginInit();
            this.volSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volSplitContainer.Panel2)).BeginInit();
            this.volSplitContainer.Panel2.SuspendLayout();
            this.volSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volAnalysisSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volAnalysisSplitContainer.Panel1)).BeginInit();
            this.volAnalysisSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volAnalysisSplitContainer.Panel2)).BeginInit();
            this.volAnalysisSplitContainer.Panel2.SuspendLayout();
            this.volAnalysisSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volumeDataGrid)).BeginInit();
            this.volumeContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volumeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.analysisReportGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.analysisReportGrp.Panel)).BeginInit();
            this.analysisReportGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defragHeaderGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.defragHeaderGrp.Panel)).BeginInit();
            this.defragHeaderGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDskHeaderGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDskHeaderGrp.Panel)).BeginInit();
            this.chkDskHeaderGrp.Panel.SuspendLayout();
            this.chkDskHeaderGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDskResultGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDskResultGrp.Panel)).BeginInit();
            this.chkDskResultGrp.Panel.SuspendLayout();
            this.chkDskResultGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDskOptionGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDskOptionGrp.Panel)).BeginInit();
            this.chkDskOptionGrp.Panel.SuspendLayout();
            this.chkDskOptionGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recycleHeaderGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.recycleHeaderGrp.Panel)).BeginInit();
            this.recycleHeaderGrp.Panel.SuspendLayout();
            this.recycleHeaderGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recycleCapacityTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.analysisHeaderGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.analysisHeaderGrp.Panel)).BeginInit();
            this.analysisHeaderGrp.Panel.SuspendLayout();
            this.analysisHeaderGrp.SuspendLayout();
            this.volumeToolStrip.SuspendLayout();
            this.volumeBarContextMenu.SuspendLayout();
            this.physicalDriveContextMenu.SuspendLayout();
            this.diskTabControl.SuspendLayout();
            this.logicalDiskTab.SuspendLayout();
            this.physicalDiskTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.physicalDriveDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.physicalDriveBindingSource)).BeginInit();
            this.volumeTab.SuspendLayout();
            this.dataUnitContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainToolStripContainer
            // 
            this.mainToolStripContainer.ContentPanel.Controls.Add(this.mainDataGrid);
            resources.ApplyResources(this.mainToolStripContainer.ContentPanel, "mainToolStripContainer.ContentPanel");
            resources.ApplyResources(this.mainToolStripContainer, "mainToolStripContainer");
            this.mainToolStripContainer.Name = "mainToolStripContainer";
            // 
            // mainToolStripContainer.TopToolStripPanel
            // 
            this.mainToolStripContainer.TopToolStripPanel.Controls.Add(this.logicalDrvBindingNavigator);
            // 
            // mainDataGrid
            // 
            this.mainDataGrid.AllowUserToAddRows = false;
            this.mainDataGrid.AllowUserToDeleteRows = false;
            this.mainDataGrid.AllowUserToOrderColumns = true;
            this.mainDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(236)))), ((int)(((byte)(248)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.mainDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.mainDataGrid.AutoGenerateColumns = false;
            resources.ApplyResources(this.mainDataGrid, "mainDataGrid");
            this.mainDataGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.nameColumn,
            this.labelDataGridViewTextBoxColumn2,
            this.serialNumberDataGridViewTextBoxColumn2,
            this.deviceIdDataGridViewTextBoxColumn3,
            this.sizeDataGridViewTextBoxColumn3,
            this.freeSpaceDataGridViewTextBoxColumn2,
            this.percentFreeSpaceDataGridViewTextBoxColumn2,
            this.fileSystemDataGridViewTextBoxColumn2,
            this.providerDataGridViewTextBoxColumn1,
            this.descriptionDataGridViewTextBoxColumn2,
            this.machineNameDataGridViewTextBoxColumn3,
            this.logicalDriveTypeDataGridViewTextBoxColumn2,
            this.mediaTypeDataGridViewTextBoxColumn2,
            this.isCompressedDataGridViewCheckBoxColumn2,
            this.supportsCompressionDataGridViewCheckBoxColumn2,
            this.supportsDiskQuotasDataGridViewCheckBoxColumn2});
            this.mainDataGrid.ContextMenuStrip = this.gridContextMenu;
            this.mainDataGrid.DataSource = this.dataBindingSource;
            this.mainDataGrid.HideOuterBorders = true;
            this.mainDataGrid.Name = "mainDataGrid";
            this.mainDataGrid.ReadOnly = true;
            this.mainDataGrid.RowHeadersVisible = false;
            this.mainDataGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.mainDataGrid.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.mainDataGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.mainDataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.mainDataGrid.ShowCellErrors = false;
            this.mainDataGrid.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlAlternate;
            this.mainDataGrid.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainDataGrid.StateNormal.HeaderRow.Content.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.mainDataGrid.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
            this.mainDataGrid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.mainDataGrid_ColumnHeaderMouseClick);
            this.mainDataGrid.CellMouseDown += new DataGridViewCellMouseEventHandler(this.mainDataGrid_CellMouseDown);
            this.mainDataGrid.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(this.driveDataGrid_ColumnSettingChanged);
            this.mainDataGrid.ColumnStateChanged += new DataGridViewColumnStateChangedEventHandler(this.driveDataGrid_ColumnStateChanged);
            this.mainDataGrid.KeyPress += new KeyPressEventHandler(this.driveDataGrid_KeyPress);
            this.mainDataGrid.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.driveDataGrid_ColumnSettingChanged);
            this.mainDataGrid.SelectionChanged += new EventHandler(this.driveDataGrid_SelectionChanged);
            this.mainDataGrid.ColumnAdded += new DataGridViewColumnEventHandler(this.driveDataGrid_ColumnSettingChanged);
            this.mainDataGrid.ColumnRemoved += new DataGridViewColumnEventHandler(this.driveDataGrid_ColumnSettingChanged);
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = defaultPhysicalSortPropertyName;
            resources.ApplyResources(this.nameColumn, "nameColumn");
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            this.nameColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // labelDataGridViewTextBoxColumn2
            // 
            this.labelDataGridViewTextBoxColumn2.DataPropertyName = "Label";
            resources.ApplyResources(this.labelDataGridViewTextBoxColumn2, "labelDataGridViewTextBoxColumn2");
            this.labelDataGridViewTextBoxColumn2.Name = "labelDataGridViewTextBoxColumn2";
            this.labelDataGridViewTextBoxColumn2.ReadOnly = true;
            this.labelDataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // serialNumberDataGridViewTextBoxColumn2
            // 
            this.serialNumberDataGridViewTextBoxColumn2.DataPropertyName = "SerialNumber";
            resources.ApplyResources(this.serialNumberDataGridViewTextBoxColumn2, "serialNumberDataGridViewTextBoxColumn2");
            this.serialNumberDataGridViewTextBoxColumn2.Name = "serialNumberDataGridViewTextBoxColumn2";
            this.serialNumberDataGridViewTextBoxColumn2.ReadOnly = true;
            this.serialNumberDataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // deviceIdDataGridViewTextBoxColumn3
            // 
            this.deviceIdDataGridViewTextBoxColumn3.DataPropertyName = "DeviceId";
            resources.ApplyResources(this.deviceIdDataGridViewTextBoxColumn3, "deviceIdDataGridViewTextBoxColumn3");
            this.deviceIdDataGridViewTextBoxColumn3.Name = "deviceIdDataGridViewTextBoxColumn3";
            this.deviceIdDataGridViewTextBoxColumn3.ReadOnly = true;
            this.deviceIdDataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // sizeDataGridViewTextBoxColumn3
            // 
            this.sizeDataGridViewTextBoxColumn3.DataPropertyName = "Size";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N0";
            this.sizeDataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.sizeDataGridViewTextBoxColumn3, "sizeDataGridViewTextBoxColumn3");
            this.sizeDataGridViewTextBoxColumn3.Name = "sizeDataGridViewTextBoxColumn3";
            this.sizeDataGridViewTextBoxColumn3.ReadOnly = true;
            this.sizeDataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // freeSpaceDataGridViewTextBoxColumn2
            // 
            this.freeSpaceDataGridViewTextBoxColumn2.DataPropertyName = "FreeSpace";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N0";
            this.freeSpaceDataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.freeSpaceDataGridViewTextBoxColumn2, "freeSpaceDataGridViewTextBoxColumn2");
            this.freeSpaceDataGridViewTextBoxColumn2.Name = "freeSpaceDataGridViewTextBoxColumn2";
            this.freeSpaceDataGridViewTextBoxColumn2.ReadOnly = true;
            this.freeSpaceDataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // percentFreeSpaceDataGridViewTextBoxColumn2
            // 
            this.percentFreeSpaceDataGridViewTextBoxColumn2.DataPropertyName = "PercentFreeSpace";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.percentFreeSpaceDataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.percentFreeSpaceDataGridViewTextBoxColumn2, "percentFreeSpaceDataGridViewTextBoxColumn2");
            this.percentFreeSpaceDataGridViewTextBoxColumn2.Name = "percentFreeSpaceDataGridViewTextBoxColumn2";
            this.percentFreeSpaceDataGridViewTextBoxColumn2.ReadOnly = true;
            this.percentFreeSpaceDataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // fileSystemDataGridViewTextBoxColumn2
            // 
            this.fileSystemDataGridViewTextBoxColumn2.DataPropertyName = "FileSystem";
            resources.ApplyResources(this.fileSystemDataGridViewTextBoxColumn2, "fileSystemDataGridViewTextBoxColumn2");
            this.fileSystemDataGridViewTextBoxColumn2.Name = "fileSystemDataGridViewTextBoxColumn2";
            this.fileSystemDataGridViewTextBoxColumn2.ReadOnly = true;
            this.fileSystemDataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // providerDataGridViewTextBoxColumn1
            // 
            this.providerDataGridViewTextBoxColumn1.DataPropertyName = "Provider";
            resources.ApplyResources(this.providerDataGridViewTextBoxColumn1, "providerDataGridViewTextBoxColumn1");
            this.providerDataGridViewTextBoxColumn1.Name = "providerDataGridViewTextBoxColumn1";
            this.providerDataGridViewTextBoxColumn1.ReadOnly = true;
            this.providerDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // descriptionDataGridViewTextBoxColumn2
            // 
            this.descriptionDataGridViewTextBoxColumn2.DataPropertyName = "Description";
            resources.ApplyResources(this.descriptionDataGridViewTextBoxColumn2, "descriptionDataGridViewTextBoxColumn2");
            this.descriptionDataGridViewTextBoxColumn2.Name = "descriptionDataGridViewTextBoxColumn2";
            this.descriptionDataGridViewTextBoxColumn2.ReadOnly = true;
            this.descriptionDataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // machineNameDataGridViewTextBoxColumn3
            // 
            this.machineNameDataGridViewTextBoxColumn3.DataPropertyName = "MachineName";
            resources.ApplyResources(this.machineNameDataGridViewTextBoxColumn3, "machineNameDataGridViewTextBoxColumn3");
            this.machineNameDataGridViewTextBoxColumn3.Name = "machineNameDataGridViewTextBoxColumn3";
            this.machineNameDataGridViewTextBoxColumn3.ReadOnly = true;
            this.machineNameDataGridViewTextBoxColumn3.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // logicalDriveTypeDataGridViewTextBoxColumn2
            // 
            this.logicalDriveTypeDataGridViewTextBoxColumn2.DataPropertyName = "LogicalDriveType";
            resources.ApplyResources(this.logicalDriveTypeDataGridViewTextBoxColumn2, "logicalDriveTypeDataGridViewTextBoxColumn2");
            this.logicalDriveTypeDataGridViewTextBoxColumn2.Name = "logicalDriveTypeDataGridViewTextBoxColumn2";
            this.logicalDriveTypeDataGridViewTextBoxColumn2.ReadOnly = true;
            this.logicalDriveTypeDataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // mediaTypeDataGridViewTextBoxColumn2
            // 
            this.mediaTypeDataGridViewTextBoxColumn2.DataPropertyName = "MediaType";
            resources.ApplyResources(this.mediaTypeDataGridViewTextBoxColumn2, "mediaTypeDataGridViewTextBoxColumn2");
            this.mediaTypeDataGridViewTextBoxColumn2.Name = "mediaTypeDataGridViewTextBoxColumn2";
            this.mediaTypeDataGridViewTextBoxColumn2.ReadOnly = true;
            this.mediaTypeDataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // isCompressedDataGridViewCheckBoxColumn2
            // 
            this.isCompressedDataGridViewCheckBoxColumn2.DataPropertyName = "IsCompressed";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.NullValue = false;
            this.isCompressedDataGridViewCheckBoxColumn2.DefaultCellStyle = dataGridViewCellStyle6;
            this.isCompressedDataGridViewCheckBoxColumn2.FalseValue = null;
            this.isCompressedDataGridViewCheckBoxColumn2.FillWeight = 40F;
            resources.ApplyResources(this.isCompressedDataGridViewCheckBoxColumn2, "isCompressedDataGridViewCheckBoxColumn2");
            this.isCompressedDataGridViewCheckBoxColumn2.IndeterminateValue = null;
            this.isCompressedDataGridViewCheckBoxColumn2.Name = "isCompressedDataGridViewCheckBoxColumn2";
            this.isCompressedDataGridViewCheckBoxColumn2.ReadOnly = true;
            this.isCompressedDataGridViewCheckBoxColumn2.Resizable = DataGridViewTriState.True;
            this.isCompressedDataGridViewCheckBoxColumn2.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.isCompressedDataGridViewCheckBoxColumn2.TrueValue = null;
            // 
            // supportsCompressionDataGridViewCheckBoxColumn2
            // 
            this.supportsCompressionDataGridViewCheckBoxColumn2.DataPropertyName = "SupportsCompression";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.NullValue = false;
            this.supportsCompressionDataGridViewCheckBoxColumn2.DefaultCellStyle = dataGridViewCellStyle7;
            this.supportsCompressionDataGridViewCheckBoxColumn2.FalseValue = null;
            this.supportsCompressionDataGridViewCheckBoxColumn2.FillWeight = 40F;
            resources.ApplyResources(this.supportsCompressionDataGridViewCheckBoxColumn2, "supportsCompressionDataGridViewCheckBoxColumn2");
            this.supportsCompressionDataGridViewCheckBoxColumn2.IndeterminateValue = null;
            this.supportsCompressionDataGridViewCheckBoxColumn2.Name = "supportsCompressionDataGridViewCheckBoxColumn2";
            this.supportsCompressionDataGridViewCheckBoxColumn2.ReadOnly = true;
            this.supportsCompressionDataGridViewCheckBoxColumn2.Resizable = DataGridViewTriState.True;
            this.supportsCompressionDataGridViewCheckBoxColumn2.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.supportsCompressionDataGridViewCheckBoxColumn2.TrueValue = null;
            // 
            // supportsDiskQuotasDataGridViewCheckBoxColumn2
            // 
            this.supportsDiskQuotasDataGridViewCheckBoxColumn2.DataPropertyName = "SupportsDiskQuotas";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.NullValue = false;
            this.supportsDiskQuotasDataGridViewCheckBoxColumn2.DefaultCellStyle = dataGridViewCellStyle8;
            this.supportsDiskQuotasDataGridViewCheckBoxColumn2.FalseValue = null;
            this.supportsDiskQuotasDataGridViewCheckBoxColumn2.FillWeight = 40F;
            resources.ApplyResources(this.supportsDiskQuotasDataGridViewCheckBoxColumn2, "supportsDiskQuotasDataGridViewCheckBoxColumn2");
            this.supportsDiskQuotasDataGridViewCheckBoxColumn2.IndeterminateValue = null;
            this.supportsDiskQuotasDataGridViewCheckBoxColumn2.Name = "supportsDiskQuotasDataGridViewCheckBoxColumn2";
            this.supportsDiskQuotasDataGridViewCheckBoxColumn2.ReadOnly = true;
            this.supportsDiskQuotasDataGridViewCheckBoxColumn2.Resizable = DataGridViewTriState.True;
            this.supportsDiskQuotasDataGridViewCheckBoxColumn2.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.supportsDiskQuotasDataGridViewCheckBoxColumn2.TrueValue = null;
            // 
            // gridContextMenu
            // 
            resources.ApplyResources(this.gridContextMenu, "gridContextMenu");
            this.gridContextMenu.Items.AddRange(new ToolStripItem[] {
            this.refreshContextMenuItem,
            this.checkDiskContextMenuItem,
            this.toolStripSeparator1,
            this.checkForFirmwareUpdatesToolStripMenuItem,
            this.browseDiskContextMenuItem,
            this.detailsContextMenuItem,
            this.toolStripSeparator3,
            this.showLogicalSizeValuesInToolStripMenuItem,
            this.showHideFilterBarToolStripMenuItem,
            this.autoSizeColumnsToolStripMenuItem,
            this.selectColumnsContextMenuItem});
            this.gridContextMenu.Name = "processContextMenu";
            // 
            // refreshContextMenuItem
            // 
            this.refreshContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.refresh;
            this.refreshContextMenuItem.Name = "refreshContextMenuItem";
            resources.ApplyResources(this.refreshContextMenuItem, "refreshContextMenuItem");
            this.refreshContextMenuItem.Click += new System.EventHandler(this.refreshContextMenuItem_Click);
            // 
            // checkDiskContextMenuItem
            // 
            this.checkDiskContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.drive_magnify;
            this.checkDiskContextMenuItem.Name = "checkDiskContextMenuItem";
            resources.ApplyResources(this.checkDiskContextMenuItem, "checkDiskContextMenuItem");
            this.checkDiskContextMenuItem.Click += new System.EventHandler(this.checkDiskContextMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // checkForFirmwareUpdatesToolStripMenuItem
            // 
            this.checkForFirmwareUpdatesToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.agt_update_drivers;
            this.checkForFirmwareUpdatesToolStripMenuItem.Name = "checkForFirmwareUpdatesToolStripMenuItem";
            resources.ApplyResources(this.checkForFirmwareUpdatesToolStripMenuItem, "checkForFirmwareUpdatesToolStripMenuItem");
            this.checkForFirmwareUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForFirmwareUpdatesToolStripMenuItem_Click);
            // 
            // browseDiskContextMenuItem
            // 
            this.browseDiskContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.folder_explore;
            this.browseDiskContextMenuItem.Name = "browseDiskContextMenuItem";
            resources.ApplyResources(this.browseDiskContextMenuItem, "browseDiskContextMenuItem");
            this.browseDiskContextMenuItem.Click += new System.EventHandler(this.browseDiskContextMenuItem_Click);
            // 
            // detailsContextMenuItem
            // 
            resources.ApplyResources(this.detailsContextMenuItem, "detailsContextMenuItem");
            this.detailsContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.page_magnify;
            this.detailsContextMenuItem.Name = "detailsContextMenuItem";
            this.detailsContextMenuItem.Click += new System.EventHandler(this.detailsContextMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // showLogicalSizeValuesInToolStripMenuItem
            // 
            this.showLogicalSizeValuesInToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.sort_number;
            this.showLogicalSizeValuesInToolStripMenuItem.Name = "showLogicalSizeValuesInToolStripMenuItem";
            resources.ApplyResources(this.showLogicalSizeValuesInToolStripMenuItem, "showLogicalSizeValuesInToolStripMenuItem");
            // 
            // showHideFilterBarToolStripMenuItem
            // 
            this.showHideFilterBarToolStripMenuItem.CheckOnClick = true;
            this.showHideFilterBarToolStripMenuItem.Name = "showHideFilterBarToolStripMenuItem";
            resources.ApplyResources(this.showHideFilterBarToolStripMenuItem, "showHideFilterBarToolStripMenuItem");
            this.showHideFilterBarToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showHideFilterBarToolStripMenuItem_CheckedChanged);
            // 
            // autoSizeColumnsToolStripMenuItem
            // 
            this.autoSizeColumnsToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.layout_3;
            this.autoSizeColumnsToolStripMenuItem.Name = "autoSizeColumnsToolStripMenuItem";
            resources.ApplyResources(this.autoSizeColumnsToolStripMenuItem, "autoSizeColumnsToolStripMenuItem");
            this.autoSizeColumnsToolStripMenuItem.Click += new System.EventHandler(this.autoSizeColumnsToolStripMenuItem_Click);
            // 
            // selectColumnsContextMenuItem
            // 
            this.selectColumnsContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.columns;
            this.selectColumnsContextMenuItem.Name = "selectColumnsContextMenuItem";
            resources.ApplyResources(this.selectColumnsContextMenuItem, "selectColumnsContextMenuItem");
            this.selectColumnsContextMenuItem.Tag = "7";
            this.selectColumnsContextMenuItem.Click += new System.EventHandler(this.selectColumnsContextMenuItem_Click);
            // 
            // dataBindingSource
            // 
            this.dataBindingSource.DataSource = typeof(Drarorix.Configuration.Machine.LogicalDriveInfo);
            // 
            // logicalDrvBindingNavigator
            // 
            this.logicalDrvBindingNavigator.AddNewItem = null;
            this.logicalDrvBindingNavigator.BindingSource = this.dataBindingSource;
            this.logicalDrvBindingNavigator.ContextMenuStrip = this.filterBarContextMenu;
            this.logicalDrvBindingNavigator.CountItem = null;
            this.logicalDrvBindingNavigator.DeleteItem = null;
            resources.ApplyResources(this.logicalDrvBindingNavigator, "logicalDrvBindingNavigator");
            this.logicalDrvBindingNavigator.Items.AddRange(new ToolStripItem[] {
            this.filterLbl,
            this.toolStripSeparator9,
            this.fixedDrvFilterBtn,
            this.netDrvFilterBtn,
            this.opticalDrvFilterBtn,
            this.ramDrvFilterBtn,
            this.removableDrvFilterBtn});
            this.logicalDrvBindingNavigator.MoveFirstItem = null;
            this.logicalDrvBindingNavigator.MoveLastItem = null;
            this.logicalDrvBindingNavigator.MoveNextItem = null;
            this.logicalDrvBindingNavigator.MovePreviousItem = null;
            this.logicalDrvBindingNavigator.Name = "logicalDrvBindingNavigator";
            this.logicalDrvBindingNavigator.PositionItem = null;
            this.logicalDrvBindingNavigator.Stretch = true;
            this.logicalDrvBindingNavigator.VisibleChanged += new System.EventHandler(this.logicalDrvBindingNavigator_VisibleChanged);
            this.logicalDrvBindingNavigator.ParentChanged += new System.EventHandler(this.filterToolStrip_ParentChanged);
            // 
            // filterBarContextMenu
            // 
            resources.ApplyResources(this.filterBarContextMenu, "filterBarContextMenu");
            this.filterBarContextMenu.Items.AddRange(new ToolStripItem[] {
            this.textImagesToolStripMenuItem,
            this.textOnlyToolStripMenuItem,
            this.imagesOnlyToolStripMenuItem,
            this.toolStripSeparator8,
            this.showToolbarContextMenuItem});
            this.filterBarContextMenu.Name = "filterBarContextMenu";
            // 
            // textImagesToolStripMenuItem
            // 
            this.textImagesToolStripMenuItem.Name = "textImagesToolStripMenuItem";
            resources.ApplyResources(this.textImagesToolStripMenuItem, "textImagesToolStripMenuItem");
            this.textImagesToolStripMenuItem.Tag = "3";
            this.textImagesToolStripMenuItem.Click += new System.EventHandler(this.toolbarDisplayToolStripMenuItem_CheckedChanged);
            // 
            // textOnlyToolStripMenuItem
            // 
            this.textOnlyToolStripMenuItem.Name = "textOnlyToolStripMenuItem";
            resources.ApplyResources(this.textOnlyToolStripMenuItem, "textOnlyToolStripMenuItem");
            this.textOnlyToolStripMenuItem.Tag = "1";
            this.textOnlyToolStripMenuItem.Click += new System.EventHandler(this.toolbarDisplayToolStripMenuItem_CheckedChanged);
            // 
            // imagesOnlyToolStripMenuItem
            // 
            this.imagesOnlyToolStripMenuItem.Name = "imagesOnlyToolStripMenuItem";
            resources.ApplyResources(this.imagesOnlyToolStripMenuItem, "imagesOnlyToolStripMenuItem");
            this.imagesOnlyToolStripMenuItem.Tag = "2";
            this.imagesOnlyToolStripMenuItem.Click += new System.EventHandler(this.toolbarDisplayToolStripMenuItem_CheckedChanged);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // showToolbarContextMenuItem
            // 
            this.showToolbarContextMenuItem.Checked = true;
            this.showToolbarContextMenuItem.CheckState = CheckState.Checked;
            this.showToolbarContextMenuItem.Name = "showToolbarContextMenuItem";
            resources.ApplyResources(this.showToolbarContextMenuItem, "showToolbarContextMenuItem");
            this.showToolbarContextMenuItem.Click += new System.EventHandler(this.showToolbarContextMenuItem_Click);
            // 
            // filterLbl
            // 
            resources.ApplyResources(this.filterLbl, "filterLbl");
            this.filterLbl.Image = global::Drarorix.SystemNucleus.Properties.Resources.filter;
            this.filterLbl.Name = "filterLbl";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // fixedDrvFilterBtn
            // 
            this.fixedDrvFilterBtn.Checked = true;
            this.fixedDrvFilterBtn.CheckOnClick = true;
            this.fixedDrvFilterBtn.CheckState = CheckState.Checked;
            resources.ApplyResources(this.fixedDrvFilterBtn, "fixedDrvFilterBtn");
            this.fixedDrvFilterBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.drive;
            this.fixedDrvFilterBtn.Margin = new Padding(1, 1, 0, 2);
            this.fixedDrvFilterBtn.Name = "fixedDrvFilterBtn";
            this.fixedDrvFilterBtn.Tag = "3";
            this.fixedDrvFilterBtn.CheckedChanged += new System.EventHandler(this.DrvFilterBtn_CheckedChanged);
            this.fixedDrvFilterBtn.DisplayStyleChanged += new System.EventHandler(this.fixedDrvFilterBtn_DisplayStyleChanged);
            // 
            // netDrvFilterBtn
            // 
            this.netDrvFilterBtn.Checked = true;
            this.netDrvFilterBtn.CheckOnClick = true;
            this.netDrvFilterBtn.CheckState = CheckState.Checked;
            resources.ApplyResources(this.netDrvFilterBtn, "netDrvFilterBtn");
            this.netDrvFilterBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.drive_network;
            this.netDrvFilterBtn.Margin = new Padding(1, 1, 0, 2);
            this.netDrvFilterBtn.Name = "netDrvFilterBtn";
            this.netDrvFilterBtn.Tag = "4";
            this.netDrvFilterBtn.CheckedChanged += new System.EventHandler(this.DrvFilterBtn_CheckedChanged);
            // 
            // opticalDrvFilterBtn
            // 
            this.opticalDrvFilterBtn.Checked = true;
            this.opticalDrvFilterBtn.CheckOnClick = true;
            this.opticalDrvFilterBtn.CheckState = CheckState.Checked;
            resources.ApplyResources(this.opticalDrvFilterBtn, "opticalDrvFilterBtn");
            this.opticalDrvFilterBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.drive_cd;
            this.opticalDrvFilterBtn.Margin = new Padding(1, 1, 0, 2);
            this.opticalDrvFilterBtn.Name = "opticalDrvFilterBtn";
            this.opticalDrvFilterBtn.Tag = "5";
            this.opticalDrvFilterBtn.CheckedChanged += new System.EventHandler(this.DrvFilterBtn_CheckedChanged);
            // 
            // ramDrvFilterBtn
            // 
            this.ramDrvFilterBtn.Checked = true;
            this.ramDrvFilterBtn.CheckOnClick = true;
            this.ramDrvFilterBtn.CheckState = CheckState.Checked;
            resources.ApplyResources(this.ramDrvFilterBtn, "ramDrvFilterBtn");
            this.ramDrvFilterBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.memory;
            this.ramDrvFilterBtn.Margin = new Padding(1, 1, 0, 2);
            this.ramDrvFilterBtn.Name = "ramDrvFilterBtn";
            this.ramDrvFilterBtn.Tag = "6";
            this.ramDrvFilterBtn.CheckedChanged += new System.EventHandler(this.DrvFilterBtn_CheckedChanged);
            // 
            // removableDrvFilterBtn
            // 
            this.removableDrvFilterBtn.Checked = true;
            this.removableDrvFilterBtn.CheckOnClick = true;
            this.removableDrvFilterBtn.CheckState = CheckState.Checked;
            resources.ApplyResources(this.removableDrvFilterBtn, "removableDrvFilterBtn");
            this.removableDrvFilterBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.usbpendrive_unmount;
            this.removableDrvFilterBtn.Margin = new Padding(1, 1, 0, 2);
            this.removableDrvFilterBtn.Name = "removableDrvFilterBtn";
            this.removableDrvFilterBtn.Tag = "2";
            this.removableDrvFilterBtn.CheckedChanged += new System.EventHandler(this.DrvFilterBtn_CheckedChanged);
            // 
            // volumeToolStripContainer.ContentPanel
            // 
            this.volumeToolStripContainer.ContentPanel.Controls.Add(this.volSplitContainer);
            resources.ApplyResources(this.volumeToolStripContainer.ContentPanel, "volumeToolStripContainer.ContentPanel");
            resources.ApplyResources(this.volumeToolStripContainer, "volumeToolStripContainer");
            this.volumeToolStripContainer.Name = "volumeToolStripContainer";
            // 
            // volumeToolStripContainer.TopToolStripPanel
            // 
            this.volumeToolStripContainer.TopToolStripPanel.Controls.Add(this.volumeToolStrip);
            // 
            // volSplitContainer
            // 
            this.volSplitContainer.Cursor = Cursors.Default;
            resources.ApplyResources(this.volSplitContainer, "volSplitContainer");
            this.volSplitContainer.Name = "volSplitContainer";
            // 
            // volSplitContainer.Panel1
            // 
            this.volSplitContainer.Panel1.Controls.Add(this.volAnalysisSplitContainer);
            this.volSplitContainer.Panel1.Controls.Add(this.volSeparator);
            // 
            // volSplitContainer.Panel2
            // 
            this.volSplitContainer.Panel2.Controls.Add(this.defragHeaderGrp);
            this.volSplitContainer.Panel2.Controls.Add(this.chkDskHeaderGrp);
            this.volSplitContainer.Panel2.Controls.Add(this.recycleHeaderGrp);
            this.volSplitContainer.Panel2.Controls.Add(this.analysisHeaderGrp);
            this.volSplitContainer.Panel2.Controls.Add(this.volTaskHeader);
            this.volSplitContainer.Resize += new EventHandler(this.volSplitContainer_Resize);
            // 
            // volAnalysisSplitContainer
            // 
            this.volAnalysisSplitContainer.Cursor = Cursors.Default;
            resources.ApplyResources(this.volAnalysisSplitContainer, "volAnalysisSplitContainer");
            this.volAnalysisSplitContainer.Name = "volAnalysisSplitContainer";
            // 
            // volAnalysisSplitContainer.Panel1
            // 
            this.volAnalysisSplitContainer.Panel1.Controls.Add(this.volumeDataGrid);
            // 
            // volAnalysisSplitContainer.Panel2
            // 
            this.volAnalysisSplitContainer.Panel2.Controls.Add(this.analysisReportGrp);
            // 
            // volumeDataGrid
            // 
            this.volumeDataGrid.AllowUserToAddRows = false;
            this.volumeDataGrid.AllowUserToDeleteRows = false;
            this.volumeDataGrid.AllowUserToOrderColumns = true;
            this.volumeDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(236)))), ((int)(((byte)(248)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.White;
            this.volumeDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle9;
            this.volumeDataGrid.AutoGenerateColumns = false;
            resources.ApplyResources(this.volumeDataGrid, "volumeDataGrid");
            this.volumeDataGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn1,
            this.driveLetterDataGridViewTextBoxColumn1,
            this.labelDataGridViewTextBoxColumn,
            this.serialNumberDataGridViewTextBoxColumn,
            this.deviceIdDataGridViewTextBoxColumn1,
            this.sizeDataGridViewTextBoxColumn1,
            this.freeSpaceDataGridViewTextBoxColumn,
            this.percentFreeSpaceDataGridViewTextBoxColumn,
            this.fileSystemDataGridViewTextBoxColumn,
            this.blockSizeDataGridViewTextBoxColumn1,
            this.machineNameDataGridViewTextBoxColumn1,
            this.captionDataGridViewTextBoxColumn,
            this.logicalDriveTypeDataGridViewTextBoxColumn,
            this.maxFileNameLengthDataGridViewTextBoxColumn1,
            this.autoMountDataGridViewCheckBoxColumn1,
            this.bootVolumeDataGridViewCheckBoxColumn1,
            this.systemVolumeDataGridViewCheckBoxColumn1,
            this.pageFilePresentDataGridViewCheckBoxColumn1,
            this.isCompressedDataGridViewCheckBoxColumn,
            this.indexingEnabledDataGridViewCheckBoxColumn1,
            this.supportsCompressionDataGridViewCheckBoxColumn,
            this.supportsDiskQuotasDataGridViewCheckBoxColumn});
            this.volumeDataGrid.ContextMenuStrip = this.volumeContextMenu;
            this.volumeDataGrid.DataSource = this.volumeBindingSource;
            this.volumeDataGrid.HideOuterBorders = true;
            this.volumeDataGrid.Name = "volumeDataGrid";
            this.volumeDataGrid.ReadOnly = true;
            this.volumeDataGrid.RowHeadersVisible = false;
            this.volumeDataGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.White;
            this.volumeDataGrid.RowsDefaultCellStyle = dataGridViewCellStyle10;
            this.volumeDataGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.volumeDataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.volumeDataGrid.ShowCellErrors = false;
            this.volumeDataGrid.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlAlternate;
            this.volumeDataGrid.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.volumeDataGrid.StateNormal.HeaderRow.Content.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.volumeDataGrid.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
            this.volumeDataGrid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.volumeDataGrid_ColumnHeaderMouseClick);
            this.volumeDataGrid.CellMouseDown += new DataGridViewCellMouseEventHandler(this.volumeDataGrid_CellMouseDown);
            this.volumeDataGrid.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(this.driveDataGrid_ColumnSettingChanged);
            this.volumeDataGrid.ColumnStateChanged += new DataGridViewColumnStateChangedEventHandler(this.driveDataGrid_ColumnStateChanged);
            this.volumeDataGrid.DataError += new DataGridViewDataErrorEventHandler(this.volumeDataGrid_DataError);
            this.volumeDataGrid.KeyPress += new KeyPressEventHandler(this.volumeDataGrid_KeyPress);
            this.volumeDataGrid.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.driveDataGrid_ColumnSettingChanged);
            this.volumeDataGrid.SelectionChanged += new EventHandler(this.volumeDataGrid_SelectionChanged);
            this.volumeDataGrid.ColumnAdded += new DataGridViewColumnEventHandler(this.driveDataGrid_ColumnSettingChanged);
            this.volumeDataGrid.ColumnRemoved += new DataGridViewColumnEventHandler(this.driveDataGrid_ColumnSettingChanged);
            // 
            // nameDataGridViewTextBoxColumn1
            // 
            this.nameDataGridViewTextBoxColumn1.DataPropertyName = defaultPhysicalSortPropertyName;
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn1, "nameDataGridViewTextBoxColumn1");
            this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
            this.nameDataGridViewTextBoxColumn1.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // driveLetterDataGridViewTextBoxColumn1
            // 
            this.driveLetterDataGridViewTextBoxColumn1.DataPropertyName = defaultVolumeSortPropertyName;
            resources.ApplyResources(this.driveLetterDataGridViewTextBoxColumn1, "driveLetterDataGridViewTextBoxColumn1");
            this.driveLetterDataGridViewTextBoxColumn1.Name = "driveLetterDataGridViewTextBoxColumn1";
            this.driveLetterDataGridViewTextBoxColumn1.ReadOnly = true;
            this.driveLetterDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // labelDataGridViewTextBoxColumn
            // 
            this.labelDataGridViewTextBoxColumn.DataPropertyName = "Label";
            resources.ApplyResources(this.labelDataGridViewTextBoxColumn, "labelDataGridViewTextBoxColumn");
            this.labelDataGridViewTextBoxColumn.Name = "labelDataGridViewTextBoxColumn";
            this.labelDataGridViewTextBoxColumn.ReadOnly = true;
            this.labelDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // serialNumberDataGridViewTextBoxColumn
            // 
            this.serialNumberDataGridViewTextBoxColumn.DataPropertyName = "SerialNumber";
            resources.ApplyResources(this.serialNumberDataGridViewTextBoxColumn, "serialNumberDataGridViewTextBoxColumn");
            this.serialNumberDataGridViewTextBoxColumn.Name = "serialNumberDataGridViewTextBoxColumn";
            this.serialNumberDataGridViewTextBoxColumn.ReadOnly = true;
            this.serialNumberDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // deviceIdDataGridViewTextBoxColumn1
            // 
            this.deviceIdDataGridViewTextBoxColumn1.DataPropertyName = "DeviceId";
            resources.ApplyResources(this.deviceIdDataGridViewTextBoxColumn1, "deviceIdDataGridViewTextBoxColumn1");
            this.deviceIdDataGridViewTextBoxColumn1.Name = "deviceIdDataGridViewTextBoxColumn1";
            this.deviceIdDataGridViewTextBoxColumn1.ReadOnly = true;
            this.deviceIdDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // sizeDataGridViewTextBoxColumn1
            // 
            this.sizeDataGridViewTextBoxColumn1.DataPropertyName = "Size";
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N0";
            this.sizeDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.sizeDataGridViewTextBoxColumn1, "sizeDataGridViewTextBoxColumn1");
            this.sizeDataGridViewTextBoxColumn1.Name = "sizeDataGridViewTextBoxColumn1";
            this.sizeDataGridViewTextBoxColumn1.ReadOnly = true;
            this.sizeDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // freeSpaceDataGridViewTextBoxColumn
            // 
            this.freeSpaceDataGridViewTextBoxColumn.DataPropertyName = "FreeSpace";
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N0";
            this.freeSpaceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.freeSpaceDataGridViewTextBoxColumn, "freeSpaceDataGridViewTextBoxColumn");
            this.freeSpaceDataGridViewTextBoxColumn.Name = "freeSpaceDataGridViewTextBoxColumn";
            this.freeSpaceDataGridViewTextBoxColumn.ReadOnly = true;
            this.freeSpaceDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // percentFreeSpaceDataGridViewTextBoxColumn
            // 
            this.percentFreeSpaceDataGridViewTextBoxColumn.DataPropertyName = "PercentFreeSpace";
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.Format = "N2";
            this.percentFreeSpaceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.percentFreeSpaceDataGridViewTextBoxColumn, "percentFreeSpaceDataGridViewTextBoxColumn");
            this.percentFreeSpaceDataGridViewTextBoxColumn.Name = "percentFreeSpaceDataGridViewTextBoxColumn";
            this.percentFreeSpaceDataGridViewTextBoxColumn.ReadOnly = true;
            this.percentFreeSpaceDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // fileSystemDataGridViewTextBoxColumn
            // 
            this.fileSystemDataGridViewTextBoxColumn.DataPropertyName = "FileSystem";
            resources.ApplyResources(this.fileSystemDataGridViewTextBoxColumn, "fileSystemDataGridViewTextBoxColumn");
            this.fileSystemDataGridViewTextBoxColumn.Name = "fileSystemDataGridViewTextBoxColumn";
            this.fileSystemDataGridViewTextBoxColumn.ReadOnly = true;
            this.fileSystemDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // blockSizeDataGridViewTextBoxColumn1
            // 
            this.blockSizeDataGridViewTextBoxColumn1.DataPropertyName = "BlockSize";
            dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.Format = "N0";
            this.blockSizeDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle14;
            resources.ApplyResources(this.blockSizeDataGridViewTextBoxColumn1, "blockSizeDataGridViewTextBoxColumn1");
            this.blockSizeDataGridViewTextBoxColumn1.Name = "blockSizeDataGridViewTextBoxColumn1";
            this.blockSizeDataGridViewTextBoxColumn1.ReadOnly = true;
            this.blockSizeDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // machineNameDataGridViewTextBoxColumn1
            // 
            this.machineNameDataGridViewTextBoxColumn1.DataPropertyName = "MachineName";
            resources.ApplyResources(this.machineNameDataGridViewTextBoxColumn1, "machineNameDataGridViewTextBoxColumn1");
            this.machineNameDataGridViewTextBoxColumn1.Name = "machineNameDataGridViewTextBoxColumn1";
            this.machineNameDataGridViewTextBoxColumn1.ReadOnly = true;
            this.machineNameDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // captionDataGridViewTextBoxColumn
            // 
            this.captionDataGridViewTextBoxColumn.DataPropertyName = "Caption";
            resources.ApplyResources(this.captionDataGridViewTextBoxColumn, "captionDataGridViewTextBoxColumn");
            this.captionDataGridViewTextBoxColumn.Name = "captionDataGridViewTextBoxColumn";
            this.captionDataGridViewTextBoxColumn.ReadOnly = true;
            this.captionDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // logicalDriveTypeDataGridViewTextBoxColumn
            // 
            this.logicalDriveTypeDataGridViewTextBoxColumn.DataPropertyName = "LogicalDriveType";
            resources.ApplyResources(this.logicalDriveTypeDataGridViewTextBoxColumn, "logicalDriveTypeDataGridViewTextBoxColumn");
            this.logicalDriveTypeDataGridViewTextBoxColumn.Name = "logicalDriveTypeDataGridViewTextBoxColumn";
            this.logicalDriveTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.logicalDriveTypeDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // maxFileNameLengthDataGridViewTextBoxColumn1
            // 
            this.maxFileNameLengthDataGridViewTextBoxColumn1.DataPropertyName = "MaxFileNameLength";
            dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.Format = "N0";
            this.maxFileNameLengthDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle15;
            resources.ApplyResources(this.maxFileNameLengthDataGridViewTextBoxColumn1, "maxFileNameLengthDataGridViewTextBoxColumn1");
            this.maxFileNameLengthDataGridViewTextBoxColumn1.Name = "maxFileNameLengthDataGridViewTextBoxColumn1";
            this.maxFileNameLengthDataGridViewTextBoxColumn1.ReadOnly = true;
            this.maxFileNameLengthDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // autoMountDataGridViewCheckBoxColumn1
            // 
            this.autoMountDataGridViewCheckBoxColumn1.DataPropertyName = "AutoMount";
            dataGridViewCellStyle16.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle16.NullValue = false;
            this.autoMountDataGridViewCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle16;
            this.autoMountDataGridViewCheckBoxColumn1.FalseValue = null;
            this.autoMountDataGridViewCheckBoxColumn1.FillWeight = 50F;
            resources.ApplyResources(this.autoMountDataGridViewCheckBoxColumn1, "autoMountDataGridViewCheckBoxColumn1");
            this.autoMountDataGridViewCheckBoxColumn1.IndeterminateValue = null;
            this.autoMountDataGridViewCheckBoxColumn1.Name = "autoMountDataGridViewCheckBoxColumn1";
            this.autoMountDataGridViewCheckBoxColumn1.ReadOnly = true;
            this.autoMountDataGridViewCheckBoxColumn1.Resizable = DataGridViewTriState.True;
            this.autoMountDataGridViewCheckBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.autoMountDataGridViewCheckBoxColumn1.TrueValue = null;
            // 
            // bootVolumeDataGridViewCheckBoxColumn1
            // 
            this.bootVolumeDataGridViewCheckBoxColumn1.DataPropertyName = "BootVolume";
            dataGridViewCellStyle17.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle17.NullValue = false;
            this.bootVolumeDataGridViewCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle17;
            this.bootVolumeDataGridViewCheckBoxColumn1.FalseValue = null;
            this.bootVolumeDataGridViewCheckBoxColumn1.FillWeight = 50F;
            resources.ApplyResources(this.bootVolumeDataGridViewCheckBoxColumn1, "bootVolumeDataGridViewCheckBoxColumn1");
            this.bootVolumeDataGridViewCheckBoxColumn1.IndeterminateValue = null;
            this.bootVolumeDataGridViewCheckBoxColumn1.Name = "bootVolumeDataGridViewCheckBoxColumn1";
            this.bootVolumeDataGridViewCheckBoxColumn1.ReadOnly = true;
            this.bootVolumeDataGridViewCheckBoxColumn1.Resizable = DataGridViewTriState.True;
            this.bootVolumeDataGridViewCheckBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.bootVolumeDataGridViewCheckBoxColumn1.TrueValue = null;
            // 
            // systemVolumeDataGridViewCheckBoxColumn1
            // 
            this.systemVolumeDataGridViewCheckBoxColumn1.DataPropertyName = "SystemVolume";
            dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.NullValue = false;
            this.systemVolumeDataGridViewCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle18;
            this.systemVolumeDataGridViewCheckBoxColumn1.FalseValue = null;
            resources.ApplyResources(this.systemVolumeDataGridViewCheckBoxColumn1, "systemVolumeDataGridViewCheckBoxColumn1");
            this.systemVolumeDataGridViewCheckBoxColumn1.IndeterminateValue = null;
            this.systemVolumeDataGridViewCheckBoxColumn1.Name = "systemVolumeDataGridViewCheckBoxColumn1";
            this.systemVolumeDataGridViewCheckBoxColumn1.ReadOnly = true;
            this.systemVolumeDataGridViewCheckBoxColumn1.Resizable = DataGridViewTriState.True;
            this.systemVolumeDataGridViewCheckBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.systemVolumeDataGridViewCheckBoxColumn1.TrueValue = null;
            // 
            // pageFilePresentDataGridViewCheckBoxColumn1
            // 
            this.pageFilePresentDataGridViewCheckBoxColumn1.DataPropertyName = "PageFilePresent";
            dataGridViewCellStyle19.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.NullValue = false;
            this.pageFilePresentDataGridViewCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle19;
            this.pageFilePresentDataGridViewCheckBoxColumn1.FalseValue = null;
            resources.ApplyResources(this.pageFilePresentDataGridViewCheckBoxColumn1, "pageFilePresentDataGridViewCheckBoxColumn1");
            this.pageFilePresentDataGridViewCheckBoxColumn1.IndeterminateValue = null;
            this.pageFilePresentDataGridViewCheckBoxColumn1.Name = "pageFilePresentDataGridViewCheckBoxColumn1";
            this.pageFilePresentDataGridViewCheckBoxColumn1.ReadOnly = true;
            this.pageFilePresentDataGridViewCheckBoxColumn1.Resizable = DataGridViewTriState.True;
            this.pageFilePresentDataGridViewCheckBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.pageFilePresentDataGridViewCheckBoxColumn1.TrueValue = null;
            // 
            // isCompressedDataGridViewCheckBoxColumn
            // 
            this.isCompressedDataGridViewCheckBoxColumn.DataPropertyName = "IsCompressed";
            dataGridViewCellStyle20.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle20.NullValue = false;
            this.isCompressedDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle20;
            this.isCompressedDataGridViewCheckBoxColumn.FalseValue = null;
            this.isCompressedDataGridViewCheckBoxColumn.FillWeight = 50F;
            resources.ApplyResources(this.isCompressedDataGridViewCheckBoxColumn, "isCompressedDataGridViewCheckBoxColumn");
            this.isCompressedDataGridViewCheckBoxColumn.IndeterminateValue = null;
            this.isCompressedDataGridViewCheckBoxColumn.Name = "isCompressedDataGridViewCheckBoxColumn";
            this.isCompressedDataGridViewCheckBoxColumn.ReadOnly = true;
            this.isCompressedDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.isCompressedDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.isCompressedDataGridViewCheckBoxColumn.TrueValue = null;
            // 
            // indexingEnabledDataGridViewCheckBoxColumn1
            // 
            this.indexingEnabledDataGridViewCheckBoxColumn1.DataPropertyName = "IndexingEnabled";
            dataGridViewCellStyle21.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle21.NullValue = false;
            this.indexingEnabledDataGridViewCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle21;
            this.indexingEnabledDataGridViewCheckBoxColumn1.FalseValue = null;
            resources.ApplyResources(this.indexingEnabledDataGridViewCheckBoxColumn1, "indexingEnabledDataGridViewCheckBoxColumn1");
            this.indexingEnabledDataGridViewCheckBoxColumn1.IndeterminateValue = null;
            this.indexingEnabledDataGridViewCheckBoxColumn1.Name = "indexingEnabledDataGridViewCheckBoxColumn1";
            this.indexingEnabledDataGridViewCheckBoxColumn1.ReadOnly = true;
            this.indexingEnabledDataGridViewCheckBoxColumn1.Resizable = DataGridViewTriState.True;
            this.indexingEnabledDataGridViewCheckBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.indexingEnabledDataGridViewCheckBoxColumn1.TrueValue = null;
            // 
            // supportsCompressionDataGridViewCheckBoxColumn
            // 
            this.supportsCompressionDataGridViewCheckBoxColumn.DataPropertyName = "SupportsCompression";
            dataGridViewCellStyle22.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle22.NullValue = false;
            this.supportsCompressionDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle22;
            this.supportsCompressionDataGridViewCheckBoxColumn.FalseValue = null;
            this.supportsCompressionDataGridViewCheckBoxColumn.FillWeight = 50F;
            resources.ApplyResources(this.supportsCompressionDataGridViewCheckBoxColumn, "supportsCompressionDataGridViewCheckBoxColumn");
            this.supportsCompressionDataGridViewCheckBoxColumn.IndeterminateValue = null;
            this.supportsCompressionDataGridViewCheckBoxColumn.Name = "supportsCompressionDataGridViewCheckBoxColumn";
            this.supportsCompressionDataGridViewCheckBoxColumn.ReadOnly = true;
            this.supportsCompressionDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.supportsCompressionDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.supportsCompressionDataGridViewCheckBoxColumn.TrueValue = null;
            // 
            // supportsDiskQuotasDataGridViewCheckBoxColumn
            // 
            this.supportsDiskQuotasDataGridViewCheckBoxColumn.DataPropertyName = "SupportsDiskQuotas";
            dataGridViewCellStyle23.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle23.NullValue = false;
            this.supportsDiskQuotasDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle23;
            this.supportsDiskQuotasDataGridViewCheckBoxColumn.FalseValue = null;
            this.supportsDiskQuotasDataGridViewCheckBoxColumn.FillWeight = 50F;
            resources.ApplyResources(this.supportsDiskQuotasDataGridViewCheckBoxColumn, "supportsDiskQuotasDataGridViewCheckBoxColumn");
            this.supportsDiskQuotasDataGridViewCheckBoxColumn.IndeterminateValue = null;
            this.supportsDiskQuotasDataGridViewCheckBoxColumn.Name = "supportsDiskQuotasDataGridViewCheckBoxColumn";
            this.supportsDiskQuotasDataGridViewCheckBoxColumn.ReadOnly = true;
            this.supportsDiskQuotasDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.supportsDiskQuotasDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.supportsDiskQuotasDataGridViewCheckBoxColumn.TrueValue = null;
            // 
            // volumeContextMenu
            // 
            resources.ApplyResources(this.volumeContextMenu, "volumeContextMenu");
            this.volumeContextMenu.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem1,
            this.defragAnalysisToolStripMenuItem,
            this.toolStripMenuItem2,
            this.defragmentToolStripMenuItem,
            this.toolStripSeparator7,
            this.editRecycleBinToolStripMenuItem,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripSeparator4,
            this.showVolumeSizeValuesInToolStripMenuItem,
            this.showVolumeBarToolStripMenuItem,
            this.volAutoSizeColumnsToolStripMenuItem,
            this.toolStripMenuItem5});
            this.volumeContextMenu.Name = "processContextMenu";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = global::Drarorix.SystemNucleus.Properties.Resources.refresh;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // defragAnalysisToolStripMenuItem
            // 
            this.defragAnalysisToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.chart_bar;
            this.defragAnalysisToolStripMenuItem.Name = "defragAnalysisToolStripMenuItem";
            resources.ApplyResources(this.defragAnalysisToolStripMenuItem, "defragAnalysisToolStripMenuItem");
            this.defragAnalysisToolStripMenuItem.Click += new System.EventHandler(this.DefragAnalysisBtnClick);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Image = global::Drarorix.SystemNucleus.Properties.Resources.drive_magnify;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Click += new System.EventHandler(this.volCheckDskBtn_Click);
            // 
            // defragmentToolStripMenuItem
            // 
            this.defragmentToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.bricks;
            this.defragmentToolStripMenuItem.Name = "defragmentToolStripMenuItem";
            resources.ApplyResources(this.defragmentToolStripMenuItem, "defragmentToolStripMenuItem");
            this.defragmentToolStripMenuItem.Click += new System.EventHandler(this.DefragBtnClick);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // editRecycleBinToolStripMenuItem
            // 
            this.editRecycleBinToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.bin1;
            this.editRecycleBinToolStripMenuItem.Name = "editRecycleBinToolStripMenuItem";
            resources.ApplyResources(this.editRecycleBinToolStripMenuItem, "editRecycleBinToolStripMenuItem");
            this.editRecycleBinToolStripMenuItem.Click += new System.EventHandler(this.editRecycleBinToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Image = global::Drarorix.SystemNucleus.Properties.Resources.folder_explore;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // toolStripMenuItem4
            // 
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            this.toolStripMenuItem4.Image = global::Drarorix.SystemNucleus.Properties.Resources.page_magnify;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // showVolumeSizeValuesInToolStripMenuItem
            // 
            this.showVolumeSizeValuesInToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.sort_number;
            this.showVolumeSizeValuesInToolStripMenuItem.Name = "showVolumeSizeValuesInToolStripMenuItem";
            resources.ApplyResources(this.showVolumeSizeValuesInToolStripMenuItem, "showVolumeSizeValuesInToolStripMenuItem");
            // 
            // showVolumeBarToolStripMenuItem
            // 
            this.showVolumeBarToolStripMenuItem.CheckOnClick = true;
            this.showVolumeBarToolStripMenuItem.Name = "showVolumeBarToolStripMenuItem";
            resources.ApplyResources(this.showVolumeBarToolStripMenuItem, "showVolumeBarToolStripMenuItem");
            this.showVolumeBarToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showVolumeBarToolStripMenuItem_CheckedChanged);
            // 
            // volAutoSizeColumnsToolStripMenuItem
            // 
            this.volAutoSizeColumnsToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.layout_3;
            this.volAutoSizeColumnsToolStripMenuItem.Name = "volAutoSizeColumnsToolStripMenuItem";
            resources.ApplyResources(this.volAutoSizeColumnsToolStripMenuItem, "volAutoSizeColumnsToolStripMenuItem");
            this.volAutoSizeColumnsToolStripMenuItem.Click += new System.EventHandler(this.volAutoSizeColumnsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Image = global::Drarorix.SystemNucleus.Properties.Resources.columns;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Tag = "8";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.selectColumnsContextMenuItem_Click);
            // 
            // volumeBindingSource
            // 
            this.volumeBindingSource.DataSource = typeof(Drarorix.Configuration.Machine.StorageVolume);
            // 
            // analysisReportGrp
            // 
            resources.ApplyResources(this.analysisReportGrp, "analysisReportGrp");
            this.analysisReportGrp.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.analysisCollapseBtn});
            this.analysisReportGrp.Collapsed = true;
            this.analysisReportGrp.HeaderVisibleSecondary = false;
            this.analysisReportGrp.Name = "analysisReportGrp";
            // 
            // analysisReportGrp.Panel
            // 
            resources.ApplyResources(this.analysisReportGrp.Panel, "analysisReportGrp.Panel");
            this.analysisReportGrp.ValuesPrimary.Heading = resources.GetString("analysisReportGrp.ValuesPrimary.Heading");
            this.analysisReportGrp.ValuesPrimary.Image = global::Drarorix.SystemNucleus.Properties.Resources.chart_bar;
            // 
            // analysisCollapseBtn
            // 
            this.analysisCollapseBtn.UniqueName = "99D9C0EC374B41FFA18C6AF104EEA5BC";
            this.analysisCollapseBtn.Click += new System.EventHandler(this.analysisCollapseBtn_Click);
            // 
            // volSeparator
            // 
            resources.ApplyResources(this.volSeparator, "volSeparator");
            this.volSeparator.Name = "volSeparator";
            this.volSeparator.Click += new System.EventHandler(this.volSeparator_Click);
            // 
            // defragHeaderGrp
            // 
            resources.ApplyResources(this.defragHeaderGrp, "defragHeaderGrp");
            this.defragHeaderGrp.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecDefragHeaderGrp});
            this.defragHeaderGrp.Collapsed = true;
            this.defragHeaderGrp.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.defragHeaderGrp.HeaderVisibleSecondary = false;
            this.defragHeaderGrp.Name = "defragHeaderGrp";
            this.defragHeaderGrp.ValuesPrimary.Heading = resources.GetString("defragHeaderGrp.ValuesPrimary.Heading");
            this.defragHeaderGrp.ValuesPrimary.Image = global::Drarorix.SystemNucleus.Properties.Resources.bricks;
            // 
            // buttonSpecDefragHeaderGrp
            // 
            this.buttonSpecDefragHeaderGrp.UniqueName = "750B946CE64140FFFAB766CF539B6466";
            this.buttonSpecDefragHeaderGrp.Click += new System.EventHandler(this.buttonSpecToggleShowHeaderGrp_Click);
            // 
            // chkDskHeaderGrp
            // 
            resources.ApplyResources(this.chkDskHeaderGrp, "chkDskHeaderGrp");
            this.chkDskHeaderGrp.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecChkDskHeaderGrp});
            this.chkDskHeaderGrp.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.chkDskHeaderGrp.HeaderVisibleSecondary = false;
            this.chkDskHeaderGrp.Name = "chkDskHeaderGrp";
            // 
            // chkDskHeaderGrp.Panel
            // 
            resources.ApplyResources(this.chkDskHeaderGrp.Panel, "chkDskHeaderGrp.Panel");
            this.chkDskHeaderGrp.Panel.Controls.Add(this.chkDskResultGrp);
            this.chkDskHeaderGrp.Panel.Controls.Add(this.chkDiskRunTaskBtn);
            this.chkDskHeaderGrp.Panel.Controls.Add(this.chkDskOptionGrp);
            this.chkDskHeaderGrp.Panel.Controls.Add(this.chkDiskSelectLbl);
            this.chkDskHeaderGrp.ValuesPrimary.Heading = resources.GetString("chkDskHeaderGrp.ValuesPrimary.Heading");
            this.chkDskHeaderGrp.ValuesPrimary.Image = global::Drarorix.SystemNucleus.Properties.Resources.drive_magnify;
            // 
            // buttonSpecChkDskHeaderGrp
            // 
            this.buttonSpecChkDskHeaderGrp.UniqueName = "9CE2CB3A31A544F6DAAD21970494CCEC";
            this.buttonSpecChkDskHeaderGrp.Click += new System.EventHandler(this.buttonSpecToggleShowHeaderGrp_Click);
            // 
            // chkDskResultGrp
            // 
            resources.ApplyResources(this.chkDskResultGrp, "chkDskResultGrp");
            this.chkDskResultGrp.Name = "chkDskResultGrp";
            // 
            // chkDskResultGrp.Panel
            // 
            this.chkDskResultGrp.Panel.Controls.Add(this.chkDskResultListView);
            this.chkDskResultGrp.Values.Heading = resources.GetString("chkDskResultGrp.Values.Heading");
            // 
            // chkDskResultListView
            // 
            this.chkDskResultListView.BorderStyle = BorderStyle.None;
            this.chkDskResultListView.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            resources.ApplyResources(this.chkDskResultListView, "chkDskResultListView");
            this.chkDskResultListView.Name = "chkDskResultListView";
            this.chkDskResultListView.Sorting = SortOrder.Ascending;
            this.chkDskResultListView.UseCompatibleStateImageBehavior = false;
            this.chkDskResultListView.View = View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // chkDiskRunTaskBtn
            // 
            resources.ApplyResources(this.chkDiskRunTaskBtn, "chkDiskRunTaskBtn");
            this.chkDiskRunTaskBtn.Name = "chkDiskRunTaskBtn";
            this.chkDiskRunTaskBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.action_go;
            this.chkDiskRunTaskBtn.Values.Text = resources.GetString("chkDiskRunTaskBtn.Values.Text");
            this.chkDiskRunTaskBtn.Click += new System.EventHandler(this.chkDiskRunTaskBtn_Click);
            // 
            // chkDskOptionGrp
            // 
            resources.ApplyResources(this.chkDskOptionGrp, "chkDskOptionGrp");
            this.chkDskOptionGrp.Name = "chkDskOptionGrp";
            // 
            // chkDskOptionGrp.Panel
            // 
            this.chkDskOptionGrp.Panel.Controls.Add(this.chkDiskFixChk);
            this.chkDskOptionGrp.Panel.Controls.Add(this.chkDiskRecoverChk);
            this.chkDskOptionGrp.Panel.Controls.Add(this.chkDskSkipFldrChk);
            this.chkDskOptionGrp.Panel.Controls.Add(this.chkDskForceDismountChk);
            this.chkDskOptionGrp.Panel.Controls.Add(this.chkDskVigorousChk);
            this.chkDskOptionGrp.Panel.Controls.Add(this.chkDskStartupChk);
            this.chkDskOptionGrp.Values.Heading = resources.GetString("chkDskOptionGrp.Values.Heading");
            // 
            // chkDiskFixChk
            // 
            resources.ApplyResources(this.chkDiskFixChk, "chkDiskFixChk");
            this.chkDiskFixChk.BackColor = System.Drawing.Color.Transparent;
            this.chkDiskFixChk.Name = "chkDiskFixChk";
            this.chkDiskFixChk.UseVisualStyleBackColor = false;
            // 
            // chkDiskRecoverChk
            // 
            resources.ApplyResources(this.chkDiskRecoverChk, "chkDiskRecoverChk");
            this.chkDiskRecoverChk.BackColor = System.Drawing.Color.Transparent;
            this.chkDiskRecoverChk.Name = "chkDiskRecoverChk";
            this.chkDiskRecoverChk.UseVisualStyleBackColor = false;
            // 
            // chkDskSkipFldrChk
            // 
            resources.ApplyResources(this.chkDskSkipFldrChk, "chkDskSkipFldrChk");
            this.chkDskSkipFldrChk.BackColor = System.Drawing.Color.Transparent;
            this.chkDskSkipFldrChk.Name = "chkDskSkipFldrChk";
            this.chkDskSkipFldrChk.UseVisualStyleBackColor = false;
            // 
            // chkDskForceDismountChk
            // 
            resources.ApplyResources(this.chkDskForceDismountChk, "chkDskForceDismountChk");
            this.chkDskForceDismountChk.BackColor = System.Drawing.Color.Transparent;
            this.chkDskForceDismountChk.Name = "chkDskForceDismountChk";
            this.chkDskForceDismountChk.UseVisualStyleBackColor = false;
            // 
            // chkDskVigorousChk
            // 
            resources.ApplyResources(this.chkDskVigorousChk, "chkDskVigorousChk");
            this.chkDskVigorousChk.BackColor = System.Drawing.Color.Transparent;
            this.chkDskVigorousChk.Name = "chkDskVigorousChk";
            this.chkDskVigorousChk.UseVisualStyleBackColor = false;
            // 
            // chkDskStartupChk
            // 
            resources.ApplyResources(this.chkDskStartupChk, "chkDskStartupChk");
            this.chkDskStartupChk.BackColor = System.Drawing.Color.Transparent;
            this.chkDskStartupChk.Name = "chkDskStartupChk";
            this.chkDskStartupChk.UseVisualStyleBackColor = false;
            // 
            // chkDiskSelectLbl
            // 
            resources.ApplyResources(this.chkDiskSelectLbl, "chkDiskSelectLbl");
            this.chkDiskSelectLbl.ForeColor = System.Drawing.Color.Red;
            this.chkDiskSelectLbl.Name = "chkDiskSelectLbl";
            // 
            // recycleHeaderGrp
            // 
            resources.ApplyResources(this.recycleHeaderGrp, "recycleHeaderGrp");
            this.recycleHeaderGrp.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecRecycleHeaderGrp});
            this.recycleHeaderGrp.Collapsed = true;
            this.recycleHeaderGrp.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.recycleHeaderGrp.HeaderVisibleSecondary = false;
            this.recycleHeaderGrp.Name = "recycleHeaderGrp";
            // 
            // recycleHeaderGrp.Panel
            // 
            resources.ApplyResources(this.recycleHeaderGrp.Panel, "recycleHeaderGrp.Panel");
            this.recycleHeaderGrp.Panel.Controls.Add(this.recycleCapacityNumericUpDown);
            this.recycleHeaderGrp.Panel.Controls.Add(this.recycleCapacityMaxLbl);
            this.recycleHeaderGrp.Panel.Controls.Add(this.recycleCapacityMinLbl);
            this.recycleHeaderGrp.Panel.Controls.Add(this.recycleBypassChk);
            this.recycleHeaderGrp.Panel.Controls.Add(this.recycleCapacityLbl);
            this.recycleHeaderGrp.Panel.Controls.Add(this.recycleVolumeLbl);
            this.recycleHeaderGrp.Panel.Controls.Add(this.recycleApplyBtn);
            this.recycleHeaderGrp.Panel.Controls.Add(this.recycleCapacityUnitLbl);
            this.recycleHeaderGrp.Panel.Controls.Add(this.recycleResetBtn);
            this.recycleHeaderGrp.Panel.Controls.Add(this.recycleCapacityTrackBar);
            this.recycleHeaderGrp.ValuesPrimary.Heading = resources.GetString("recycleHeaderGrp.ValuesPrimary.Heading");
            this.recycleHeaderGrp.ValuesPrimary.Image = global::Drarorix.SystemNucleus.Properties.Resources.bin1;
            // 
            // buttonSpecRecycleHeaderGrp
            // 
            this.buttonSpecRecycleHeaderGrp.UniqueName = "045B7755485D4DAA32B26145BDB4AF42";
            this.buttonSpecRecycleHeaderGrp.Click += new System.EventHandler(this.buttonSpecToggleShowHeaderGrp_Click);
            // 
            // recycleCapacityNumericUpDown
            // 
            this.recycleCapacityNumericUpDown.DecimalPlaces = 2;
            this.recycleCapacityNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.recycleCapacityNumericUpDown, "recycleCapacityNumericUpDown");
            this.recycleCapacityNumericUpDown.Name = "recycleCapacityNumericUpDown";
            this.recycleCapacityNumericUpDown.ValueChanged += new System.EventHandler(this.recycleCapacityNumericUpDown_ValueChanged);
            // 
            // recycleCapacityMaxLbl
            // 
            resources.ApplyResources(this.recycleCapacityMaxLbl, "recycleCapacityMaxLbl");
            this.recycleCapacityMaxLbl.Name = "recycleCapacityMaxLbl";
            this.recycleCapacityMaxLbl.Values.Text = resources.GetString("recycleCapacityMaxLbl.Values.Text");
            // 
            // recycleCapacityMinLbl
            // 
            resources.ApplyResources(this.recycleCapacityMinLbl, "recycleCapacityMinLbl");
            this.recycleCapacityMinLbl.Name = "recycleCapacityMinLbl";
            this.recycleCapacityMinLbl.Values.Text = resources.GetString("recycleCapacityMinLbl.Values.Text");
            // 
            // recycleBypassChk
            // 
            resources.ApplyResources(this.recycleBypassChk, "recycleBypassChk");
            this.recycleBypassChk.Name = "recycleBypassChk";
            this.recycleBypassChk.Values.Text = resources.GetString("recycleBypassChk.Values.Text");
            this.recycleBypassChk.CheckedChanged += new System.EventHandler(this.recycleBypassChk_CheckedChanged);
            // 
            // recycleCapacityLbl
            // 
            resources.ApplyResources(this.recycleCapacityLbl, "recycleCapacityLbl");
            this.recycleCapacityLbl.Name = "recycleCapacityLbl";
            this.recycleCapacityLbl.Values.Text = resources.GetString("recycleCapacityLbl.Values.Text");
            // 
            // recycleVolumeLbl
            // 
            resources.ApplyResources(this.recycleVolumeLbl, "recycleVolumeLbl");
            this.recycleVolumeLbl.BackColor = System.Drawing.Color.Transparent;
            this.recycleVolumeLbl.Name = "recycleVolumeLbl";
            // 
            // recycleApplyBtn
            // 
            resources.ApplyResources(this.recycleApplyBtn, "recycleApplyBtn");
            this.recycleApplyBtn.Name = "recycleApplyBtn";
            this.recycleApplyBtn.Values.Text = resources.GetString("recycleApplyBtn.Values.Text");
            this.recycleApplyBtn.Click += new System.EventHandler(this.recycleApplyBtn_Click);
            // 
            // recycleCapacityUnitLbl
            // 
            resources.ApplyResources(this.recycleCapacityUnitLbl, "recycleCapacityUnitLbl");
            this.recycleCapacityUnitLbl.Name = "recycleCapacityUnitLbl";
            // 
            // recycleResetBtn
            // 
            resources.ApplyResources(this.recycleResetBtn, "recycleResetBtn");
            this.recycleResetBtn.Name = "recycleResetBtn";
            this.recycleResetBtn.Values.Text = resources.GetString("recycleResetBtn.Values.Text");
            this.recycleResetBtn.Click += new System.EventHandler(this.recycleResetBtn_Click);
            // 
            // recycleCapacityTrackBar
            // 
            resources.ApplyResources(this.recycleCapacityTrackBar, "recycleCapacityTrackBar");
            this.recycleCapacityTrackBar.Name = "recycleCapacityTrackBar";
            this.recycleCapacityTrackBar.TickStyle = TickStyle.None;
            this.recycleCapacityTrackBar.ValueChanged += new System.EventHandler(this.recycleCapacityTrackBar_ValueChanged);
            // 
            // analysisHeaderGrp
            // 
            resources.ApplyResources(this.analysisHeaderGrp, "analysisHeaderGrp");
            this.analysisHeaderGrp.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecAnalysisHeaderGrp});
            this.analysisHeaderGrp.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.analysisHeaderGrp.HeaderVisibleSecondary = false;
            this.analysisHeaderGrp.Name = "analysisHeaderGrp";
            // 
            // analysisHeaderGrp.Panel
            // 
            resources.ApplyResources(this.analysisHeaderGrp.Panel, "analysisHeaderGrp.Panel");
            this.analysisHeaderGrp.Panel.Controls.Add(this.analysisRptList);
            this.analysisHeaderGrp.Panel.Controls.Add(this.analysisRptLbl);
            this.analysisHeaderGrp.Panel.Controls.Add(this.analyzeNowBtn);
            this.analysisHeaderGrp.ValuesPrimary.Heading = resources.GetString("analysisHeaderGrp.ValuesPrimary.Heading");
            this.analysisHeaderGrp.ValuesPrimary.Image = global::Drarorix.SystemNucleus.Properties.Resources.chart_bar;
            // 
            // buttonSpecAnalysisHeaderGrp
            // 
            this.buttonSpecAnalysisHeaderGrp.UniqueName = "59CEC3083ABA45016DAC7D7F3A7189D9";
            this.buttonSpecAnalysisHeaderGrp.Click += new System.EventHandler(this.buttonSpecToggleShowHeaderGrp_Click);
            // 
            // analysisRptList
            // 
            resources.ApplyResources(this.analysisRptList, "analysisRptList");
            this.analysisRptList.Name = "analysisRptList";
            this.analysisRptList.SelectedValueChanged += new System.EventHandler(this.analysisRptList_SelectedValueChanged);
            // 
            // analysisRptLbl
            // 
            resources.ApplyResources(this.analysisRptLbl, "analysisRptLbl");
            this.analysisRptLbl.Name = "analysisRptLbl";
            this.analysisRptLbl.Values.Text = resources.GetString("analysisRptLbl.Values.Text");
            // 
            // analyzeNowBtn
            // 
            resources.ApplyResources(this.analyzeNowBtn, "analyzeNowBtn");
            this.analyzeNowBtn.Name = "analyzeNowBtn";
            this.analyzeNowBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.action_go;
            this.analyzeNowBtn.Values.Text = resources.GetString("analyzeNowBtn.Values.Text");
            this.analyzeNowBtn.Click += new System.EventHandler(this.DefragAnalysisBtnClick);
            // 
            // volTaskHeader
            // 
            this.volTaskHeader.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonSpecAny1});
            resources.ApplyResources(this.volTaskHeader, "volTaskHeader");
            this.volTaskHeader.Name = "volTaskHeader";
            this.volTaskHeader.Values.Description = SystemNucleusResource.confirmProgramDelete;
            this.volTaskHeader.Values.Heading = resources.GetString("volTaskHeader.Values.Heading");
            this.volTaskHeader.Values.Image = null;
            // 
            // buttonSpecAny1
            // 
            this.buttonSpecAny1.UniqueName = "EC86970692D5498729AE8A7AFDF1DF2D";
            this.buttonSpecAny1.Click += new System.EventHandler(this.volSeparator_Click);
            // 
            // volumeToolStrip
            // 
            this.volumeToolStrip.ContextMenuStrip = this.volumeBarContextMenu;
            resources.ApplyResources(this.volumeToolStrip, "volumeToolStrip");
            this.volumeToolStrip.Items.AddRange(new ToolStripItem[] {
            this.volCheckDskBtn,
            this.defragBtn,
            this.defragAnalysisBtn,
            this.formatBtn,
            this.recycleBinBtn,
            this.toolStripSeparator6,
            this.taskPaneBtn});
            this.volumeToolStrip.Name = "volumeToolStrip";
            this.volumeToolStrip.Stretch = true;
            this.volumeToolStrip.VisibleChanged += new System.EventHandler(this.volumeToolStrip_VisibleChanged);
            this.volumeToolStrip.ParentChanged += new System.EventHandler(this.volumeToolStrip_ParentChanged);
            // 
            // volumeBarContextMenu
            // 
            resources.ApplyResources(this.volumeBarContextMenu, "volumeBarContextMenu");
            this.volumeBarContextMenu.Items.AddRange(new ToolStripItem[] {
            this.volTextImageMenuItem,
            this.volTextOnlyMenuItem,
            this.volImageOnlyMenuItem,
            this.toolStripSeparator5,
            this.showVolumeBarContextMenuItem});
            this.volumeBarContextMenu.Name = "filterBarContextMenu";
            // 
            // volTextImageMenuItem
            // 
            this.volTextImageMenuItem.Name = "volTextImageMenuItem";
            resources.ApplyResources(this.volTextImageMenuItem, "volTextImageMenuItem");
            this.volTextImageMenuItem.Tag = "3";
            this.volTextImageMenuItem.Click += new System.EventHandler(this.volbarDisplayToolStripMenuItem_CheckedChanged);
            // 
            // volTextOnlyMenuItem
            // 
            this.volTextOnlyMenuItem.Name = "volTextOnlyMenuItem";
            resources.ApplyResources(this.volTextOnlyMenuItem, "volTextOnlyMenuItem");
            this.volTextOnlyMenuItem.Tag = "1";
            this.volTextOnlyMenuItem.Click += new System.EventHandler(this.volbarDisplayToolStripMenuItem_CheckedChanged);
            // 
            // volImageOnlyMenuItem
            // 
            this.volImageOnlyMenuItem.Name = "volImageOnlyMenuItem";
            resources.ApplyResources(this.volImageOnlyMenuItem, "volImageOnlyMenuItem");
            this.volImageOnlyMenuItem.Tag = "2";
            this.volImageOnlyMenuItem.Click += new System.EventHandler(this.volbarDisplayToolStripMenuItem_CheckedChanged);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // showVolumeBarContextMenuItem
            // 
            this.showVolumeBarContextMenuItem.Checked = true;
            this.showVolumeBarContextMenuItem.CheckState = CheckState.Checked;
            this.showVolumeBarContextMenuItem.Name = "showVolumeBarContextMenuItem";
            resources.ApplyResources(this.showVolumeBarContextMenuItem, "showVolumeBarContextMenuItem");
            this.showVolumeBarContextMenuItem.Click += new System.EventHandler(this.showVolumeBarContextMenuItem_Click);
            // 
            // volCheckDskBtn
            // 
            resources.ApplyResources(this.volCheckDskBtn, "volCheckDskBtn");
            this.volCheckDskBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.drive_magnify;
            this.volCheckDskBtn.Name = "volCheckDskBtn";
            this.volCheckDskBtn.Click += new System.EventHandler(this.volCheckDskBtn_Click);
            // 
            // defragBtn
            // 
            resources.ApplyResources(this.defragBtn, "defragBtn");
            this.defragBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.bricks;
            this.defragBtn.Name = "defragBtn";
            this.defragBtn.Click += new System.EventHandler(this.DefragBtnClick);
            // 
            // defragAnalysisBtn
            // 
            resources.ApplyResources(this.defragAnalysisBtn, "defragAnalysisBtn");
            this.defragAnalysisBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.chart_bar;
            this.defragAnalysisBtn.Name = "defragAnalysisBtn";
            this.defragAnalysisBtn.Click += new System.EventHandler(this.DefragAnalysisBtnClick);
            // 
            // formatBtn
            // 
            resources.ApplyResources(this.formatBtn, "formatBtn");
            this.formatBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.lightning;
            this.formatBtn.Name = "formatBtn";
            // 
            // recycleBinBtn
            // 
            resources.ApplyResources(this.recycleBinBtn, "recycleBinBtn");
            this.recycleBinBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.bin1;
            this.recycleBinBtn.Name = "recycleBinBtn";
            this.recycleBinBtn.Click += new System.EventHandler(this.editRecycleBinToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // taskPaneBtn
            // 
            this.taskPaneBtn.CheckOnClick = true;
            resources.ApplyResources(this.taskPaneBtn, "taskPaneBtn");
            this.taskPaneBtn.Name = "taskPaneBtn";
            this.taskPaneBtn.CheckedChanged += new System.EventHandler(this.TaskPaneBtnCheckedChanged);
            // 
            // physicalDriveContextMenu
            // 
            resources.ApplyResources(this.physicalDriveContextMenu, "physicalDriveContextMenu");
            this.physicalDriveContextMenu.Items.AddRange(new ToolStripItem[] {
            this.refreshPhysicalDrivesContextMenuItem,
            this.toolStripSeparator2,
            this.detailsPhysicalDrivesContextMenuItem,
            this.showSizeValuesInToolStripMenuItem,
            this.physAautoSizeColumnsToolStripMenuItem,
            this.columnsPhysicalDrivesContextMenuItem});
            this.physicalDriveContextMenu.Name = "physicalDriveContextMenu";
            // 
            // refreshPhysicalDrivesContextMenuItem
            // 
            this.refreshPhysicalDrivesContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.refresh;
            this.refreshPhysicalDrivesContextMenuItem.Name = "refreshPhysicalDrivesContextMenuItem";
            resources.ApplyResources(this.refreshPhysicalDrivesContextMenuItem, "refreshPhysicalDrivesContextMenuItem");
            this.refreshPhysicalDrivesContextMenuItem.Click += new System.EventHandler(this.refreshPhysicalDrivesContextMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // detailsPhysicalDrivesContextMenuItem
            // 
            resources.ApplyResources(this.detailsPhysicalDrivesContextMenuItem, "detailsPhysicalDrivesContextMenuItem");
            this.detailsPhysicalDrivesContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.page_magnify;
            this.detailsPhysicalDrivesContextMenuItem.Name = "detailsPhysicalDrivesContextMenuItem";
            this.detailsPhysicalDrivesContextMenuItem.Click += new System.EventHandler(this.detailsContextMenuItem_Click);
            // 
            // showSizeValuesInToolStripMenuItem
            // 
            this.showSizeValuesInToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.sort_number;
            this.showSizeValuesInToolStripMenuItem.Name = "showSizeValuesInToolStripMenuItem";
            resources.ApplyResources(this.showSizeValuesInToolStripMenuItem, "showSizeValuesInToolStripMenuItem");
            // 
            // physAautoSizeColumnsToolStripMenuItem
            // 
            this.physAautoSizeColumnsToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.layout_3;
            this.physAautoSizeColumnsToolStripMenuItem.Name = "physAautoSizeColumnsToolStripMenuItem";
            resources.ApplyResources(this.physAautoSizeColumnsToolStripMenuItem, "physAautoSizeColumnsToolStripMenuItem");
            this.physAautoSizeColumnsToolStripMenuItem.Click += new System.EventHandler(this.physAutoSizeColumnsToolStripMenuItem_Click);
            // 
            // columnsPhysicalDrivesContextMenuItem
            // 
            this.columnsPhysicalDrivesContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.columns;
            this.columnsPhysicalDrivesContextMenuItem.Name = "columnsPhysicalDrivesContextMenuItem";
            resources.ApplyResources(this.columnsPhysicalDrivesContextMenuItem, "columnsPhysicalDrivesContextMenuItem");
            this.columnsPhysicalDrivesContextMenuItem.Tag = "19";
            this.columnsPhysicalDrivesContextMenuItem.Click += new System.EventHandler(this.selectColumnsContextMenuItem_Click);
            // 
            // diskTabControl
            // 
            this.diskTabControl.Controls.Add(this.logicalDiskTab);
            this.diskTabControl.Controls.Add(this.physicalDiskTab);
            this.diskTabControl.Controls.Add(this.volumeTab);
            resources.ApplyResources(this.diskTabControl, "diskTabControl");
            this.diskTabControl.Multiline = true;
            this.diskTabControl.Name = "diskTabControl";
            this.diskTabControl.SelectedIndex = 0;
            this.diskTabControl.SelectedIndexChanged += new System.EventHandler(this.diskTabControl_SelectedIndexChanged);
            // 
            // logicalDiskTab
            // 
            this.logicalDiskTab.Controls.Add(this.mainToolStripContainer);
            resources.ApplyResources(this.logicalDiskTab, "logicalDiskTab");
            this.logicalDiskTab.Name = "logicalDiskTab";
            this.logicalDiskTab.UseVisualStyleBackColor = true;
            // 
            // physicalDiskTab
            // 
            this.physicalDiskTab.Controls.Add(this.physicalDriveDataGrid);
            resources.ApplyResources(this.physicalDiskTab, "physicalDiskTab");
            this.physicalDiskTab.Name = "physicalDiskTab";
            this.physicalDiskTab.UseVisualStyleBackColor = true;
            // 
            // physicalDriveDataGrid
            // 
            this.physicalDriveDataGrid.AllowUserToAddRows = false;
            this.physicalDriveDataGrid.AllowUserToDeleteRows = false;
            this.physicalDriveDataGrid.AllowUserToOrderColumns = true;
            this.physicalDriveDataGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(236)))), ((int)(((byte)(248)))));
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.White;
            this.physicalDriveDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle24;
            this.physicalDriveDataGrid.AutoGenerateColumns = false;
            resources.ApplyResources(this.physicalDriveDataGrid, "physicalDriveDataGrid");
            this.physicalDriveDataGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.sizeDataGridViewTextBoxColumn,
            this.deviceIdDataGridViewTextBoxColumn,
            this.captionDataGridViewTextBoxColumn2,
            this.manufacturerDataGridViewTextBoxColumn1,
            this.modelDataGridViewTextBoxColumn1,
            this.mediaTypeDataGridViewTextBoxColumn,
            this.partitionsDataGridViewTextBoxColumn1,
            this.totalHeadsDataGridViewTextBoxColumn1,
            this.totalCylindersDataGridViewTextBoxColumn1,
            this.totalTracksDataGridViewTextBoxColumn1,
            this.totalSectorsDataGridViewTextBoxColumn1,
            this.tracksPerCylinderDataGridViewTextBoxColumn1,
            this.sectorsPerTrackDataGridViewTextBoxColumn1,
            this.bytesPerSectorDataGridViewTextBoxColumn1,
            this.scsiPortDataGridViewTextBoxColumn1,
            this.scsiTargetIdDataGridViewTextBoxColumn1,
            this.scsiBusDataGridViewTextBoxColumn1,
            this.scsiLogicalUnitDataGridViewTextBoxColumn1,
            this.machineNameDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.mediaLoadedDataGridViewCheckBoxColumn1});
            this.physicalDriveDataGrid.ContextMenuStrip = this.physicalDriveContextMenu;
            this.physicalDriveDataGrid.DataSource = this.physicalDriveBindingSource;
            this.physicalDriveDataGrid.HideOuterBorders = true;
            this.physicalDriveDataGrid.Name = "physicalDriveDataGrid";
            this.physicalDriveDataGrid.ReadOnly = true;
            this.physicalDriveDataGrid.RowHeadersVisible = false;
            this.physicalDriveDataGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.Color.White;
            this.physicalDriveDataGrid.RowsDefaultCellStyle = dataGridViewCellStyle25;
            this.physicalDriveDataGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.physicalDriveDataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.physicalDriveDataGrid.ShowCellErrors = false;
            this.physicalDriveDataGrid.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlAlternate;
            this.physicalDriveDataGrid.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.physicalDriveDataGrid.StateNormal.HeaderRow.Content.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.physicalDriveDataGrid.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGrid_CellDoubleClick);
            this.physicalDriveDataGrid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.physicalDriveDataGrid_ColumnHeaderMouseClick);
            this.physicalDriveDataGrid.CellMouseDown += new DataGridViewCellMouseEventHandler(this.physicalDriveDataGrid_CellMouseDown);
            this.physicalDriveDataGrid.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(this.driveDataGrid_ColumnSettingChanged);
            this.physicalDriveDataGrid.ColumnStateChanged += new DataGridViewColumnStateChangedEventHandler(this.driveDataGrid_ColumnStateChanged);
            this.physicalDriveDataGrid.KeyPress += new KeyPressEventHandler(this.physicalDriveDataGrid_KeyPress);
            this.physicalDriveDataGrid.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.driveDataGrid_ColumnSettingChanged);
            this.physicalDriveDataGrid.SelectionChanged += new EventHandler(this.physicalDriveDataGrid_SelectionChanged);
            this.physicalDriveDataGrid.ColumnAdded += new DataGridViewColumnEventHandler(this.driveDataGrid_ColumnSettingChanged);
            this.physicalDriveDataGrid.ColumnRemoved += new DataGridViewColumnEventHandler(this.driveDataGrid_ColumnSettingChanged);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = defaultPhysicalSortPropertyName;
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // sizeDataGridViewTextBoxColumn
            // 
            this.sizeDataGridViewTextBoxColumn.DataPropertyName = "Size";
            dataGridViewCellStyle26.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.Format = "N0";
            this.sizeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle26;
            resources.ApplyResources(this.sizeDataGridViewTextBoxColumn, "sizeDataGridViewTextBoxColumn");
            this.sizeDataGridViewTextBoxColumn.Name = "sizeDataGridViewTextBoxColumn";
            this.sizeDataGridViewTextBoxColumn.ReadOnly = true;
            this.sizeDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // deviceIdDataGridViewTextBoxColumn
            // 
            this.deviceIdDataGridViewTextBoxColumn.DataPropertyName = "DeviceId";
            resources.ApplyResources(this.deviceIdDataGridViewTextBoxColumn, "deviceIdDataGridViewTextBoxColumn");
            this.deviceIdDataGridViewTextBoxColumn.Name = "deviceIdDataGridViewTextBoxColumn";
            this.deviceIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.deviceIdDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // captionDataGridViewTextBoxColumn2
            // 
            this.captionDataGridViewTextBoxColumn2.DataPropertyName = "Caption";
            resources.ApplyResources(this.captionDataGridViewTextBoxColumn2, "captionDataGridViewTextBoxColumn2");
            this.captionDataGridViewTextBoxColumn2.Name = "captionDataGridViewTextBoxColumn2";
            this.captionDataGridViewTextBoxColumn2.ReadOnly = true;
            this.captionDataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // manufacturerDataGridViewTextBoxColumn1
            // 
            this.manufacturerDataGridViewTextBoxColumn1.DataPropertyName = "Manufacturer";
            resources.ApplyResources(this.manufacturerDataGridViewTextBoxColumn1, "manufacturerDataGridViewTextBoxColumn1");
            this.manufacturerDataGridViewTextBoxColumn1.Name = "manufacturerDataGridViewTextBoxColumn1";
            this.manufacturerDataGridViewTextBoxColumn1.ReadOnly = true;
            this.manufacturerDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // modelDataGridViewTextBoxColumn1
            // 
            this.modelDataGridViewTextBoxColumn1.DataPropertyName = "Model";
            resources.ApplyResources(this.modelDataGridViewTextBoxColumn1, "modelDataGridViewTextBoxColumn1");
            this.modelDataGridViewTextBoxColumn1.Name = "modelDataGridViewTextBoxColumn1";
            this.modelDataGridViewTextBoxColumn1.ReadOnly = true;
            this.modelDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // mediaTypeDataGridViewTextBoxColumn
            // 
            this.mediaTypeDataGridViewTextBoxColumn.DataPropertyName = "MediaType";
            resources.ApplyResources(this.mediaTypeDataGridViewTextBoxColumn, "mediaTypeDataGridViewTextBoxColumn");
            this.mediaTypeDataGridViewTextBoxColumn.Name = "mediaTypeDataGridViewTextBoxColumn";
            this.mediaTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.mediaTypeDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // partitionsDataGridViewTextBoxColumn1
            // 
            this.partitionsDataGridViewTextBoxColumn1.DataPropertyName = "Partitions";
            dataGridViewCellStyle27.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.partitionsDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle27;
            resources.ApplyResources(this.partitionsDataGridViewTextBoxColumn1, "partitionsDataGridViewTextBoxColumn1");
            this.partitionsDataGridViewTextBoxColumn1.Name = "partitionsDataGridViewTextBoxColumn1";
            this.partitionsDataGridViewTextBoxColumn1.ReadOnly = true;
            this.partitionsDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // totalHeadsDataGridViewTextBoxColumn1
            // 
            this.totalHeadsDataGridViewTextBoxColumn1.DataPropertyName = "TotalHeads";
            dataGridViewCellStyle28.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.totalHeadsDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle28;
            resources.ApplyResources(this.totalHeadsDataGridViewTextBoxColumn1, "totalHeadsDataGridViewTextBoxColumn1");
            this.totalHeadsDataGridViewTextBoxColumn1.Name = "totalHeadsDataGridViewTextBoxColumn1";
            this.totalHeadsDataGridViewTextBoxColumn1.ReadOnly = true;
            this.totalHeadsDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // totalCylindersDataGridViewTextBoxColumn1
            // 
            this.totalCylindersDataGridViewTextBoxColumn1.DataPropertyName = "TotalCylinders";
            dataGridViewCellStyle29.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle29.Format = "N0";
            this.totalCylindersDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle29;
            resources.ApplyResources(this.totalCylindersDataGridViewTextBoxColumn1, "totalCylindersDataGridViewTextBoxColumn1");
            this.totalCylindersDataGridViewTextBoxColumn1.Name = "totalCylindersDataGridViewTextBoxColumn1";
            this.totalCylindersDataGridViewTextBoxColumn1.ReadOnly = true;
            this.totalCylindersDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // totalTracksDataGridViewTextBoxColumn1
            // 
            this.totalTracksDataGridViewTextBoxColumn1.DataPropertyName = "TotalTracks";
            dataGridViewCellStyle30.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle30.Format = "N0";
            this.totalTracksDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle30;
            resources.ApplyResources(this.totalTracksDataGridViewTextBoxColumn1, "totalTracksDataGridViewTextBoxColumn1");
            this.totalTracksDataGridViewTextBoxColumn1.Name = "totalTracksDataGridViewTextBoxColumn1";
            this.totalTracksDataGridViewTextBoxColumn1.ReadOnly = true;
            this.totalTracksDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // totalSectorsDataGridViewTextBoxColumn1
            // 
            this.totalSectorsDataGridViewTextBoxColumn1.DataPropertyName = "TotalSectors";
            dataGridViewCellStyle31.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle31.Format = "N0";
            this.totalSectorsDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle31;
            resources.ApplyResources(this.totalSectorsDataGridViewTextBoxColumn1, "totalSectorsDataGridViewTextBoxColumn1");
            this.totalSectorsDataGridViewTextBoxColumn1.Name = "totalSectorsDataGridViewTextBoxColumn1";
            this.totalSectorsDataGridViewTextBoxColumn1.ReadOnly = true;
            this.totalSectorsDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // tracksPerCylinderDataGridViewTextBoxColumn1
            // 
            this.tracksPerCylinderDataGridViewTextBoxColumn1.DataPropertyName = "TracksPerCylinder";
            dataGridViewCellStyle32.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle32.Format = "N0";
            this.tracksPerCylinderDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle32;
            resources.ApplyResources(this.tracksPerCylinderDataGridViewTextBoxColumn1, "tracksPerCylinderDataGridViewTextBoxColumn1");
            this.tracksPerCylinderDataGridViewTextBoxColumn1.Name = "tracksPerCylinderDataGridViewTextBoxColumn1";
            this.tracksPerCylinderDataGridViewTextBoxColumn1.ReadOnly = true;
            this.tracksPerCylinderDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // sectorsPerTrackDataGridViewTextBoxColumn1
            // 
            this.sectorsPerTrackDataGridViewTextBoxColumn1.DataPropertyName = "SectorsPerTrack";
            dataGridViewCellStyle33.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle33.Format = "N0";
            this.sectorsPerTrackDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle33;
            resources.ApplyResources(this.sectorsPerTrackDataGridViewTextBoxColumn1, "sectorsPerTrackDataGridViewTextBoxColumn1");
            this.sectorsPerTrackDataGridViewTextBoxColumn1.Name = "sectorsPerTrackDataGridViewTextBoxColumn1";
            this.sectorsPerTrackDataGridViewTextBoxColumn1.ReadOnly = true;
            this.sectorsPerTrackDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // bytesPerSectorDataGridViewTextBoxColumn1
            // 
            this.bytesPerSectorDataGridViewTextBoxColumn1.DataPropertyName = "BytesPerSector";
            dataGridViewCellStyle34.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle34.Format = "N0";
            this.bytesPerSectorDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle34;
            resources.ApplyResources(this.bytesPerSectorDataGridViewTextBoxColumn1, "bytesPerSectorDataGridViewTextBoxColumn1");
            this.bytesPerSectorDataGridViewTextBoxColumn1.Name = "bytesPerSectorDataGridViewTextBoxColumn1";
            this.bytesPerSectorDataGridViewTextBoxColumn1.ReadOnly = true;
            this.bytesPerSectorDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // scsiPortDataGridViewTextBoxColumn1
            // 
            this.scsiPortDataGridViewTextBoxColumn1.DataPropertyName = "ScsiPort";
            dataGridViewCellStyle35.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.scsiPortDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle35;
            resources.ApplyResources(this.scsiPortDataGridViewTextBoxColumn1, "scsiPortDataGridViewTextBoxColumn1");
            this.scsiPortDataGridViewTextBoxColumn1.Name = "scsiPortDataGridViewTextBoxColumn1";
            this.scsiPortDataGridViewTextBoxColumn1.ReadOnly = true;
            this.scsiPortDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // scsiTargetIdDataGridViewTextBoxColumn1
            // 
            this.scsiTargetIdDataGridViewTextBoxColumn1.DataPropertyName = "ScsiTargetId";
            resources.ApplyResources(this.scsiTargetIdDataGridViewTextBoxColumn1, "scsiTargetIdDataGridViewTextBoxColumn1");
            this.scsiTargetIdDataGridViewTextBoxColumn1.Name = "scsiTargetIdDataGridViewTextBoxColumn1";
            this.scsiTargetIdDataGridViewTextBoxColumn1.ReadOnly = true;
            this.scsiTargetIdDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // scsiBusDataGridViewTextBoxColumn1
            // 
            this.scsiBusDataGridViewTextBoxColumn1.DataPropertyName = "ScsiBus";
            resources.ApplyResources(this.scsiBusDataGridViewTextBoxColumn1, "scsiBusDataGridViewTextBoxColumn1");
            this.scsiBusDataGridViewTextBoxColumn1.Name = "scsiBusDataGridViewTextBoxColumn1";
            this.scsiBusDataGridViewTextBoxColumn1.ReadOnly = true;
            this.scsiBusDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // scsiLogicalUnitDataGridViewTextBoxColumn1
            // 
            this.scsiLogicalUnitDataGridViewTextBoxColumn1.DataPropertyName = "ScsiLogicalUnit";
            resources.ApplyResources(this.scsiLogicalUnitDataGridViewTextBoxColumn1, "scsiLogicalUnitDataGridViewTextBoxColumn1");
            this.scsiLogicalUnitDataGridViewTextBoxColumn1.Name = "scsiLogicalUnitDataGridViewTextBoxColumn1";
            this.scsiLogicalUnitDataGridViewTextBoxColumn1.ReadOnly = true;
            this.scsiLogicalUnitDataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // machineNameDataGridViewTextBoxColumn
            // 
            this.machineNameDataGridViewTextBoxColumn.DataPropertyName = "MachineName";
            resources.ApplyResources(this.machineNameDataGridViewTextBoxColumn, "machineNameDataGridViewTextBoxColumn");
            this.machineNameDataGridViewTextBoxColumn.Name = "machineNameDataGridViewTextBoxColumn";
            this.machineNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.machineNameDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            resources.ApplyResources(this.descriptionDataGridViewTextBoxColumn, "descriptionDataGridViewTextBoxColumn");
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            this.descriptionDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // mediaLoadedDataGridViewCheckBoxColumn1
            // 
            this.mediaLoadedDataGridViewCheckBoxColumn1.DataPropertyName = "MediaLoaded";
            dataGridViewCellStyle36.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle36.NullValue = false;
            this.mediaLoadedDataGridViewCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle36;
            this.mediaLoadedDataGridViewCheckBoxColumn1.FalseValue = null;
            this.mediaLoadedDataGridViewCheckBoxColumn1.FillWeight = 40F;
            resources.ApplyResources(this.mediaLoadedDataGridViewCheckBoxColumn1, "mediaLoadedDataGridViewCheckBoxColumn1");
            this.mediaLoadedDataGridViewCheckBoxColumn1.IndeterminateValue = null;
            this.mediaLoadedDataGridViewCheckBoxColumn1.Name = "mediaLoadedDataGridViewCheckBoxColumn1";
            this.mediaLoadedDataGridViewCheckBoxColumn1.ReadOnly = true;
            this.mediaLoadedDataGridViewCheckBoxColumn1.Resizable = DataGridViewTriState.True;
            this.mediaLoadedDataGridViewCheckBoxColumn1.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.mediaLoadedDataGridViewCheckBoxColumn1.TrueValue = null;
            // 
            // physicalDriveBindingSource
            // 
            this.physicalDriveBindingSource.DataSource = typeof(Drarorix.Configuration.Hardware.PhysicalDriveInfo);
            // 
            // volumeTab
            // 
            this.volumeTab.Controls.Add(this.volumeToolStripContainer);
            resources.ApplyResources(this.volumeTab, "volumeTab");
            this.volumeTab.Name = "volumeTab";
            this.volumeTab.UseVisualStyleBackColor = true;
            // 
            // dataUnitContextMenu
            // 
            resources.ApplyResources(this.dataUnitContextMenu, "dataUnitContextMenu");
            this.dataUnitContextMenu.Items.AddRange(new ToolStripItem[] {
            this.bytesToolStripMenuItem,
            this.kilobytesKBToolStripMenuItem,
            this.megabytesMBToolStripMenuItem,
            this.gigabytesGBToolStripMenuItem});
            this.dataUnitContextMenu.Name = "dataUnitContextMenu";
            // 
            // bytesToolStripMenuItem
            // 
            this.bytesToolStripMenuItem.Name = "bytesToolStripMenuItem";
            resources.ApplyResources(this.bytesToolStripMenuItem, "bytesToolStripMenuItem");
            this.bytesToolStripMenuItem.Tag = "1";
            this.bytesToolStripMenuItem.Click += new System.EventHandler(this.sizeScalingMenuItem_Click);
            // 
            // kilobytesKBToolStripMenuItem
            // 
            this.kilobytesKBToolStripMenuItem.Name = "kilobytesKBToolStripMenuItem";
            resources.ApplyResources(this.kilobytesKBToolStripMenuItem, "kilobytesKBToolStripMenuItem");
            this.kilobytesKBToolStripMenuItem.Tag = "2";
            this.kilobytesKBToolStripMenuItem.Click += new System.EventHandler(this.sizeScalingMenuItem_Click);
            // 
            // megabytesMBToolStripMenuItem
            // 
            this.megabytesMBToolStripMenuItem.Name = "megabytesMBToolStripMenuItem";
            resources.ApplyResources(this.megabytesMBToolStripMenuItem, "megabytesMBToolStripMenuItem");
            this.megabytesMBToolStripMenuItem.Tag = "3";
            this.megabytesMBToolStripMenuItem.Click += new System.EventHandler(this.sizeScalingMenuItem_Click);
            // 
            // gigabytesGBToolStripMenuItem
            // 
            this.gigabytesGBToolStripMenuItem.Name = "gigabytesGBToolStripMenuItem";
            resources.ApplyResources(this.gigabytesGBToolStripMenuItem, "gigabytesGBToolStripMenuItem");
            this.gigabytesGBToolStripMenuItem.Tag = "4";
            this.gigabytesGBToolStripMenuItem.Click += new System.EventHandler(this.sizeScalingMenuItem_Click);
            // 
            // DiskStorageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.diskTabControl);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "DiskStorageView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DiskStorageView_Load);
            this.Shown += new System.EventHandler(this.DiskStorageView_Shown);
            this.FormClosing += new FormClosingEventHandler(this.DiskStorageView_FormClosing);
            this.mainToolStripContainer.ContentPanel.ResumeLayout(false);
            this.mainToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.mainToolStripContainer.TopToolStripPanel.PerformLayout();
            this.mainToolStripContainer.ResumeLayout(false);
            this.mainToolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logicalDrvBindingNavigator)).EndInit();
            this.logicalDrvBindingNavigator.ResumeLayout(false);
            this.logicalDrvBindingNavigator.PerformLayout();
            this.filterBarContextMenu.ResumeLayout(false);
            this.volumeToolStripContainer.ContentPanel.ResumeLayout(false);
            this.volumeToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.volumeToolStripContainer.TopToolStripPanel.PerformLayout();
            this.volumeToolStripContainer.ResumeLayout(false);
            this.volumeToolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volSplitContainer.Panel1)).EndInit();
            this.volSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.volSplitContainer.Panel2)).EndInit();
            this.volSplitContainer.Panel2.ResumeLayout(false);
            this.volSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volSplitContainer)).EndInit();
            this.volSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.volAnalysisSplitContainer.Panel1)).EndInit();
            this.volAnalysisSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.volAnalysisSplitContainer.Panel2)).EndInit();
            this.volAnalysisSplitContainer.Panel2.ResumeLayout(false);
            this.volAnalysisSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.volAnalysisSplitContainer)).EndInit();
            this.volAnalysisSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.volumeDataGrid)).EndInit();
            this.volumeContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.volumeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.analysisReportGrp.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.analysisReportGrp)).EndInit();
            this.analysisReportGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.volSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defragHeaderGrp.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.defragHeaderGrp)).EndInit();
            this.defragHeaderGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDskHeaderGrp.Panel)).EndInit();
            this.chkDskHeaderGrp.Panel.ResumeLayout(false);
            this.chkDskHeaderGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDskHeaderGrp)).EndInit();
            this.chkDskHeaderGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDskResultGrp.Panel)).EndInit();
            this.chkDskResultGrp.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDskResultGrp)).EndInit();
            this.chkDskResultGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDskOptionGrp.Panel)).EndInit();
            this.chkDskOptionGrp.Panel.ResumeLayout(false);
            this.chkDskOptionGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDskOptionGrp)).EndInit();
            this.chkDskOptionGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recycleHeaderGrp.Panel)).EndInit();
            this.recycleHeaderGrp.Panel.ResumeLayout(false);
            this.recycleHeaderGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recycleHeaderGrp)).EndInit();
            this.recycleHeaderGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recycleCapacityTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.analysisHeaderGrp.Panel)).EndInit();
            this.analysisHeaderGrp.Panel.ResumeLayout(false);
            this.analysisHeaderGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.analysisHeaderGrp)).EndInit();
            this.analysisHeaderGrp.ResumeLayout(false);
            this.volumeToolStrip.ResumeLayout(false);
            this.volumeToolStrip.PerformLayout();
            this.volumeBarContextMenu.ResumeLayout(false);
            this.physicalDriveContextMenu.ResumeLayout(false);
            this.diskTabControl.ResumeLayout(false);
            this.logicalDiskTab.ResumeLayout(false);
            this.physicalDiskTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.physicalDriveDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.physicalDriveBindingSource)).EndInit();
            this.volumeTab.ResumeLayout(false);
            this.dataUnitContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    #endregion
    }
}
