/*
 * Lists context menu handlers in a grid and keeps the grid's layout, selection and toolbar
 * placement between refreshes and sessions. Construction sets up state, builds the controls and
 * calls LoadData. LoadData records the current selection, shows a progress panel and starts a
 * background worker, which fetches and sorts the handlers off the UI thread. The completion
 * handler then binds the list, removes the panel and reselects rows by name. The DataLoaded,
 * DataShown and SettingsLoaded flags keep handlers quiet while loading or applying settings, and
 * user changes set UnsavedChanges so settings are written when the form closes.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Drarorix;
using Drarorix.Toolkit;
using Drarorix.SystemNucleus.Controls;
using Drarorix.Configuration.Explorer;
namespace Drarorix.SystemNucleus.Views
{
    #region Context Menu View

    public partial class ContextMenuView : SystemNucleusViewBase
    {
        #region Constructors

        /// <summary>
        /// Uses the local computer's name as the target machine.
        /// </summary>
        public ContextMenuView(taskManMain mainForm)
        {
            Initialize(System.Environment.MachineName, mainForm);
        }
        public ContextMenuView(taskManMain mainForm, string machineName)
        {
            Initialize(machineName, mainForm);
        }
        /// <summary>
        /// The order matters: MainForm must be set before its Palette is read, InitializeComponent
        /// must create mainDataGrid and mainToolStrip before they are copied into Grid and
        /// MainToolStrip, and LoadData comes last because it reads Grid.
        /// </summary>
        private void Initialize(string machineName, taskManMain mainForm)
        {
            this.MachineName = machineName;
            this.MainForm = mainForm;
            this.selectedItemNames = new List<string>();
            this.ViewType = DataCategory.ContextMenus;
            this.DefaultSortPropertyName = "Name";

            InitializeComponent();

            this.MainToolStrip = this.mainToolStrip;
            this.Grid = mainDataGrid;
            this.Grid.ContextMenuStrip = this.gridContextMenu;
            this.mainDataGrid.Palette = this.MainForm.Palette;
            this.RowHeight = Properties.Settings.Default.rowHeight;

            // On this first load the grid has no rows, so no selection is recorded and
            // RestoreViewState falls back to the first row.
            this.LoadData(false);
        }
        #endregion

        #region Properties

        public taskManMain MainForm { get; set; }
        #endregion

        #region Load Data Methods

        /// <summary>
        /// The completion handler disposes this panel, so later loads usually create a new one. The
        /// IsDisposed check below covers that case.
        /// </summary>
        private ProgressPanel progress;
        /// <summary>
        /// machineChange true throws away the remembered selection, so rows from the previous
        /// machine are not looked for in the new list.
        /// </summary>
        public override void LoadData(bool machineChange)
        {
            //Initialize dataloader if not already done
            if (this.loadWorker == null)
            {
                this.InitializeLoadWorker();
            }

            // This must run before the worker replaces dataItemList, because it reads the rows
            // that are still bound to the grid.
            this.SaveCurrentViewState(machineChange);

            if (this.progress == null || this.progress.IsDisposed)
            {
                this.progress = new ProgressPanel("Loading data,", System.Drawing.Color.MintCream);
                this.Controls.Add(this.progress);
                this.progress.Dock = DockStyle.Fill;
            }
            else
            {
                this.progress.ProgressMessage = "Loading data,";
            }
            // The worker is never cancelled, so the panel's cancel button is hidden.
            this.progress.CancelButton.Visible = false;
            this.progress.Show();
            // Forces the panel to paint now, so it shows before the worker starts.
            this.progress.Refresh();

            //Start loading data
            this.loadWorker.RunWorkerAsync();
        }
        private BackgroundWorker loadWorker;
        /// <summary>
        /// Runs once, from the first LoadData, so the event handlers are attached only once.
        /// </summary>
        private void InitializeLoadWorker()
        {
            this.loadWorker = new BackgroundWorker();
            this.loadWorker.DoWork += new DoWorkEventHandler(loadWorker_DoWork);
            this.loadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loadWorker_RunWorkerCompleted);
        }
        /// <summary>
        /// Runs on a worker thread and touches no controls. Clearing DataLoaded makes
        /// SelectionChanged ignore the selection events that rebinding raises.
        /// </summary>
        private void loadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.DataLoaded = false;

            //Get a new list of data
            System.Collections.ObjectModel.Collection<ContextMenuHandler> tList = ContextMenuHandler.GetContextMenuHandlers();

            //Save sort order if clearing the objects list
            if (this.dataItemList != null)
            {
                // Carries the sort from the list being replaced, so a refresh keeps the user's
                // order. For example, a list sorted by Command descending is rebuilt and sorted by
                // Command descending again.
                this.DataSortDirection = this.dataItemList.SortDirection;
                if (!String.IsNullOrEmpty(this.dataItemList.SortPropertyName))
                {
                    this.DataSortPropertyName = this.dataItemList.SortPropertyName;
                }
            }
            // Only the first load reaches this with no sort property, and it falls back to "Name".
            if (String.IsNullOrEmpty(this.DataSortPropertyName))
            {
                this.DataSortPropertyName = this.DefaultSortPropertyName;
            }

            //Sort object
            this.dataItemList = new BindingListView3<ContextMenuHandler>(tList);
            this.dataItemList.ApplySort(this.DataSortPropertyName, this.DataSortDirection);
        }
        BindingListView3<ContextMenuHandler> dataItemList;
        /// <summary>
        /// BackgroundWorker raises this on the UI thread, so binding and control changes are
        /// allowed here. DataLoaded stays false until RestoreViewState has set the selection.
        /// </summary>
        private void loadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.dataBindingSource.DataSource = this.dataItemList;

            //Close the progress bar
            if (this.progress != null && !this.progress.IsDisposed)
            {
                this.progress.Dispose();
            }

            //Restore the view state
            this.RestoreViewState();

            this.DataLoaded = true;
        }
        #endregion

        #region View State

        /// <summary>
        /// The toolstrip panel that last held the toolbar. LoadSettings sets it, and
        /// mainToolStrip_ParentChanged passes it to MainForm.ToolStripParentChanged.
        /// </summary>
        Control filterStripParent;
        /// <summary>
        /// Resets firstCol, firstRow and the name list every time. Rows are remembered by Name, so
        /// after a reload every row whose Name matches is selected again, including duplicates.
        /// </summary>
        private void SaveCurrentViewState(bool machineChange)
        {
            this.firstCol = 0;
            this.firstRow = 0;

            this.selectedItemNames = new List<string>();
            if (!machineChange)
            {
                if (this.Grid.FirstDisplayedCell != null)
                {
                    this.firstCol = this.Grid.FirstDisplayedCell.ColumnIndex;
                    this.firstRow = this.Grid.FirstDisplayedCell.RowIndex;
                }
                foreach (DataGridViewRow r in this.Grid.SelectedRows)
                {
                    this.selectedItemNames.Add(((ContextMenuHandler)r.DataBoundItem).Name);
                }
            }
        }
        /// <summary>
        /// The bound ContextMenuHandler objects currently selected. RestoreViewState and
        /// mainDataGrid_SelectionChanged rebuild it.
        /// </summary>
        List<object> _selectedItems;
        int firstCol, firstRow;
        List<string> selectedItemNames;
        /// <summary>
        /// Selects the rebound rows whose Name was saved and deselects the others. For example,
        /// saved ["A"] and new rows A, B, C leaves only A selected. If nothing matches, the first
        /// row is selected; an empty grid leaves the list empty. MainForm is told about the
        /// selection either way.
        /// </summary>
        private void RestoreViewState()
        {
            // Clearing keeps the same list instance rather than replacing it.
            if (this._selectedItems == null)
            {
                this._selectedItems = new List<object>();
            }
            else
            {
                this._selectedItems.Clear();
            }
            if (this.selectedItemNames != null && this.selectedItemNames.Count > 0)
            {
                foreach (DataGridViewRow r in this.Grid.Rows)
                {
                    if (r.DataBoundItem != null)
                    {
                        if (this.selectedItemNames.Contains(((ContextMenuHandler)r.DataBoundItem).Name))
                        {
                            r.Selected = true;
                            this._selectedItems.Add((ContextMenuHandler)r.DataBoundItem);
                        }
                        else
                        {
                            r.Selected = false;
                        }
                    }
                }
            }
            if (this.Grid.SelectedRows.Count < 1 && this.Grid.Rows.Count > 0)
            {
                this.Grid.Rows[0].Selected = true;
                this._selectedItems.Add((ContextMenuHandler)this.Grid.Rows[0].DataBoundItem);
            }
            this.MainForm.UpdateDetailObject(this);
            this.UpdateStatusLabel();
        }
        #endregion

        #region Settings

        /// <summary>
        /// Reads menuSet as "visible,position,style". For example, "True,2,1" shows the toolbar in
        /// the bottom panel with text only. Any parse error is swallowed, and the values set before
        /// it stay. With "True,9", no position case matches, so the toolbar stays where it was.
        /// ts[2] is then missing, and the style remains ImageAndText.
        /// </summary>
        public override void LoadSettings()
        {
            // Cleared so mainToolStrip_VisibleChanged does not overwrite ShowMainToolStrip while
            // the settings are being applied.
            this.SettingsLoaded = false;

            //Main list properties
            this.LoadColumnSettings(this.Grid, Properties.Settings.Default.menuCols);

            //Toolbar properties
            this.ShowMainToolStrip = true;
            ToolStripItemDisplayStyle toolbarDisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            string menuSettings = Properties.Settings.Default.menuSet;
            if (!String.IsNullOrEmpty(menuSettings))
            {
                try
                {
                    string[] ts = menuSettings.Split(',');
                    this.ShowMainToolStrip = Boolean.Parse(ts[0]);
                    switch (int.Parse(ts[1]))
                    {
                        //top toolstrip - 0
                        case (int)MenuPosition.Top: this.mainToolStripContainer.TopToolStripPanel.Controls.Add(this.MainToolStrip);
                            this.filterStripParent = this.mainToolStripContainer.TopToolStripPanel;
                            break;
                        //right toolstrip - 1
                        case (int)MenuPosition.Right: this.mainToolStripContainer.RightToolStripPanel.Controls.Add(this.MainToolStrip);
                            this.filterStripParent = this.mainToolStripContainer.RightToolStripPanel;
                            break;
                        //bottom toolstrip - 2
                        case (int)MenuPosition.Bottom: this.mainToolStripContainer.BottomToolStripPanel.Controls.Add(this.MainToolStrip);
                            this.filterStripParent = this.mainToolStripContainer.BottomToolStripPanel;
                            break;
                        //left toolstrip - 3
                        case (int)MenuPosition.Left: this.mainToolStripContainer.LeftToolStripPanel.Controls.Add(this.MainToolStrip);
                            this.filterStripParent = this.mainToolStripContainer.LeftToolStripPanel;
                            break;
                    }
                    // The number is cast straight to the enum: 1 is Text, 2 is Image, 3 is
                    // ImageAndText, which matches the Tag values of the toolbar menu items.
                    toolbarDisplayStyle = (ToolStripItemDisplayStyle)short.Parse(ts[2]);
                }
                catch { }
            }
            this.MainToolStripDisplayStyle = toolbarDisplayStyle;
            this.UpdateMainToolStripContextMenu();

            this.SettingsLoaded = true;
        }
        /// <summary>
        /// Each column is written as "display,width,visible,ordinal", with the display index padded
        /// to two digits. For example, the fourth column in Columns, shown third, 120 px wide and
        /// visible, gives "02,120,True,3".
        /// </summary>
        public override void SaveSettings()
        {
            //Main list properties
            StringCollection pc = new StringCollection();
            int ord = 0;
            foreach (DataGridViewColumn c in this.Grid.Columns)
            {
                pc.Add(String.Format("{0},{1},{2},{3}", c.DisplayIndex.ToString("D2"), c.Width, c.Visible, ord++));
            }
            Properties.Settings.Default.menuCols = pc;

            //Toolbar properties
            int toolbarParentPanel = (int)MenuPosition.Top;
            if (this.MainToolStrip.Parent == this.mainToolStripContainer.RightToolStripPanel)
            {
                toolbarParentPanel = (int)MenuPosition.Right;
            }
            else if (this.MainToolStrip.Parent == this.mainToolStripContainer.BottomToolStripPanel)
            {
                toolbarParentPanel = (int)MenuPosition.Bottom;
            }
            else if (this.MainToolStrip.Parent == this.mainToolStripContainer.LeftToolStripPanel)
            {
                toolbarParentPanel = (int)MenuPosition.Left;
            }
            // Written in the same field order LoadSettings reads. The bool becomes "True" or
            // "False", which Boolean.Parse accepts.
            Properties.Settings.Default.menuSet =
                String.Format("{0},{1},{2}", this.ShowMainToolStrip, toolbarParentPanel, System.Convert.ToInt16(this.MainToolStripDisplayStyle));

            //Save
            Properties.Settings.Default.Save();
        }
        #endregion

        #region Form Events
        private void ContextMenuView_Load(object sender, EventArgs e)
        {
            this.RowHeight = Properties.Settings.Default.rowHeight;
        }
        /// <summary>
        /// Settings are written only if a handler flagged a user change.
        /// </summary>
        private void ContextMenuView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.UnsavedChanges)
            {
                this.SaveSettings();
            }
        }
        /// <summary>
        /// DataShown stays false until the form is first shown, so column events raised while
        /// controls are built or column settings are applied are not counted as user changes.
        /// </summary>
        private void ContextMenuView_Shown(object sender, EventArgs e)
        {
            this.DataShown = true;
        }
        #endregion

        #region Main DataGrid Events
        /// <summary>
        /// Only a column being shown or hidden counts as a change.
        /// </summary>
        private void mainDataGrid_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            if (this.DataShown && e.StateChanged == DataGridViewElementStates.Visible)
            {
                this.UnsavedChanges = true;
            }
        }
        /// <summary>
        /// The DataLoaded check also protects the first load, when _selectedItems is still null
        /// until RestoreViewState creates it.
        /// </summary>
        private void mainDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (this.DataLoaded)
            {
                this._selectedItems.Clear();
                foreach (DataGridViewRow r in this.Grid.SelectedRows)
                {
                    this._selectedItems.Add((ContextMenuHandler)r.DataBoundItem);
                }
                this.MainForm.UpdateDetailObject(this);
            }
        }
        /// <summary>
        /// Applies the main form's right-click rule to the clicked row. RowIndex -1 is the header
        /// and is ignored.
        /// </summary>
        private void mainDataGrid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                switch (this.MainForm.RightClick)
                {
                    case RightClickAction.Nothing:
                        break;
                    case RightClickAction.AddToSelection:
                        this.Grid.Rows[e.RowIndex].Selected = true;
                        break;
                    case RightClickAction.ClearSelectionAndSelect:
                        this.Grid.ClearSelection();
                        this.Grid.Rows[e.RowIndex].Selected = true;
                        break;
                }
            }
        }
        private void mainDataGrid_ColumnSettingChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (this.DataShown)
            {
                this.UnsavedChanges = true;
            }
        }
        /// <summary>
        /// Compares the first character case-insensitively against the sorted column, or Name if
        /// the grid is unsorted. The first match from the top wins: pressing 'w' with rows "Open"
        /// and "Write" scrolls to and selects "Write". Null cells become empty strings and never
        /// match.
        /// </summary>
        private void mainDataGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Jump to a letter - show first row beginning with letter
            if (Char.IsLetterOrDigit(e.KeyChar))
            {
                int jumpCol = this.Grid.Columns["nameDataGridViewTextBoxColumn"].Index;
                if (this.Grid.SortedColumn != null)
                {
                    jumpCol = this.Grid.SortedColumn.Index;
                }
                foreach (DataGridViewRow r in this.Grid.Rows)
                {
                    if (Convert.ToString(r.Cells[jumpCol].Value).ToUpperInvariant().StartsWith(e.KeyChar.ToString().ToUpperInvariant()))
                    {
                        this.Grid.FirstDisplayedScrollingRowIndex = r.Index;
                        this.Grid.ClearSelection();
                        this.Grid.Rows[r.Index].Selected = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Having any handler attached stops the grid's default error dialog, so data errors are
        /// dropped silently.
        /// </summary>
        private void mainDataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        /// <summary>
        /// A negative RowIndex is a header click and opens nothing.
        /// </summary>
        private void mainDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex != this.mainDataGrid.Columns[e.ColumnIndex].HeaderCell.RowIndex)
            {
                this.MainForm.ShowDetails();
            }
        }
        #endregion

        #region Context Menu Events

        private void autoSizeColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.OptimizeColumnWidths(DataGridViewAutoSizeColumnMode.AllCells);
        }

        /// <summary>
        /// Passes false, so the current selection is found again after the reload.
        /// </summary>
        private void refreshContextMenuItem_Click(object sender, EventArgs e)
        {
            this.LoadData(false);
        }

        private void detailsContextMenuItem_Click(object sender, EventArgs e)
        {
            this.MainForm.ShowDetails();
        }

        private void selectColumnsContextMenuItem_Click(object sender, EventArgs e)
        {
            this.MainForm.SelectColumns(this.ViewType);
        }

        /// <summary>
        /// Toggling visibility fires mainToolStrip_VisibleChanged, which records the new state.
        /// </summary>
        private void showHideFilterBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.MainToolStrip.Visible = !this.MainToolStrip.Visible;
        }
        #endregion

        #region Main Toolbar

        private void mainToolStrip_VisibleChanged(object sender, EventArgs e)
        {
            if (this.SettingsLoaded && this.MainToolStrip != null)
            {
                this.ShowMainToolStrip = this.MainToolStrip.Visible;
            }
        }
        /// <summary>
        /// MainForm decides whether the move counts. If it does, the new panel is remembered and
        /// the settings are marked unsaved.
        /// </summary>
        private void mainToolStrip_ParentChanged(object sender, EventArgs e)
        {
            if (this.MainForm.ToolStripParentChanged(this.MainToolStrip, this.mainToolStripContainer, this.filterStripParent))
            {
                this.filterStripParent = this.MainToolStrip.Parent;
                this.UnsavedChanges = true;
            }
        }
        /// <summary>
        /// The item's Tag string is converted to the display style. Clicks on the item that is
        /// already checked, or clicks made before data has loaded, change nothing.
        /// </summary>
        private void toolbarDisplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.DataLoaded && sender.GetType() == typeof(ToolStripMenuItem) && !((ToolStripMenuItem)sender).Checked)
            {
                this.MainToolStripDisplayStyle = (ToolStripItemDisplayStyle)Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
                this.UnsavedChanges = true;
                this.UpdateMainToolStripContextMenu();
            }
        }
        /// <summary>
        /// This item only hides the toolbar; the grid menu's show/hide item brings it back.
        /// </summary>
        private void showToolbarContextMenuItem_Click(object sender, EventArgs e)
        {
            if (this.MainToolStrip != null)
            {
                this.MainToolStrip.Visible = false;
            }
        }
        #endregion

        #region Misc 
        /// <summary>
        /// The text goes to the main form's status bar only while this view is the active one.
        /// </summary>
        private void UpdateStatusLabel()
        {
            this.StatusText = string.Empty;
            if (this.IsActivated)
            {
                this.MainForm.StatusLabel = this.StatusText;
            }
        }
        #endregion

    }
    #endregion
}
