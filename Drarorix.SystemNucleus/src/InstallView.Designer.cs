namespace Drarorix.SystemNucleus
{
    partial class InstallView
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource dataBindingSource;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem refreshContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteContextMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem detailsContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectColumnsContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem browseInstallFolderMenuItem;
        private System.Windows.Forms.ToolStripMenuItem modifyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uninstallMenuItem;
        private System.Windows.Forms.ToolStripContainer mainToolStripContainer;
        private System.Windows.Forms.ToolStrip filterToolStrip;
        private System.Windows.Forms.ToolStripLabel filterLbl;
        private System.Windows.Forms.ToolStripButton updateFilterBtn;
        private System.Windows.Forms.ToolStripButton programFilterBtn;
        private System.Windows.Forms.ToolStripLabel vendorFilterLbl;
        private System.Windows.Forms.ToolStripComboBox vendorFilterBox;
        private System.Windows.Forms.ContextMenuStrip filterBarContextMenu;
        private System.Windows.Forms.ToolStripMenuItem textImagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imagesOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem showToolbarContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showHideFilterBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem webResourcesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem associatedFileTypesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem searchPublisherToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem searchProgramToolStripMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView mainDataGrid;
        private System.Windows.Forms.Timer autoRefreshTmr;
        private System.Windows.Forms.DataGridViewTextBoxColumn registryLocationDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn registrySubkeyDataGridViewTextBoxColumn1;
        private System.Windows.Forms.ToolStripMenuItem browseRegistryKeyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem estimateSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSplitButton estSizeBtn;
        private System.Windows.Forms.ToolStripMenuItem forSelectedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoSizeColumnsToolStripMenuItem;
        private System.Windows.Forms.DataGridViewImageColumn iconColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn publisherDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn versionDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn installDateStringDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn EstimatedSize;
        private System.Windows.Forms.DataGridViewLinkColumn aboutLinkDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn contactDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewLinkColumn helpLinkDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn helpPhoneDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewLinkColumn updateLinkDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn installPathDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn installSourceDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn uninstallerDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn modifyPathDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn releaseTypeDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn commentsDataGridViewTextBoxColumn1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn isUpdateDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn UninstallRegistryKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn parentNameDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn parentKeyDataGridViewTextBoxColumn1;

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mainToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.mainDataGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.iconColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.publisherDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.versionDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.installDateStringDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EstimatedSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aboutLinkDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.contactDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.helpLinkDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.helpPhoneDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.updateLinkDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewLinkColumn();
            this.installPathDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.installSourceDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uninstallerDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifyPathDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.releaseTypeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commentsDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isUpdateDataGridViewCheckBoxColumn1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.UninstallRegistryKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parentNameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parentKeyDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uninstallMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.estimateSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.webResourcesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.associatedFileTypesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.searchPublisherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchProgramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.browseInstallFolderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.browseRegistryKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.showHideFilterBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoSizeColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectColumnsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.filterToolStrip = new System.Windows.Forms.ToolStrip();
            this.filterBarContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.textImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imagesOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.showToolbarContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterLbl = new System.Windows.Forms.ToolStripLabel();
            this.programFilterBtn = new System.Windows.Forms.ToolStripButton();
            this.updateFilterBtn = new System.Windows.Forms.ToolStripButton();
            this.vendorFilterBox = new System.Windows.Forms.ToolStripComboBox();
            this.vendorFilterLbl = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.estSizeBtn = new System.Windows.Forms.ToolStripSplitButton();
            this.forSelectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoRefreshTmr = new System.Windows.Forms.Timer(this.components);
            this.mainToolStripContainer.ContentPanel.SuspendLayout();
            this.mainToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.mainToolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            this.filterToolStrip.SuspendLayout();
            this.filterBarContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainToolStripContainer
            // 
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
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(210)))), ((int)(((byte)(236)))), ((int)(((byte)(248)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            this.mainDataGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.mainDataGrid.AutoGenerateColumns = false;
            resources.ApplyResources(this.mainDataGrid, "mainDataGrid");
            this.mainDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iconColumn,
            this.nameDataGridViewTextBoxColumn,
            this.publisherDataGridViewTextBoxColumn1,
            this.versionDataGridViewTextBoxColumn1,
            this.installDateStringDataGridViewTextBoxColumn1,
            this.EstimatedSize,
            this.aboutLinkDataGridViewTextBoxColumn1,
            this.contactDataGridViewTextBoxColumn1,
            this.helpLinkDataGridViewTextBoxColumn1,
            this.helpPhoneDataGridViewTextBoxColumn1,
            this.updateLinkDataGridViewTextBoxColumn1,
            this.installPathDataGridViewTextBoxColumn1,
            this.installSourceDataGridViewTextBoxColumn1,
            this.uninstallerDataGridViewTextBoxColumn1,
            this.modifyPathDataGridViewTextBoxColumn1,
            this.releaseTypeDataGridViewTextBoxColumn1,
            this.commentsDataGridViewTextBoxColumn1,
            this.isUpdateDataGridViewCheckBoxColumn1,
            this.UninstallRegistryKey,
            this.parentNameDataGridViewTextBoxColumn1,
            this.parentKeyDataGridViewTextBoxColumn1});
            this.mainDataGrid.ContextMenuStrip = this.gridContextMenu;
            this.mainDataGrid.DataSource = this.dataBindingSource;
            this.mainDataGrid.HideOuterBorders = true;
            this.mainDataGrid.Name = "mainDataGrid";
            this.mainDataGrid.ReadOnly = true;
            this.mainDataGrid.RowHeadersVisible = false;
            this.mainDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.SteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.mainDataGrid.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.mainDataGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
            this.mainDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mainDataGrid.ShowCellErrors = false;
            this.mainDataGrid.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.mainDataGrid.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainDataGrid.StateNormal.HeaderRow.Content.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.mainDataGrid.VirtualMode = true;
            this.mainDataGrid.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.mainDataGrid_CellMouseUp);
            this.mainDataGrid.Scroll += new System.Windows.Forms.ScrollEventHandler(this.mainDataGrid_Scroll);
            this.mainDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mainDataGrid_CellDoubleClick);
            this.mainDataGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.mainDataGrid_ColumnHeaderMouseClick);
            this.mainDataGrid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.mainDataGrid_CellValueNeeded);
            this.mainDataGrid.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.installDataGrid_ColumnSettingChanged);
            this.mainDataGrid.ColumnStateChanged += new System.Windows.Forms.DataGridViewColumnStateChangedEventHandler(this.installDataGrid_ColumnStateChanged);
            this.mainDataGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.installDataGrid_CellClick);
            this.mainDataGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.mainDataGrid_DataError);
            this.mainDataGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.installDataGrid_KeyPress);
            this.mainDataGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.installDataGrid_ColumnSettingChanged);
            this.mainDataGrid.SelectionChanged += new System.EventHandler(this.installDataGrid_SelectionChanged);
            this.mainDataGrid.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.installDataGrid_ColumnSettingChanged);
            this.mainDataGrid.ColumnRemoved += new System.Windows.Forms.DataGridViewColumnEventHandler(this.installDataGrid_ColumnSettingChanged);
            // 
            // iconColumn
            // 
            this.iconColumn.HeaderText = global::Drarorix.SystemNucleus.Resource.SystemNucleusResource.confirmRealtimePriority;
            this.iconColumn.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.iconColumn.Name = "iconColumn";
            this.iconColumn.ReadOnly = true;
            this.iconColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            resources.ApplyResources(this.iconColumn, "iconColumn");
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // publisherDataGridViewTextBoxColumn1
            // 
            this.publisherDataGridViewTextBoxColumn1.DataPropertyName = "Publisher";
            resources.ApplyResources(this.publisherDataGridViewTextBoxColumn1, "publisherDataGridViewTextBoxColumn1");
            this.publisherDataGridViewTextBoxColumn1.Name = "publisherDataGridViewTextBoxColumn1";
            this.publisherDataGridViewTextBoxColumn1.ReadOnly = true;
            this.publisherDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // versionDataGridViewTextBoxColumn1
            // 
            this.versionDataGridViewTextBoxColumn1.DataPropertyName = "Version";
            resources.ApplyResources(this.versionDataGridViewTextBoxColumn1, "versionDataGridViewTextBoxColumn1");
            this.versionDataGridViewTextBoxColumn1.Name = "versionDataGridViewTextBoxColumn1";
            this.versionDataGridViewTextBoxColumn1.ReadOnly = true;
            this.versionDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // installDateStringDataGridViewTextBoxColumn1
            // 
            this.installDateStringDataGridViewTextBoxColumn1.DataPropertyName = "InstallDateString";
            resources.ApplyResources(this.installDateStringDataGridViewTextBoxColumn1, "installDateStringDataGridViewTextBoxColumn1");
            this.installDateStringDataGridViewTextBoxColumn1.Name = "installDateStringDataGridViewTextBoxColumn1";
            this.installDateStringDataGridViewTextBoxColumn1.ReadOnly = true;
            this.installDateStringDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // EstimatedSize
            // 
            this.EstimatedSize.DataPropertyName = "EstimatedSize";
            resources.ApplyResources(this.EstimatedSize, "EstimatedSize");
            this.EstimatedSize.Name = "EstimatedSize";
            this.EstimatedSize.ReadOnly = true;
            this.EstimatedSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // aboutLinkDataGridViewTextBoxColumn1
            // 
            this.aboutLinkDataGridViewTextBoxColumn1.DataPropertyName = "AboutLink";
            resources.ApplyResources(this.aboutLinkDataGridViewTextBoxColumn1, "aboutLinkDataGridViewTextBoxColumn1");
            this.aboutLinkDataGridViewTextBoxColumn1.Name = "aboutLinkDataGridViewTextBoxColumn1";
            this.aboutLinkDataGridViewTextBoxColumn1.ReadOnly = true;
            this.aboutLinkDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.aboutLinkDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // contactDataGridViewTextBoxColumn1
            // 
            this.contactDataGridViewTextBoxColumn1.DataPropertyName = "Contact";
            resources.ApplyResources(this.contactDataGridViewTextBoxColumn1, "contactDataGridViewTextBoxColumn1");
            this.contactDataGridViewTextBoxColumn1.Name = "contactDataGridViewTextBoxColumn1";
            this.contactDataGridViewTextBoxColumn1.ReadOnly = true;
            this.contactDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // helpLinkDataGridViewTextBoxColumn1
            // 
            this.helpLinkDataGridViewTextBoxColumn1.DataPropertyName = "HelpLink";
            resources.ApplyResources(this.helpLinkDataGridViewTextBoxColumn1, "helpLinkDataGridViewTextBoxColumn1");
            this.helpLinkDataGridViewTextBoxColumn1.Name = "helpLinkDataGridViewTextBoxColumn1";
            this.helpLinkDataGridViewTextBoxColumn1.ReadOnly = true;
            this.helpLinkDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.helpLinkDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // helpPhoneDataGridViewTextBoxColumn1
            // 
            this.helpPhoneDataGridViewTextBoxColumn1.DataPropertyName = "HelpPhone";
            resources.ApplyResources(this.helpPhoneDataGridViewTextBoxColumn1, "helpPhoneDataGridViewTextBoxColumn1");
            this.helpPhoneDataGridViewTextBoxColumn1.Name = "helpPhoneDataGridViewTextBoxColumn1";
            this.helpPhoneDataGridViewTextBoxColumn1.ReadOnly = true;
            this.helpPhoneDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // updateLinkDataGridViewTextBoxColumn1
            // 
            this.updateLinkDataGridViewTextBoxColumn1.DataPropertyName = "UpdateLink";
            resources.ApplyResources(this.updateLinkDataGridViewTextBoxColumn1, "updateLinkDataGridViewTextBoxColumn1");
            this.updateLinkDataGridViewTextBoxColumn1.Name = "updateLinkDataGridViewTextBoxColumn1";
            this.updateLinkDataGridViewTextBoxColumn1.ReadOnly = true;
            this.updateLinkDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.updateLinkDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // installPathDataGridViewTextBoxColumn1
            // 
            this.installPathDataGridViewTextBoxColumn1.DataPropertyName = "InstallPath";
            resources.ApplyResources(this.installPathDataGridViewTextBoxColumn1, "installPathDataGridViewTextBoxColumn1");
            this.installPathDataGridViewTextBoxColumn1.Name = "installPathDataGridViewTextBoxColumn1";
            this.installPathDataGridViewTextBoxColumn1.ReadOnly = true;
            this.installPathDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // installSourceDataGridViewTextBoxColumn1
            // 
            this.installSourceDataGridViewTextBoxColumn1.DataPropertyName = "InstallSource";
            resources.ApplyResources(this.installSourceDataGridViewTextBoxColumn1, "installSourceDataGridViewTextBoxColumn1");
            this.installSourceDataGridViewTextBoxColumn1.Name = "installSourceDataGridViewTextBoxColumn1";
            this.installSourceDataGridViewTextBoxColumn1.ReadOnly = true;
            this.installSourceDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // uninstallerDataGridViewTextBoxColumn1
            // 
            this.uninstallerDataGridViewTextBoxColumn1.DataPropertyName = "Uninstaller";
            resources.ApplyResources(this.uninstallerDataGridViewTextBoxColumn1, "uninstallerDataGridViewTextBoxColumn1");
            this.uninstallerDataGridViewTextBoxColumn1.Name = "uninstallerDataGridViewTextBoxColumn1";
            this.uninstallerDataGridViewTextBoxColumn1.ReadOnly = true;
            this.uninstallerDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // modifyPathDataGridViewTextBoxColumn1
            // 
            this.modifyPathDataGridViewTextBoxColumn1.DataPropertyName = "ModifyPath";
            resources.ApplyResources(this.modifyPathDataGridViewTextBoxColumn1, "modifyPathDataGridViewTextBoxColumn1");
            this.modifyPathDataGridViewTextBoxColumn1.Name = "modifyPathDataGridViewTextBoxColumn1";
            this.modifyPathDataGridViewTextBoxColumn1.ReadOnly = true;
            this.modifyPathDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // releaseTypeDataGridViewTextBoxColumn1
            // 
            this.releaseTypeDataGridViewTextBoxColumn1.DataPropertyName = "ReleaseType";
            resources.ApplyResources(this.releaseTypeDataGridViewTextBoxColumn1, "releaseTypeDataGridViewTextBoxColumn1");
            this.releaseTypeDataGridViewTextBoxColumn1.Name = "releaseTypeDataGridViewTextBoxColumn1";
            this.releaseTypeDataGridViewTextBoxColumn1.ReadOnly = true;
            this.releaseTypeDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // commentsDataGridViewTextBoxColumn1
            // 
            this.commentsDataGridViewTextBoxColumn1.DataPropertyName = "Comments";
            resources.ApplyResources(this.commentsDataGridViewTextBoxColumn1, "commentsDataGridViewTextBoxColumn1");
            this.commentsDataGridViewTextBoxColumn1.Name = "commentsDataGridViewTextBoxColumn1";
            this.commentsDataGridViewTextBoxColumn1.ReadOnly = true;
            this.commentsDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // isUpdateDataGridViewCheckBoxColumn1
            // 
            this.isUpdateDataGridViewCheckBoxColumn1.DataPropertyName = "IsUpdate";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = false;
            this.isUpdateDataGridViewCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            this.isUpdateDataGridViewCheckBoxColumn1.FalseValue = null;
            resources.ApplyResources(this.isUpdateDataGridViewCheckBoxColumn1, "isUpdateDataGridViewCheckBoxColumn1");
            this.isUpdateDataGridViewCheckBoxColumn1.IndeterminateValue = null;
            this.isUpdateDataGridViewCheckBoxColumn1.Name = "isUpdateDataGridViewCheckBoxColumn1";
            this.isUpdateDataGridViewCheckBoxColumn1.ReadOnly = true;
            this.isUpdateDataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.isUpdateDataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.isUpdateDataGridViewCheckBoxColumn1.TrueValue = null;
            // 
            // UninstallRegistryKey
            // 
            this.UninstallRegistryKey.DataPropertyName = "UninstallRegistryKey";
            resources.ApplyResources(this.UninstallRegistryKey, "UninstallRegistryKey");
            this.UninstallRegistryKey.Name = "UninstallRegistryKey";
            this.UninstallRegistryKey.ReadOnly = true;
            this.UninstallRegistryKey.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // parentNameDataGridViewTextBoxColumn1
            // 
            this.parentNameDataGridViewTextBoxColumn1.DataPropertyName = "ParentName";
            resources.ApplyResources(this.parentNameDataGridViewTextBoxColumn1, "parentNameDataGridViewTextBoxColumn1");
            this.parentNameDataGridViewTextBoxColumn1.Name = "parentNameDataGridViewTextBoxColumn1";
            this.parentNameDataGridViewTextBoxColumn1.ReadOnly = true;
            this.parentNameDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // parentKeyDataGridViewTextBoxColumn1
            // 
            this.parentKeyDataGridViewTextBoxColumn1.DataPropertyName = "ParentKey";
            resources.ApplyResources(this.parentKeyDataGridViewTextBoxColumn1, "parentKeyDataGridViewTextBoxColumn1");
            this.parentKeyDataGridViewTextBoxColumn1.Name = "parentKeyDataGridViewTextBoxColumn1";
            this.parentKeyDataGridViewTextBoxColumn1.ReadOnly = true;
            this.parentKeyDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // gridContextMenu
            // 
            resources.ApplyResources(this.gridContextMenu, "gridContextMenu");
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshContextMenuItem,
            this.modifyMenuItem,
            this.uninstallMenuItem,
            this.deleteContextMenuItem,
            this.estimateSizeToolStripMenuItem,
            this.toolStripSeparator1,
            this.webResourcesToolStripMenuItem,
            this.toolStripSeparator3,
            this.browseInstallFolderMenuItem,
            this.browseRegistryKeyToolStripMenuItem,
            this.detailsContextMenuItem,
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
            // modifyMenuItem
            // 
            this.modifyMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.application_edit;
            this.modifyMenuItem.Name = "modifyMenuItem";
            resources.ApplyResources(this.modifyMenuItem, "modifyMenuItem");
            this.modifyMenuItem.Click += new System.EventHandler(this.modifyMenuItem_Click);
            // 
            // uninstallMenuItem
            // 
            this.uninstallMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.application_delete;
            this.uninstallMenuItem.Name = "uninstallMenuItem";
            resources.ApplyResources(this.uninstallMenuItem, "uninstallMenuItem");
            this.uninstallMenuItem.Click += new System.EventHandler(this.uninstallMenuItem_Click);
            // 
            // deleteContextMenuItem
            // 
            this.deleteContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.delete;
            this.deleteContextMenuItem.Name = "deleteContextMenuItem";
            resources.ApplyResources(this.deleteContextMenuItem, "deleteContextMenuItem");
            this.deleteContextMenuItem.Click += new System.EventHandler(this.deleteContextMenuItem_Click);
            // 
            // estimateSizeToolStripMenuItem
            // 
            this.estimateSizeToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.drive_magnify;
            this.estimateSizeToolStripMenuItem.Name = "estimateSizeToolStripMenuItem";
            resources.ApplyResources(this.estimateSizeToolStripMenuItem, "estimateSizeToolStripMenuItem");
            this.estimateSizeToolStripMenuItem.Click += new System.EventHandler(this.estimateSizeToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // webResourcesToolStripMenuItem
            // 
            this.webResourcesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.associatedFileTypesToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.updateToolStripMenuItem,
            this.toolStripSeparator5,
            this.searchPublisherToolStripMenuItem,
            this.searchProgramToolStripMenuItem});
            resources.ApplyResources(this.webResourcesToolStripMenuItem, "webResourcesToolStripMenuItem");
            this.webResourcesToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.website16;
            this.webResourcesToolStripMenuItem.Name = "webResourcesToolStripMenuItem";
            // 
            // associatedFileTypesToolStripMenuItem
            // 
            this.associatedFileTypesToolStripMenuItem.Name = "associatedFileTypesToolStripMenuItem";
            resources.ApplyResources(this.associatedFileTypesToolStripMenuItem, "associatedFileTypesToolStripMenuItem");
            this.associatedFileTypesToolStripMenuItem.Click += new System.EventHandler(this.webResourceToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.webResourceToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.webResourceToolStripMenuItem_Click);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            resources.ApplyResources(this.updateToolStripMenuItem, "updateToolStripMenuItem");
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.webResourceToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // searchPublisherToolStripMenuItem
            // 
            this.searchPublisherToolStripMenuItem.Name = "searchPublisherToolStripMenuItem";
            resources.ApplyResources(this.searchPublisherToolStripMenuItem, "searchPublisherToolStripMenuItem");
            this.searchPublisherToolStripMenuItem.Click += new System.EventHandler(this.webResourceToolStripMenuItem_Click);
            // 
            // searchProgramToolStripMenuItem
            // 
            this.searchProgramToolStripMenuItem.Name = "searchProgramToolStripMenuItem";
            resources.ApplyResources(this.searchProgramToolStripMenuItem, "searchProgramToolStripMenuItem");
            this.searchProgramToolStripMenuItem.Click += new System.EventHandler(this.webResourceToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // browseInstallFolderMenuItem
            // 
            this.browseInstallFolderMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.folder_explore;
            this.browseInstallFolderMenuItem.Name = "browseInstallFolderMenuItem";
            resources.ApplyResources(this.browseInstallFolderMenuItem, "browseInstallFolderMenuItem");
            this.browseInstallFolderMenuItem.Click += new System.EventHandler(this.browseInstallFolderMenuItem_Click);
            // 
            // browseRegistryKeyToolStripMenuItem
            // 
            this.browseRegistryKeyToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.brick_magnify;
            this.browseRegistryKeyToolStripMenuItem.Name = "browseRegistryKeyToolStripMenuItem";
            resources.ApplyResources(this.browseRegistryKeyToolStripMenuItem, "browseRegistryKeyToolStripMenuItem");
            this.browseRegistryKeyToolStripMenuItem.Click += new System.EventHandler(this.browseRegistryKeyToolStripMenuItem_Click);
            // 
            // detailsContextMenuItem
            // 
            resources.ApplyResources(this.detailsContextMenuItem, "detailsContextMenuItem");
            this.detailsContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.page_magnify;
            this.detailsContextMenuItem.Name = "detailsContextMenuItem";
            this.detailsContextMenuItem.Click += new System.EventHandler(this.detailsContextMenuItem_Click);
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
            this.dataBindingSource.DataSource = typeof(Drarorix.Configuration.Software.InstallInfo);
            this.dataBindingSource.DataSourceChanged += new System.EventHandler(this.dataBindingSource_DataSourceChanged);
            this.dataBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.dataBindingSource_ListChanged);
            // 
            // filterToolStrip
            // 
            this.filterToolStrip.ContextMenuStrip = this.filterBarContextMenu;
            resources.ApplyResources(this.filterToolStrip, "filterToolStrip");
            this.filterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filterLbl,
            this.programFilterBtn,
            this.updateFilterBtn,
            this.vendorFilterBox,
            this.vendorFilterLbl,
            this.toolStripSeparator6,
            this.estSizeBtn});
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
            // filterLbl
            // 
            resources.ApplyResources(this.filterLbl, "filterLbl");
            this.filterLbl.Image = global::Drarorix.SystemNucleus.Properties.Resources.filter;
            this.filterLbl.Name = "filterLbl";
            // 
            // programFilterBtn
            // 
            this.programFilterBtn.Checked = true;
            this.programFilterBtn.CheckOnClick = true;
            this.programFilterBtn.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.programFilterBtn, "programFilterBtn");
            this.programFilterBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.application;
            this.programFilterBtn.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.programFilterBtn.Name = "programFilterBtn";
            this.programFilterBtn.CheckedChanged += new System.EventHandler(this.programFilterBtn_CheckedChanged);
            // 
            // updateFilterBtn
            // 
            this.updateFilterBtn.CheckOnClick = true;
            resources.ApplyResources(this.updateFilterBtn, "updateFilterBtn");
            this.updateFilterBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.agt_update_drivers;
            this.updateFilterBtn.Margin = new System.Windows.Forms.Padding(1, 1, 0, 2);
            this.updateFilterBtn.Name = "updateFilterBtn";
            this.updateFilterBtn.CheckedChanged += new System.EventHandler(this.updateFilterBtn_CheckedChanged);
            // 
            // vendorFilterBox
            // 
            this.vendorFilterBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.vendorFilterBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.vendorFilterBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            resources.ApplyResources(this.vendorFilterBox, "vendorFilterBox");
            this.vendorFilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.vendorFilterBox.Items.AddRange(new object[] {
            resources.GetString("vendorFilterBox.Items")});
            this.vendorFilterBox.Name = "vendorFilterBox";
            this.vendorFilterBox.Sorted = true;
            this.vendorFilterBox.SelectedIndexChanged += new System.EventHandler(this.vendorFilterBox_SelectedIndexChanged);
            // 
            // vendorFilterLbl
            // 
            this.vendorFilterLbl.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.vendorFilterLbl, "vendorFilterLbl");
            this.vendorFilterLbl.Name = "vendorFilterLbl";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // estSizeBtn
            // 
            this.estSizeBtn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.forSelectedToolStripMenuItem,
            this.forAllToolStripMenuItem});
            this.estSizeBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.drive_magnify;
            resources.ApplyResources(this.estSizeBtn, "estSizeBtn");
            this.estSizeBtn.Name = "estSizeBtn";
            // 
            // forSelectedToolStripMenuItem
            // 
            this.forSelectedToolStripMenuItem.Name = "forSelectedToolStripMenuItem";
            resources.ApplyResources(this.forSelectedToolStripMenuItem, "forSelectedToolStripMenuItem");
            this.forSelectedToolStripMenuItem.Click += new System.EventHandler(this.estimateSizeToolStripMenuItem_Click);
            // 
            // forAllToolStripMenuItem
            // 
            this.forAllToolStripMenuItem.Name = "forAllToolStripMenuItem";
            resources.ApplyResources(this.forAllToolStripMenuItem, "forAllToolStripMenuItem");
            this.forAllToolStripMenuItem.Click += new System.EventHandler(this.estimateSizeAllToolStripMenuItem_Click);
            // 
            // autoRefreshTmr
            // 
            this.autoRefreshTmr.Interval = 5000;
            this.autoRefreshTmr.Tick += new System.EventHandler(this.autoRefreshTmr_Tick);
            // 
            // InstallView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainToolStripContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "InstallView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.InstallView_Load);
            this.Shown += new System.EventHandler(this.InstallView_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InstallView_FormClosing);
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
            this.filterBarContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
