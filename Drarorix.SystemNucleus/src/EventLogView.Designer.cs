using Drarorix.SystemNucleus.Controls;
namespace Drarorix.SystemNucleus
{
    partial class EventLogView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventLogView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sortByToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.categoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dateTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.instanceIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.machineNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.detailsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showHideEventDataToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.showHideTaskPaneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.showHideFilterBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoSizeColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectColumnsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.navigationPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.evtLogListPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.evtLogTreeView = new System.Windows.Forms.TreeView();
            this.logContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportEventLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.clearLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showHidePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.evtLogPropertyGrp = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.logPropertiesShowHideBtn = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.evtLogRetentionGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.evtLogRetentionUnitLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.evtLogOverwriteAsNeeded = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.evtLogRetentionNumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.evtLogOverwriteOlderThan = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.evtLogOverwriteNever = new ComponentFactory.Krypton.Toolkit.KryptonRadioButton();
            this.evtLogSizeNumericUpDown = new ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown();
            this.evtLogSizeUnitLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.evtLogSizeLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.evtLogClearBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.evtLogPropertiesTitleTxt = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.dataPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.kryptonSplitContainer1 = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.evtLogBindingNavigator = new System.Windows.Forms.BindingNavigator(this.components);
            this.dataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.filterBarContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.textImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imagesOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.showToolbarContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bindingNavigatorCountItem = new System.Windows.Forms.ToolStripLabel();
            this.saveToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.saveDisplayedEntryDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSelectedEntriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveFirstItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMovePreviousItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorPositionItem = new System.Windows.Forms.ToolStripTextBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bindingNavigatorMoveNextItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorMoveLastItem = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.evtLogErrBtn = new System.Windows.Forms.ToolStripButton();
            this.evtLogWarnBtn = new System.Windows.Forms.ToolStripButton();
            this.evtLogInfoBtn = new System.Windows.Forms.ToolStripButton();
            this.evtLogSuccessBtn = new System.Windows.Forms.ToolStripButton();
            this.evtLogFailBtn = new System.Windows.Forms.ToolStripButton();
            this.mainDataGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.entryTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeGeneratedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timeWrittenDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.instanceIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sourceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.machineNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parentLogDisplayNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parentLogMachineNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.messageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.indexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.logDataSeparator = new ComponentFactory.Krypton.Toolkit.KryptonSeparator();
            this.eventGrp = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.detailsCollapseBtn = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.detailDataGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.LabelCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValueCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detailContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copySelectedRowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.showHideEventDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.evtLinkPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.evtIdLinkBoth = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.evtIdLinkSrc = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.evtIdLinkID = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonSeparator1 = new ComponentFactory.Krypton.Toolkit.KryptonSeparator();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer.Panel1)).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer.Panel2)).BeginInit();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navigationPanel)).BeginInit();
            this.navigationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evtLogListPanel)).BeginInit();
            this.evtLogListPanel.SuspendLayout();
            this.logContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evtLogPropertyGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.evtLogPropertyGrp.Panel)).BeginInit();
            this.evtLogPropertyGrp.Panel.SuspendLayout();
            this.evtLogPropertyGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evtLogRetentionGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.evtLogRetentionGrp.Panel)).BeginInit();
            this.evtLogRetentionGrp.Panel.SuspendLayout();
            this.evtLogRetentionGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataPanel)).BeginInit();
            this.dataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
            this.kryptonSplitContainer1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
            this.kryptonSplitContainer1.Panel2.SuspendLayout();
            this.kryptonSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evtLogBindingNavigator)).BeginInit();
            this.evtLogBindingNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            this.filterBarContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logDataSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventGrp.Panel)).BeginInit();
            this.eventGrp.Panel.SuspendLayout();
            this.eventGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailDataGrid)).BeginInit();
            this.detailContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evtLinkPanel)).BeginInit();
            this.evtLinkPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSeparator1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridContextMenu
            // 
            resources.ApplyResources(this.gridContextMenu, "gridContextMenu");
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshContextMenuItem,
            this.deleteContextMenuItem,
            this.sortByToolStripMenuItem,
            this.toolStripSeparator1,
            this.detailsContextMenuItem,
            this.showHideEventDataToolStripMenuItem1,
            this.showHideTaskPaneToolStripMenuItem,
            this.toolStripSeparator6,
            this.showHideFilterBarToolStripMenuItem,
            this.autoSizeColumnsToolStripMenuItem,
            this.selectColumnsContextMenuItem});
            this.gridContextMenu.Name = "processContextMenu";
            // 
            // refreshContextMenuItem
            // 
            resources.ApplyResources(this.refreshContextMenuItem, "refreshContextMenuItem");
            this.refreshContextMenuItem.Name = "refreshContextMenuItem";
            this.refreshContextMenuItem.Tag = "8";
            this.refreshContextMenuItem.Click += new System.EventHandler(this.menuCommands_Execute);
            // 
            // deleteContextMenuItem
            // 
            this.deleteContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.delete;
            this.deleteContextMenuItem.Name = "deleteContextMenuItem";
            resources.ApplyResources(this.deleteContextMenuItem, "deleteContextMenuItem");
            this.deleteContextMenuItem.Tag = "4";
            this.deleteContextMenuItem.Click += new System.EventHandler(this.menuCommands_Execute);
            // 
            // sortByToolStripMenuItem
            // 
            this.sortByToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.categoryToolStripMenuItem,
            this.dateTimeToolStripMenuItem,
            this.eventIDToolStripMenuItem,
            this.eventTypeToolStripMenuItem,
            this.instanceIDToolStripMenuItem,
            this.machineNameToolStripMenuItem,
            this.sourceToolStripMenuItem,
            this.userNameToolStripMenuItem});
            this.sortByToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.sort;
            this.sortByToolStripMenuItem.Name = "sortByToolStripMenuItem";
            resources.ApplyResources(this.sortByToolStripMenuItem, "sortByToolStripMenuItem");
            // 
            // categoryToolStripMenuItem
            // 
            this.categoryToolStripMenuItem.Name = "categoryToolStripMenuItem";
            resources.ApplyResources(this.categoryToolStripMenuItem, "categoryToolStripMenuItem");
            this.categoryToolStripMenuItem.Click += new System.EventHandler(this.categoryToolStripMenuItem_Click);
            // 
            // dateTimeToolStripMenuItem
            // 
            this.dateTimeToolStripMenuItem.Name = "dateTimeToolStripMenuItem";
            resources.ApplyResources(this.dateTimeToolStripMenuItem, "dateTimeToolStripMenuItem");
            this.dateTimeToolStripMenuItem.Click += new System.EventHandler(this.dateTimeToolStripMenuItem_Click);
            // 
            // eventIDToolStripMenuItem
            // 
            this.eventIDToolStripMenuItem.Name = "eventIDToolStripMenuItem";
            resources.ApplyResources(this.eventIDToolStripMenuItem, "eventIDToolStripMenuItem");
            this.eventIDToolStripMenuItem.Click += new System.EventHandler(this.eventIDToolStripMenuItem_Click);
            // 
            // eventTypeToolStripMenuItem
            // 
            this.eventTypeToolStripMenuItem.Name = "eventTypeToolStripMenuItem";
            resources.ApplyResources(this.eventTypeToolStripMenuItem, "eventTypeToolStripMenuItem");
            this.eventTypeToolStripMenuItem.Click += new System.EventHandler(this.eventTypeToolStripMenuItem_Click);
            // 
            // instanceIDToolStripMenuItem
            // 
            this.instanceIDToolStripMenuItem.Name = "instanceIDToolStripMenuItem";
            resources.ApplyResources(this.instanceIDToolStripMenuItem, "instanceIDToolStripMenuItem");
            this.instanceIDToolStripMenuItem.Click += new System.EventHandler(this.instanceIDToolStripMenuItem_Click);
            // 
            // machineNameToolStripMenuItem
            // 
            this.machineNameToolStripMenuItem.Name = "machineNameToolStripMenuItem";
            resources.ApplyResources(this.machineNameToolStripMenuItem, "machineNameToolStripMenuItem");
            this.machineNameToolStripMenuItem.Click += new System.EventHandler(this.machineNameToolStripMenuItem_Click);
            // 
            // sourceToolStripMenuItem
            // 
            this.sourceToolStripMenuItem.Name = "sourceToolStripMenuItem";
            resources.ApplyResources(this.sourceToolStripMenuItem, "sourceToolStripMenuItem");
            this.sourceToolStripMenuItem.Click += new System.EventHandler(this.sourceToolStripMenuItem_Click);
            // 
            // userNameToolStripMenuItem
            // 
            this.userNameToolStripMenuItem.Name = "userNameToolStripMenuItem";
            resources.ApplyResources(this.userNameToolStripMenuItem, "userNameToolStripMenuItem");
            this.userNameToolStripMenuItem.Click += new System.EventHandler(this.userNameToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // detailsContextMenuItem
            // 
            resources.ApplyResources(this.detailsContextMenuItem, "detailsContextMenuItem");
            this.detailsContextMenuItem.Name = "detailsContextMenuItem";
            this.detailsContextMenuItem.Tag = "5";
            this.detailsContextMenuItem.Click += new System.EventHandler(this.menuCommands_Execute);
            // 
            // showHideEventDataToolStripMenuItem1
            // 
            this.showHideEventDataToolStripMenuItem1.CheckOnClick = true;
            this.showHideEventDataToolStripMenuItem1.Name = "showHideEventDataToolStripMenuItem1";
            resources.ApplyResources(this.showHideEventDataToolStripMenuItem1, "showHideEventDataToolStripMenuItem1");
            this.showHideEventDataToolStripMenuItem1.CheckedChanged += new System.EventHandler(this.showHideEventDataToolStripMenuItem1_CheckedChanged);
            // 
            // showHideTaskPaneToolStripMenuItem
            // 
            this.showHideTaskPaneToolStripMenuItem.CheckOnClick = true;
            this.showHideTaskPaneToolStripMenuItem.Name = "showHideTaskPaneToolStripMenuItem";
            resources.ApplyResources(this.showHideTaskPaneToolStripMenuItem, "showHideTaskPaneToolStripMenuItem");
            this.showHideTaskPaneToolStripMenuItem.Tag = "7";
            this.showHideTaskPaneToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showHideTaskPaneToolStripMenuItem_CheckedChanged);
            this.showHideTaskPaneToolStripMenuItem.Click += new System.EventHandler(this.menuCommands_Execute);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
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
            resources.ApplyResources(this.selectColumnsContextMenuItem, "selectColumnsContextMenuItem");
            this.selectColumnsContextMenuItem.Name = "selectColumnsContextMenuItem";
            this.selectColumnsContextMenuItem.Tag = "6";
            this.selectColumnsContextMenuItem.Click += new System.EventHandler(this.menuCommands_Execute);
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.mainSplitContainer, "mainSplitContainer");
            this.mainSplitContainer.Name = "mainSplitContainer";
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.navigationPanel);
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.Controls.Add(this.dataPanel);
            // 
            // navigationPanel
            // 
            this.navigationPanel.Controls.Add(this.evtLogListPanel);
            this.navigationPanel.Controls.Add(this.evtLogPropertyGrp);
            resources.ApplyResources(this.navigationPanel, "navigationPanel");
            this.navigationPanel.Name = "navigationPanel";
            // 
            // evtLogListPanel
            // 
            this.evtLogListPanel.Controls.Add(this.evtLogTreeView);
            resources.ApplyResources(this.evtLogListPanel, "evtLogListPanel");
            this.evtLogListPanel.Name = "evtLogListPanel";
            // 
            // evtLogTreeView
            // 
            this.evtLogTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.evtLogTreeView.CheckBoxes = true;
            this.evtLogTreeView.ContextMenuStrip = this.logContextMenu;
            resources.ApplyResources(this.evtLogTreeView, "evtLogTreeView");
            this.evtLogTreeView.FullRowSelect = true;
            this.evtLogTreeView.Name = "evtLogTreeView";
            this.evtLogTreeView.ShowLines = false;
            this.evtLogTreeView.ShowPlusMinus = false;
            this.evtLogTreeView.ShowRootLines = false;
            this.evtLogTreeView.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.evtLogTreeView_AfterCheck);
            this.evtLogTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.evtLogTreeView_AfterSelect);
            this.evtLogTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.evtLogTreeView_NodeMouseClick);
            // 
            // logContextMenu
            // 
            resources.ApplyResources(this.logContextMenu, "logContextMenu");
            this.logContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportEventLogToolStripMenuItem,
            this.toolStripSeparator2,
            this.clearLogToolStripMenuItem,
            this.showHidePropertiesToolStripMenuItem});
            this.logContextMenu.Name = "logContextMenu";
            // 
            // exportEventLogToolStripMenuItem
            // 
            this.exportEventLogToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.report_disk;
            this.exportEventLogToolStripMenuItem.Name = "exportEventLogToolStripMenuItem";
            resources.ApplyResources(this.exportEventLogToolStripMenuItem, "exportEventLogToolStripMenuItem");
            this.exportEventLogToolStripMenuItem.Click += new System.EventHandler(this.exportEventLogToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // clearLogToolStripMenuItem
            // 
            this.clearLogToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.broom;
            this.clearLogToolStripMenuItem.Name = "clearLogToolStripMenuItem";
            resources.ApplyResources(this.clearLogToolStripMenuItem, "clearLogToolStripMenuItem");
            this.clearLogToolStripMenuItem.Click += new System.EventHandler(this.evtLogClearBtn_Click);
            // 
            // showHidePropertiesToolStripMenuItem
            // 
            this.showHidePropertiesToolStripMenuItem.CheckOnClick = true;
            this.showHidePropertiesToolStripMenuItem.Name = "showHidePropertiesToolStripMenuItem";
            resources.ApplyResources(this.showHidePropertiesToolStripMenuItem, "showHidePropertiesToolStripMenuItem");
            this.showHidePropertiesToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showHidePropertiesToolStripMenuItem_CheckedChanged);
            // 
            // evtLogPropertyGrp
            // 
            resources.ApplyResources(this.evtLogPropertyGrp, "evtLogPropertyGrp");
            this.evtLogPropertyGrp.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.logPropertiesShowHideBtn});
            this.evtLogPropertyGrp.Collapsed = true;
            this.evtLogPropertyGrp.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.evtLogPropertyGrp.HeaderVisibleSecondary = false;
            this.evtLogPropertyGrp.Name = "evtLogPropertyGrp";
            // 
            // evtLogPropertyGrp.Panel
            // 
            this.evtLogPropertyGrp.Panel.Controls.Add(this.evtLogRetentionGrp);
            this.evtLogPropertyGrp.Panel.Controls.Add(this.evtLogSizeNumericUpDown);
            this.evtLogPropertyGrp.Panel.Controls.Add(this.evtLogSizeUnitLbl);
            this.evtLogPropertyGrp.Panel.Controls.Add(this.evtLogSizeLbl);
            this.evtLogPropertyGrp.Panel.Controls.Add(this.evtLogClearBtn);
            this.evtLogPropertyGrp.Panel.Controls.Add(this.evtLogPropertiesTitleTxt);
            this.evtLogPropertyGrp.ValuesPrimary.Heading = resources.GetString("evtLogPropertyGrp.ValuesPrimary.Heading");
            this.evtLogPropertyGrp.ValuesPrimary.Image = null;
            this.evtLogPropertyGrp.CollapsedChanged += new System.EventHandler(this.evtLogPropertyGrp_CollapsedChanged);
            // 
            // logPropertiesShowHideBtn
            // 
            resources.ApplyResources(this.logPropertiesShowHideBtn, "logPropertiesShowHideBtn");
            this.logPropertiesShowHideBtn.UniqueName = "D621040A07424A87B1B41309F4B4E0A1";
            // 
            // evtLogRetentionGrp
            // 
            resources.ApplyResources(this.evtLogRetentionGrp, "evtLogRetentionGrp");
            this.evtLogRetentionGrp.Name = "evtLogRetentionGrp";
            // 
            // evtLogRetentionGrp.Panel
            // 
            this.evtLogRetentionGrp.Panel.Controls.Add(this.evtLogRetentionUnitLbl);
            this.evtLogRetentionGrp.Panel.Controls.Add(this.evtLogOverwriteAsNeeded);
            this.evtLogRetentionGrp.Panel.Controls.Add(this.evtLogRetentionNumericUpDown);
            this.evtLogRetentionGrp.Panel.Controls.Add(this.evtLogOverwriteOlderThan);
            this.evtLogRetentionGrp.Panel.Controls.Add(this.evtLogOverwriteNever);
            this.evtLogRetentionGrp.Values.Heading = resources.GetString("evtLogRetentionGrp.Values.Heading");
            // 
            // evtLogRetentionUnitLbl
            // 
            resources.ApplyResources(this.evtLogRetentionUnitLbl, "evtLogRetentionUnitLbl");
            this.evtLogRetentionUnitLbl.Name = "evtLogRetentionUnitLbl";
            this.evtLogRetentionUnitLbl.TabStop = false;
            this.evtLogRetentionUnitLbl.Values.Text = resources.GetString("evtLogRetentionUnitLbl.Values.Text");
            // 
            // evtLogOverwriteAsNeeded
            // 
            resources.ApplyResources(this.evtLogOverwriteAsNeeded, "evtLogOverwriteAsNeeded");
            this.evtLogOverwriteAsNeeded.Name = "evtLogOverwriteAsNeeded";
            this.evtLogOverwriteAsNeeded.Values.Text = resources.GetString("evtLogOverwriteAsNeeded.Values.Text");
            this.evtLogOverwriteAsNeeded.CheckedChanged += new System.EventHandler(this.evtLogOverwrite_CheckedChanged);
            // 
            // evtLogRetentionNumericUpDown
            // 
            resources.ApplyResources(this.evtLogRetentionNumericUpDown, "evtLogRetentionNumericUpDown");
            this.evtLogRetentionNumericUpDown.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.evtLogRetentionNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.evtLogRetentionNumericUpDown.Name = "evtLogRetentionNumericUpDown";
            this.evtLogRetentionNumericUpDown.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.evtLogRetentionNumericUpDown.ValueChanged += new System.EventHandler(this.evtLogRetentionNumericUpDown_ValueChanged);
            // 
            // evtLogOverwriteOlderThan
            // 
            resources.ApplyResources(this.evtLogOverwriteOlderThan, "evtLogOverwriteOlderThan");
            this.evtLogOverwriteOlderThan.Name = "evtLogOverwriteOlderThan";
            this.evtLogOverwriteOlderThan.Values.Text = resources.GetString("evtLogOverwriteOlderThan.Values.Text");
            this.evtLogOverwriteOlderThan.CheckedChanged += new System.EventHandler(this.evtLogOverwrite_CheckedChanged);
            // 
            // evtLogOverwriteNever
            // 
            resources.ApplyResources(this.evtLogOverwriteNever, "evtLogOverwriteNever");
            this.evtLogOverwriteNever.Name = "evtLogOverwriteNever";
            this.evtLogOverwriteNever.Values.Text = resources.GetString("evtLogOverwriteNever.Values.Text");
            this.evtLogOverwriteNever.CheckedChanged += new System.EventHandler(this.evtLogOverwrite_CheckedChanged);
            // 
            // evtLogSizeNumericUpDown
            // 
            this.evtLogSizeNumericUpDown.Increment = new decimal(new int[] {
            64,
            0,
            0,
            0});
            resources.ApplyResources(this.evtLogSizeNumericUpDown, "evtLogSizeNumericUpDown");
            this.evtLogSizeNumericUpDown.Maximum = new decimal(new int[] {
            4194304,
            0,
            0,
            0});
            this.evtLogSizeNumericUpDown.Minimum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.evtLogSizeNumericUpDown.Name = "evtLogSizeNumericUpDown";
            this.evtLogSizeNumericUpDown.Value = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.evtLogSizeNumericUpDown.ValueChanged += new System.EventHandler(this.evtLogSizeNumericUpDown_ValueChanged);
            // 
            // evtLogSizeUnitLbl
            // 
            resources.ApplyResources(this.evtLogSizeUnitLbl, "evtLogSizeUnitLbl");
            this.evtLogSizeUnitLbl.Name = "evtLogSizeUnitLbl";
            this.evtLogSizeUnitLbl.Values.Text = resources.GetString("evtLogSizeUnitLbl.Values.Text");
            // 
            // evtLogSizeLbl
            // 
            resources.ApplyResources(this.evtLogSizeLbl, "evtLogSizeLbl");
            this.evtLogSizeLbl.Name = "evtLogSizeLbl";
            this.evtLogSizeLbl.Values.Text = resources.GetString("evtLogSizeLbl.Values.Text");
            // 
            // evtLogClearBtn
            // 
            resources.ApplyResources(this.evtLogClearBtn, "evtLogClearBtn");
            this.evtLogClearBtn.Name = "evtLogClearBtn";
            this.evtLogClearBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.broom;
            this.evtLogClearBtn.Values.Text = resources.GetString("evtLogClearBtn.Values.Text");
            this.evtLogClearBtn.Click += new System.EventHandler(this.evtLogClearBtn_Click);
            // 
            // evtLogPropertiesTitleTxt
            // 
            resources.ApplyResources(this.evtLogPropertiesTitleTxt, "evtLogPropertiesTitleTxt");
            this.evtLogPropertiesTitleTxt.Name = "evtLogPropertiesTitleTxt";
            this.evtLogPropertiesTitleTxt.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.evtLogPropertiesTitleTxt.StateCommon.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.evtLogPropertiesTitleTxt.Values.Text = resources.GetString("evtLogPropertiesTitleTxt.Values.Text");
            // 
            // dataPanel
            // 
            this.dataPanel.Controls.Add(this.kryptonSplitContainer1);
            this.dataPanel.Controls.Add(this.kryptonSeparator1);
            resources.ApplyResources(this.dataPanel, "dataPanel");
            this.dataPanel.Name = "dataPanel";
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.kryptonSplitContainer1, "kryptonSplitContainer1");
            this.kryptonSplitContainer1.Name = "kryptonSplitContainer1";
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1.Controls.Add(this.evtLogBindingNavigator);
            // 
            // kryptonSplitContainer1.Panel2
            // 
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.mainDataGrid);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.logDataSeparator);
            this.kryptonSplitContainer1.Panel2.Controls.Add(this.eventGrp);
            // 
            // evtLogBindingNavigator
            // 
            this.evtLogBindingNavigator.AddNewItem = null;
            this.evtLogBindingNavigator.BindingSource = this.dataBindingSource;
            this.evtLogBindingNavigator.ContextMenuStrip = this.filterBarContextMenu;
            this.evtLogBindingNavigator.CountItem = this.bindingNavigatorCountItem;
            this.evtLogBindingNavigator.DeleteItem = null;
            resources.ApplyResources(this.evtLogBindingNavigator, "evtLogBindingNavigator");
            this.evtLogBindingNavigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.evtLogBindingNavigator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripSplitButton,
            this.toolStripSeparator5,
            this.bindingNavigatorMoveFirstItem,
            this.bindingNavigatorMovePreviousItem,
            this.bindingNavigatorSeparator,
            this.bindingNavigatorPositionItem,
            this.bindingNavigatorCountItem,
            this.bindingNavigatorSeparator1,
            this.bindingNavigatorMoveNextItem,
            this.bindingNavigatorMoveLastItem,
            this.bindingNavigatorSeparator2,
            this.evtLogErrBtn,
            this.evtLogWarnBtn,
            this.evtLogInfoBtn,
            this.evtLogSuccessBtn,
            this.evtLogFailBtn});
            this.evtLogBindingNavigator.MoveFirstItem = this.bindingNavigatorMoveFirstItem;
            this.evtLogBindingNavigator.MoveLastItem = this.bindingNavigatorMoveLastItem;
            this.evtLogBindingNavigator.MoveNextItem = this.bindingNavigatorMoveNextItem;
            this.evtLogBindingNavigator.MovePreviousItem = this.bindingNavigatorMovePreviousItem;
            this.evtLogBindingNavigator.Name = "evtLogBindingNavigator";
            this.evtLogBindingNavigator.PositionItem = this.bindingNavigatorPositionItem;
            this.evtLogBindingNavigator.Stretch = true;
            // 
            // dataBindingSource
            // 
            this.dataBindingSource.DataSource = typeof(Drarorix.Configuration.Explorer.EventLogEntryEx);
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
            // bindingNavigatorCountItem
            // 
            resources.ApplyResources(this.bindingNavigatorCountItem, "bindingNavigatorCountItem");
            this.bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            // 
            // saveToolStripSplitButton
            // 
            this.saveToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveDisplayedEntryDataToolStripMenuItem,
            this.saveSelectedEntriesToolStripMenuItem});
            this.saveToolStripSplitButton.Image = global::Drarorix.SystemNucleus.Properties.Resources.table_save;
            resources.ApplyResources(this.saveToolStripSplitButton, "saveToolStripSplitButton");
            this.saveToolStripSplitButton.Name = "saveToolStripSplitButton";
            this.saveToolStripSplitButton.ButtonClick += new System.EventHandler(this.saveToolStripSplitButton_ButtonClick);
            // 
            // saveDisplayedEntryDataToolStripMenuItem
            // 
            this.saveDisplayedEntryDataToolStripMenuItem.Name = "saveDisplayedEntryDataToolStripMenuItem";
            resources.ApplyResources(this.saveDisplayedEntryDataToolStripMenuItem, "saveDisplayedEntryDataToolStripMenuItem");
            this.saveDisplayedEntryDataToolStripMenuItem.Click += new System.EventHandler(this.saveDisplayedEntryDataToolStripMenuItem_Click);
            // 
            // saveSelectedEntriesToolStripMenuItem
            // 
            this.saveSelectedEntriesToolStripMenuItem.Name = "saveSelectedEntriesToolStripMenuItem";
            resources.ApplyResources(this.saveSelectedEntriesToolStripMenuItem, "saveSelectedEntriesToolStripMenuItem");
            this.saveSelectedEntriesToolStripMenuItem.Click += new System.EventHandler(this.saveSelectedEntriesToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // bindingNavigatorMoveFirstItem
            // 
            this.bindingNavigatorMoveFirstItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveFirstItem, "bindingNavigatorMoveFirstItem");
            this.bindingNavigatorMoveFirstItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.navigate_first;
            this.bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            this.bindingNavigatorMovePreviousItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMovePreviousItem, "bindingNavigatorMovePreviousItem");
            this.bindingNavigatorMovePreviousItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.navigate_back;
            this.bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            resources.ApplyResources(this.bindingNavigatorSeparator, "bindingNavigatorSeparator");
            // 
            // bindingNavigatorPositionItem
            // 
            resources.ApplyResources(this.bindingNavigatorPositionItem, "bindingNavigatorPositionItem");
            this.bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            resources.ApplyResources(this.bindingNavigatorSeparator1, "bindingNavigatorSeparator1");
            // 
            // bindingNavigatorMoveNextItem
            // 
            this.bindingNavigatorMoveNextItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveNextItem, "bindingNavigatorMoveNextItem");
            this.bindingNavigatorMoveNextItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.navigate_forward;
            this.bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            // 
            // bindingNavigatorMoveLastItem
            // 
            this.bindingNavigatorMoveLastItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.bindingNavigatorMoveLastItem, "bindingNavigatorMoveLastItem");
            this.bindingNavigatorMoveLastItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.navigate_last;
            this.bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            resources.ApplyResources(this.bindingNavigatorSeparator2, "bindingNavigatorSeparator2");
            // 
            // evtLogErrBtn
            // 
            this.evtLogErrBtn.Checked = true;
            this.evtLogErrBtn.CheckOnClick = true;
            this.evtLogErrBtn.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.evtLogErrBtn, "evtLogErrBtn");
            this.evtLogErrBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.cross_circle;
            this.evtLogErrBtn.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.evtLogErrBtn.Name = "evtLogErrBtn";
            this.evtLogErrBtn.CheckedChanged += new System.EventHandler(this.evtLogErrBtn_CheckedChanged);
            // 
            // evtLogWarnBtn
            // 
            this.evtLogWarnBtn.Checked = true;
            this.evtLogWarnBtn.CheckOnClick = true;
            this.evtLogWarnBtn.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.evtLogWarnBtn, "evtLogWarnBtn");
            this.evtLogWarnBtn.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.evtLogWarnBtn.Name = "evtLogWarnBtn";
            this.evtLogWarnBtn.CheckedChanged += new System.EventHandler(this.evtLogWarnBtn_CheckedChanged);
            // 
            // evtLogInfoBtn
            // 
            this.evtLogInfoBtn.Checked = true;
            this.evtLogInfoBtn.CheckOnClick = true;
            this.evtLogInfoBtn.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.evtLogInfoBtn, "evtLogInfoBtn");
            this.evtLogInfoBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.information;
            this.evtLogInfoBtn.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.evtLogInfoBtn.Name = "evtLogInfoBtn";
            this.evtLogInfoBtn.CheckedChanged += new System.EventHandler(this.evtLogInfoBtn_CheckedChanged);
            // 
            // evtLogSuccessBtn
            // 
            this.evtLogSuccessBtn.Checked = true;
            this.evtLogSuccessBtn.CheckOnClick = true;
            this.evtLogSuccessBtn.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.evtLogSuccessBtn, "evtLogSuccessBtn");
            this.evtLogSuccessBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.key16;
            this.evtLogSuccessBtn.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.evtLogSuccessBtn.Name = "evtLogSuccessBtn";
            this.evtLogSuccessBtn.CheckStateChanged += new System.EventHandler(this.evtLogSuccessBtn_CheckedChanged);
            // 
            // evtLogFailBtn
            // 
            this.evtLogFailBtn.Checked = true;
            this.evtLogFailBtn.CheckOnClick = true;
            this.evtLogFailBtn.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.evtLogFailBtn, "evtLogFailBtn");
            this.evtLogFailBtn.Margin = new System.Windows.Forms.Padding(2, 1, 2, 2);
            this.evtLogFailBtn.Name = "evtLogFailBtn";
            this.evtLogFailBtn.CheckStateChanged += new System.EventHandler(this.evtLogFailBtn_CheckedChanged);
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
            this.entryTypeDataGridViewTextBoxColumn,
            this.timeGeneratedDataGridViewTextBoxColumn,
            this.timeWrittenDataGridViewTextBoxColumn,
            this.eventIdDataGridViewTextBoxColumn,
            this.instanceIdDataGridViewTextBoxColumn,
            this.sourceDataGridViewTextBoxColumn,
            this.userNameDataGridViewTextBoxColumn,
            this.machineNameDataGridViewTextBoxColumn,
            this.parentLogDisplayNameDataGridViewTextBoxColumn,
            this.parentLogMachineNameDataGridViewTextBoxColumn,
            this.messageDataGridViewTextBoxColumn,
            this.indexDataGridViewTextBoxColumn,
            this.categoryDataGridViewTextBoxColumn,
            this.categoryNumberDataGridViewTextBoxColumn,
            this.dataDataGridViewImageColumn});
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
            this.mainDataGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainDataGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.mainDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mainDataGrid.ShowCellErrors = false;
            this.mainDataGrid.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.mainDataGrid.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainDataGrid.StateCommon.HeaderRow.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainDataGrid.StateNormal.HeaderRow.Content.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.mainDataGrid.VirtualMode = true;
            this.mainDataGrid.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.mainDataGrid_CellMouseUp);
            this.mainDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mainDataGrid_CellDoubleClick);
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
            // entryTypeDataGridViewTextBoxColumn
            // 
            this.entryTypeDataGridViewTextBoxColumn.DataPropertyName = "EntryType";
            resources.ApplyResources(this.entryTypeDataGridViewTextBoxColumn, "entryTypeDataGridViewTextBoxColumn");
            this.entryTypeDataGridViewTextBoxColumn.Name = "entryTypeDataGridViewTextBoxColumn";
            this.entryTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.entryTypeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // timeGeneratedDataGridViewTextBoxColumn
            // 
            this.timeGeneratedDataGridViewTextBoxColumn.DataPropertyName = "TimeGenerated";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "G";
            this.timeGeneratedDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.timeGeneratedDataGridViewTextBoxColumn, "timeGeneratedDataGridViewTextBoxColumn");
            this.timeGeneratedDataGridViewTextBoxColumn.Name = "timeGeneratedDataGridViewTextBoxColumn";
            this.timeGeneratedDataGridViewTextBoxColumn.ReadOnly = true;
            this.timeGeneratedDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // timeWrittenDataGridViewTextBoxColumn
            // 
            this.timeWrittenDataGridViewTextBoxColumn.DataPropertyName = "TimeWritten";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "G";
            dataGridViewCellStyle3.NullValue = null;
            this.timeWrittenDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.timeWrittenDataGridViewTextBoxColumn, "timeWrittenDataGridViewTextBoxColumn");
            this.timeWrittenDataGridViewTextBoxColumn.Name = "timeWrittenDataGridViewTextBoxColumn";
            this.timeWrittenDataGridViewTextBoxColumn.ReadOnly = true;
            this.timeWrittenDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // eventIdDataGridViewTextBoxColumn
            // 
            this.eventIdDataGridViewTextBoxColumn.DataPropertyName = "EventId";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.eventIdDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.eventIdDataGridViewTextBoxColumn, "eventIdDataGridViewTextBoxColumn");
            this.eventIdDataGridViewTextBoxColumn.Name = "eventIdDataGridViewTextBoxColumn";
            this.eventIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.eventIdDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // instanceIdDataGridViewTextBoxColumn
            // 
            this.instanceIdDataGridViewTextBoxColumn.DataPropertyName = "InstanceId";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.instanceIdDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.instanceIdDataGridViewTextBoxColumn, "instanceIdDataGridViewTextBoxColumn");
            this.instanceIdDataGridViewTextBoxColumn.Name = "instanceIdDataGridViewTextBoxColumn";
            this.instanceIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.instanceIdDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // sourceDataGridViewTextBoxColumn
            // 
            this.sourceDataGridViewTextBoxColumn.DataPropertyName = "Source";
            resources.ApplyResources(this.sourceDataGridViewTextBoxColumn, "sourceDataGridViewTextBoxColumn");
            this.sourceDataGridViewTextBoxColumn.Name = "sourceDataGridViewTextBoxColumn";
            this.sourceDataGridViewTextBoxColumn.ReadOnly = true;
            this.sourceDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // userNameDataGridViewTextBoxColumn
            // 
            this.userNameDataGridViewTextBoxColumn.DataPropertyName = "UserName";
            resources.ApplyResources(this.userNameDataGridViewTextBoxColumn, "userNameDataGridViewTextBoxColumn");
            this.userNameDataGridViewTextBoxColumn.Name = "userNameDataGridViewTextBoxColumn";
            this.userNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.userNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // machineNameDataGridViewTextBoxColumn
            // 
            this.machineNameDataGridViewTextBoxColumn.DataPropertyName = "MachineName";
            resources.ApplyResources(this.machineNameDataGridViewTextBoxColumn, "machineNameDataGridViewTextBoxColumn");
            this.machineNameDataGridViewTextBoxColumn.Name = "machineNameDataGridViewTextBoxColumn";
            this.machineNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.machineNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // parentLogDisplayNameDataGridViewTextBoxColumn
            // 
            this.parentLogDisplayNameDataGridViewTextBoxColumn.DataPropertyName = "ParentLogDisplayName";
            resources.ApplyResources(this.parentLogDisplayNameDataGridViewTextBoxColumn, "parentLogDisplayNameDataGridViewTextBoxColumn");
            this.parentLogDisplayNameDataGridViewTextBoxColumn.Name = "parentLogDisplayNameDataGridViewTextBoxColumn";
            this.parentLogDisplayNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.parentLogDisplayNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // parentLogMachineNameDataGridViewTextBoxColumn
            // 
            this.parentLogMachineNameDataGridViewTextBoxColumn.DataPropertyName = "ParentLogMachineName";
            resources.ApplyResources(this.parentLogMachineNameDataGridViewTextBoxColumn, "parentLogMachineNameDataGridViewTextBoxColumn");
            this.parentLogMachineNameDataGridViewTextBoxColumn.Name = "parentLogMachineNameDataGridViewTextBoxColumn";
            this.parentLogMachineNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.parentLogMachineNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // messageDataGridViewTextBoxColumn
            // 
            this.messageDataGridViewTextBoxColumn.DataPropertyName = "Message";
            resources.ApplyResources(this.messageDataGridViewTextBoxColumn, "messageDataGridViewTextBoxColumn");
            this.messageDataGridViewTextBoxColumn.Name = "messageDataGridViewTextBoxColumn";
            this.messageDataGridViewTextBoxColumn.ReadOnly = true;
            this.messageDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // indexDataGridViewTextBoxColumn
            // 
            this.indexDataGridViewTextBoxColumn.DataPropertyName = "Index";
            resources.ApplyResources(this.indexDataGridViewTextBoxColumn, "indexDataGridViewTextBoxColumn");
            this.indexDataGridViewTextBoxColumn.Name = "indexDataGridViewTextBoxColumn";
            this.indexDataGridViewTextBoxColumn.ReadOnly = true;
            this.indexDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // categoryDataGridViewTextBoxColumn
            // 
            this.categoryDataGridViewTextBoxColumn.DataPropertyName = "Category";
            resources.ApplyResources(this.categoryDataGridViewTextBoxColumn, "categoryDataGridViewTextBoxColumn");
            this.categoryDataGridViewTextBoxColumn.Name = "categoryDataGridViewTextBoxColumn";
            this.categoryDataGridViewTextBoxColumn.ReadOnly = true;
            this.categoryDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // categoryNumberDataGridViewTextBoxColumn
            // 
            this.categoryNumberDataGridViewTextBoxColumn.DataPropertyName = "CategoryNumber";
            resources.ApplyResources(this.categoryNumberDataGridViewTextBoxColumn, "categoryNumberDataGridViewTextBoxColumn");
            this.categoryNumberDataGridViewTextBoxColumn.Name = "categoryNumberDataGridViewTextBoxColumn";
            this.categoryNumberDataGridViewTextBoxColumn.ReadOnly = true;
            this.categoryNumberDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // dataDataGridViewImageColumn
            // 
            this.dataDataGridViewImageColumn.DataPropertyName = "Data";
            this.dataDataGridViewImageColumn.Description = "Data";
            resources.ApplyResources(this.dataDataGridViewImageColumn, "dataDataGridViewImageColumn");
            this.dataDataGridViewImageColumn.Name = "dataDataGridViewImageColumn";
            this.dataDataGridViewImageColumn.ReadOnly = true;
            // 
            // logDataSeparator
            // 
            this.logDataSeparator.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.logDataSeparator.Cursor = System.Windows.Forms.Cursors.HSplit;
            resources.ApplyResources(this.logDataSeparator, "logDataSeparator");
            this.logDataSeparator.Name = "logDataSeparator";
            this.logDataSeparator.SplitterMoveRect += new System.EventHandler<ComponentFactory.Krypton.Toolkit.SplitterMoveRectMenuArgs>(this.logDataSeparator_MoveRect);
            this.logDataSeparator.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.logDataSeparator_Moved);
            // 
            // eventGrp
            // 
            this.eventGrp.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup2,
            this.detailsCollapseBtn});
            resources.ApplyResources(this.eventGrp, "eventGrp");
            this.eventGrp.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.eventGrp.HeaderVisibleSecondary = false;
            this.eventGrp.Name = "eventGrp";
            // 
            // eventGrp.Panel
            // 
            this.eventGrp.Panel.Controls.Add(this.detailDataGrid);
            this.eventGrp.Panel.Controls.Add(this.evtLinkPanel);
            this.eventGrp.ValuesPrimary.Heading = resources.GetString("eventGrp.ValuesPrimary.Heading");
            this.eventGrp.ValuesPrimary.Image = null;
            this.eventGrp.CollapsedChanged += new System.EventHandler(this.eventGrp_CollapsedChanged);
            this.eventGrp.Resize += new System.EventHandler(this.eventGrp_SizeChanged);
            // 
            // buttonSpecHeaderGroup2
            // 
            this.buttonSpecHeaderGroup2.Image = global::Drarorix.SystemNucleus.Properties.Resources.page_copy;
            resources.ApplyResources(this.buttonSpecHeaderGroup2, "buttonSpecHeaderGroup2");
            this.buttonSpecHeaderGroup2.UniqueName = "B739907202A74790089C60C893411464";
            this.buttonSpecHeaderGroup2.Click += new System.EventHandler(this.Copy_Click);
            // 
            // detailsCollapseBtn
            // 
            this.detailsCollapseBtn.UniqueName = "125F3DF59F7C42829AB3AA8F65654DEC";
            this.detailsCollapseBtn.Click += new System.EventHandler(this.detailsCollapseBtn_Click);
            // 
            // detailDataGrid
            // 
            this.detailDataGrid.AllowUserToAddRows = false;
            this.detailDataGrid.AllowUserToDeleteRows = false;
            this.detailDataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.detailDataGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.detailDataGrid.ColumnHeadersVisible = false;
            this.detailDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LabelCol,
            this.ValueCol});
            this.detailDataGrid.ContextMenuStrip = this.detailContextMenu;
            resources.ApplyResources(this.detailDataGrid, "detailDataGrid");
            this.detailDataGrid.Name = "detailDataGrid";
            this.detailDataGrid.ReadOnly = true;
            this.detailDataGrid.RowHeadersVisible = false;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.detailDataGrid.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.detailDataGrid.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.detailDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.detailDataGrid.VisibleChanged += new System.EventHandler(this.detailDataGrid_VisibleChanged);
            // 
            // LabelCol
            // 
            this.LabelCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.LabelCol.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.LabelCol, "LabelCol");
            this.LabelCol.Name = "LabelCol";
            this.LabelCol.ReadOnly = true;
            // 
            // ValueCol
            // 
            this.ValueCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ValueCol.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.ValueCol, "ValueCol");
            this.ValueCol.Name = "ValueCol";
            this.ValueCol.ReadOnly = true;
            // 
            // detailContextMenu
            // 
            resources.ApplyResources(this.detailContextMenu, "detailContextMenu");
            this.detailContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.copySelectedRowsToolStripMenuItem,
            this.toolStripSeparator3,
            this.showHideEventDataToolStripMenuItem});
            this.detailContextMenu.Name = "detailContextMenu";
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.page_copy;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.Copy_Click);
            // 
            // copySelectedRowsToolStripMenuItem
            // 
            this.copySelectedRowsToolStripMenuItem.Name = "copySelectedRowsToolStripMenuItem";
            resources.ApplyResources(this.copySelectedRowsToolStripMenuItem, "copySelectedRowsToolStripMenuItem");
            this.copySelectedRowsToolStripMenuItem.Click += new System.EventHandler(this.copySelectedRowsToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // showHideEventDataToolStripMenuItem
            // 
            this.showHideEventDataToolStripMenuItem.Checked = true;
            this.showHideEventDataToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showHideEventDataToolStripMenuItem.Name = "showHideEventDataToolStripMenuItem";
            resources.ApplyResources(this.showHideEventDataToolStripMenuItem, "showHideEventDataToolStripMenuItem");
            this.showHideEventDataToolStripMenuItem.Click += new System.EventHandler(this.showHideEventDataToolStripMenuItem_Click);
            // 
            // evtLinkPanel
            // 
            this.evtLinkPanel.Controls.Add(this.evtIdLinkBoth);
            this.evtLinkPanel.Controls.Add(this.evtIdLinkSrc);
            this.evtLinkPanel.Controls.Add(this.evtIdLinkID);
            this.evtLinkPanel.Controls.Add(this.kryptonLabel1);
            resources.ApplyResources(this.evtLinkPanel, "evtLinkPanel");
            this.evtLinkPanel.MaximumSize = new System.Drawing.Size(112, 0);
            this.evtLinkPanel.MinimumSize = new System.Drawing.Size(112, 0);
            this.evtLinkPanel.Name = "evtLinkPanel";
            // 
            // evtIdLinkBoth
            // 
            resources.ApplyResources(this.evtIdLinkBoth, "evtIdLinkBoth");
            this.evtIdLinkBoth.Name = "evtIdLinkBoth";
            this.evtIdLinkBoth.Values.Text = resources.GetString("evtIdLinkBoth.Values.Text");
            this.evtIdLinkBoth.LinkClicked += new System.EventHandler(this.evtIdLink_LinkClicked);
            // 
            // evtIdLinkSrc
            // 
            resources.ApplyResources(this.evtIdLinkSrc, "evtIdLinkSrc");
            this.evtIdLinkSrc.Name = "evtIdLinkSrc";
            this.evtIdLinkSrc.Values.Text = resources.GetString("evtIdLinkSrc.Values.Text");
            this.evtIdLinkSrc.LinkClicked += new System.EventHandler(this.evtIdLink_LinkClicked);
            // 
            // evtIdLinkID
            // 
            resources.ApplyResources(this.evtIdLinkID, "evtIdLinkID");
            this.evtIdLinkID.Name = "evtIdLinkID";
            this.evtIdLinkID.Values.Text = resources.GetString("evtIdLinkID.Values.Text");
            this.evtIdLinkID.LinkClicked += new System.EventHandler(this.evtIdLink_LinkClicked);
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // kryptonSeparator1
            // 
            this.kryptonSeparator1.Cursor = System.Windows.Forms.Cursors.SizeWE;
            resources.ApplyResources(this.kryptonSeparator1, "kryptonSeparator1");
            this.kryptonSeparator1.Name = "kryptonSeparator1";
            this.kryptonSeparator1.Click += new System.EventHandler(this.kryptonSeparator1_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainSplitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EventLogView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.dataView_Load);
            this.Shown += new System.EventHandler(this.dataView_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.dataView_FormClosing);
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer.Panel1)).EndInit();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer.Panel2)).EndInit();
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navigationPanel)).EndInit();
            this.navigationPanel.ResumeLayout(false);
            this.navigationPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evtLogListPanel)).EndInit();
            this.evtLogListPanel.ResumeLayout(false);
            this.logContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.evtLogPropertyGrp.Panel)).EndInit();
            this.evtLogPropertyGrp.Panel.ResumeLayout(false);
            this.evtLogPropertyGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evtLogPropertyGrp)).EndInit();
            this.evtLogPropertyGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.evtLogRetentionGrp.Panel)).EndInit();
            this.evtLogRetentionGrp.Panel.ResumeLayout(false);
            this.evtLogRetentionGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.evtLogRetentionGrp)).EndInit();
            this.evtLogRetentionGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataPanel)).EndInit();
            this.dataPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.evtLogBindingNavigator)).EndInit();
            this.evtLogBindingNavigator.ResumeLayout(false);
            this.evtLogBindingNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            this.filterBarContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logDataSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventGrp.Panel)).EndInit();
            this.eventGrp.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eventGrp)).EndInit();
            this.eventGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailDataGrid)).EndInit();
            this.detailContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.evtLinkPanel)).EndInit();
            this.evtLinkPanel.ResumeLayout(false);
            this.evtLinkPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSeparator1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.BindingSource dataBindingSource;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem refreshContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteContextMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem detailsContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectColumnsContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer mainSplitContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel dataPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonSeparator kryptonSeparator1;
        private System.Windows.Forms.ToolStripMenuItem showHideTaskPaneToolStripMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel navigationPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup eventGrp;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup detailsCollapseBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView mainDataGrid;
        private System.Windows.Forms.BindingNavigator evtLogBindingNavigator;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.ToolStripButton evtLogErrBtn;
        private System.Windows.Forms.ToolStripButton evtLogWarnBtn;
        private System.Windows.Forms.ToolStripButton evtLogInfoBtn;
        private System.Windows.Forms.ToolStripButton evtLogSuccessBtn;
        private System.Windows.Forms.ToolStripButton evtLogFailBtn;
        private System.Windows.Forms.TreeView evtLogTreeView;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel evtLogPropertiesTitleTxt;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel evtLinkPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonButton evtLogClearBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup evtLogPropertyGrp;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup logPropertiesShowHideBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer kryptonSplitContainer1;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel evtLogListPanel;
        private System.Windows.Forms.ContextMenuStrip detailContextMenu;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip logContextMenu;
        private System.Windows.Forms.ToolStripMenuItem showHidePropertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem clearLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sortByToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dateTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eventTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eventIDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sourceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem categoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem instanceIDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem machineNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userNameToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showHideFilterBarToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip filterBarContextMenu;
        private System.Windows.Forms.ToolStripMenuItem textImagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imagesOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem showToolbarContextMenuItem;
        private System.Windows.Forms.DataGridViewImageColumn entryTypeIconDataGridViewImageColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView detailDataGrid;
        private System.Windows.Forms.ToolStripMenuItem copySelectedRowsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem showHideEventDataToolStripMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown evtLogSizeNumericUpDown;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel evtLogSizeUnitLbl;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel evtLogSizeLbl;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton evtLogOverwriteAsNeeded;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton evtLogOverwriteOlderThan;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox evtLogRetentionGrp;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel evtLogRetentionUnitLbl;
        private ComponentFactory.Krypton.Toolkit.KryptonNumericUpDown evtLogRetentionNumericUpDown;
        private ComponentFactory.Krypton.Toolkit.KryptonRadioButton evtLogOverwriteNever;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel evtIdLinkID;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel evtIdLinkBoth;
        private ComponentFactory.Krypton.Toolkit.KryptonLinkLabel evtIdLinkSrc;
        private System.Windows.Forms.ToolStripSplitButton saveToolStripSplitButton;
        private System.Windows.Forms.ToolStripMenuItem saveDisplayedEntryDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSelectedEntriesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem exportEventLogToolStripMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonSeparator logDataSeparator;
        private System.Windows.Forms.ToolStripMenuItem showHideEventDataToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem autoSizeColumnsToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn LabelCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ValueCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn entryTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeGeneratedDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn timeWrittenDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn instanceIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sourceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn machineNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn parentLogDisplayNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn parentLogMachineNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn messageDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn indexDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn dataDataGridViewImageColumn;
    }
}
