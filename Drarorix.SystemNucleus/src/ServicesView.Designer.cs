using ComponentFactory.Krypton.Toolkit;
using Drarorix.Configuration;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Drarorix.SystemNucleus.Properties;

namespace Drarorix.SystemNucleus
{
    /// <summary>
    /// This class keeps track of the controlling of system services;
    /// Provides additional flexibility starting, stopping and 
    /// modifying services running on a computer
    /// </summary>
    public partial class ServicesView : Drarorix.SystemNucleus.Controls.SystemNucleusViewBase
    {
        #region Designer Functions
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServicesView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mainToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.svcSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.mainDataGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.displayNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serviceNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartupMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.objectNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.processIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serviceTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.errorControlDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pathDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serviceRegistryKeyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.canPauseAndContinueDataGridViewCheckBoxColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.canShutdownDataGridViewCheckBoxColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.canStopDataGridViewCheckBoxColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.StatusIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pauseContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.editIdentityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setStartupTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.detailsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewProcessInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.browseFolderContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openConfigurationRegistryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.showHideFilterBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoSizeColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectColumnsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.kryptonSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonSeparator();
            this.addSvcGrp = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.addSvcCollapseBtn = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.addSvcTypeBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.addSvcTypeLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.addSvcErrMessages = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.addSvcErrMsgOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.addSvcErrMsgList = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.addSvcDependencyBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.addSvcStartup = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.addSvcCredentialGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.addSvcPwdConfirm = new ComponentFactory.Krypton.Toolkit.KryptonMaskedTextBox();
            this.addSvcDomain = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.addSvcPwd = new ComponentFactory.Krypton.Toolkit.KryptonMaskedTextBox();
            this.addSvcUser = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.addSvcErrGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.addSvcErrSevere = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.addSvcErrNormal = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.addSvcErrIgnore = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.addSvcErrCritical = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.addSvcApplyBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.addSvcClear = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.addSvcStartupLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.addSvcDesktopInteract = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.addSvcPathBrowseBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.addSvcPathTxt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.addSvcDisplayNameTxt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.addSvcNameTxt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.batchTaskGrp = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.batchEditCollapseBtn = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.identityChangeNoticeTxt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.startupGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.changeStartupBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.startupModeBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.identityGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.identityClearBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.userSelectBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.servicePwdChangeBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.svcPasswordTxt2 = new ComponentFactory.Krypton.Toolkit.KryptonMaskedTextBox();
            this.svcPasswordTxt1 = new ComponentFactory.Krypton.Toolkit.KryptonMaskedTextBox();
            this.svcUsernameTxt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.svcDomainText = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.editTaskGrp = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.editSvcCollapseBtn = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.svcChangeIdentityChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.svcChangeStartModeBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.svcIdentityChangeGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.svcChangePasswordTxt2 = new ComponentFactory.Krypton.Toolkit.KryptonMaskedTextBox();
            this.svcChangeDomainTxt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.svcChangePasswordTxt1 = new ComponentFactory.Krypton.Toolkit.KryptonMaskedTextBox();
            this.svcChangeUserNameTxt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.svcErrCntrlBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.svcErrSevereBtn = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.svcErrNormalBtn = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.svcErrIgnoreBtn = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.svcErrCriticalBtn = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.svcChangeApplyBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.svcChangeClearBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.svcChangeStartupLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.svcChangeDesktopInteractChk = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.svcChangeNameLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.svcChangeDisplayNameTxt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.svcChangeDisplayNameLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.svsTaskHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.buttonSpecHelp = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.buttonSpecClose = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.filterToolStrip = new System.Windows.Forms.ToolStrip();
            this.filterBarContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.textImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imagesOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.showToolbarContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taskPaneBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.filterLbl = new System.Windows.Forms.ToolStripLabel();
            this.quickFilterBox = new System.Windows.Forms.ToolStripComboBox();
            this.customFilterArrow = new System.Windows.Forms.ToolStripLabel();
            this.startupFilterMenu = new System.Windows.Forms.ToolStripSplitButton();
            this.autoFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disabledFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operatorBtn1 = new System.Windows.Forms.ToolStripSplitButton();
            this.operatorAnd1 = new System.Windows.Forms.ToolStripMenuItem();
            this.operatorOr1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusFilterMenu = new System.Windows.Forms.ToolStripSplitButton();
            this.runningFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stoppedFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pausedFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operatorBtn2 = new System.Windows.Forms.ToolStripSplitButton();
            this.operatorAnd2 = new System.Windows.Forms.ToolStripMenuItem();
            this.operatorOr2 = new System.Windows.Forms.ToolStripMenuItem();
            this.typeFilterMenu = new System.Windows.Forms.ToolStripSplitButton();
            this.winFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nonWinFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterAppliedMsgLbl = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.missingSvcBtn = new System.Windows.Forms.ToolStripButton();
            this.pendingFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoRefreshTmr = new System.Windows.Forms.Timer(this.components);
            this.mainToolStripContainer.ContentPanel.SuspendLayout();
            this.mainToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.mainToolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svcSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svcSplitContainer.Panel1)).BeginInit();
            this.svcSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svcSplitContainer.Panel2)).BeginInit();
            this.svcSplitContainer.Panel2.SuspendLayout();
            this.svcSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addSvcGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addSvcGrp.Panel)).BeginInit();
            this.addSvcGrp.Panel.SuspendLayout();
            this.addSvcGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addSvcTypeBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addSvcErrMessages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addSvcErrMessages.Panel)).BeginInit();
            this.addSvcErrMessages.Panel.SuspendLayout();
            this.addSvcErrMessages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addSvcStartup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addSvcCredentialGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addSvcCredentialGrp.Panel)).BeginInit();
            this.addSvcCredentialGrp.Panel.SuspendLayout();
            this.addSvcCredentialGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addSvcErrGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addSvcErrGrp.Panel)).BeginInit();
            this.addSvcErrGrp.Panel.SuspendLayout();
            this.addSvcErrGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.batchTaskGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.batchTaskGrp.Panel)).BeginInit();
            this.batchTaskGrp.Panel.SuspendLayout();
            this.batchTaskGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startupGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startupGrp.Panel)).BeginInit();
            this.startupGrp.Panel.SuspendLayout();
            this.startupGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.startupModeBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.identityGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.identityGrp.Panel)).BeginInit();
            this.identityGrp.Panel.SuspendLayout();
            this.identityGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTaskGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTaskGrp.Panel)).BeginInit();
            this.editTaskGrp.Panel.SuspendLayout();
            this.editTaskGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svcChangeStartModeBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svcIdentityChangeGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svcIdentityChangeGrp.Panel)).BeginInit();
            this.svcIdentityChangeGrp.Panel.SuspendLayout();
            this.svcIdentityChangeGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svcErrCntrlBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svcErrCntrlBox.Panel)).BeginInit();
            this.svcErrCntrlBox.Panel.SuspendLayout();
            this.svcErrCntrlBox.SuspendLayout();
            this.filterToolStrip.SuspendLayout();
            this.filterBarContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainToolStripContainer
            // 
            resources.ApplyResources(this.mainToolStripContainer.ContentPanel, "mainToolStripContainer.ContentPanel");
            this.mainToolStripContainer.ContentPanel.Controls.Add(this.svcSplitContainer);
            resources.ApplyResources(this.mainToolStripContainer, "mainToolStripContainer");
            this.mainToolStripContainer.Name = "mainToolStripContainer";
            // 
            // mainToolStripContainer.TopToolStripPanel
            // 
            this.mainToolStripContainer.TopToolStripPanel.Controls.Add(this.filterToolStrip);
            // 
            // svcSplitContainer
            // 
            this.svcSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.svcSplitContainer, "svcSplitContainer");
            this.svcSplitContainer.Name = "svcSplitContainer";
            // 
            // svcSplitContainer.Panel1
            // 
            this.svcSplitContainer.Panel1.Controls.Add(this.mainDataGrid);
            this.svcSplitContainer.Panel1.Controls.Add(this.kryptonSeparator1);
            // 
            // svcSplitContainer.Panel2
            // 
            this.svcSplitContainer.Panel2.Controls.Add(this.addSvcGrp);
            this.svcSplitContainer.Panel2.Controls.Add(this.batchTaskGrp);
            this.svcSplitContainer.Panel2.Controls.Add(this.editTaskGrp);
            this.svcSplitContainer.Panel2.Controls.Add(this.svsTaskHeader);
            this.svcSplitContainer.VisibleChanged += new System.EventHandler(this.svcSplitContainer_VisibleChanged);
            this.svcSplitContainer.Resize += new System.EventHandler(this.svcSplitContainer_Resize);
            // 
            // mainDataGrid
            // 
            this.mainDataGrid.AllowUserToAddRows = false;
            this.mainDataGrid.AllowUserToDeleteRows = false;
            this.mainDataGrid.AllowUserToOrderColumns = true;
            this.mainDataGrid.AllowUserToResizeRows = false;
            this.mainDataGrid.AutoGenerateColumns = false;
            resources.ApplyResources(this.mainDataGrid, "mainDataGrid");
            this.mainDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.displayNameDataGridViewTextBoxColumn,
            this.serviceNameDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn,
            this.StartupMode,
            this.objectNameDataGridViewTextBoxColumn,
            this.processIdDataGridViewTextBoxColumn,
            this.serviceTypeDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.errorControlDataGridViewTextBoxColumn,
            this.groupDataGridViewTextBoxColumn,
            this.pathDataGridViewTextBoxColumn,
            this.serviceRegistryKeyDataGridViewTextBoxColumn,
            this.canPauseAndContinueDataGridViewCheckBoxColumn,
            this.canShutdownDataGridViewCheckBoxColumn,
            this.canStopDataGridViewCheckBoxColumn,
            this.StatusIcon});
            this.mainDataGrid.ContextMenuStrip = this.gridContextMenu;
            this.mainDataGrid.DataSource = this.dataBindingSource;
            this.mainDataGrid.HideOuterBorders = true;
            this.mainDataGrid.Name = "mainDataGrid";
            this.mainDataGrid.ReadOnly = true;
            this.mainDataGrid.RowHeadersVisible = false;
            this.mainDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.mainDataGrid.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.mainDataGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.mainDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mainDataGrid.ShowCellErrors = false;
            this.mainDataGrid.ShowEditingIcon = false;
            this.mainDataGrid.ShowRowErrors = false;
            this.mainDataGrid.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.mainDataGrid.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainDataGrid.StateNormal.HeaderRow.Content.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.mainDataGrid.VirtualMode = true;
            this.mainDataGrid.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.mainDataGrid_CellMouseUp);
            this.mainDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mainDataGrid_CellContentDoubleClick);
            this.mainDataGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.mainDataGrid_ColumnHeaderMouseClick);
            this.mainDataGrid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.mainDataGrid_CellValueNeeded);
            this.mainDataGrid.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.ColumnStateChanged += new System.Windows.Forms.DataGridViewColumnStateChangedEventHandler(this.mainDataGrid_ColumnStateChanged);
            this.mainDataGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.mainDataGrid_DataError);
            this.mainDataGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mainDataGrid_KeyPress);
            this.mainDataGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.SelectionChanged += new System.EventHandler(this.mainDataGrid_SelectionChanged);
            this.mainDataGrid.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.ColumnRemoved += new System.Windows.Forms.DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            // 
            // displayNameDataGridViewTextBoxColumn
            // 
            this.displayNameDataGridViewTextBoxColumn.DataPropertyName = "DisplayName";
            resources.ApplyResources(this.displayNameDataGridViewTextBoxColumn, "displayNameDataGridViewTextBoxColumn");
            this.displayNameDataGridViewTextBoxColumn.Name = "displayNameDataGridViewTextBoxColumn";
            this.displayNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.displayNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // serviceNameDataGridViewTextBoxColumn
            // 
            this.serviceNameDataGridViewTextBoxColumn.DataPropertyName = "ServiceName";
            resources.ApplyResources(this.serviceNameDataGridViewTextBoxColumn, "serviceNameDataGridViewTextBoxColumn");
            this.serviceNameDataGridViewTextBoxColumn.Name = "serviceNameDataGridViewTextBoxColumn";
            this.serviceNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.serviceNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // statusDataGridViewTextBoxColumn
            // 
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
            resources.ApplyResources(this.statusDataGridViewTextBoxColumn, "statusDataGridViewTextBoxColumn");
            this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            this.statusDataGridViewTextBoxColumn.ReadOnly = true;
            this.statusDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // StartupMode
            // 
            this.StartupMode.DataPropertyName = "StartupMode";
            resources.ApplyResources(this.StartupMode, "StartupMode");
            this.StartupMode.Name = "StartupMode";
            this.StartupMode.ReadOnly = true;
            this.StartupMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // objectNameDataGridViewTextBoxColumn
            // 
            this.objectNameDataGridViewTextBoxColumn.DataPropertyName = "ObjectName";
            resources.ApplyResources(this.objectNameDataGridViewTextBoxColumn, "objectNameDataGridViewTextBoxColumn");
            this.objectNameDataGridViewTextBoxColumn.Name = "objectNameDataGridViewTextBoxColumn";
            this.objectNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.objectNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // processIdDataGridViewTextBoxColumn
            // 
            this.processIdDataGridViewTextBoxColumn.DataPropertyName = "ProcessId";
            resources.ApplyResources(this.processIdDataGridViewTextBoxColumn, "processIdDataGridViewTextBoxColumn");
            this.processIdDataGridViewTextBoxColumn.Name = "processIdDataGridViewTextBoxColumn";
            this.processIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.processIdDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // serviceTypeDataGridViewTextBoxColumn
            // 
            this.serviceTypeDataGridViewTextBoxColumn.DataPropertyName = "ServiceType";
            resources.ApplyResources(this.serviceTypeDataGridViewTextBoxColumn, "serviceTypeDataGridViewTextBoxColumn");
            this.serviceTypeDataGridViewTextBoxColumn.Name = "serviceTypeDataGridViewTextBoxColumn";
            this.serviceTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.serviceTypeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            resources.ApplyResources(this.descriptionDataGridViewTextBoxColumn, "descriptionDataGridViewTextBoxColumn");
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            this.descriptionDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // errorControlDataGridViewTextBoxColumn
            // 
            this.errorControlDataGridViewTextBoxColumn.DataPropertyName = "ErrorControl";
            resources.ApplyResources(this.errorControlDataGridViewTextBoxColumn, "errorControlDataGridViewTextBoxColumn");
            this.errorControlDataGridViewTextBoxColumn.Name = "errorControlDataGridViewTextBoxColumn";
            this.errorControlDataGridViewTextBoxColumn.ReadOnly = true;
            this.errorControlDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // groupDataGridViewTextBoxColumn
            // 
            this.groupDataGridViewTextBoxColumn.DataPropertyName = "Group";
            resources.ApplyResources(this.groupDataGridViewTextBoxColumn, "groupDataGridViewTextBoxColumn");
            this.groupDataGridViewTextBoxColumn.Name = "groupDataGridViewTextBoxColumn";
            this.groupDataGridViewTextBoxColumn.ReadOnly = true;
            this.groupDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // pathDataGridViewTextBoxColumn
            // 
            this.pathDataGridViewTextBoxColumn.DataPropertyName = "Path";
            resources.ApplyResources(this.pathDataGridViewTextBoxColumn, "pathDataGridViewTextBoxColumn");
            this.pathDataGridViewTextBoxColumn.Name = "pathDataGridViewTextBoxColumn";
            this.pathDataGridViewTextBoxColumn.ReadOnly = true;
            this.pathDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // serviceRegistryKeyDataGridViewTextBoxColumn
            // 
            this.serviceRegistryKeyDataGridViewTextBoxColumn.DataPropertyName = "ServiceRegistryKey";
            resources.ApplyResources(this.serviceRegistryKeyDataGridViewTextBoxColumn, "serviceRegistryKeyDataGridViewTextBoxColumn");
            this.serviceRegistryKeyDataGridViewTextBoxColumn.Name = "serviceRegistryKeyDataGridViewTextBoxColumn";
            this.serviceRegistryKeyDataGridViewTextBoxColumn.ReadOnly = true;
            this.serviceRegistryKeyDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // canPauseAndContinueDataGridViewCheckBoxColumn
            // 
            this.canPauseAndContinueDataGridViewCheckBoxColumn.DataPropertyName = "CanPauseAndContinue";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = false;
            this.canPauseAndContinueDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.canPauseAndContinueDataGridViewCheckBoxColumn.FalseValue = null;
            resources.ApplyResources(this.canPauseAndContinueDataGridViewCheckBoxColumn, "canPauseAndContinueDataGridViewCheckBoxColumn");
            this.canPauseAndContinueDataGridViewCheckBoxColumn.IndeterminateValue = null;
            this.canPauseAndContinueDataGridViewCheckBoxColumn.Name = "canPauseAndContinueDataGridViewCheckBoxColumn";
            this.canPauseAndContinueDataGridViewCheckBoxColumn.ReadOnly = true;
            this.canPauseAndContinueDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.canPauseAndContinueDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.canPauseAndContinueDataGridViewCheckBoxColumn.TrueValue = null;
            // 
            // canShutdownDataGridViewCheckBoxColumn
            // 
            this.canShutdownDataGridViewCheckBoxColumn.DataPropertyName = "CanShutdown";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = false;
            this.canShutdownDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.canShutdownDataGridViewCheckBoxColumn.FalseValue = null;
            resources.ApplyResources(this.canShutdownDataGridViewCheckBoxColumn, "canShutdownDataGridViewCheckBoxColumn");
            this.canShutdownDataGridViewCheckBoxColumn.IndeterminateValue = null;
            this.canShutdownDataGridViewCheckBoxColumn.Name = "canShutdownDataGridViewCheckBoxColumn";
            this.canShutdownDataGridViewCheckBoxColumn.ReadOnly = true;
            this.canShutdownDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.canShutdownDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.canShutdownDataGridViewCheckBoxColumn.TrueValue = null;
            // 
            // canStopDataGridViewCheckBoxColumn
            // 
            this.canStopDataGridViewCheckBoxColumn.DataPropertyName = "CanStop";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = false;
            this.canStopDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.canStopDataGridViewCheckBoxColumn.FalseValue = null;
            resources.ApplyResources(this.canStopDataGridViewCheckBoxColumn, "canStopDataGridViewCheckBoxColumn");
            this.canStopDataGridViewCheckBoxColumn.IndeterminateValue = null;
            this.canStopDataGridViewCheckBoxColumn.Name = "canStopDataGridViewCheckBoxColumn";
            this.canStopDataGridViewCheckBoxColumn.ReadOnly = true;
            this.canStopDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.canStopDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.canStopDataGridViewCheckBoxColumn.TrueValue = null;
            // 
            // StatusIcon
            // 
            this.StatusIcon.HeaderText = Resource.SystemNucleusResource.confirmProgramDelete;
            this.StatusIcon.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.StatusIcon.Name = "StatusIcon";
            this.StatusIcon.ReadOnly = true;
            this.StatusIcon.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            resources.ApplyResources(this.StatusIcon, "StatusIcon");
            // 
            // gridContextMenu
            // 
            resources.ApplyResources(this.gridContextMenu, "gridContextMenu");
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshContextMenuItem,
            this.stopContextMenuItem,
            this.startContextMenuItem,
            this.pauseContextMenuItem,
            this.restartContextMenuItem,
            this.deleteContextMenuItem,
            this.toolStripSeparator6,
            this.editIdentityToolStripMenuItem,
            this.setStartupTypeToolStripMenuItem,
            this.toolStripSeparator1,
            this.detailsContextMenuItem,
            this.viewProcessInformationToolStripMenuItem,
            this.browseFolderContextMenuItem,
            this.openConfigurationRegistryToolStripMenuItem,
            this.toolStripSeparator2,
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
            // stopContextMenuItem
            // 
            this.stopContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.control_stop;
            this.stopContextMenuItem.Name = "stopContextMenuItem";
            resources.ApplyResources(this.stopContextMenuItem, "stopContextMenuItem");
            this.stopContextMenuItem.Click += new System.EventHandler(this.stopContextMenuItem_Click);
            // 
            // startContextMenuItem
            // 
            this.startContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.control_play;
            this.startContextMenuItem.Name = "startContextMenuItem";
            resources.ApplyResources(this.startContextMenuItem, "startContextMenuItem");
            this.startContextMenuItem.Click += new System.EventHandler(this.startContextMenuItem_Click);
            // 
            // pauseContextMenuItem
            // 
            this.pauseContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.control_pause;
            this.pauseContextMenuItem.Name = "pauseContextMenuItem";
            resources.ApplyResources(this.pauseContextMenuItem, "pauseContextMenuItem");
            this.pauseContextMenuItem.Click += new System.EventHandler(this.pauseContextMenuItem_Click);
            // 
            // restartContextMenuItem
            // 
            this.restartContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.control_repeat;
            this.restartContextMenuItem.Name = "restartContextMenuItem";
            resources.ApplyResources(this.restartContextMenuItem, "restartContextMenuItem");
            this.restartContextMenuItem.Click += new System.EventHandler(this.restartContextMenuItem_Click);
            // 
            // deleteContextMenuItem
            // 
            this.deleteContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.delete;
            this.deleteContextMenuItem.Name = "deleteContextMenuItem";
            resources.ApplyResources(this.deleteContextMenuItem, "deleteContextMenuItem");
            this.deleteContextMenuItem.Click += new System.EventHandler(this.deleteContextMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // editIdentityToolStripMenuItem
            // 
            resources.ApplyResources(this.editIdentityToolStripMenuItem, "editIdentityToolStripMenuItem");
            this.editIdentityToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.cog_edit;
            this.editIdentityToolStripMenuItem.Name = "editIdentityToolStripMenuItem";
            this.editIdentityToolStripMenuItem.Click += new System.EventHandler(this.editSvcToolStripMenuItem_Click);
            // 
            // setStartupTypeToolStripMenuItem
            // 
            resources.ApplyResources(this.setStartupTypeToolStripMenuItem, "setStartupTypeToolStripMenuItem");
            this.setStartupTypeToolStripMenuItem.Name = "setStartupTypeToolStripMenuItem";
            this.setStartupTypeToolStripMenuItem.Click += new System.EventHandler(this.batchEditToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // detailsContextMenuItem
            // 
            resources.ApplyResources(this.detailsContextMenuItem, "detailsContextMenuItem");
            this.detailsContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.page_magnify;
            this.detailsContextMenuItem.Name = "detailsContextMenuItem";
            this.detailsContextMenuItem.Click += new System.EventHandler(this.detailsContextMenuItem_Click);
            // 
            // viewProcessInformationToolStripMenuItem
            // 
            this.viewProcessInformationToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.processes;
            this.viewProcessInformationToolStripMenuItem.Name = "viewProcessInformationToolStripMenuItem";
            resources.ApplyResources(this.viewProcessInformationToolStripMenuItem, "viewProcessInformationToolStripMenuItem");
            this.viewProcessInformationToolStripMenuItem.Click += new System.EventHandler(this.viewProcessInformationToolStripMenuItem_Click);
            // 
            // browseFolderContextMenuItem
            // 
            this.browseFolderContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.folder_explore;
            this.browseFolderContextMenuItem.Name = "browseFolderContextMenuItem";
            resources.ApplyResources(this.browseFolderContextMenuItem, "browseFolderContextMenuItem");
            this.browseFolderContextMenuItem.Click += new System.EventHandler(this.browseFolderContextMenuItem_Click);
            // 
            // openConfigurationRegistryToolStripMenuItem
            // 
            this.openConfigurationRegistryToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.brick_magnify;
            this.openConfigurationRegistryToolStripMenuItem.Name = "openConfigurationRegistryToolStripMenuItem";
            resources.ApplyResources(this.openConfigurationRegistryToolStripMenuItem, "openConfigurationRegistryToolStripMenuItem");
            this.openConfigurationRegistryToolStripMenuItem.Click += new System.EventHandler(this.openConfigurationRegistryToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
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
            this.selectColumnsContextMenuItem.Click += new System.EventHandler(this.selectColumnsContextMenuItem_Click);
            // 
            // dataBindingSource
            // 
            this.dataBindingSource.DataSource = typeof(Drarorix.Configuration.Machine.ServiceControllerEx);
            // 
            // kryptonSeparator1
            // 
            resources.ApplyResources(this.kryptonSeparator1, "kryptonSeparator1");
            this.kryptonSeparator1.Name = "kryptonSeparator1";
            this.kryptonSeparator1.Click += new System.EventHandler(this.kryptonSeparator1_Click);
            // 
            // addSvcGrp
            // 
            resources.ApplyResources(this.addSvcGrp, "addSvcGrp");
            this.addSvcGrp.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.addSvcCollapseBtn});
            this.addSvcGrp.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.addSvcGrp.HeaderVisibleSecondary = false;
            this.addSvcGrp.Name = "addSvcGrp";
            // 
            // addSvcGrp.Panel
            // 
            resources.ApplyResources(this.addSvcGrp.Panel, "addSvcGrp.Panel");
            this.addSvcGrp.Panel.Controls.Add(this.addSvcTypeBox);
            this.addSvcGrp.Panel.Controls.Add(this.addSvcTypeLbl);
            this.addSvcGrp.Panel.Controls.Add(this.addSvcErrMessages);
            this.addSvcGrp.Panel.Controls.Add(this.addSvcDependencyBtn);
            this.addSvcGrp.Panel.Controls.Add(this.addSvcStartup);
            this.addSvcGrp.Panel.Controls.Add(this.addSvcCredentialGrp);
            this.addSvcGrp.Panel.Controls.Add(this.addSvcErrGrp);
            this.addSvcGrp.Panel.Controls.Add(this.addSvcApplyBtn);
            this.addSvcGrp.Panel.Controls.Add(this.addSvcClear);
            this.addSvcGrp.Panel.Controls.Add(this.addSvcStartupLbl);
            this.addSvcGrp.Panel.Controls.Add(this.addSvcDesktopInteract);
            this.addSvcGrp.Panel.Controls.Add(this.addSvcPathBrowseBtn);
            this.addSvcGrp.Panel.Controls.Add(this.addSvcPathTxt);
            this.addSvcGrp.Panel.Controls.Add(this.addSvcDisplayNameTxt);
            this.addSvcGrp.Panel.Controls.Add(this.addSvcNameTxt);
            this.addSvcGrp.ValuesPrimary.Heading = resources.GetString("addSvcGrp.ValuesPrimary.Heading");
            this.addSvcGrp.ValuesPrimary.Image = global::Drarorix.SystemNucleus.Properties.Resources.svcAdd;
            this.addSvcGrp.CollapsedChanged += new System.EventHandler(this.addSvcGrp_CollapsedChanged);
            // 
            // addSvcCollapseBtn
            // 
            resources.ApplyResources(this.addSvcCollapseBtn, "addSvcCollapseBtn");
            this.addSvcCollapseBtn.UniqueName = "2EBE03D00C4D4C54E5AA2C62D08A31CC";
            this.addSvcCollapseBtn.Click += new System.EventHandler(this.buttonSpecToggleShowHeaderGrp_Click);
            // 
            // addSvcTypeBox
            // 
            this.addSvcTypeBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.addSvcTypeBox.DropDownWidth = 119;
            resources.ApplyResources(this.addSvcTypeBox, "addSvcTypeBox");
            this.addSvcTypeBox.Name = "addSvcTypeBox";
            // 
            // addSvcTypeLbl
            // 
            resources.ApplyResources(this.addSvcTypeLbl, "addSvcTypeLbl");
            this.addSvcTypeLbl.Name = "addSvcTypeLbl";
            this.addSvcTypeLbl.Values.Text = resources.GetString("addSvcTypeLbl.Values.Text");
            // 
            // addSvcErrMessages
            // 
            resources.ApplyResources(this.addSvcErrMessages, "addSvcErrMessages");
            this.addSvcErrMessages.Collapsed = true;
            this.addSvcErrMessages.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.addSvcErrMessages.HeaderVisibleSecondary = false;
            this.addSvcErrMessages.Name = "addSvcErrMessages";
            // 
            // addSvcErrMessages.Panel
            // 
            this.addSvcErrMessages.Panel.Controls.Add(this.addSvcErrMsgOK);
            this.addSvcErrMessages.Panel.Controls.Add(this.addSvcErrMsgList);
            this.addSvcErrMessages.ValuesPrimary.Heading = resources.GetString("addSvcErrMessages.ValuesPrimary.Heading");
            this.addSvcErrMessages.ValuesPrimary.Image = global::Drarorix.SystemNucleus.Properties.Resources.cross_circle;
            // 
            // addSvcErrMsgOK
            // 
            resources.ApplyResources(this.addSvcErrMsgOK, "addSvcErrMsgOK");
            this.addSvcErrMsgOK.Name = "addSvcErrMsgOK";
            this.addSvcErrMsgOK.Tag = "1";
            this.addSvcErrMsgOK.Values.Text = resources.GetString("addSvcErrMsgOK.Values.Text");
            this.addSvcErrMsgOK.Click += new System.EventHandler(this.addSvcErrMsgOK_Click);
            // 
            // addSvcErrMsgList
            // 
            this.addSvcErrMsgList.AcceptsReturn = true;
            resources.ApplyResources(this.addSvcErrMsgList, "addSvcErrMsgList");
            this.addSvcErrMsgList.Name = "addSvcErrMsgList";
            this.addSvcErrMsgList.StateActive.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            this.addSvcErrMsgList.StateNormal.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            // 
            // addSvcDependencyBtn
            // 
            resources.ApplyResources(this.addSvcDependencyBtn, "addSvcDependencyBtn");
            this.addSvcDependencyBtn.Name = "addSvcDependencyBtn";
            this.addSvcDependencyBtn.Values.Text = resources.GetString("addSvcDependencyBtn.Values.Text");
            this.addSvcDependencyBtn.Click += new System.EventHandler(this.addSvcDependencyBtn_Click);
            // 
            // addSvcStartup
            // 
            this.addSvcStartup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.addSvcStartup.DropDownWidth = 119;
            resources.ApplyResources(this.addSvcStartup, "addSvcStartup");
            this.addSvcStartup.Name = "addSvcStartup";
            // 
            // addSvcCredentialGrp
            // 
            resources.ApplyResources(this.addSvcCredentialGrp, "addSvcCredentialGrp");
            this.addSvcCredentialGrp.Name = "addSvcCredentialGrp";
            // 
            // addSvcCredentialGrp.Panel
            // 
            this.addSvcCredentialGrp.Panel.Controls.Add(this.addSvcPwdConfirm);
            this.addSvcCredentialGrp.Panel.Controls.Add(this.addSvcDomain);
            this.addSvcCredentialGrp.Panel.Controls.Add(this.addSvcPwd);
            this.addSvcCredentialGrp.Panel.Controls.Add(this.addSvcUser);
            this.addSvcCredentialGrp.Values.Heading = resources.GetString("addSvcCredentialGrp.Values.Heading");
            // 
            // addSvcPwdConfirm
            // 
            resources.ApplyResources(this.addSvcPwdConfirm, "addSvcPwdConfirm");
            this.addSvcPwdConfirm.Name = "addSvcPwdConfirm";
            this.addSvcPwdConfirm.StateCommon.Content.Color1 = System.Drawing.Color.CadetBlue;
            this.addSvcPwdConfirm.Tag = Resource.SystemNucleusResource.confirmProgramDelete;
            this.addSvcPwdConfirm.Enter += new System.EventHandler(this.svcIdentityTxtBox_Enter);
            this.addSvcPwdConfirm.Leave += new System.EventHandler(this.svcIdentityTxtBox_Leave);
            // 
            // addSvcDomain
            // 
            resources.ApplyResources(this.addSvcDomain, "addSvcDomain");
            this.addSvcDomain.Name = "addSvcDomain";
            this.addSvcDomain.StateCommon.Content.Color1 = System.Drawing.Color.CadetBlue;
            this.addSvcDomain.Tag = Resource.SystemNucleusResource.confirmProgramDelete;
            this.addSvcDomain.Enter += new System.EventHandler(this.svcIdentityTxtBox_Enter);
            this.addSvcDomain.Leave += new System.EventHandler(this.svcIdentityTxtBox_Leave);
            // 
            // addSvcPwd
            // 
            resources.ApplyResources(this.addSvcPwd, "addSvcPwd");
            this.addSvcPwd.Name = "addSvcPwd";
            this.addSvcPwd.StateCommon.Content.Color1 = System.Drawing.Color.CadetBlue;
            this.addSvcPwd.Tag = Resource.SystemNucleusResource.confirmProgramDelete;
            this.addSvcPwd.Enter += new System.EventHandler(this.svcIdentityTxtBox_Enter);
            this.addSvcPwd.Leave += new System.EventHandler(this.svcIdentityTxtBox_Leave);
            // 
            // addSvcUser
            // 
            resources.ApplyResources(this.addSvcUser, "addSvcUser");
            this.addSvcUser.Name = "addSvcUser";
            this.addSvcUser.StateCommon.Content.Color1 = System.Drawing.Color.CadetBlue;
            this.addSvcUser.Tag = Resource.SystemNucleusResource.confirmProgramDelete;
            this.addSvcUser.Enter += new System.EventHandler(this.svcIdentityTxtBox_Enter);
            this.addSvcUser.Leave += new System.EventHandler(this.svcIdentityTxtBox_Leave);
            // 
            // addSvcErrGrp
            // 
            resources.ApplyResources(this.addSvcErrGrp, "addSvcErrGrp");
            this.addSvcErrGrp.Name = "addSvcErrGrp";
            // 
            // addSvcErrGrp.Panel
            // 
            this.addSvcErrGrp.Panel.Controls.Add(this.addSvcErrSevere);
            this.addSvcErrGrp.Panel.Controls.Add(this.addSvcErrNormal);
            this.addSvcErrGrp.Panel.Controls.Add(this.addSvcErrIgnore);
            this.addSvcErrGrp.Panel.Controls.Add(this.addSvcErrCritical);
            this.addSvcErrGrp.Values.Heading = resources.GetString("addSvcErrGrp.Values.Heading");
            // 
            // addSvcErrSevere
            // 
            resources.ApplyResources(this.addSvcErrSevere, "addSvcErrSevere");
            this.addSvcErrSevere.Name = "addSvcErrSevere";
            this.addSvcErrSevere.Tag = "2";
            this.addSvcErrSevere.Values.Text = resources.GetString("addSvcErrSevere.Values.Text");
            this.addSvcErrSevere.CheckedChanged += new System.EventHandler(this.addSvcErrCtrl_CheckedChanged);
            // 
            // addSvcErrNormal
            // 
            resources.ApplyResources(this.addSvcErrNormal, "addSvcErrNormal");
            this.addSvcErrNormal.Name = "addSvcErrNormal";
            this.addSvcErrNormal.Tag = "1";
            this.addSvcErrNormal.Values.Text = resources.GetString("addSvcErrNormal.Values.Text");
            this.addSvcErrNormal.CheckedChanged += new System.EventHandler(this.addSvcErrCtrl_CheckedChanged);
            // 
            // addSvcErrIgnore
            // 
            this.addSvcErrIgnore.Checked = true;
            resources.ApplyResources(this.addSvcErrIgnore, "addSvcErrIgnore");
            this.addSvcErrIgnore.Name = "addSvcErrIgnore";
            this.addSvcErrIgnore.Tag = "0";
            this.addSvcErrIgnore.Values.Text = resources.GetString("addSvcErrIgnore.Values.Text");
            this.addSvcErrIgnore.CheckedChanged += new System.EventHandler(this.addSvcErrCtrl_CheckedChanged);
            // 
            // addSvcErrCritical
            // 
            resources.ApplyResources(this.addSvcErrCritical, "addSvcErrCritical");
            this.addSvcErrCritical.Name = "addSvcErrCritical";
            this.addSvcErrCritical.Tag = "3";
            this.addSvcErrCritical.Values.Text = resources.GetString("addSvcErrCritical.Values.Text");
            this.addSvcErrCritical.CheckedChanged += new System.EventHandler(this.addSvcErrCtrl_CheckedChanged);
            // 
            // addSvcApplyBtn
            // 
            resources.ApplyResources(this.addSvcApplyBtn, "addSvcApplyBtn");
            this.addSvcApplyBtn.Name = "addSvcApplyBtn";
            this.addSvcApplyBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.add;
            this.addSvcApplyBtn.Values.Text = resources.GetString("addSvcApplyBtn.Values.Text");
            this.addSvcApplyBtn.Click += new System.EventHandler(this.addSvcApplyBtn_Click);
            // 
            // addSvcClear
            // 
            resources.ApplyResources(this.addSvcClear, "addSvcClear");
            this.addSvcClear.Name = "addSvcClear";
            this.addSvcClear.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.broom;
            this.addSvcClear.Values.Text = resources.GetString("addSvcClear.Values.Text");
            this.addSvcClear.Click += new System.EventHandler(this.addSvcClear_Click);
            // 
            // addSvcStartupLbl
            // 
            resources.ApplyResources(this.addSvcStartupLbl, "addSvcStartupLbl");
            this.addSvcStartupLbl.Name = "addSvcStartupLbl";
            this.addSvcStartupLbl.TabStop = false;
            this.addSvcStartupLbl.Values.Text = resources.GetString("addSvcStartupLbl.Values.Text");
            // 
            // addSvcDesktopInteract
            // 
            resources.ApplyResources(this.addSvcDesktopInteract, "addSvcDesktopInteract");
            this.addSvcDesktopInteract.Name = "addSvcDesktopInteract";
            this.addSvcDesktopInteract.Values.Text = resources.GetString("addSvcDesktopInteract.Values.Text");
            // 
            // addSvcPathBrowseBtn
            // 
            resources.ApplyResources(this.addSvcPathBrowseBtn, "addSvcPathBrowseBtn");
            this.addSvcPathBrowseBtn.Name = "addSvcPathBrowseBtn";
            this.addSvcPathBrowseBtn.Values.Text = resources.GetString("addSvcPathBrowseBtn.Values.Text");
            this.addSvcPathBrowseBtn.Click += new System.EventHandler(this.addSvcPathBrowseBtn_Click);
            // 
            // addSvcPathTxt
            // 
            resources.ApplyResources(this.addSvcPathTxt, "addSvcPathTxt");
            this.addSvcPathTxt.Name = "addSvcPathTxt";
            this.addSvcPathTxt.StateCommon.Content.Color1 = System.Drawing.Color.CadetBlue;
            this.addSvcPathTxt.Tag = Resource.SystemNucleusResource.confirmProgramDelete;
            this.addSvcPathTxt.Enter += new System.EventHandler(this.svcIdentityTxtBox_Enter);
            this.addSvcPathTxt.Leave += new System.EventHandler(this.svcIdentityTxtBox_Leave);
            // 
            // addSvcDisplayNameTxt
            // 
            resources.ApplyResources(this.addSvcDisplayNameTxt, "addSvcDisplayNameTxt");
            this.addSvcDisplayNameTxt.Name = "addSvcDisplayNameTxt";
            this.addSvcDisplayNameTxt.StateCommon.Content.Color1 = System.Drawing.Color.CadetBlue;
            this.addSvcDisplayNameTxt.Tag = Resource.SystemNucleusResource.confirmProgramDelete;
            this.addSvcDisplayNameTxt.Enter += new System.EventHandler(this.svcIdentityTxtBox_Enter);
            this.addSvcDisplayNameTxt.Leave += new System.EventHandler(this.svcIdentityTxtBox_Leave);
            // 
            // addSvcNameTxt
            // 
            resources.ApplyResources(this.addSvcNameTxt, "addSvcNameTxt");
            this.addSvcNameTxt.Name = "addSvcNameTxt";
            this.addSvcNameTxt.StateCommon.Content.Color1 = System.Drawing.Color.CadetBlue;
            this.addSvcNameTxt.Tag = Resource.SystemNucleusResource.confirmProgramDelete;
            this.addSvcNameTxt.Enter += new System.EventHandler(this.svcIdentityTxtBox_Enter);
            this.addSvcNameTxt.Leave += new System.EventHandler(this.svcIdentityTxtBox_Leave);
            // 
            // batchTaskGrp
            // 
            resources.ApplyResources(this.batchTaskGrp, "batchTaskGrp");
            this.batchTaskGrp.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.batchEditCollapseBtn});
            this.batchTaskGrp.Collapsed = true;
            this.batchTaskGrp.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.batchTaskGrp.HeaderVisibleSecondary = false;
            this.batchTaskGrp.Name = "batchTaskGrp";
            // 
            // batchTaskGrp.Panel
            // 
            resources.ApplyResources(this.batchTaskGrp.Panel, "batchTaskGrp.Panel");
            this.batchTaskGrp.Panel.Controls.Add(this.identityChangeNoticeTxt);
            this.batchTaskGrp.Panel.Controls.Add(this.kryptonLabel3);
            this.batchTaskGrp.Panel.Controls.Add(this.startupGrp);
            this.batchTaskGrp.Panel.Controls.Add(this.identityGrp);
            this.batchTaskGrp.ValuesPrimary.Heading = resources.GetString("batchTaskGrp.ValuesPrimary.Heading");
            this.batchTaskGrp.ValuesPrimary.Image = global::Drarorix.SystemNucleus.Properties.Resources.svcBatch;
            this.batchTaskGrp.CollapsedChanged += new System.EventHandler(this.batchTaskGrp_CollapsedChanged);
            // 
            // batchEditCollapseBtn
            // 
            resources.ApplyResources(this.batchEditCollapseBtn, "batchEditCollapseBtn");
            this.batchEditCollapseBtn.UniqueName = "9232692556E84A99D198193E04C1F049";
            this.batchEditCollapseBtn.Click += new System.EventHandler(this.buttonSpecToggleShowHeaderGrp_Click);
            // 
            // identityChangeNoticeTxt
            // 
            resources.ApplyResources(this.identityChangeNoticeTxt, "identityChangeNoticeTxt");
            this.identityChangeNoticeTxt.Name = "identityChangeNoticeTxt";
            this.identityChangeNoticeTxt.ReadOnly = true;
            this.identityChangeNoticeTxt.StateCommon.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // startupGrp
            // 
            resources.ApplyResources(this.startupGrp, "startupGrp");
            this.startupGrp.Name = "startupGrp";
            // 
            // startupGrp.Panel
            // 
            this.startupGrp.Panel.Controls.Add(this.changeStartupBtn);
            this.startupGrp.Panel.Controls.Add(this.startupModeBox);
            this.startupGrp.Values.Heading = resources.GetString("startupGrp.Values.Heading");
            // 
            // changeStartupBtn
            // 
            resources.ApplyResources(this.changeStartupBtn, "changeStartupBtn");
            this.changeStartupBtn.Name = "changeStartupBtn";
            this.changeStartupBtn.Values.Text = resources.GetString("changeStartupBtn.Values.Text");
            this.changeStartupBtn.Click += new System.EventHandler(this.changeStartupBtn_Click);
            // 
            // startupModeBox
            // 
            this.startupModeBox.DropDownWidth = 121;
            resources.ApplyResources(this.startupModeBox, "startupModeBox");
            this.startupModeBox.Name = "startupModeBox";
            this.startupModeBox.SelectedIndexChanged += new System.EventHandler(this.startupModeBox_SelectedIndexChanged);
            // 
            // identityGrp
            // 
            resources.ApplyResources(this.identityGrp, "identityGrp");
            this.identityGrp.Name = "identityGrp";
            // 
            // identityGrp.Panel
            // 
            this.identityGrp.Panel.Controls.Add(this.identityClearBtn);
            this.identityGrp.Panel.Controls.Add(this.userSelectBtn);
            this.identityGrp.Panel.Controls.Add(this.servicePwdChangeBtn);
            this.identityGrp.Panel.Controls.Add(this.svcPasswordTxt2);
            this.identityGrp.Panel.Controls.Add(this.svcPasswordTxt1);
            this.identityGrp.Panel.Controls.Add(this.svcUsernameTxt);
            this.identityGrp.Panel.Controls.Add(this.svcDomainText);
            this.identityGrp.Values.Heading = resources.GetString("identityGrp.Values.Heading");
            // 
            // identityClearBtn
            // 
            resources.ApplyResources(this.identityClearBtn, "identityClearBtn");
            this.identityClearBtn.Name = "identityClearBtn";
            this.identityClearBtn.Values.Text = resources.GetString("identityClearBtn.Values.Text");
            this.identityClearBtn.Click += new System.EventHandler(this.identityClearBtn_Click);
            // 
            // userSelectBtn
            // 
            resources.ApplyResources(this.userSelectBtn, "userSelectBtn");
            this.userSelectBtn.Name = "userSelectBtn";
            this.userSelectBtn.Values.Text = resources.GetString("userSelectBtn.Values.Text");
            // 
            // servicePwdChangeBtn
            // 
            resources.ApplyResources(this.servicePwdChangeBtn, "servicePwdChangeBtn");
            this.servicePwdChangeBtn.Name = "servicePwdChangeBtn";
            this.servicePwdChangeBtn.Values.Text = resources.GetString("servicePwdChangeBtn.Values.Text");
            this.servicePwdChangeBtn.Click += new System.EventHandler(this.servicePwdChangeBtn_Click);
            // 
            // svcPasswordTxt2
            // 
            resources.ApplyResources(this.svcPasswordTxt2, "svcPasswordTxt2");
            this.svcPasswordTxt2.Name = "svcPasswordTxt2";
            this.svcPasswordTxt2.StateCommon.Content.Color1 = System.Drawing.Color.CadetBlue;
            this.svcPasswordTxt2.Tag = Resource.SystemNucleusResource.confirmProgramDelete;
            this.svcPasswordTxt2.Enter += new System.EventHandler(this.svcIdentityTxtBox_Enter);
            this.svcPasswordTxt2.Leave += new System.EventHandler(this.svcIdentityTxtBox_Leave);
            this.svcPasswordTxt2.TextChanged += new System.EventHandler(this.svcIdentityTxt_TextChanged);
            // 
            // svcPasswordTxt1
            // 
            resources.ApplyResources(this.svcPasswordTxt1, "svcPasswordTxt1");
            this.svcPasswordTxt1.Name = "svcPasswordTxt1";
            this.svcPasswordTxt1.StateCommon.Content.Color1 = System.Drawing.Color.CadetBlue;
            this.svcPasswordTxt1.Tag = Resource.SystemNucleusResource.confirmProgramDelete;
            this.svcPasswordTxt1.Enter += new System.EventHandler(this.svcIdentityTxtBox_Enter);
            this.svcPasswordTxt1.Leave += new System.EventHandler(this.svcIdentityTxtBox_Leave);
            this.svcPasswordTxt1.TextChanged += new System.EventHandler(this.svcIdentityTxt_TextChanged);
            // 
            // svcUsernameTxt
            // 
            resources.ApplyResources(this.svcUsernameTxt, "svcUsernameTxt");
            this.svcUsernameTxt.Name = "svcUsernameTxt";
            this.svcUsernameTxt.StateCommon.Content.Color1 = System.Drawing.Color.CadetBlue;
            this.svcUsernameTxt.Tag = Resource.SystemNucleusResource.confirmProgramDelete;
            this.svcUsernameTxt.Enter += new System.EventHandler(this.svcIdentityTxtBox_Enter);
            this.svcUsernameTxt.Leave += new System.EventHandler(this.svcIdentityTxtBox_Leave);
            this.svcUsernameTxt.TextChanged += new System.EventHandler(this.svcIdentityTxt_TextChanged);
            // 
            // svcDomainText
            // 
            resources.ApplyResources(this.svcDomainText, "svcDomainText");
            this.svcDomainText.Name = "svcDomainText";
            this.svcDomainText.StateCommon.Content.Color1 = System.Drawing.Color.CadetBlue;
            this.svcDomainText.Tag = Resource.SystemNucleusResource.confirmProgramDelete;
            this.svcDomainText.Enter += new System.EventHandler(this.svcIdentityTxtBox_Enter);
            this.svcDomainText.Leave += new System.EventHandler(this.svcIdentityTxtBox_Leave);
            this.svcDomainText.TextChanged += new System.EventHandler(this.svcIdentityTxt_TextChanged);
            // 
            // editTaskGrp
            // 
            resources.ApplyResources(this.editTaskGrp, "editTaskGrp");
            this.editTaskGrp.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.editSvcCollapseBtn});
            this.editTaskGrp.Collapsed = true;
            this.editTaskGrp.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.editTaskGrp.HeaderVisibleSecondary = false;
            this.editTaskGrp.Name = "editTaskGrp";
            // 
            // editTaskGrp.Panel
            // 
            resources.ApplyResources(this.editTaskGrp.Panel, "editTaskGrp.Panel");
            this.editTaskGrp.Panel.Controls.Add(this.svcChangeIdentityChk);
            this.editTaskGrp.Panel.Controls.Add(this.svcChangeStartModeBox);
            this.editTaskGrp.Panel.Controls.Add(this.svcIdentityChangeGrp);
            this.editTaskGrp.Panel.Controls.Add(this.svcErrCntrlBox);
            this.editTaskGrp.Panel.Controls.Add(this.svcChangeApplyBtn);
            this.editTaskGrp.Panel.Controls.Add(this.svcChangeClearBtn);
            this.editTaskGrp.Panel.Controls.Add(this.svcChangeStartupLbl);
            this.editTaskGrp.Panel.Controls.Add(this.svcChangeDesktopInteractChk);
            this.editTaskGrp.Panel.Controls.Add(this.svcChangeNameLbl);
            this.editTaskGrp.Panel.Controls.Add(this.svcChangeDisplayNameTxt);
            this.editTaskGrp.Panel.Controls.Add(this.svcChangeDisplayNameLbl);
            this.editTaskGrp.ValuesPrimary.Heading = resources.GetString("editTaskGrp.ValuesPrimary.Heading");
            this.editTaskGrp.ValuesPrimary.Image = global::Drarorix.SystemNucleus.Properties.Resources.cog_edit;
            this.editTaskGrp.CollapsedChanged += new System.EventHandler(this.editTaskGrp_CollapsedChanged);
            // 
            // editSvcCollapseBtn
            // 
            resources.ApplyResources(this.editSvcCollapseBtn, "editSvcCollapseBtn");
            this.editSvcCollapseBtn.UniqueName = "4D75637486314EDFF1BC9D28F1FC9DF9";
            this.editSvcCollapseBtn.Click += new System.EventHandler(this.buttonSpecToggleShowHeaderGrp_Click);
            // 
            // svcChangeIdentityChk
            // 
            resources.ApplyResources(this.svcChangeIdentityChk, "svcChangeIdentityChk");
            this.svcChangeIdentityChk.Name = "svcChangeIdentityChk";
            this.svcChangeIdentityChk.Values.Text = resources.GetString("svcChangeIdentityChk.Values.Text");
            this.svcChangeIdentityChk.CheckedChanged += new System.EventHandler(this.svcChangeIdentity_CheckedChanged);
            // 
            // svcChangeStartModeBox
            // 
            this.svcChangeStartModeBox.DropDownWidth = 119;
            resources.ApplyResources(this.svcChangeStartModeBox, "svcChangeStartModeBox");
            this.svcChangeStartModeBox.Name = "svcChangeStartModeBox";
            this.svcChangeStartModeBox.SelectedIndexChanged += new System.EventHandler(this.svcChangeStartModeBox_SelectedIndexChanged);
            // 
            // svcIdentityChangeGrp
            // 
            this.svcIdentityChangeGrp.CaptionVisible = false;
            resources.ApplyResources(this.svcIdentityChangeGrp, "svcIdentityChangeGrp");
            this.svcIdentityChangeGrp.Name = "svcIdentityChangeGrp";
            // 
            // svcIdentityChangeGrp.Panel
            // 
            this.svcIdentityChangeGrp.Panel.Controls.Add(this.svcChangePasswordTxt2);
            this.svcIdentityChangeGrp.Panel.Controls.Add(this.svcChangeDomainTxt);
            this.svcIdentityChangeGrp.Panel.Controls.Add(this.svcChangePasswordTxt1);
            this.svcIdentityChangeGrp.Panel.Controls.Add(this.svcChangeUserNameTxt);
            // 
            // svcChangePasswordTxt2
            // 
            resources.ApplyResources(this.svcChangePasswordTxt2, "svcChangePasswordTxt2");
            this.svcChangePasswordTxt2.Name = "svcChangePasswordTxt2";
            this.svcChangePasswordTxt2.StateCommon.Content.Color1 = System.Drawing.Color.CadetBlue;
            this.svcChangePasswordTxt2.Tag = Resource.SystemNucleusResource.confirmProgramDelete;
            this.svcChangePasswordTxt2.Enter += new System.EventHandler(this.svcIdentityTxtBox_Enter);
            this.svcChangePasswordTxt2.Leave += new System.EventHandler(this.svcIdentityTxtBox_Leave);
            this.svcChangePasswordTxt2.TextChanged += new System.EventHandler(this.svcChangeIdentityTxt_TextChanged);
            // 
            // svcChangeDomainTxt
            // 
            resources.ApplyResources(this.svcChangeDomainTxt, "svcChangeDomainTxt");
            this.svcChangeDomainTxt.Name = "svcChangeDomainTxt";
            this.svcChangeDomainTxt.StateCommon.Content.Color1 = System.Drawing.Color.CadetBlue;
            this.svcChangeDomainTxt.Tag = Resource.SystemNucleusResource.confirmProgramDelete;
            this.svcChangeDomainTxt.Enter += new System.EventHandler(this.svcIdentityTxtBox_Enter);
            this.svcChangeDomainTxt.Leave += new System.EventHandler(this.svcIdentityTxtBox_Leave);
            this.svcChangeDomainTxt.TextChanged += new System.EventHandler(this.svcChangeIdentityTxt_TextChanged);
            // 
            // svcChangePasswordTxt1
            // 
            resources.ApplyResources(this.svcChangePasswordTxt1, "svcChangePasswordTxt1");
            this.svcChangePasswordTxt1.Name = "svcChangePasswordTxt1";
            this.svcChangePasswordTxt1.StateCommon.Content.Color1 = System.Drawing.Color.CadetBlue;
            this.svcChangePasswordTxt1.Tag = Resource.SystemNucleusResource.confirmProgramDelete;
            this.svcChangePasswordTxt1.Enter += new System.EventHandler(this.svcIdentityTxtBox_Enter);
            this.svcChangePasswordTxt1.Leave += new System.EventHandler(this.svcIdentityTxtBox_Leave);
            this.svcChangePasswordTxt1.TextChanged += new System.EventHandler(this.svcChangeIdentityTxt_TextChanged);
            // 
            // svcChangeUserNameTxt
            // 
            resources.ApplyResources(this.svcChangeUserNameTxt, "svcChangeUserNameTxt");
            this.svcChangeUserNameTxt.Name = "svcChangeUserNameTxt";
            this.svcChangeUserNameTxt.StateCommon.Content.Color1 = System.Drawing.Color.CadetBlue;
            this.svcChangeUserNameTxt.Tag = Resource.SystemNucleusResource.confirmProgramDelete;
            this.svcChangeUserNameTxt.Enter += new System.EventHandler(this.svcIdentityTxtBox_Enter);
            this.svcChangeUserNameTxt.Leave += new System.EventHandler(this.svcIdentityTxtBox_Leave);
            this.svcChangeUserNameTxt.TextChanged += new System.EventHandler(this.svcChangeIdentityTxt_TextChanged);
            // 
            // svcErrCntrlBox
            // 
            resources.ApplyResources(this.svcErrCntrlBox, "svcErrCntrlBox");
            this.svcErrCntrlBox.Name = "svcErrCntrlBox";
            // 
            // svcErrCntrlBox.Panel
            // 
            this.svcErrCntrlBox.Panel.Controls.Add(this.svcErrSevereBtn);
            this.svcErrCntrlBox.Panel.Controls.Add(this.svcErrNormalBtn);
            this.svcErrCntrlBox.Panel.Controls.Add(this.svcErrIgnoreBtn);
            this.svcErrCntrlBox.Panel.Controls.Add(this.svcErrCriticalBtn);
            this.svcErrCntrlBox.Values.Heading = resources.GetString("svcErrCntrlBox.Values.Heading");
            // 
            // svcErrSevereBtn
            // 
            resources.ApplyResources(this.svcErrSevereBtn, "svcErrSevereBtn");
            this.svcErrSevereBtn.Name = "svcErrSevereBtn";
            this.svcErrSevereBtn.Tag = "2";
            this.svcErrSevereBtn.Values.Text = resources.GetString("svcErrSevereBtn.Values.Text");
            this.svcErrSevereBtn.CheckedChanged += new System.EventHandler(this.svcErrBtn_CheckedChanged);
            // 
            // svcErrNormalBtn
            // 
            resources.ApplyResources(this.svcErrNormalBtn, "svcErrNormalBtn");
            this.svcErrNormalBtn.Name = "svcErrNormalBtn";
            this.svcErrNormalBtn.Tag = "1";
            this.svcErrNormalBtn.Values.Text = resources.GetString("svcErrNormalBtn.Values.Text");
            this.svcErrNormalBtn.CheckedChanged += new System.EventHandler(this.svcErrBtn_CheckedChanged);
            // 
            // svcErrIgnoreBtn
            // 
            resources.ApplyResources(this.svcErrIgnoreBtn, "svcErrIgnoreBtn");
            this.svcErrIgnoreBtn.Name = "svcErrIgnoreBtn";
            this.svcErrIgnoreBtn.Tag = "0";
            this.svcErrIgnoreBtn.Values.Text = resources.GetString("svcErrIgnoreBtn.Values.Text");
            this.svcErrIgnoreBtn.CheckedChanged += new System.EventHandler(this.svcErrBtn_CheckedChanged);
            // 
            // svcErrCriticalBtn
            // 
            resources.ApplyResources(this.svcErrCriticalBtn, "svcErrCriticalBtn");
            this.svcErrCriticalBtn.Name = "svcErrCriticalBtn";
            this.svcErrCriticalBtn.Tag = "3";
            this.svcErrCriticalBtn.Values.Text = resources.GetString("svcErrCriticalBtn.Values.Text");
            this.svcErrCriticalBtn.CheckedChanged += new System.EventHandler(this.svcErrBtn_CheckedChanged);
            // 
            // svcChangeApplyBtn
            // 
            resources.ApplyResources(this.svcChangeApplyBtn, "svcChangeApplyBtn");
            this.svcChangeApplyBtn.Name = "svcChangeApplyBtn";
            this.svcChangeApplyBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.disk;
            this.svcChangeApplyBtn.Values.Text = resources.GetString("svcChangeApplyBtn.Values.Text");
            this.svcChangeApplyBtn.Click += new System.EventHandler(this.svcChangeApplyBtn_Click);
            // 
            // svcChangeClearBtn
            // 
            resources.ApplyResources(this.svcChangeClearBtn, "svcChangeClearBtn");
            this.svcChangeClearBtn.Name = "svcChangeClearBtn";
            this.svcChangeClearBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.view_refresh;
            this.svcChangeClearBtn.Values.Text = resources.GetString("svcChangeClearBtn.Values.Text");
            this.svcChangeClearBtn.Click += new System.EventHandler(this.svcChangeClearBtn_Click);
            // 
            // svcChangeStartupLbl
            // 
            resources.ApplyResources(this.svcChangeStartupLbl, "svcChangeStartupLbl");
            this.svcChangeStartupLbl.Name = "svcChangeStartupLbl";
            this.svcChangeStartupLbl.TabStop = false;
            this.svcChangeStartupLbl.Values.Text = resources.GetString("svcChangeStartupLbl.Values.Text");
            // 
            // svcChangeDesktopInteractChk
            // 
            resources.ApplyResources(this.svcChangeDesktopInteractChk, "svcChangeDesktopInteractChk");
            this.svcChangeDesktopInteractChk.Name = "svcChangeDesktopInteractChk";
            this.svcChangeDesktopInteractChk.Values.Text = resources.GetString("svcChangeDesktopInteractChk.Values.Text");
            this.svcChangeDesktopInteractChk.CheckedChanged += new System.EventHandler(this.svcChangeDesktopInteractChk_CheckedChanged);
            // 
            // svcChangeNameLbl
            // 
            resources.ApplyResources(this.svcChangeNameLbl, "svcChangeNameLbl");
            this.svcChangeNameLbl.Name = "svcChangeNameLbl";
            this.svcChangeNameLbl.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.svcChangeNameLbl.TabStop = false;
            this.svcChangeNameLbl.Values.Text = resources.GetString("svcChangeNameLbl.Values.Text");
            // 
            // svcChangeDisplayNameTxt
            // 
            resources.ApplyResources(this.svcChangeDisplayNameTxt, "svcChangeDisplayNameTxt");
            this.svcChangeDisplayNameTxt.Name = "svcChangeDisplayNameTxt";
            this.svcChangeDisplayNameTxt.TextChanged += new System.EventHandler(this.svcChangeDisplayNameTxt_TextChanged);
            // 
            // svcChangeDisplayNameLbl
            // 
            resources.ApplyResources(this.svcChangeDisplayNameLbl, "svcChangeDisplayNameLbl");
            this.svcChangeDisplayNameLbl.Name = "svcChangeDisplayNameLbl";
            this.svcChangeDisplayNameLbl.TabStop = false;
            this.svcChangeDisplayNameLbl.Values.Text = resources.GetString("svcChangeDisplayNameLbl.Values.Text");
            // 
            // svsTaskHeader
            // 
            this.svsTaskHeader.AllowButtonSpecToolTips = true;
            this.svsTaskHeader.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonSpecHelp,
            this.buttonSpecClose});
            resources.ApplyResources(this.svsTaskHeader, "svsTaskHeader");
            this.svsTaskHeader.Name = "svsTaskHeader";
            this.svsTaskHeader.Values.Description = Resource.SystemNucleusResource.confirmProgramDelete;
            this.svsTaskHeader.Values.Heading = resources.GetString("svsTaskHeader.Values.Heading");
            this.svsTaskHeader.Values.Image = null;
            // 
            // buttonSpecHelp
            // 
            resources.ApplyResources(this.buttonSpecHelp, "buttonSpecHelp");
            this.buttonSpecHelp.Image = global::Drarorix.SystemNucleus.Properties.Resources.help;
            this.buttonSpecHelp.UniqueName = "5BD142195F48496CD5A0B213257289AF";
            this.buttonSpecHelp.Click += new System.EventHandler(this.buttonSpecHelp_Click);
            // 
            // buttonSpecClose
            // 
            resources.ApplyResources(this.buttonSpecClose, "buttonSpecClose");
            this.buttonSpecClose.UniqueName = "57B7209414E242E474A349D08B8F67CA";
            this.buttonSpecClose.Click += new System.EventHandler(this.kryptonSeparator1_Click);
            // 
            // filterToolStrip
            // 
            this.filterToolStrip.ContextMenuStrip = this.filterBarContextMenu;
            resources.ApplyResources(this.filterToolStrip, "filterToolStrip");
            this.filterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.taskPaneBtn,
            this.toolStripSeparator3,
            this.filterLbl,
            this.quickFilterBox,
            this.customFilterArrow,
            this.startupFilterMenu,
            this.operatorBtn1,
            this.statusFilterMenu,
            this.operatorBtn2,
            this.typeFilterMenu,
            this.filterAppliedMsgLbl,
            this.toolStripSeparator5,
            this.missingSvcBtn});
            this.filterToolStrip.Name = "filterToolStrip";
            this.filterToolStrip.Stretch = true;
            this.filterToolStrip.VisibleChanged += new System.EventHandler(this.filterToolStrip_VisibleChanged);
            this.filterToolStrip.ParentChanged += new System.EventHandler(this.filterToolStrip_ParentChanged);
            // 
            // filterBarContextMenu
            // 
            resources.ApplyResources(this.filterBarContextMenu, "filterBarContextMenu");
            this.filterBarContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.textImagesToolStripMenuItem,
            this.textOnlyToolStripMenuItem,
            this.imagesOnlyToolStripMenuItem,
            this.toolStripSeparator4,
            this.showToolbarContextMenuItem});
            this.filterBarContextMenu.Name = "filterBarContextMenu";
            // 
            // textImagesToolStripMenuItem
            // 
            this.textImagesToolStripMenuItem.Name = "textImagesToolStripMenuItem";
            resources.ApplyResources(this.textImagesToolStripMenuItem, "textImagesToolStripMenuItem");
            this.textImagesToolStripMenuItem.Tag = "3";
            this.textImagesToolStripMenuItem.Click += new System.EventHandler(this.toolbarDisplayToolStripMenuItem_Click);
            // 
            // textOnlyToolStripMenuItem
            // 
            this.textOnlyToolStripMenuItem.Name = "textOnlyToolStripMenuItem";
            resources.ApplyResources(this.textOnlyToolStripMenuItem, "textOnlyToolStripMenuItem");
            this.textOnlyToolStripMenuItem.Tag = "1";
            this.textOnlyToolStripMenuItem.Click += new System.EventHandler(this.toolbarDisplayToolStripMenuItem_Click);
            // 
            // imagesOnlyToolStripMenuItem
            // 
            this.imagesOnlyToolStripMenuItem.Name = "imagesOnlyToolStripMenuItem";
            resources.ApplyResources(this.imagesOnlyToolStripMenuItem, "imagesOnlyToolStripMenuItem");
            this.imagesOnlyToolStripMenuItem.Tag = "2";
            this.imagesOnlyToolStripMenuItem.Click += new System.EventHandler(this.toolbarDisplayToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // showToolbarContextMenuItem
            // 
            this.showToolbarContextMenuItem.Checked = true;
            this.showToolbarContextMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showToolbarContextMenuItem.Name = "showToolbarContextMenuItem";
            resources.ApplyResources(this.showToolbarContextMenuItem, "showToolbarContextMenuItem");
            this.showToolbarContextMenuItem.Click += new System.EventHandler(this.showToolbarContextMenuItem_Click);
            // 
            // taskPaneBtn
            // 
            this.taskPaneBtn.CheckOnClick = true;
            resources.ApplyResources(this.taskPaneBtn, "taskPaneBtn");
            this.taskPaneBtn.Name = "taskPaneBtn";
            this.taskPaneBtn.CheckedChanged += new System.EventHandler(this.taskPaneBtn_CheckedChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // filterLbl
            // 
            resources.ApplyResources(this.filterLbl, "filterLbl");
            this.filterLbl.Image = global::Drarorix.SystemNucleus.Properties.Resources.filter;
            this.filterLbl.Name = "filterLbl";
            // 
            // quickFilterBox
            // 
            this.quickFilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.quickFilterBox.Items.AddRange(new object[] {
            resources.GetString("quickFilterBox.Items"),
            resources.GetString("quickFilterBox.Items1"),
            resources.GetString("quickFilterBox.Items2"),
            resources.GetString("quickFilterBox.Items3"),
            resources.GetString("quickFilterBox.Items4"),
            resources.GetString("quickFilterBox.Items5"),
            resources.GetString("quickFilterBox.Items6"),
            resources.GetString("quickFilterBox.Items7"),
            resources.GetString("quickFilterBox.Items8")});
            this.quickFilterBox.Name = "quickFilterBox";
            resources.ApplyResources(this.quickFilterBox, "quickFilterBox");
            this.quickFilterBox.SelectedIndexChanged += new System.EventHandler(this.quickFilterBox_SelectedIndexChanged);
            // 
            // customFilterArrow
            // 
            this.customFilterArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.customFilterArrow.Image = global::Drarorix.SystemNucleus.Properties.Resources.navigate_forward;
            this.customFilterArrow.Name = "customFilterArrow";
            resources.ApplyResources(this.customFilterArrow, "customFilterArrow");
            // 
            // startupFilterMenu
            // 
            this.startupFilterMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoFilterItem,
            this.manualFilterItem,
            this.disabledFilterItem});
            resources.ApplyResources(this.startupFilterMenu, "startupFilterMenu");
            this.startupFilterMenu.Image = global::Drarorix.SystemNucleus.Properties.Resources.daemons;
            this.startupFilterMenu.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
            this.startupFilterMenu.Name = "startupFilterMenu";
            this.startupFilterMenu.ButtonClick += new System.EventHandler(this.filterMenu_ButtonClick);
            // 
            // autoFilterItem
            // 
            this.autoFilterItem.Checked = true;
            this.autoFilterItem.CheckOnClick = true;
            this.autoFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoFilterItem.Name = "autoFilterItem";
            resources.ApplyResources(this.autoFilterItem, "autoFilterItem");
            this.autoFilterItem.Tag = "2";
            this.autoFilterItem.CheckedChanged += new System.EventHandler(this.startupFilterBtn_CheckedChanged);
            // 
            // manualFilterItem
            // 
            this.manualFilterItem.Checked = true;
            this.manualFilterItem.CheckOnClick = true;
            this.manualFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.manualFilterItem.Name = "manualFilterItem";
            resources.ApplyResources(this.manualFilterItem, "manualFilterItem");
            this.manualFilterItem.Tag = "3";
            this.manualFilterItem.CheckedChanged += new System.EventHandler(this.startupFilterBtn_CheckedChanged);
            // 
            // disabledFilterItem
            // 
            this.disabledFilterItem.Checked = true;
            this.disabledFilterItem.CheckOnClick = true;
            this.disabledFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.disabledFilterItem.Name = "disabledFilterItem";
            resources.ApplyResources(this.disabledFilterItem, "disabledFilterItem");
            this.disabledFilterItem.Tag = "4";
            this.disabledFilterItem.CheckedChanged += new System.EventHandler(this.startupFilterBtn_CheckedChanged);
            // 
            // operatorBtn1
            // 
            this.operatorBtn1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.operatorBtn1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.operatorAnd1,
            this.operatorOr1});
            resources.ApplyResources(this.operatorBtn1, "operatorBtn1");
            this.operatorBtn1.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
            this.operatorBtn1.Name = "operatorBtn1";
            this.operatorBtn1.ButtonClick += new System.EventHandler(this.filterMenu_ButtonClick);
            // 
            // operatorAnd1
            // 
            resources.ApplyResources(this.operatorAnd1, "operatorAnd1");
            this.operatorAnd1.Name = "operatorAnd1";
            this.operatorAnd1.Click += new System.EventHandler(this.operator1_Click);
            // 
            // operatorOr1
            // 
            resources.ApplyResources(this.operatorOr1, "operatorOr1");
            this.operatorOr1.Name = "operatorOr1";
            this.operatorOr1.Click += new System.EventHandler(this.operator1_Click);
            // 
            // statusFilterMenu
            // 
            this.statusFilterMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runningFilterItem,
            this.stoppedFilterItem,
            this.pausedFilterItem});
            resources.ApplyResources(this.statusFilterMenu, "statusFilterMenu");
            this.statusFilterMenu.Image = global::Drarorix.SystemNucleus.Properties.Resources.accept;
            this.statusFilterMenu.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
            this.statusFilterMenu.Name = "statusFilterMenu";
            this.statusFilterMenu.ButtonClick += new System.EventHandler(this.filterMenu_ButtonClick);
            // 
            // runningFilterItem
            // 
            this.runningFilterItem.Checked = true;
            this.runningFilterItem.CheckOnClick = true;
            this.runningFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.runningFilterItem.Name = "runningFilterItem";
            resources.ApplyResources(this.runningFilterItem, "runningFilterItem");
            this.runningFilterItem.Tag = "4";
            this.runningFilterItem.CheckedChanged += new System.EventHandler(this.statusFilterBtn_CheckedChanged);
            // 
            // stoppedFilterItem
            // 
            this.stoppedFilterItem.Checked = true;
            this.stoppedFilterItem.CheckOnClick = true;
            this.stoppedFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.stoppedFilterItem.Name = "stoppedFilterItem";
            resources.ApplyResources(this.stoppedFilterItem, "stoppedFilterItem");
            this.stoppedFilterItem.Tag = "1";
            this.stoppedFilterItem.CheckedChanged += new System.EventHandler(this.statusFilterBtn_CheckedChanged);
            // 
            // pausedFilterItem
            // 
            this.pausedFilterItem.Checked = true;
            this.pausedFilterItem.CheckOnClick = true;
            this.pausedFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pausedFilterItem.Name = "pausedFilterItem";
            resources.ApplyResources(this.pausedFilterItem, "pausedFilterItem");
            this.pausedFilterItem.Tag = "7";
            this.pausedFilterItem.CheckedChanged += new System.EventHandler(this.statusFilterBtn_CheckedChanged);
            // 
            // operatorBtn2
            // 
            this.operatorBtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.operatorBtn2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.operatorAnd2,
            this.operatorOr2});
            resources.ApplyResources(this.operatorBtn2, "operatorBtn2");
            this.operatorBtn2.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
            this.operatorBtn2.Name = "operatorBtn2";
            this.operatorBtn2.ButtonClick += new System.EventHandler(this.filterMenu_ButtonClick);
            // 
            // operatorAnd2
            // 
            resources.ApplyResources(this.operatorAnd2, "operatorAnd2");
            this.operatorAnd2.Name = "operatorAnd2";
            this.operatorAnd2.Click += new System.EventHandler(this.operator2_Click);
            // 
            // operatorOr2
            // 
            resources.ApplyResources(this.operatorOr2, "operatorOr2");
            this.operatorOr2.Name = "operatorOr2";
            this.operatorOr2.Click += new System.EventHandler(this.operator2_Click);
            // 
            // typeFilterMenu
            // 
            this.typeFilterMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.winFilterItem,
            this.nonWinFilterItem});
            resources.ApplyResources(this.typeFilterMenu, "typeFilterMenu");
            this.typeFilterMenu.Image = global::Drarorix.SystemNucleus.Properties.Resources.wine;
            this.typeFilterMenu.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
            this.typeFilterMenu.Name = "typeFilterMenu";
            this.typeFilterMenu.ButtonClick += new System.EventHandler(this.filterMenu_ButtonClick);
            // 
            // winFilterItem
            // 
            this.winFilterItem.Checked = true;
            this.winFilterItem.CheckOnClick = true;
            this.winFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.winFilterItem.Name = "winFilterItem";
            resources.ApplyResources(this.winFilterItem, "winFilterItem");
            this.winFilterItem.CheckedChanged += new System.EventHandler(this.winFilterBtn_CheckedChanged);
            // 
            // nonWinFilterItem
            // 
            this.nonWinFilterItem.Checked = true;
            this.nonWinFilterItem.CheckOnClick = true;
            this.nonWinFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.nonWinFilterItem.Name = "nonWinFilterItem";
            resources.ApplyResources(this.nonWinFilterItem, "nonWinFilterItem");
            this.nonWinFilterItem.CheckedChanged += new System.EventHandler(this.nonWinFilterBtn_CheckedChanged);
            // 
            // filterAppliedMsgLbl
            // 
            this.filterAppliedMsgLbl.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.filterAppliedMsgLbl.Image = global::Drarorix.SystemNucleus.Properties.Resources.filter_info;
            this.filterAppliedMsgLbl.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
            this.filterAppliedMsgLbl.Name = "filterAppliedMsgLbl";
            resources.ApplyResources(this.filterAppliedMsgLbl, "filterAppliedMsgLbl");
            this.filterAppliedMsgLbl.MouseHover += new System.EventHandler(this.filterAppliedMsgLbl_MouseHover);
            this.filterAppliedMsgLbl.MouseLeave += new System.EventHandler(this.filterAppliedMsgLbl_MouseLeave);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // missingSvcBtn
            // 
            resources.ApplyResources(this.missingSvcBtn, "missingSvcBtn");
            this.missingSvcBtn.Name = "missingSvcBtn";
            this.missingSvcBtn.Click += new System.EventHandler(this.missingSvcBtn_Click);
            // 
            // pendingFilterItem
            // 
            this.pendingFilterItem.Checked = true;
            this.pendingFilterItem.CheckOnClick = true;
            this.pendingFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pendingFilterItem.Name = "pendingFilterItem";
            resources.ApplyResources(this.pendingFilterItem, "pendingFilterItem");
            this.pendingFilterItem.CheckedChanged += new System.EventHandler(this.statusFilterBtn_CheckedChanged);
            // 
            // autoRefreshTmr
            // 
            this.autoRefreshTmr.Interval = 5000;
            this.autoRefreshTmr.Tick += new System.EventHandler(this.autoRefreshTmr_Tick);
            // 
            // ServicesView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainToolStripContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ServicesView";
            this.Load += new System.EventHandler(this.ServicesView_Load);
            this.Shown += new System.EventHandler(this.ServicesView_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ServicesView_FormClosing);
            this.mainToolStripContainer.ContentPanel.ResumeLayout(false);
            this.mainToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.mainToolStripContainer.TopToolStripPanel.PerformLayout();
            this.mainToolStripContainer.ResumeLayout(false);
            this.mainToolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svcSplitContainer.Panel1)).EndInit();
            this.svcSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svcSplitContainer.Panel2)).EndInit();
            this.svcSplitContainer.Panel2.ResumeLayout(false);
            this.svcSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svcSplitContainer)).EndInit();
            this.svcSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addSvcGrp.Panel)).EndInit();
            this.addSvcGrp.Panel.ResumeLayout(false);
            this.addSvcGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addSvcGrp)).EndInit();
            this.addSvcGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addSvcTypeBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addSvcErrMessages.Panel)).EndInit();
            this.addSvcErrMessages.Panel.ResumeLayout(false);
            this.addSvcErrMessages.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addSvcErrMessages)).EndInit();
            this.addSvcErrMessages.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addSvcStartup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addSvcCredentialGrp.Panel)).EndInit();
            this.addSvcCredentialGrp.Panel.ResumeLayout(false);
            this.addSvcCredentialGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addSvcCredentialGrp)).EndInit();
            this.addSvcCredentialGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.addSvcErrGrp.Panel)).EndInit();
            this.addSvcErrGrp.Panel.ResumeLayout(false);
            this.addSvcErrGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.addSvcErrGrp)).EndInit();
            this.addSvcErrGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.batchTaskGrp.Panel)).EndInit();
            this.batchTaskGrp.Panel.ResumeLayout(false);
            this.batchTaskGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.batchTaskGrp)).EndInit();
            this.batchTaskGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.startupGrp.Panel)).EndInit();
            this.startupGrp.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.startupGrp)).EndInit();
            this.startupGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.startupModeBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.identityGrp.Panel)).EndInit();
            this.identityGrp.Panel.ResumeLayout(false);
            this.identityGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.identityGrp)).EndInit();
            this.identityGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.editTaskGrp.Panel)).EndInit();
            this.editTaskGrp.Panel.ResumeLayout(false);
            this.editTaskGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editTaskGrp)).EndInit();
            this.editTaskGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svcChangeStartModeBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svcIdentityChangeGrp.Panel)).EndInit();
            this.svcIdentityChangeGrp.Panel.ResumeLayout(false);
            this.svcIdentityChangeGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svcIdentityChangeGrp)).EndInit();
            this.svcIdentityChangeGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svcErrCntrlBox.Panel)).EndInit();
            this.svcErrCntrlBox.Panel.ResumeLayout(false);
            this.svcErrCntrlBox.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svcErrCntrlBox)).EndInit();
            this.svcErrCntrlBox.ResumeLayout(false);
            this.filterToolStrip.ResumeLayout(false);
            this.filterToolStrip.PerformLayout();
            this.filterBarContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
