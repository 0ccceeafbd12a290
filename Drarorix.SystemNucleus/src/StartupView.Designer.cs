namespace Drarorix.SystemNucleus
{
    partial class StartupView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartupView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle enabledCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle readOnlyCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.mainToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.mainDataGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.enabledDataGridViewCheckBoxColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.iconColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.scopeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.executablePathDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.locationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.readOnlyDataGridViewCheckBoxColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.userDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.alternateIdentifierDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disableContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enableContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.browseLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToEntryLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.showHideFilterBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoSizeColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectColumnsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.filterToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolbarContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.textImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imagesOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.showToolbarContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterAppliedMsgLbl = new System.Windows.Forms.ToolStripLabel();
            this.filterLbl = new System.Windows.Forms.ToolStripLabel();
            this.quickFilterBox = new System.Windows.Forms.ToolStripComboBox();
            this.customFilterArrow = new System.Windows.Forms.ToolStripLabel();
            this.scopeFilterMenu = new System.Windows.Forms.ToolStripSplitButton();
            this.machineFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operatorBtn1 = new System.Windows.Forms.ToolStripSplitButton();
            this.operatorAnd1 = new System.Windows.Forms.ToolStripMenuItem();
            this.operatorOr1 = new System.Windows.Forms.ToolStripMenuItem();
            this.typeFilterMenu = new System.Windows.Forms.ToolStripSplitButton();
            this.bootExecuteFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.codecsFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configFileFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.driverFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gadgetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installedComponentFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.internetExplorerFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.knownDllsFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logonFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHandlerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.networkProviderFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printMonitorFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registryFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scheduledTaskFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.securityLSAProviderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serviceFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shellExtFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shortcutFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operatorBtn2 = new System.Windows.Forms.ToolStripSplitButton();
            this.operatorAnd2 = new System.Windows.Forms.ToolStripMenuItem();
            this.operatorOr2 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusFilterMenu = new System.Windows.Forms.ToolStripSplitButton();
            this.enabledFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disabledFilterItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mainToolStripContainer.ContentPanel.SuspendLayout();
            this.mainToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.mainToolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            this.filterToolStrip.SuspendLayout();
            this.toolbarContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainToolStripContainer.ContentPanel
            // 
            this.mainToolStripContainer.ContentPanel.Controls.Add(this.mainDataGrid);
            resources.ApplyResources(this.mainToolStripContainer.ContentPanel, "mainToolStripContainer.ContentPanel");
            resources.ApplyResources(this.mainToolStripContainer, "mainToolStripContainer");
            this.mainToolStripContainer.Name = "mainToolStripContainer";
            // 
            // mainToolStripContainer.TopToolStripPanel
            // 
            this.mainToolStripContainer.TopToolStripPanel.Controls.Add(this.filterToolStrip);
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
            this.enabledDataGridViewCheckBoxColumn,
            this.iconColumn,
            this.nameColumn,
            this.itemTypeColumn,
            this.scopeColumn,
            this.executablePathDataGridViewTextBoxColumn,
            this.locationDataGridViewTextBoxColumn,
            this.readOnlyDataGridViewCheckBoxColumn,
            this.userDataGridViewTextBoxColumn,
            this.alternateIdentifierDataGridViewTextBoxColumn});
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
            this.mainDataGrid.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.mainDataGrid.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainDataGrid.StateNormal.HeaderRow.Content.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.mainDataGrid.VirtualMode = true;
            this.mainDataGrid.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.mainDataGrid_CellMouseUp);
            this.mainDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mainDataGrid_CellDoubleClick);
            this.mainDataGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.mainDataGrid_ColumnHeaderMouseClick);
            this.mainDataGrid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.mainDataGrid_CellValueNeeded);
            this.mainDataGrid.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.ColumnStateChanged += new System.Windows.Forms.DataGridViewColumnStateChangedEventHandler(this.mainDataGrid_ColumnStateChanged);
            this.mainDataGrid.ColumnDataPropertyNameChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mainDataGrid_KeyPress);
            this.mainDataGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.SelectionChanged += new System.EventHandler(this.mainDataGrid_SelectionChanged);
            this.mainDataGrid.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.ColumnRemoved += new System.Windows.Forms.DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            // 
            // enabledDataGridViewCheckBoxColumn
            // 
            this.enabledDataGridViewCheckBoxColumn.DataPropertyName = "Enabled";
            enabledCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            enabledCellStyle.NullValue = false;
            this.enabledDataGridViewCheckBoxColumn.DefaultCellStyle = enabledCellStyle;
            this.enabledDataGridViewCheckBoxColumn.FalseValue = null;
            resources.ApplyResources(this.enabledDataGridViewCheckBoxColumn, "enabledDataGridViewCheckBoxColumn");
            this.enabledDataGridViewCheckBoxColumn.IndeterminateValue = null;
            this.enabledDataGridViewCheckBoxColumn.Name = "enabledDataGridViewCheckBoxColumn";
            this.enabledDataGridViewCheckBoxColumn.ReadOnly = true;
            this.enabledDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.enabledDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.enabledDataGridViewCheckBoxColumn.TrueValue = null;
            // 
            // iconColumn
            // 
            resources.ApplyResources(this.iconColumn, "iconColumn");
            this.iconColumn.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.iconColumn.Name = "iconColumn";
            this.iconColumn.ReadOnly = true;
            this.iconColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameColumn, "nameColumn");
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            this.nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // itemTypeColumn
            // 
            this.itemTypeColumn.DataPropertyName = "ItemTypeLabel";
            resources.ApplyResources(this.itemTypeColumn, "itemTypeColumn");
            this.itemTypeColumn.Name = "itemTypeColumn";
            this.itemTypeColumn.ReadOnly = true;
            this.itemTypeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // scopeColumn
            // 
            this.scopeColumn.DataPropertyName = "Scope";
            resources.ApplyResources(this.scopeColumn, "scopeColumn");
            this.scopeColumn.Name = "scopeColumn";
            this.scopeColumn.ReadOnly = true;
            this.scopeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // executablePathDataGridViewTextBoxColumn
            // 
            this.executablePathDataGridViewTextBoxColumn.DataPropertyName = "ExecutablePath";
            resources.ApplyResources(this.executablePathDataGridViewTextBoxColumn, "executablePathDataGridViewTextBoxColumn");
            this.executablePathDataGridViewTextBoxColumn.Name = "executablePathDataGridViewTextBoxColumn";
            this.executablePathDataGridViewTextBoxColumn.ReadOnly = true;
            this.executablePathDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // locationDataGridViewTextBoxColumn
            // 
            this.locationDataGridViewTextBoxColumn.DataPropertyName = "Location";
            resources.ApplyResources(this.locationDataGridViewTextBoxColumn, "locationDataGridViewTextBoxColumn");
            this.locationDataGridViewTextBoxColumn.Name = "locationDataGridViewTextBoxColumn";
            this.locationDataGridViewTextBoxColumn.ReadOnly = true;
            this.locationDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // readOnlyDataGridViewCheckBoxColumn
            // 
            this.readOnlyDataGridViewCheckBoxColumn.DataPropertyName = "ReadOnly";
            readOnlyCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            readOnlyCellStyle.NullValue = false;
            this.readOnlyDataGridViewCheckBoxColumn.DefaultCellStyle = readOnlyCellStyle;
            this.readOnlyDataGridViewCheckBoxColumn.FalseValue = null;
            resources.ApplyResources(this.readOnlyDataGridViewCheckBoxColumn, "readOnlyDataGridViewCheckBoxColumn");
            this.readOnlyDataGridViewCheckBoxColumn.IndeterminateValue = null;
            this.readOnlyDataGridViewCheckBoxColumn.Name = "readOnlyDataGridViewCheckBoxColumn";
            this.readOnlyDataGridViewCheckBoxColumn.ReadOnly = true;
            this.readOnlyDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.readOnlyDataGridViewCheckBoxColumn.TrueValue = null;
            // 
            // userDataGridViewTextBoxColumn
            // 
            this.userDataGridViewTextBoxColumn.DataPropertyName = "User";
            resources.ApplyResources(this.userDataGridViewTextBoxColumn, "userDataGridViewTextBoxColumn");
            this.userDataGridViewTextBoxColumn.Name = "userDataGridViewTextBoxColumn";
            this.userDataGridViewTextBoxColumn.ReadOnly = true;
            this.userDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // alternateIdentifierDataGridViewTextBoxColumn
            // 
            this.alternateIdentifierDataGridViewTextBoxColumn.DataPropertyName = "AlternateIdentifier";
            resources.ApplyResources(this.alternateIdentifierDataGridViewTextBoxColumn, "alternateIdentifierDataGridViewTextBoxColumn");
            this.alternateIdentifierDataGridViewTextBoxColumn.Name = "alternateIdentifierDataGridViewTextBoxColumn";
            this.alternateIdentifierDataGridViewTextBoxColumn.ReadOnly = true;
            this.alternateIdentifierDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // gridContextMenu
            // 
            resources.ApplyResources(this.gridContextMenu, "gridContextMenu");
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshContextMenuItem,
            this.disableContextMenuItem,
            this.enableContextMenuItem,
            this.deleteContextMenuItem,
            this.toolStripSeparator1,
            this.browseLocationToolStripMenuItem,
            this.goToEntryLocationToolStripMenuItem,
            this.detailsContextMenuItem,
            this.toolStripSeparator3,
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
            // disableContextMenuItem
            // 
            this.disableContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.slash;
            this.disableContextMenuItem.Name = "disableContextMenuItem";
            resources.ApplyResources(this.disableContextMenuItem, "disableContextMenuItem");
            this.disableContextMenuItem.Click += new System.EventHandler(this.disableContextMenuItem_Click);
            // 
            // enableContextMenuItem
            // 
            this.enableContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.accept;
            this.enableContextMenuItem.Name = "enableContextMenuItem";
            resources.ApplyResources(this.enableContextMenuItem, "enableContextMenuItem");
            this.enableContextMenuItem.Click += new System.EventHandler(this.enableContextMenuItem_Click);
            // 
            // deleteContextMenuItem
            // 
            this.deleteContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.delete;
            this.deleteContextMenuItem.Name = "deleteContextMenuItem";
            resources.ApplyResources(this.deleteContextMenuItem, "deleteContextMenuItem");
            this.deleteContextMenuItem.Click += new System.EventHandler(this.deleteContextMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // browseLocationToolStripMenuItem
            // 
            this.browseLocationToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.folder_explore;
            this.browseLocationToolStripMenuItem.Name = "browseLocationToolStripMenuItem";
            resources.ApplyResources(this.browseLocationToolStripMenuItem, "browseLocationToolStripMenuItem");
            this.browseLocationToolStripMenuItem.Click += new System.EventHandler(this.browseExecutableDirectoryToolStripMenuItem_Click);
            // 
            // goToEntryLocationToolStripMenuItem
            // 
            this.goToEntryLocationToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.brick_magnify;
            this.goToEntryLocationToolStripMenuItem.Name = "goToEntryLocationToolStripMenuItem";
            resources.ApplyResources(this.goToEntryLocationToolStripMenuItem, "goToEntryLocationToolStripMenuItem");
            this.goToEntryLocationToolStripMenuItem.Click += new System.EventHandler(this.goToEntryLocationToolStripMenuItem_Click);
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
            this.dataBindingSource.DataSource = typeof(Drarorix.Configuration.Software.StartupItem);
            // 
            // filterToolStrip
            // 
            this.filterToolStrip.ContextMenuStrip = this.toolbarContextMenu;
            resources.ApplyResources(this.filterToolStrip, "filterToolStrip");
            this.filterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filterAppliedMsgLbl,
            this.filterLbl,
            this.quickFilterBox,
            this.customFilterArrow,
            this.scopeFilterMenu,
            this.operatorBtn1,
            this.typeFilterMenu,
            this.operatorBtn2,
            this.statusFilterMenu,
            this.toolStripSeparator2});
            this.filterToolStrip.Name = "filterToolStrip";
            this.filterToolStrip.Stretch = true;
            this.filterToolStrip.VisibleChanged += new System.EventHandler(this.filterToolStrip_VisibleChanged);
            this.filterToolStrip.ParentChanged += new System.EventHandler(this.filterToolStrip_ParentChanged);
            // 
            // toolbarContextMenu
            // 
            resources.ApplyResources(this.toolbarContextMenu, "toolbarContextMenu");
            this.toolbarContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.textImagesToolStripMenuItem,
            this.textOnlyToolStripMenuItem,
            this.imagesOnlyToolStripMenuItem,
            this.toolStripSeparator4,
            this.showToolbarContextMenuItem});
            this.toolbarContextMenu.Name = "filterBarContextMenu";
            // 
            // textImagesToolStripMenuItem
            // 
            this.textImagesToolStripMenuItem.Name = "textImagesToolStripMenuItem";
            resources.ApplyResources(this.textImagesToolStripMenuItem, "textImagesToolStripMenuItem");
            this.textImagesToolStripMenuItem.Tag = "3";
            // 
            // textOnlyToolStripMenuItem
            // 
            this.textOnlyToolStripMenuItem.Name = "textOnlyToolStripMenuItem";
            resources.ApplyResources(this.textOnlyToolStripMenuItem, "textOnlyToolStripMenuItem");
            this.textOnlyToolStripMenuItem.Tag = "1";
            // 
            // imagesOnlyToolStripMenuItem
            // 
            this.imagesOnlyToolStripMenuItem.Name = "imagesOnlyToolStripMenuItem";
            resources.ApplyResources(this.imagesOnlyToolStripMenuItem, "imagesOnlyToolStripMenuItem");
            this.imagesOnlyToolStripMenuItem.Tag = "2";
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
            resources.GetString("quickFilterBox.Items7")});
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
            // scopeFilterMenu
            // 
            this.scopeFilterMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.machineFilterItem,
            this.userFilterItem});
            resources.ApplyResources(this.scopeFilterMenu, "scopeFilterMenu");
            this.scopeFilterMenu.Image = global::Drarorix.SystemNucleus.Properties.Resources.user;
            this.scopeFilterMenu.Name = "scopeFilterMenu";
            this.scopeFilterMenu.ButtonClick += new System.EventHandler(this.filterMenu_ButtonClick);
            // 
            // machineFilterItem
            // 
            this.machineFilterItem.Checked = true;
            this.machineFilterItem.CheckOnClick = true;
            this.machineFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.machineFilterItem, "machineFilterItem");
            this.machineFilterItem.Name = "machineFilterItem";
            this.machineFilterItem.Tag = "2";
            this.machineFilterItem.CheckedChanged += new System.EventHandler(this.scopeFilterToolStripMenuItem_CheckedChanged);
            // 
            // userFilterItem
            // 
            this.userFilterItem.Checked = true;
            this.userFilterItem.CheckOnClick = true;
            this.userFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.userFilterItem, "userFilterItem");
            this.userFilterItem.Name = "userFilterItem";
            this.userFilterItem.Tag = "1";
            this.userFilterItem.CheckedChanged += new System.EventHandler(this.scopeFilterToolStripMenuItem_CheckedChanged);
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
            // typeFilterMenu
            // 
            this.typeFilterMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bootExecuteFilterItem,
            this.codecsFilterItem,
            this.configFileFilterItem,
            this.driverFilterItem,
            this.gadgetToolStripMenuItem,
            this.installedComponentFilterItem,
            this.internetExplorerFilterItem,
            this.knownDllsFilterItem,
            this.logonFilterItem,
            this.menuHandlerToolStripMenuItem,
            this.networkProviderFilterItem,
            this.printMonitorFilterItem,
            this.registryFilterItem,
            this.scheduledTaskFilterItem,
            this.securityLSAProviderToolStripMenuItem,
            this.serviceFilterItem,
            this.shellExtFilterItem,
            this.shortcutFilterItem});
            resources.ApplyResources(this.typeFilterMenu, "typeFilterMenu");
            this.typeFilterMenu.Image = global::Drarorix.SystemNucleus.Properties.Resources.script_gear;
            this.typeFilterMenu.Name = "typeFilterMenu";
            this.typeFilterMenu.ButtonClick += new System.EventHandler(this.filterMenu_ButtonClick);
            // 
            // bootExecuteFilterItem
            // 
            this.bootExecuteFilterItem.Checked = true;
            this.bootExecuteFilterItem.CheckOnClick = true;
            this.bootExecuteFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.bootExecuteFilterItem, "bootExecuteFilterItem");
            this.bootExecuteFilterItem.Name = "bootExecuteFilterItem";
            this.bootExecuteFilterItem.Tag = "34";
            this.bootExecuteFilterItem.CheckedChanged += new System.EventHandler(this.typeFilterToolStripMenuItem_CheckedChanged);
            // 
            // codecsFilterItem
            // 
            this.codecsFilterItem.Checked = true;
            this.codecsFilterItem.CheckOnClick = true;
            this.codecsFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.codecsFilterItem, "codecsFilterItem");
            this.codecsFilterItem.Name = "codecsFilterItem";
            this.codecsFilterItem.Tag = "30";
            this.codecsFilterItem.CheckedChanged += new System.EventHandler(this.typeFilterToolStripMenuItem_CheckedChanged);
            // 
            // configFileFilterItem
            // 
            this.configFileFilterItem.Checked = true;
            this.configFileFilterItem.CheckOnClick = true;
            this.configFileFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.configFileFilterItem, "configFileFilterItem");
            this.configFileFilterItem.Name = "configFileFilterItem";
            this.configFileFilterItem.Tag = "102";
            this.configFileFilterItem.CheckedChanged += new System.EventHandler(this.typeFilterToolStripMenuItem_CheckedChanged);
            // 
            // driverFilterItem
            // 
            this.driverFilterItem.Checked = true;
            this.driverFilterItem.CheckOnClick = true;
            this.driverFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.driverFilterItem, "driverFilterItem");
            this.driverFilterItem.Name = "driverFilterItem";
            this.driverFilterItem.Tag = "101";
            this.driverFilterItem.CheckedChanged += new System.EventHandler(this.typeFilterToolStripMenuItem_CheckedChanged);
            // 
            // gadgetToolStripMenuItem
            // 
            this.gadgetToolStripMenuItem.Checked = true;
            this.gadgetToolStripMenuItem.CheckOnClick = true;
            this.gadgetToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.gadgetToolStripMenuItem, "gadgetToolStripMenuItem");
            this.gadgetToolStripMenuItem.Name = "gadgetToolStripMenuItem";
            this.gadgetToolStripMenuItem.Tag = "39";
            this.gadgetToolStripMenuItem.CheckedChanged += new System.EventHandler(this.typeFilterToolStripMenuItem_CheckedChanged);
            // 
            // installedComponentFilterItem
            // 
            this.installedComponentFilterItem.Checked = true;
            this.installedComponentFilterItem.CheckOnClick = true;
            this.installedComponentFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.installedComponentFilterItem, "installedComponentFilterItem");
            this.installedComponentFilterItem.Name = "installedComponentFilterItem";
            this.installedComponentFilterItem.Tag = "32";
            this.installedComponentFilterItem.CheckedChanged += new System.EventHandler(this.typeFilterToolStripMenuItem_CheckedChanged);
            // 
            // internetExplorerFilterItem
            // 
            this.internetExplorerFilterItem.Checked = true;
            this.internetExplorerFilterItem.CheckOnClick = true;
            this.internetExplorerFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.internetExplorerFilterItem, "internetExplorerFilterItem");
            this.internetExplorerFilterItem.Name = "internetExplorerFilterItem";
            this.internetExplorerFilterItem.Tag = "103";
            this.internetExplorerFilterItem.CheckedChanged += new System.EventHandler(this.typeFilterToolStripMenuItem_CheckedChanged);
            // 
            // knownDllsFilterItem
            // 
            this.knownDllsFilterItem.Checked = true;
            this.knownDllsFilterItem.CheckOnClick = true;
            this.knownDllsFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.knownDllsFilterItem, "knownDllsFilterItem");
            this.knownDllsFilterItem.Name = "knownDllsFilterItem";
            this.knownDllsFilterItem.Tag = "21";
            this.knownDllsFilterItem.CheckedChanged += new System.EventHandler(this.typeFilterToolStripMenuItem_CheckedChanged);
            // 
            // logonFilterItem
            // 
            this.logonFilterItem.Checked = true;
            this.logonFilterItem.CheckOnClick = true;
            this.logonFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.logonFilterItem, "logonFilterItem");
            this.logonFilterItem.Name = "logonFilterItem";
            this.logonFilterItem.Tag = "33";
            this.logonFilterItem.CheckedChanged += new System.EventHandler(this.typeFilterToolStripMenuItem_CheckedChanged);
            // 
            // menuHandlerToolStripMenuItem
            // 
            this.menuHandlerToolStripMenuItem.Checked = true;
            this.menuHandlerToolStripMenuItem.CheckOnClick = true;
            this.menuHandlerToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.menuHandlerToolStripMenuItem, "menuHandlerToolStripMenuItem");
            this.menuHandlerToolStripMenuItem.Name = "menuHandlerToolStripMenuItem";
            this.menuHandlerToolStripMenuItem.Tag = "108";
            this.menuHandlerToolStripMenuItem.CheckedChanged += new System.EventHandler(this.typeFilterToolStripMenuItem_CheckedChanged);
            // 
            // networkProviderFilterItem
            // 
            this.networkProviderFilterItem.Checked = true;
            this.networkProviderFilterItem.CheckOnClick = true;
            this.networkProviderFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.networkProviderFilterItem, "networkProviderFilterItem");
            this.networkProviderFilterItem.Name = "networkProviderFilterItem";
            this.networkProviderFilterItem.Tag = "22";
            this.networkProviderFilterItem.CheckedChanged += new System.EventHandler(this.typeFilterToolStripMenuItem_CheckedChanged);
            // 
            // printMonitorFilterItem
            // 
            this.printMonitorFilterItem.Checked = true;
            this.printMonitorFilterItem.CheckOnClick = true;
            this.printMonitorFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.printMonitorFilterItem, "printMonitorFilterItem");
            this.printMonitorFilterItem.Name = "printMonitorFilterItem";
            this.printMonitorFilterItem.Tag = "23";
            this.printMonitorFilterItem.CheckedChanged += new System.EventHandler(this.typeFilterToolStripMenuItem_CheckedChanged);
            // 
            // registryFilterItem
            // 
            this.registryFilterItem.Checked = true;
            this.registryFilterItem.CheckOnClick = true;
            this.registryFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.registryFilterItem, "registryFilterItem");
            this.registryFilterItem.Name = "registryFilterItem";
            this.registryFilterItem.Tag = "106";
            this.registryFilterItem.CheckedChanged += new System.EventHandler(this.typeFilterToolStripMenuItem_CheckedChanged);
            // 
            // scheduledTaskFilterItem
            // 
            this.scheduledTaskFilterItem.Checked = true;
            this.scheduledTaskFilterItem.CheckOnClick = true;
            this.scheduledTaskFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.scheduledTaskFilterItem, "scheduledTaskFilterItem");
            this.scheduledTaskFilterItem.Name = "scheduledTaskFilterItem";
            this.scheduledTaskFilterItem.Tag = "16";
            this.scheduledTaskFilterItem.CheckedChanged += new System.EventHandler(this.typeFilterToolStripMenuItem_CheckedChanged);
            // 
            // securityLSAProviderToolStripMenuItem
            // 
            this.securityLSAProviderToolStripMenuItem.Checked = true;
            this.securityLSAProviderToolStripMenuItem.CheckOnClick = true;
            this.securityLSAProviderToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.securityLSAProviderToolStripMenuItem, "securityLSAProviderToolStripMenuItem");
            this.securityLSAProviderToolStripMenuItem.Name = "securityLSAProviderToolStripMenuItem";
            this.securityLSAProviderToolStripMenuItem.Tag = "40";
            this.securityLSAProviderToolStripMenuItem.CheckedChanged += new System.EventHandler(this.typeFilterToolStripMenuItem_CheckedChanged);
            // 
            // serviceFilterItem
            // 
            this.serviceFilterItem.Checked = true;
            this.serviceFilterItem.CheckOnClick = true;
            this.serviceFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.serviceFilterItem, "serviceFilterItem");
            this.serviceFilterItem.Name = "serviceFilterItem";
            this.serviceFilterItem.Tag = "107";
            this.serviceFilterItem.CheckedChanged += new System.EventHandler(this.typeFilterToolStripMenuItem_CheckedChanged);
            // 
            // shellExtFilterItem
            // 
            this.shellExtFilterItem.Checked = true;
            this.shellExtFilterItem.CheckOnClick = true;
            this.shellExtFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.shellExtFilterItem, "shellExtFilterItem");
            this.shellExtFilterItem.Name = "shellExtFilterItem";
            this.shellExtFilterItem.Tag = "105";
            this.shellExtFilterItem.CheckedChanged += new System.EventHandler(this.typeFilterToolStripMenuItem_CheckedChanged);
            // 
            // shortcutFilterItem
            // 
            this.shortcutFilterItem.Checked = true;
            this.shortcutFilterItem.CheckOnClick = true;
            this.shortcutFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.shortcutFilterItem, "shortcutFilterItem");
            this.shortcutFilterItem.Name = "shortcutFilterItem";
            this.shortcutFilterItem.Tag = "8";
            this.shortcutFilterItem.CheckedChanged += new System.EventHandler(this.typeFilterToolStripMenuItem_CheckedChanged);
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
            // statusFilterMenu
            // 
            this.statusFilterMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enabledFilterItem,
            this.disabledFilterItem});
            resources.ApplyResources(this.statusFilterMenu, "statusFilterMenu");
            this.statusFilterMenu.Image = global::Drarorix.SystemNucleus.Properties.Resources.accept;
            this.statusFilterMenu.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
            this.statusFilterMenu.Name = "statusFilterMenu";
            // 
            // enabledFilterItem
            // 
            this.enabledFilterItem.Checked = true;
            this.enabledFilterItem.CheckOnClick = true;
            this.enabledFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.enabledFilterItem, "enabledFilterItem");
            this.enabledFilterItem.Name = "enabledFilterItem";
            this.enabledFilterItem.Tag = "1";
            this.enabledFilterItem.CheckedChanged += new System.EventHandler(this.statusFilterToolStripMenuItem_CheckedChanged);
            // 
            // disabledFilterItem
            // 
            this.disabledFilterItem.Checked = true;
            this.disabledFilterItem.CheckOnClick = true;
            this.disabledFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.disabledFilterItem, "disabledFilterItem");
            this.disabledFilterItem.Name = "disabledFilterItem";
            this.disabledFilterItem.Tag = "0";
            this.disabledFilterItem.CheckedChanged += new System.EventHandler(this.statusFilterToolStripMenuItem_CheckedChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // StartupView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainToolStripContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "StartupView";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.StartupView_Load);
            this.Shown += new System.EventHandler(this.StartupView_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StartupView_FormClosing);
            this.mainToolStripContainer.ContentPanel.ResumeLayout(false);
            this.mainToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.mainToolStripContainer.TopToolStripPanel.PerformLayout();
            this.mainToolStripContainer.ResumeLayout(false);
            this.mainToolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            this.filterToolStrip.ResumeLayout(false);
            this.filterToolStrip.PerformLayout();
            this.toolbarContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.BindingSource dataBindingSource;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem refreshContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disableContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem enableContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteContextMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem detailsContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectColumnsContextMenuItem;
        private System.Windows.Forms.ToolStripContainer mainToolStripContainer;
        private System.Windows.Forms.ToolStrip filterToolStrip;
        private System.Windows.Forms.ToolStripLabel filterLbl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem showHideFilterBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem browseLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSplitButton operatorBtn1;
        private System.Windows.Forms.ToolStripMenuItem operatorAnd1;
        private System.Windows.Forms.ToolStripMenuItem operatorOr1;
        private System.Windows.Forms.ToolStripSplitButton scopeFilterMenu;
        private System.Windows.Forms.ToolStripMenuItem machineFilterItem;
        private System.Windows.Forms.ToolStripMenuItem userFilterItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSplitButton typeFilterMenu;
        private System.Windows.Forms.ContextMenuStrip toolbarContextMenu;
        private System.Windows.Forms.ToolStripMenuItem textImagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imagesOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem showToolbarContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bootExecuteFilterItem;
        private System.Windows.Forms.ToolStripMenuItem codecsFilterItem;
        private System.Windows.Forms.ToolStripMenuItem configFileFilterItem;
        private System.Windows.Forms.ToolStripMenuItem driverFilterItem;
        private System.Windows.Forms.ToolStripMenuItem installedComponentFilterItem;
        private System.Windows.Forms.ToolStripMenuItem internetExplorerFilterItem;
        private System.Windows.Forms.ToolStripMenuItem knownDllsFilterItem;
        private System.Windows.Forms.ToolStripMenuItem logonFilterItem;
        private System.Windows.Forms.ToolStripMenuItem networkProviderFilterItem;
        private System.Windows.Forms.ToolStripMenuItem printMonitorFilterItem;
        private System.Windows.Forms.ToolStripMenuItem registryFilterItem;
        private System.Windows.Forms.ToolStripMenuItem scheduledTaskFilterItem;
        private System.Windows.Forms.ToolStripMenuItem serviceFilterItem;
        private System.Windows.Forms.ToolStripMenuItem shellExtFilterItem;
        private System.Windows.Forms.ToolStripMenuItem shortcutFilterItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.ToolStripMenuItem goToEntryLocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripLabel filterAppliedMsgLbl;
        private System.Windows.Forms.ToolStripMenuItem autoSizeColumnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox quickFilterBox;
        private System.Windows.Forms.ToolStripLabel customFilterArrow;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView mainDataGrid;
        private System.Windows.Forms.ToolStripSplitButton operatorBtn2;
        private System.Windows.Forms.ToolStripMenuItem operatorAnd2;
        private System.Windows.Forms.ToolStripMenuItem operatorOr2;
        private System.Windows.Forms.ToolStripSplitButton statusFilterMenu;
        private System.Windows.Forms.ToolStripMenuItem enabledFilterItem;
        private System.Windows.Forms.ToolStripMenuItem disabledFilterItem;
        private System.Windows.Forms.ToolStripMenuItem gadgetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuHandlerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem securityLSAProviderToolStripMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn enabledDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewImageColumn iconColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemTypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn scopeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn executablePathDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn locationDataGridViewTextBoxColumn;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn readOnlyDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn alternateIdentifierDataGridViewTextBoxColumn;
    }
}
