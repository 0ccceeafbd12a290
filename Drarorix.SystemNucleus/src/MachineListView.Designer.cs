namespace Drarorix.SystemNucleus
{
    partial class MachineListView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private bool _dataLoaded = false;
        private bool _dataShown = false;
        private string _machineName;
        private taskManMain _mainForm;
        private bool _settingsChanged;
        private System.Windows.Forms.Orientation _orientation;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem refreshContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkAvailabilityToolStripMenuItem;  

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MachineListView));
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkAvailabilityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.machineSmallImageList = new System.Windows.Forms.ImageList(this.components);
            this.machineSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.addDropButton = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this.addMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.removeDropButton = new ComponentFactory.Krypton.Toolkit.KryptonDropButton();
            this.removeMenu = new ComponentFactory.Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems3 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItem4 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem6 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItem5 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem();
            this.machineList = new System.Windows.Forms.ListView();
            this.machineConfigGrp = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.machineConfigCollapseBtn = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.machinePropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.kryptonContextMenuItems1 = new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems();
            this.addCommand = new ComponentFactory.Krypton.Toolkit.KryptonCommand();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.machineSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.machineSplitContainer.Panel1)).BeginInit();
            this.machineSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.machineSplitContainer.Panel2)).BeginInit();
            this.machineSplitContainer.Panel2.SuspendLayout();
            this.machineSplitContainer.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.machineConfigGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.machineConfigGrp.Panel)).BeginInit();
            this.machineConfigGrp.Panel.SuspendLayout();
            this.machineConfigGrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshContextMenuItem,
            this.deleteContextMenuItem,
            this.selectToolStripMenuItem,
            this.checkAvailabilityToolStripMenuItem});
            this.gridContextMenu.Name = "processContextMenu";
            resources.ApplyResources(this.gridContextMenu, "gridContextMenu");
            // 
            // refreshContextMenuItem
            // 
            this.refreshContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.refresh;
            this.refreshContextMenuItem.Name = "refreshContextMenuItem";
            resources.ApplyResources(this.refreshContextMenuItem, "refreshContextMenuItem");
            this.refreshContextMenuItem.Click += new System.EventHandler(this.refreshContextMenuItem_Click);
            // 
            // deleteContextMenuItem
            // 
            this.deleteContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.delete;
            this.deleteContextMenuItem.Name = "deleteContextMenuItem";
            resources.ApplyResources(this.deleteContextMenuItem, "deleteContextMenuItem");
            this.deleteContextMenuItem.Click += new System.EventHandler(this.deleteContextMenuItem_Click);
            // 
            // selectToolStripMenuItem
            // 
            this.selectToolStripMenuItem.Name = "selectToolStripMenuItem";
            resources.ApplyResources(this.selectToolStripMenuItem, "selectToolStripMenuItem");
            // 
            // checkAvailabilityToolStripMenuItem
            // 
            this.checkAvailabilityToolStripMenuItem.Name = "checkAvailabilityToolStripMenuItem";
            resources.ApplyResources(this.checkAvailabilityToolStripMenuItem, "checkAvailabilityToolStripMenuItem");
            // 
            // machineSmallImageList
            // 
            this.machineSmallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("machineSmallImageList.ImageStream")));
            this.machineSmallImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.machineSmallImageList.Images.SetKeyName(0, "computer.png");
            this.machineSmallImageList.Images.SetKeyName(1, "server_chart.png");
            this.machineSmallImageList.Images.SetKeyName(2, "server_connect.png");
            this.machineSmallImageList.Images.SetKeyName(3, "server_database.png");
            this.machineSmallImageList.Images.SetKeyName(4, "server_edit.png");
            this.machineSmallImageList.Images.SetKeyName(5, "server_go.png");
            this.machineSmallImageList.Images.SetKeyName(6, "server_key.png");
            this.machineSmallImageList.Images.SetKeyName(7, "server_lightning.png");
            this.machineSmallImageList.Images.SetKeyName(8, "server_link.png");
            this.machineSmallImageList.Images.SetKeyName(9, "server.png");
            this.machineSmallImageList.Images.SetKeyName(10, "address_book.png");
            this.machineSmallImageList.Images.SetKeyName(11, "balloon.png");
            this.machineSmallImageList.Images.SetKeyName(12, "chain.png");
            this.machineSmallImageList.Images.SetKeyName(13, "clock.png");
            this.machineSmallImageList.Images.SetKeyName(14, "cross_shield.png");
            this.machineSmallImageList.Images.SetKeyName(15, "database.png");
            this.machineSmallImageList.Images.SetKeyName(16, "databases.png");
            this.machineSmallImageList.Images.SetKeyName(17, "exclamation_shield.png");
            this.machineSmallImageList.Images.SetKeyName(18, "films.png");
            this.machineSmallImageList.Images.SetKeyName(19, "funnel.png");
            this.machineSmallImageList.Images.SetKeyName(20, "information_shield.png");
            this.machineSmallImageList.Images.SetKeyName(21, "lifebuoy.png");
            this.machineSmallImageList.Images.SetKeyName(22, "magnifier.png");
            this.machineSmallImageList.Images.SetKeyName(23, "media_player.png");
            this.machineSmallImageList.Images.SetKeyName(24, "minus_shield.png");
            this.machineSmallImageList.Images.SetKeyName(25, "pill.png");
            this.machineSmallImageList.Images.SetKeyName(26, "printer.png");
            this.machineSmallImageList.Images.SetKeyName(27, "safe.png");
            this.machineSmallImageList.Images.SetKeyName(28, "shield.png");
            this.machineSmallImageList.Images.SetKeyName(29, "tick_shield.png");
            this.machineSmallImageList.Images.SetKeyName(30, "wall.png");
            this.machineSmallImageList.Images.SetKeyName(31, "wall_brick.png");
            this.machineSmallImageList.Images.SetKeyName(32, "documents.png");
            this.machineSmallImageList.Images.SetKeyName(33, "documents_text.png");
            this.machineSmallImageList.Images.SetKeyName(34, "feed.png");
            this.machineSmallImageList.Images.SetKeyName(35, "folder_open.png");
            this.machineSmallImageList.Images.SetKeyName(36, "folder_open_document.png");
            this.machineSmallImageList.Images.SetKeyName(37, "folder_open_document_music.png");
            this.machineSmallImageList.Images.SetKeyName(38, "folder_open_document_text.png");
            this.machineSmallImageList.Images.SetKeyName(39, "folder_open_film.png");
            this.machineSmallImageList.Images.SetKeyName(40, "folder_open_image.png");
            this.machineSmallImageList.Images.SetKeyName(41, "gear.png");
            this.machineSmallImageList.Images.SetKeyName(42, "images.png");
            this.machineSmallImageList.Images.SetKeyName(43, "key.png");
            this.machineSmallImageList.Images.SetKeyName(44, "lock.png");
            this.machineSmallImageList.Images.SetKeyName(45, "mail.png");
            this.machineSmallImageList.Images.SetKeyName(46, "music.png");
            this.machineSmallImageList.Images.SetKeyName(47, "newspapers.png");
            this.machineSmallImageList.Images.SetKeyName(48, "playing_card.png");
            this.machineSmallImageList.Images.SetKeyName(49, "puzzle.png");
            this.machineSmallImageList.Images.SetKeyName(50, "report.png");
            this.machineSmallImageList.Images.SetKeyName(51, "script.png");
            this.machineSmallImageList.Images.SetKeyName(52, "scripts.png");
            this.machineSmallImageList.Images.SetKeyName(53, "star.png");
            this.machineSmallImageList.Images.SetKeyName(54, "17.png");
            this.machineSmallImageList.Images.SetKeyName(55, "18.png");
            this.machineSmallImageList.Images.SetKeyName(56, "39.png");
            this.machineSmallImageList.Images.SetKeyName(57, "44.png");
            // 
            // machineSplitContainer
            // 
            this.machineSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.machineSplitContainer, "machineSplitContainer");
            this.machineSplitContainer.Name = "machineSplitContainer";
            // 
            // machineSplitContainer.Panel1
            // 
            this.machineSplitContainer.Panel1.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.machineSplitContainer.Panel1, "machineSplitContainer.Panel1");
            // 
            // machineSplitContainer.Panel2
            // 
            this.machineSplitContainer.Panel2.Controls.Add(this.machineList);
            this.machineSplitContainer.Panel2.Controls.Add(this.machineConfigGrp);
            resources.ApplyResources(this.machineSplitContainer.Panel2, "machineSplitContainer.Panel2");
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.addDropButton);
            this.flowLayoutPanel1.Controls.Add(this.removeDropButton);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // addDropButton
            // 
            this.addDropButton.DropDownOrientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Right;
            this.addDropButton.KryptonContextMenu = this.addMenu;
            resources.ApplyResources(this.addDropButton, "addDropButton");
            this.addDropButton.MinimumSize = new System.Drawing.Size(75, 0);
            this.addDropButton.Name = "addDropButton";
            this.addDropButton.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.add;
            this.addDropButton.Values.Text = resources.GetString("addDropButton.Values.Text");
            this.addDropButton.Click += new System.EventHandler(this.addDropButton_Click);
            // 
            // addMenu
            // 
            this.addMenu.StateCommon.ItemImageColumn.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            // 
            // removeDropButton
            // 
            this.removeDropButton.DropDownOrientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Right;
            this.removeDropButton.KryptonContextMenu = this.removeMenu;
            resources.ApplyResources(this.removeDropButton, "removeDropButton");
            this.removeDropButton.Name = "removeDropButton";
            this.removeDropButton.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.delete;
            this.removeDropButton.Values.Text = resources.GetString("removeDropButton.Values.Text");
            // 
            // removeMenu
            // 
            this.removeMenu.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems3});
            this.removeMenu.StateCommon.ItemImageColumn.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            // 
            // kryptonContextMenuItems3
            // 
            this.kryptonContextMenuItems3.ImageColumn = false;
            this.kryptonContextMenuItems3.Items.AddRange(new ComponentFactory.Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItem4,
            this.kryptonContextMenuItem6,
            this.kryptonContextMenuItem5});
            // 
            // kryptonContextMenuItem4
            // 
            resources.ApplyResources(this.kryptonContextMenuItem4, "kryptonContextMenuItem4");
            // 
            // kryptonContextMenuItem6
            // 
            resources.ApplyResources(this.kryptonContextMenuItem6, "kryptonContextMenuItem6");
            // 
            // kryptonContextMenuItem5
            // 
            resources.ApplyResources(this.kryptonContextMenuItem5, "kryptonContextMenuItem5");
            // 
            // machineList
            // 
            this.machineList.AllowColumnReorder = true;
            this.machineList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.machineList.CheckBoxes = true;
            this.machineList.ContextMenuStrip = this.gridContextMenu;
            resources.ApplyResources(this.machineList, "machineList");
            this.machineList.FullRowSelect = true;
            this.machineList.Name = "machineList";
            this.machineList.SmallImageList = this.machineSmallImageList;
            this.machineList.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.machineList.UseCompatibleStateImageBehavior = false;
            this.machineList.View = System.Windows.Forms.View.SmallIcon;
            this.machineList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.machineList_ItemChecked);
            this.machineList.SelectedIndexChanged += new System.EventHandler(this.machineList_SelectedIndexChanged);
            // 
            // machineConfigGrp
            // 
            this.machineConfigGrp.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.machineConfigCollapseBtn});
            resources.ApplyResources(this.machineConfigGrp, "machineConfigGrp");
            this.machineConfigGrp.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.machineConfigGrp.HeaderVisibleSecondary = false;
            this.machineConfigGrp.Name = "machineConfigGrp";
            // 
            // machineConfigGrp.Panel
            // 
            resources.ApplyResources(this.machineConfigGrp.Panel, "machineConfigGrp.Panel");
            this.machineConfigGrp.Panel.Controls.Add(this.machinePropertyGrid);
            this.machineConfigGrp.Panel.MinimumSize = new System.Drawing.Size(0, 150);
            this.machineConfigGrp.ValuesPrimary.Heading = resources.GetString("machineConfigGrp.ValuesPrimary.Heading");
            this.machineConfigGrp.ValuesPrimary.Image = null;
            // 
            // machineConfigCollapseBtn
            // 
            resources.ApplyResources(this.machineConfigCollapseBtn, "machineConfigCollapseBtn");
            this.machineConfigCollapseBtn.UniqueName = "29C8EBB524014649F6B6E2A3F7039C59";
            this.machineConfigCollapseBtn.Click += new System.EventHandler(this.buttonSpecHeaderGroup1_Click);
            // 
            // machinePropertyGrid
            // 
            resources.ApplyResources(this.machinePropertyGrid, "machinePropertyGrid");
            this.machinePropertyGrid.MinimumSize = new System.Drawing.Size(0, 136);
            this.machinePropertyGrid.Name = "machinePropertyGrid";
            this.machinePropertyGrid.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.machinePropertyGrid.ToolbarVisible = false;
            this.machinePropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.machinePropertyGrid_PropertyValueChanged);
            // 
            // addCommand
            // 
            resources.ApplyResources(this.addCommand, "addCommand");
            // 
            // MachineListView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.machineSplitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "MachineListView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MachineListView_Load);
            this.Shown += new System.EventHandler(this.MachineListView_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MachineListView_FormClosing);
            this.DockStateChanged += new System.EventHandler(this.MachineListView_DockStateChanged);
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.machineSplitContainer.Panel1)).EndInit();
            this.machineSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.machineSplitContainer.Panel2)).EndInit();
            this.machineSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.machineSplitContainer)).EndInit();
            this.machineSplitContainer.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.machineConfigGrp.Panel)).EndInit();
            this.machineConfigGrp.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.machineConfigGrp)).EndInit();
            this.machineConfigGrp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ListView machineList;
        private System.Windows.Forms.ImageList machineSmallImageList;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer machineSplitContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton addDropButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup machineConfigGrp;
        private System.Windows.Forms.PropertyGrid machinePropertyGrid;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup machineConfigCollapseBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu addMenu;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenu removeMenu;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems1;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems3;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem4;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem5;
        private ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItem6;
        private ComponentFactory.Krypton.Toolkit.KryptonDropButton removeDropButton;
        private ComponentFactory.Krypton.Toolkit.KryptonCommand addCommand;
    }
}
