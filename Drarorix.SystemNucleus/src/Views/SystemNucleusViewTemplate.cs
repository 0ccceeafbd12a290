/*
 * Shows a machine's data items in a sortable grid, and saves and restores the grid's column and
 * toolbar layout. Construction records the machine name and main form, builds the designer
 * controls and starts LoadData. LoadData records the scroll position and the names of the selected
 * items, covers the view with a progress panel and starts a BackgroundWorker. The worker builds a
 * new sorted BindingListView3, and its completion handler binds that list, removes the panel,
 * reselects rows by matching item text and notifies MainForm. Grid and toolbar events set
 * UnsavedChanges, and FormClosing then writes the layout to Settings.Default as comma-separated
 * strings through SaveSettings.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using Drarorix;
using Drarorix.Toolkit;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Properties;

namespace Drarorix.SystemNucleus.Views
{
    public class SystemNucleusViewTemplate : SystemNucleusViewBase
    {
        #region Main Form Constructor

        /// <summary>
        /// Uses the local computer's name from Environment.MachineName as the machine to show.
        /// </summary>
        public SystemNucleusViewTemplate(taskManMain mainForm)
        {
            Initialize(System.Environment.MachineName, mainForm);
        }

        public SystemNucleusViewTemplate(taskManMain mainForm, string machineName)
        {
            Initialize(machineName, mainForm);
        }

        #endregion

        #region Initialization

        /// <summary>
        /// Covers the view while data loads; the completion handler disposes it, so LoadData
        /// creates a new one whenever it is null or disposed.
        /// </summary>
        private ProgressPanel progress;
        /// <summary>
        /// Created by the first LoadData call and reused after that; LoadData must not run again
        /// before the previous load completes, because RunWorkerAsync throws
        /// InvalidOperationException while the worker is busy.
        /// </summary>
        private BackgroundWorker loadWorker;

        /// <summary>
        /// Replaced by a new list on every load; the next DoWork reads its sort property and
        /// direction first so that the user's sort carries over a refresh.
        /// </summary>
        private BindingListView3<object> dataItemList;

        /// <summary>
        /// The tool strip panel the toolbar was last placed in; it is passed to
        /// MainForm.ToolStripParentChanged so the main form can tell whether the toolbar really
        /// moved.
        /// </summary>
        private Control filterStripParent;

        /// <summary>
        /// The data-bound items of the selected rows, which MainForm reads through
        /// UpdateDetailObject; RestoreViewState and the SelectionChanged handler rebuild it.
        /// </summary>
        private List<object> _selectedItems;
        /// <summary>
        /// Set with firstRow by SaveCurrentViewState from the grid's first displayed cell, or 0
        /// when there is none or the machine changed.
        /// </summary>
        private int firstCol;
        private int firstRow;

        /// <summary>
        /// Holds the ToString text of each selected item, so rows can be reselected after a reload,
        /// when the items are new objects.
        /// </summary>
        private List<String> selectedItemNames;
        public taskManMain MainForm { get; set; }

        #region Designer code

        private IContainer components;
        private BindingSource dataBindingSource;
        private ToolStripContainer mainToolStripContainer;
        private ToolStrip mainToolStrip;
        private KryptonDataGridView mainDataGrid;
        private ContextMenuStrip toolbarContextMenu;
        private ToolStripMenuItem textImagesToolStripMenuItem;
        private ToolStripMenuItem textOnlyToolStripMenuItem;
        private ToolStripMenuItem imagesOnlyToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem showToolbarContextMenuItem;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem refreshContextMenuItem;
        private ToolStripMenuItem detailsContextMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem showHideFilterBarToolStripMenuItem;
        private ToolStripMenuItem selectColumnsContextMenuItem;
        private ToolStripMenuItem autoSizeColumnsToolStripMenuItem;

        #endregion

        /// <summary>
        /// The order of steps matters: the sort defaults are set before InitializeComponent, Grid
        /// and MainToolStrip can only be assigned after the designer has created the controls, and
        /// LoadData comes last because it reads Grid.
        /// </summary>
        private void Initialize(string machineName, taskManMain mainForm)
        {
            MachineName = machineName;

            this.MainForm = mainForm;

            DataSortDirection = ListSortDirection.Ascending;
            selectedItemNames = new List<String>();
            ViewType = DataCategory.Process;
            DefaultSortPropertyName = "Name";

            InitializeComponent();

            MainToolStrip = mainToolStrip;

            Grid = mainDataGrid;
            Grid.ContextMenuStrip = gridContextMenu;

            RowHeight = Settings.Default.rowHeight;

            LoadData(false);
        }

        #region Data Operations

        /// <summary>
        /// Passing true for machineChange skips capturing the scroll position and selection, so the
        /// rows of the previous machine are not looked for in the new data.
        /// </summary>
        public override void LoadData(bool machineChange)
        {
            if (loadWorker == null)
            {
                InitializeLoadWorker();
            }

            // This has to run before the worker replaces the list, while the grid still shows the
            // old rows.
            SaveCurrentViewState(machineChange);

            if (progress == null || progress.IsDisposed)
            {
                progress = new ProgressPanel("Loading data,", Color.MintCream);
                Controls.Add(progress);
                progress.Dock = DockStyle.Fill;
            }
            else
            {
                progress.ProgressMessage = "Loading data,";
            }

            // The cancel button is hidden because the worker is started without any cancellation
            // support.
            progress.CancelButton.Visible = false;
            progress.Show();
            progress.Refresh();

            loadWorker.RunWorkerAsync();
        }

        private void InitializeLoadWorker()
        {
            loadWorker = new BackgroundWorker();

            loadWorker.DoWork += loadWorker_DoWork;
            loadWorker.RunWorkerCompleted += loadWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Runs on a thread-pool thread and touches no controls, only the list and the sort
        /// properties. DataLoaded is false from here until the load completes, so the
        /// SelectionChanged handler ignores the selection changes that rebinding causes.
        /// </summary>
        private void loadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            DataLoaded = false;

            if (dataItemList != null)
            {
                DataSortDirection = dataItemList.SortDirection;

                if (!string.IsNullOrEmpty(dataItemList.SortPropertyName))
                {
                    DataSortPropertyName = dataItemList.SortPropertyName;
                }
            }

            // The first load, or a previous list that had no sort property, falls back to
            // DefaultSortPropertyName, which Initialize sets to "Name".
            if (string.IsNullOrEmpty(DataSortPropertyName))
            {
                DataSortPropertyName = DefaultSortPropertyName;
            }

            Collection<object> serviceData = new Collection<object>();

            // The new list is built here but is bound only in the completion handler on the UI
            // thread, so the grid keeps showing the old list until then.
            dataItemList = new BindingListView3<object>(serviceData);
            dataItemList.ApplySort(DataSortPropertyName, DataSortDirection);
        }

        /// <summary>
        /// The order is: bind the new list, set the grid's sort display, remove the panel, reselect
        /// rows, and only then set DataLoaded, so that restoring the selection cannot trigger the
        /// SelectionChanged handler early.
        /// </summary>
        private void loadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            dataBindingSource.DataSource = dataItemList;

            ApplySortToGrid();

            if (progress != null && !progress.IsDisposed)
            {
                progress.Dispose();
            }

            RestoreViewState();

            DataLoaded = true;
        }

        /// <summary>
        /// For example, if the selected rows hold items whose text is "a" and "b",
        /// selectedItemNames ends up as ["a", "b"]; when machineChange is true the list stays
        /// empty.
        /// </summary>
        private void SaveCurrentViewState(bool machineChange)
        {
            firstCol = 0;
            firstRow = 0;

            selectedItemNames = new List<String>();

            if (!machineChange)
            {
                if (Grid.FirstDisplayedCell != null)
                {
                    firstCol = Grid.FirstDisplayedCell.ColumnIndex;
                    firstRow = Grid.FirstDisplayedCell.RowIndex;
                }

                foreach (DataGridViewRow gridItem in Grid.SelectedRows)
                {
                    selectedItemNames.Add(gridItem.DataBoundItem.ToString());
                }
            }
        }

        /// <summary>
        /// Rows are matched by item text, so every item whose text matches is selected, and two
        /// items with the same text both become selected. Rows with no bound item are left as they
        /// are.
        /// </summary>
        private void RestoreViewState()
        {
            if (_selectedItems == null)
            {
                _selectedItems = new List<object>();
            }
            else
            {
                _selectedItems.Clear();
            }

            if (selectedItemNames != null && selectedItemNames.Count > 0)
            {
                foreach (DataGridViewRow gridItem in Grid.Rows)
                {
                    if (gridItem.DataBoundItem != null)
                    {
                        if (selectedItemNames.Contains(gridItem.DataBoundItem.ToString()))
                        {
                            gridItem.Selected = true;
                            _selectedItems.Add(gridItem.DataBoundItem);
                        }
                        else
                        {
                            gridItem.Selected = false;
                        }
                    }
                }
            }

            // When no row matched, or there were no names to match, the first row is selected as a
            // fallback; an empty grid stays with no selection and an empty _selectedItems.
            if (Grid.SelectedRows.Count < 1 && Grid.Rows.Count > 0)
            {
                Grid.Rows[0].Selected = true;
                _selectedItems.Add(Grid.Rows[0].DataBoundItem);
            }

            // MainForm is called only after _selectedItems is complete, because it reads the
            // selection from this view.
            MainForm.UpdateDetailObject(this);


            UpdateStatusLabel();
        }

        #endregion

        #region Load Settings

        /// <summary>
        /// Load local settings
        /// </summary>
        public override void LoadSettings()
        {
            // Bool to prevents settings from being saved while loading settings
            SettingsLoaded = false;

            // Show the current view's columns
            LoadColumnSettings(Grid, Settings.Default.startupCols);

            // These defaults apply when startupSet is empty: the toolbar is shown, with images and
            // text, in the panel the designer placed it in.
            ShowMainToolStrip = true;
            ToolStripItemDisplayStyle tStyle = ToolStripItemDisplayStyle.ImageAndText;

            string settings = Settings.Default.startupSet;

            // Display the filter bar
            if (!(string.IsNullOrEmpty(settings)))
            {
                // The expected format is "show,position,style", for example "True,<position>,3".
                // Only NullReferenceException is caught here, so bad text from Parse or a string
                // with too few fields still throws.
                try
                {
                    //Display the filter bar
                    string[] settingsData = Settings.Default.startupSet.Split(',');

                    ShowMainToolStrip = bool.Parse(settingsData[0]);
                    int barIndex;
                    barIndex = Int32.Parse(settingsData[1]);

                    // A position that matches none of the cases leaves the toolbar where it is and
                    // does not assign filterStripParent.
                    switch (barIndex)
                    {
                        case (int)MenuPosition.Top:
                            // Adding the toolbar to another panel raises its ParentChanged event
                            // before filterStripParent is updated on the next line.
                            mainToolStripContainer.TopToolStripPanel.Controls.Add(MainToolStrip);
                            this.filterStripParent = mainToolStripContainer.TopToolStripPanel;
                            break;
                        case (int)MenuPosition.Right:
                            mainToolStripContainer.RightToolStripPanel.Controls.Add(MainToolStrip);
                            this.filterStripParent = mainToolStripContainer.RightToolStripPanel;
                            break;
                        case (int)MenuPosition.Bottom:
                            mainToolStripContainer.BottomToolStripPanel.Controls.Add(MainToolStrip);
                            this.filterStripParent = mainToolStripContainer.BottomToolStripPanel;
                            break;
                        case (int)MenuPosition.Left:
                            mainToolStripContainer.LeftToolStripPanel.Controls.Add(MainToolStrip);
                            this.filterStripParent = mainToolStripContainer.LeftToolStripPanel;
                            break;
                    }

                    //Set the MainToolStrip display style
                    tStyle = (ToolStripItemDisplayStyle)Int16.Parse(settingsData[2]);
                }
                catch (NullReferenceException)
                {
                    // Do nothing
                }
            }

            // Apply MainToolStrip Display Setting
            MainToolStripDisplayStyle = tStyle;
            UpdateMainToolStripContextMenu();

            // From here on, visibility changes of the toolbar are recorded by
            // mainToolStrip_VisibleChanged.
            SettingsLoaded = true;
        }

        #endregion

        #region Save Settings

        /// <summary>
        /// Save local settings
        /// </summary>
        public override void SaveSettings()
        {
            // Save the current columns
            StringCollection colSettings = new StringCollection();
            // Holds the column's position in Grid.Columns. DisplayIndex, by contrast, reflects any
            // reordering the user has done.
            int funcCounter = 0;

            // Each entry reads "display,width,visible,index". For example, "03,120,True,0" is the
            // first column in the collection, shown fourth, 120 pixels wide and visible.
            foreach (DataGridViewColumn gridCol in Grid.Columns)
            {
                // Save the column Style
                colSettings.Add(string.Format(
                                    "{0},{1},{2},{3}",
                                    gridCol.DisplayIndex.ToString("D2"),
                                    gridCol.Width,
                                    gridCol.Visible,
                                    funcCounter));

                funcCounter = funcCounter + 1;
            }
            Settings.Default.startupCols = colSettings;

            // Save the filter bar settings
            int mainLoc = (int)MenuPosition.Top;

            // Any parent other than the right, bottom or left panel, including the top panel, is
            // saved as Top.
            if (MainToolStrip.Parent == mainToolStripContainer.RightToolStripPanel)
            {
                mainLoc = (int)MenuPosition.Right;
            }
            else if (MainToolStrip.Parent == mainToolStripContainer.BottomToolStripPanel)
            {
                mainLoc = (int)MenuPosition.Bottom;
            }
            else if (MainToolStrip.Parent == mainToolStripContainer.LeftToolStripPanel)
            {
                mainLoc = (int)MenuPosition.Left;
            }

            // The display style is stored as its enum number: 1 for Text, 2 for Image and 3 for
            // ImageAndText, the same values the toolbar menu items carry in their Tag.
            Settings.Default.startupSet = string.Format(
                "{0},{1},{2}",
                    ShowMainToolStrip,
                    mainLoc,
                    Convert.ToInt16(MainToolStripDisplayStyle));

            Settings.Default.Save();
        }
        #endregion

        #endregion

        #region System Nucleus Notifications

        #region View Operations

        private void SystemNucleusViewTemplate_Load(object sender, EventArgs e)
        {
            RowHeight = Settings.Default.rowHeight;
        }

        /// <summary>
        /// Settings are written only when some grid or toolbar event has set UnsavedChanges, so
        /// closing an unchanged view writes nothing.
        /// </summary>
        private void SystemNucleusViewTemplate_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (UnsavedChanges)
            {
                SaveSettings();
            }
        }

        /// <summary>
        /// Until the form is first shown, DataShown stays false, so column events raised while the
        /// grid is being set up do not count as user changes.
        /// </summary>
        private void SystemNucleusViewTemplate_Shown(object sender, EventArgs e)
        {
            DataShown = true;
        }

        #endregion

        #region Grid Operations

        private void mainDataGrid_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            // Only visibility changes count here; changes to other column states do not mark the
            // layout as changed.
            if (DataShown && e.StateChanged == DataGridViewElementStates.Visible)
            {
                UnsavedChanges = true;
            }
        }

        /// <summary>
        /// Selection changes are ignored until a load completes; RestoreViewState fills
        /// _selectedItems itself during loading.
        /// </summary>
        private void mainDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (DataLoaded)
            {
                _selectedItems.Clear();

                foreach (DataGridViewRow gridItem in Grid.SelectedRows)
                {
                    _selectedItems.Add(gridItem.DataBoundItem);
                }

                MainForm.UpdateDetailObject(this);
            }
        }

        private void mainDataGrid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A RowIndex below 0 is the header row, so right-clicking a column header changes no
            // selection.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                switch (MainForm.RightClick)
                {
                    case RightClickAction.AddToSelection:
                        Grid.Rows[e.RowIndex].Selected = true;
                        break;
                    case RightClickAction.ClearSelectionAndSelect:
                        Grid.ClearSelection();
                        Grid.Rows[e.RowIndex].Selected = true;
                        break;
                    default:
                        // Do Nothing
                        break;
                }
            }
        }

        private void mainDataGrid_ColumnSettingChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (DataShown)
            {
                UnsavedChanges = true;
            }
        }

        /// <summary>
        /// Typing a letter or digit jumps to the first row, searching from the top, whose value in
        /// the sorted column, or else in "nameColumn", starts with that character regardless of
        /// case. For example, pressing "p" selects only the first row whose text starts with "P" or
        /// "p". Because the search always starts at the top, pressing the same key again finds the
        /// same row.
        /// </summary>
        private void mainDataGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsLetterOrDigit(e.KeyChar))
            {
                int index = Grid.Columns["nameColumn"].Index;

                // Search the sorted column if the grid is sorted
                if (Grid.SortedColumn != null)
                {
                    index = Grid.SortedColumn.Index;
                }

                foreach (DataGridViewRow gridRow in Grid.Rows)
                {
                    if (gridRow.Cells[index].Value != null && gridRow.Cells[index].Value.ToString().ToUpperInvariant().StartsWith(e.KeyChar.ToString().ToUpperInvariant()))
                    {
                        Grid.FirstDisplayedScrollingRowIndex = gridRow.Index;
                        Grid.ClearSelection();
                        Grid.Rows[gridRow.Index].Selected = true;
                        break;
                    }
                }
            }
        }

        #endregion

        #region Column Header Events

        /// <summary>
        /// An empty handler on this event stops the grid from showing its default error dialog for
        /// cell data errors.
        /// </summary>
        private void mainDataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void mainDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking any data row opens its details, including its row header cell, where
            // ColumnIndex is -1; the column header row has RowIndex -1 and is skipped.
            if (e.RowIndex >= 0 && (e.ColumnIndex < 0 || e.RowIndex != mainDataGrid.Columns[e.ColumnIndex].HeaderCell.RowIndex))
            {
                MainForm.ShowDetails();
            }
        }

        /// <summary>
        /// Clicking the column already sorted flips the direction. Clicking another column with a
        /// DataPropertyName sorts by it but keeps the current direction, and a column with no
        /// property falls back to the default. For example, from Name ascending, a click on Name
        /// gives Name descending, and a click on a column bound to "Id" then gives Id descending.
        /// </summary>
        private void mainDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string sortProperty = mainDataGrid.Columns[e.ColumnIndex].DataPropertyName;

            if (DataSortPropertyName == sortProperty)
            {
                if (DataSortDirection == ListSortDirection.Ascending)
                {
                    DataSortDirection = ListSortDirection.Descending;
                }
                else
                {
                    DataSortDirection = ListSortDirection.Ascending;
                }
            }
            else if(!string.IsNullOrEmpty(sortProperty))
            {
                DataSortPropertyName = sortProperty;
            }
            else
            {
                DataSortPropertyName = DefaultSortPropertyName; 
            }

            // The bound list itself is re-sorted, and ApplySortToGrid then brings the grid's sort
            // display into line with it.
            dataItemList.ApplySort(DataSortPropertyName, DataSortDirection);

            ApplySortToGrid();
        }

        #endregion

        #region Data Grid Context Menu

        private void autoSizeColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptimizeColumnWidths(DataGridViewAutoSizeColumnMode.AllCells);
        }

        private void refreshContextMenuItem_Click(object sender, EventArgs e)
        {
            // Passing false keeps the current scroll position and selection across the reload.
            LoadData(false);
        }

        private void detailsContextMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.ShowDetails();
        }
        
        private void selectColumnsContextMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.SelectColumns(ViewType);
        }

        #endregion

        #region Filter Bar Operations

        private void showHideFilterBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Setting Visible raises VisibleChanged, and that handler records the new state in
            // ShowMainToolStrip.
            MainToolStrip.Visible = !MainToolStrip.Visible;
        }

        private void mainToolStrip_VisibleChanged(object sender, EventArgs e)
        {
            if (SettingsLoaded && MainToolStrip != null)
            {
                ShowMainToolStrip = MainToolStrip.Visible;
            }
        }

        /// <summary>
        /// MainForm decides whether the new parent counts as a move; only then is the panel
        /// recorded and the layout marked as changed.
        /// </summary>
        private void mainToolStrip_ParentChanged(object sender, EventArgs e)
        {
            if (MainForm.ToolStripParentChanged(MainToolStrip, mainToolStripContainer, filterStripParent))
            {
                filterStripParent = MainToolStrip.Parent;
                UnsavedChanges = true;
            }
        }

        /// <summary>
        /// Each display style menu item carries its style's enum number in its Tag. Clicking the
        /// item that is already checked changes nothing, and clicks are ignored until data has
        /// loaded.
        /// </summary>
        private void toolbarDisplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (DataLoaded && sender.GetType() == typeof(ToolStripMenuItem))
            {
                if (!((ToolStripMenuItem)sender).Checked)
                {
                    MainToolStripDisplayStyle = (System.Windows.Forms.ToolStripItemDisplayStyle)Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
                    UnsavedChanges = true;
                    UpdateMainToolStripContextMenu();
                }
            }
        }

        /// <summary>
        /// This item only hides the toolbar; it can be shown again from the grid's context menu,
        /// which toggles its visibility.
        /// </summary>
        private void showToolbarContextMenuItem_Click(object sender, EventArgs e)
        {
            if (MainToolStrip != null)
            {
                MainToolStrip.Visible = false;
            }
        }

        #endregion

        /// <summary>
        /// The status text is reset to empty and is passed to the main form only while this view is
        /// activated.
        /// </summary>
        private void UpdateStatusLabel()
        {
            StatusText = string.Empty;

            if (IsActivated)
            {
                MainForm.StatusLabel = StatusText;
            }
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the binding source and both context menus; the other
            // controls are disposed with the control tree by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemNucleusViewTemplate));
            this.dataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.mainToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.mainDataGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.detailsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showHideFilterBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoSizeColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectColumnsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolbarContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.textImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imagesOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.showToolbarContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            this.mainToolStripContainer.ContentPanel.SuspendLayout();
            this.mainToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.mainToolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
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
            this.mainToolStripContainer.TopToolStripPanel.Controls.Add(this.mainToolStrip);
            // 
            // mainDataGrid
            // 
            this.mainDataGrid.AllowUserToAddRows = false;
            this.mainDataGrid.AllowUserToDeleteRows = false;
            this.mainDataGrid.AllowUserToOrderColumns = true;
            this.mainDataGrid.AllowUserToResizeRows = false;
            this.mainDataGrid.AutoGenerateColumns = false;
            this.mainDataGrid.ContextMenuStrip = this.gridContextMenu;
            this.mainDataGrid.DataSource = this.dataBindingSource;
            resources.ApplyResources(this.mainDataGrid, "mainDataGrid");
            this.mainDataGrid.Name = "mainDataGrid";
            this.mainDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mainDataGrid.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.mainDataGrid_CellMouseUp);
            this.mainDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mainDataGrid_CellDoubleClick);
            this.mainDataGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.mainDataGrid_ColumnHeaderMouseClick);
            this.mainDataGrid.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.ColumnStateChanged += new System.Windows.Forms.DataGridViewColumnStateChangedEventHandler(this.mainDataGrid_ColumnStateChanged);
            this.mainDataGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.mainDataGrid_DataError);
            this.mainDataGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mainDataGrid_KeyPress);
            this.mainDataGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.SelectionChanged += new System.EventHandler(this.mainDataGrid_SelectionChanged);
            this.mainDataGrid.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.ColumnRemoved += new System.Windows.Forms.DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            // 
            // gridContextMenu
            // 
            resources.ApplyResources(this.gridContextMenu, "gridContextMenu");
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshContextMenuItem,
            this.toolStripSeparator3,
            this.detailsContextMenuItem,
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // detailsContextMenuItem
            // 
            resources.ApplyResources(this.detailsContextMenuItem, "detailsContextMenuItem");
            this.detailsContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.page_magnify;
            this.detailsContextMenuItem.Name = "detailsContextMenuItem";
            this.detailsContextMenuItem.Click += new System.EventHandler(this.detailsContextMenuItem_Click);
            // 
            // showHideFilterBarToolStripMenuItem
            // 
            this.showHideFilterBarToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.funnel_arrow;
            this.showHideFilterBarToolStripMenuItem.Name = "showHideFilterBarToolStripMenuItem";
            resources.ApplyResources(this.showHideFilterBarToolStripMenuItem, "showHideFilterBarToolStripMenuItem");
            this.showHideFilterBarToolStripMenuItem.Click += new System.EventHandler(this.showHideFilterBarToolStripMenuItem_Click);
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
            // mainToolStrip
            // 
            this.mainToolStrip.ContextMenuStrip = this.toolbarContextMenu;
            resources.ApplyResources(this.mainToolStrip, "mainToolStrip");
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.VisibleChanged += new System.EventHandler(this.mainToolStrip_VisibleChanged);
            this.mainToolStrip.ParentChanged += new System.EventHandler(this.mainToolStrip_ParentChanged);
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
            // SystemNucleusViewTemplate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainToolStripContainer);
            this.Name = "SystemNucleusViewTemplate";
            this.Shown += new System.EventHandler(this.SystemNucleusViewTemplate_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SystemNucleusViewTemplate_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            this.mainToolStripContainer.ContentPanel.ResumeLayout(false);
            this.mainToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.mainToolStripContainer.TopToolStripPanel.PerformLayout();
            this.mainToolStripContainer.ResumeLayout(false);
            this.mainToolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            this.toolbarContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
