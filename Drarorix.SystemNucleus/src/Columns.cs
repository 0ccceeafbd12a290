namespace Drarorix.SystemNucleus
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;
    using Drarorix.SystemNucleus.Controls;

    /// <summary>
    /// The column selection form.
    /// </summary>
    public class Columns : DockContent
    {
        /// <summary>
        /// The main form.
        /// </summary>
        private taskManMain _mainForm;

        /// <summary>
        /// Indicator that the values for the column settings have been loaded.
        /// </summary>
        private bool valuesLoaded = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The column tree view.
        /// </summary>
        private TreeView columnTreeView;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Columns"/> class.
        /// </summary>
        /// <param name="mainForm">The main form.</param>
        public Columns(taskManMain mainForm)
        {
            this._mainForm = mainForm;
            // While false, AfterCheck changes are ignored, so nothing is pushed back to the grids
            // before the tree is built.
            this.valuesLoaded = false;
            InitializeComponent();
        }

        #endregion
        
        #region Public Methods
        
        /// <summary>
        /// Clears the columns.
        /// </summary>
        public void ClearColumns()
        {
            this.columnTreeView.Nodes.Clear();
        }

        /// <summary>
        /// Loads the columns.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        public void LoadColumns(DataCategory dataType)
        {
            // Checkbox handling is off during the rebuild. If anything below throws, it stays off
            // until a later load completes.
            this.valuesLoaded = false;
            bool alreadyLoaded = false;
            int loadIndex = 0;

            // Check to see if the specified data type is already loaded.
            foreach (TreeNode node in this.columnTreeView.Nodes)
            {
                // Only the first top-level node tagged with this category is taken. Nodes tagged
                // with anything other than a DataCategory are skipped.
                if (!alreadyLoaded && node.Tag != null && node.Tag.GetType() == typeof(DataCategory)
                    && (DataCategory)node.Tag == dataType)
                {
                    loadIndex = this.columnTreeView.Nodes.IndexOf(node);
                    alreadyLoaded = true;
                }
            }

            // If we already have those nodes loaded, remove them so we don't get double entries.
            if (alreadyLoaded)
            {
                // Only that one node is removed. The "Volumes" and "Physical Drives" nodes carry
                // their own tags and are not matched by Disk here.
                this.columnTreeView.Nodes.RemoveAt(loadIndex);
            }

            // Loads columns from the specified view.
            SystemNucleusViewBase view = this._mainForm.GetPanelByType(dataType);

            if (view != null)
            {
                // The view text escapes a literal ampersand as "&&". The tree shows text as is, so
                // "A && B" becomes "A & B".
                TreeNode tn = new TreeNode(view.Text.Replace("&&", "&"));
                if (dataType == DataCategory.Disk)
                {
                    // The disk view holds several grids, so its main grid gets a fixed label
                    // instead of the view title.
                    tn.Text = "Logical Disks";
                }
                // The tag is what Load, Remove, ExpandNode and AfterCheck match on to find the
                // right view and grid.
                tn.Tag = view.ViewType;

                if (view.Grid != null)
                {
                    foreach (DataGridViewColumn col in view.Grid.Columns)
                    {
                        // Only columns with tooltip text are offered. That text is the label, and
                        // the Tag keeps the column Name passed to SetColumnVisibility.
                        if (!String.IsNullOrEmpty(col.ToolTipText))
                        {
                            TreeNode cols = new TreeNode(col.ToolTipText);
                            // Starts from the column's current visibility, so the tree mirrors the
                            // grid.
                            cols.Checked = col.Visible;
                            cols.Tag = col.Name;
                            tn.Nodes.Add(cols);
                        }
                    }

                    // A category node is added only if it has at least one listed column. So every
                    // top-level node in the tree has children.
                    if (tn.Nodes.Count > 0)
                    {
                        this.columnTreeView.Nodes.Add(tn);
                    }
                }

                // Specific sub-groups for disk/volume views are their own units.
                if (dataType == DataCategory.Disk)
                {
                    // Volumes and physical drives get their own top-level nodes and tags, so
                    // AfterCheck can route each change to the matching sub-grid.
                    TreeNode volTn = new TreeNode("Volumes");
                    volTn.Tag = DataCategory.Volume;
                    // The cast requires the Disk view to be a DiskStorageView. Any other type
                    // throws InvalidCastException.
                    if (((DiskStorageView)view).VolumeGrid != null)
                    {
                        foreach (DataGridViewColumn col in ((DiskStorageView)view).VolumeGrid.Columns)
                        {
                            if (!String.IsNullOrEmpty(col.ToolTipText))
                            {
                                TreeNode vCols = new TreeNode(col.ToolTipText);
                                vCols.Checked = col.Visible;
                                vCols.Tag = col.Name;
                                volTn.Nodes.Add(vCols);
                            }
                        }

                        if (volTn.Nodes.Count > 0)
                        {
                            this.columnTreeView.Nodes.Add(volTn);
                        }
                    }

                    TreeNode pdTn = new TreeNode("Physical Drives");
                    pdTn.Tag = DataCategory.PhysicalDrive;
                    if (((DiskStorageView)view).PhysicalDriveGrid != null)
                    {
                        foreach (DataGridViewColumn col in ((DiskStorageView)view).PhysicalDriveGrid.Columns)
                        {
                            if (!String.IsNullOrEmpty(col.ToolTipText))
                            {
                                TreeNode pdCols = new TreeNode(col.ToolTipText);
                                pdCols.Checked = col.Visible;
                                pdCols.Tag = col.Name;
                                pdTn.Nodes.Add(pdCols);
                            }
                        }

                        if (pdTn.Nodes.Count > 0)
                        {
                            this.columnTreeView.Nodes.Add(pdTn);
                        }
                    }
                }
            }
            
            this.valuesLoaded = true;
        }

        /// <summary>
        /// Removes the columns from the specified view.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        public void RemoveColumns(DataCategory dataType)
        {
            // Removes only the first matching top-level node, using the same test as LoadColumns.
            bool alreadyLoaded = false;
            int loadIndex = 0;

            // Check to see if the specified data type is already loaded.
            foreach (TreeNode node in this.columnTreeView.Nodes)
            {
                if (!alreadyLoaded && node.Tag != null && node.Tag.GetType() == typeof(DataCategory)
                    && (DataCategory)node.Tag == dataType)
                {
                    loadIndex = this.columnTreeView.Nodes.IndexOf(node);
                    alreadyLoaded = true;
                }
            }

            // If we already have those nodes loaded, remove them so we don't get double entries.
            if (alreadyLoaded)
            {
                this.columnTreeView.Nodes.RemoveAt(loadIndex);
            }
        }

        /// <summary>
        /// Expands to show a specific node.
        /// </summary>
        /// <param name="dataType">Type of the data.</param>
        public void ExpandNode(DataCategory dataType)
        {
            // Unlike RemoveColumns, this expands every matching node, not just the first.
            foreach (TreeNode node in this.columnTreeView.Nodes)
            {
                if (node.Tag != null && node.Tag.GetType() == typeof(DataCategory)
                    && (DataCategory)node.Tag == dataType)
                {
                    node.Expand();
                }
            }
        }

        /// <summary>
        /// Collapses all the nodes in the tree.
        /// </summary>
        public void CollapseAllNodes()
        {
            this.columnTreeView.CollapseAll();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the Load event of the Columns control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Columns_Load(object sender, EventArgs e)
        {
            this.columnTreeView.CollapseAll();
        }

        /// <summary>
        /// Handles the DockStateChanged event of the Columns control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void Columns_DockStateChanged(object sender, EventArgs e)
        {
            // The dock state is stored as its integer value and saved on every change, so the last
            // layout survives a restart.
            Drarorix.SystemNucleus.Properties.Settings.Default.dockColSelect = (int)this.DockState;
            Drarorix.SystemNucleus.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Handles the AfterCheck event of the columnTreeView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.TreeViewEventArgs"/> instance containing the event data.</param>
        private void columnTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Ignores checks made while LoadColumns is rebuilding the tree.
            if (valuesLoaded)
            {
                TreeNode selNode = e.Node;

                // Clearing a column clears its category's tick. That raises AfterCheck for the
                // parent, which has children and is now unchecked, so nothing further happens
                // there.
                if (selNode.Parent != null && !selNode.Checked && selNode.Parent.Checked)
                {
                    selNode.Parent.Checked = false;
                }

                // Top-level nodes are only added with children, so a leaf here always has a parent
                // holding a DataCategory tag.
                if (selNode.Nodes.Count == 0 && selNode.Parent.Tag != null)
                {
                    DataCategory parentCat = (DataCategory)selNode.Parent.Tag;

                    // For Volume and PhysicalDrive, the casts below require this lookup to return
                    // a DiskStorageView.
                    SystemNucleusViewBase view = this._mainForm.GetPanelByType(parentCat);

                    if (parentCat == DataCategory.PhysicalDrive)
                    {
                        view.SetColumnVisibility(((DiskStorageView)view).PhysicalDriveGrid, selNode.Tag.ToString(), selNode.Checked);
                    }
                    else if (parentCat == DataCategory.Volume)
                    {
                        view.SetColumnVisibility(((DiskStorageView)view).VolumeGrid, selNode.Tag.ToString(), selNode.Checked);
                    }
                    else
                    {
                        view.SetColumnVisibility(selNode.Tag.ToString(), selNode.Checked);
                    }
                }
                else
                {
                    // Ticking a category ticks each unticked child. Each of those raises
                    // AfterCheck again and shows that column. Unticking a category leaves its
                    // children and columns as they are.
                    if (selNode.Checked)
                    {
                        foreach (TreeNode childNode in selNode.Nodes)
                        {
                            if (!childNode.Checked)
                            {
                                childNode.Checked = true;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Overrides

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

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Columns));
            this.columnTreeView = new TreeView();
            this.SuspendLayout();

            // columnTreeView
            this.columnTreeView.BorderStyle = BorderStyle.None;
            this.columnTreeView.CheckBoxes = true;
            resources.ApplyResources(this.columnTreeView, "columnTreeView");
            this.columnTreeView.Name = "columnTreeView";
            this.columnTreeView.AfterCheck += new TreeViewEventHandler(this.columnTreeView_AfterCheck);

            // Columns
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.columnTreeView);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Name = "Columns";
            this.ShowIcon = false;
            this.Load += new EventHandler(this.Columns_Load);
            this.DockStateChanged += new EventHandler(this.Columns_DockStateChanged);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
