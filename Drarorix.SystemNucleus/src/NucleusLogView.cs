/*
 * Shows application log entries in a virtual-mode grid, with a tree of checkable days beside it.
 * The grid is bound through a BindingSource to a BindingListView3 list that filters by entry type
 * and sorts by a property. Checking a day node reads that day's entries from MainForm.DataAccess
 * on a background worker, or from the node's Tag once it holds a cached list, and adds them to the
 * shared list; unchecking removes them by date. The preset box checks or unchecks many days at
 * once under _multiQueryInProgress, which AfterCheck obeys, and loads them in one batch.
 * dataView_Shown must run first: it creates the list, sets Grid and calls LoadSettings, which
 * rebuilds the tree; settings persist as comma-separated strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Drarorix.SystemNucleus.Classes;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Resource;
using Drarorix.Toolkit;

namespace Drarorix.SystemNucleus
{
    /// <summary>
    /// Represents a Drarorix SystemNucleus application event log data grid view used by a datatask manager application.
    /// </summary>
    public class NucleusLogView : SystemNucleusViewBase
    {
        /// <summary>
        /// Bit mask of LogEntryType flags; an entry is shown when its EntryType shares at least one
        /// bit with it. dataView_Shown sets all five flags, matching the filter buttons, which
        /// start checked.
        /// </summary>
        private LogEntryType LogEntryFilter;
        /// <summary>
        /// Entries behind the selected rows; the first one becomes SelectedItem. Created in
        /// dataView_Shown and rebuilt on every selection change and restore.
        /// </summary>
        private List<SystemNucleusLogEntry> _selectedItems;
        /// <summary>
        /// EntryIds captured by SaveGridViewState so RestoreGridViewState can select the same
        /// entries again after the grid is rebound.
        /// </summary>
        private List<long> _selectedItemIds;
        /// <summary>
        /// EntryId of the top visible row when the state was saved; 0 means no anchor, and the
        /// restore skips its search.
        /// </summary>
        private long _verticalScrollItemId;
        /// <summary>
        /// Panel the filter strip sat in when last recorded, passed to
        /// MainForm.ToolStripParentChanged to tell whether a move is new.
        /// </summary>
        private Control filterStripParent;
        /// <summary>
        /// All loaded entries, with the type filter and sort applied on top; DataSource is the
        /// unfiltered list beneath. It is changed only on the UI thread.
        /// </summary>
        private BindingListView3<SystemNucleusLogEntry> dataItemList;
        /// <summary>
        /// Days kept when _autoClear is on; settings field 6, defaulting to 30.
        /// </summary>
        private decimal _retentionPeriod;
        private bool _autoClear;
        /// <summary>
        /// Width restored when the navigation panel expands; SplitterMoved updates it only for
        /// positions above 20.
        /// </summary>
        private int _navPanelWidth;
        /// <summary>
        /// 1 while the navigation panel is collapsed, which makes SplitterMoved push the splitter
        /// back to 1.
        /// </summary>
        private int _splitterDistance;
        /// <summary>
        /// Column and row of the first displayed cell, saved before a rebind and applied after it.
        /// </summary>
        private int firstCol;
        private int firstRow;
        private bool _navPanelCollapsed;
        private bool _logMgmtCollapsed;
        /// <summary>
        /// While true, evtLogNavTreeView_AfterCheck ignores check changes so bulk selections can
        /// check nodes without each one starting its own query. Set before the bulk checks and
        /// cleared by the completion handlers.
        /// </summary>
        private bool _multiQueryInProgress;
        /// <summary>
        /// Start of the session; entries at or after it belong to the session node, earlier entries
        /// of the same day to that day's node.
        /// </summary>
        private DateTime _sessionStart;
        /// <summary>
        /// Confirmation dialog for clearing the view, kept so both button handlers can read
        /// RememberResponse and close it.
        /// </summary>
        private CommandDialog _cmdDialog;
        /// <summary>
        /// Created once and reused; loads a list of dates in one run. LoadData does nothing while
        /// it is busy.
        /// </summary>
        private BackgroundWorker _loadWorker;
        /// <summary>
        /// Replaced by a new worker whenever the current one is busy, so batches never wait on each
        /// other.
        /// </summary>
        private BackgroundWorker _addEntriesWorker;
        /// <summary>
        /// Loads a single node; set to null on completion, so the next check builds a new worker.
        /// </summary>
        private BackgroundWorker _queryWorker;
        /// <summary>
        /// Panel docked over the grid during bulk loads and disposed by the completion handlers.
        /// </summary>
        private ProgressPanel progress;
        /// <summary>
        /// Node whose query is running; the completion handler stores the returned list in its Tag.
        /// </summary>
        private TreeNode _queryNode;
        /// <summary>
        /// Days strictly after this value are shown by a preset range; default(DateTime) means the
        /// preset names no range.
        /// </summary>
        private DateTime _selectionBoundaryDate;
        /// <summary>
        /// Entries waiting to be added to the view when the load worker completes, both newly read
        /// days and days already cached.
        /// </summary>
        private List<SystemNucleusLogEntry> _entryLoadList;
        /// <summary>
        /// Entries of each date read by the latest load, so the completion handler can move them
        /// into the matching nodes' Tags.
        /// </summary>
        private IDictionary<DateTime, List<SystemNucleusLogEntry>> logLoadDictionary;
        /// <summary>
        /// Texts of the checked nodes, recorded by SaveViewState and matched by RestoreViewState
        /// after the tree is rebuilt.
        /// </summary>
        private List<string> _selectedNodes;

        /// <summary>
        /// Designer container for components such as the context menus and binding source; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DataGridView mainDataGrid;
        private BindingSource dataBindingSource;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem refreshContextMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem selectColumnsContextMenuItem;
        private ToolStripContainer mainToolStripContainer;
        private BindingNavigator filterToolStrip;
        private ToolStripButton infoLogFilterBtn;
        private ToolStripButton warnLogFilterBtn;
        private ToolStripButton errFilterBtn;
        private ToolStripButton successLogFilterBtn;
        private ToolStripButton failLogFilterBtn;
        private ToolStripButton clearLogToolStripBtn;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem clearMessagesToolStripMenuItem;
        private ContextMenuStrip filterBarContextMenu;
        private ToolStripMenuItem textImagesToolStripMenuItem;
        private ToolStripMenuItem textOnlyToolStripMenuItem;
        private ToolStripMenuItem imagesOnlyToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem showToolbarContextMenuItem;
        private ToolStripLabel filterLbl;
        private KryptonSplitContainer mainSplitContainer;
        private KryptonHeaderGroup logMgmtGrp;
        private ButtonSpecHeaderGroup logMgmtToggleBtn;
        private KryptonPanel kryptonPanel1;
        private TreeView evtLogNavTreeView;
        private ToolStripMenuItem showHideFilterBarToolStripMenuItem;
        private KryptonDateTimePicker logClearStartDatePicker;
        private KryptonComboBox logClearOperatorBox;
        private KryptonLabel kryptonLabel1;
        private KryptonDateTimePicker logClearEndDatePicker;
        private KryptonLabel logClearOperatorLbl;
        private KryptonButton logClearBtn;
        private ToolStripSplitButton saveToolStripSplitButton;
        private ToolStripMenuItem saveDisplayedEntryDataToolStripMenuItem;
        private ToolStripMenuItem saveSelectedEntriesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private FlowLayoutPanel flowLayoutPanel1;
        private KryptonGroupBox logRetentionGrp;
        private KryptonNumericUpDown logRetentionNumericUpDown;
        private KryptonCheckBox logRetentionLbl;
        private KryptonLabel logRetentionUnitLbl;
        private ToolStripMenuItem showHideNavigationMenuItem;
        private ToolStripButton navPanelBtn;
        private ToolStrip toolStrip1;
        private KryptonHeaderGroup confirmMessageGrp;
        private KryptonButton confirmMessageOkBtn;
        private KryptonTextBox errMessageBox;
        private KryptonButton confirmMessageCancelBtn;
        private ToolStripMenuItem autoSizeColumnsToolStripMenuItem;
        /// <summary>
        /// Its cell values are not bound; mainDataGrid_CellValueNeeded fills them from each row's
        /// entry type.
        /// </summary>
        private DataGridViewImageColumn StatusIcon;
        private DataGridViewTextBoxColumn logDateTimeColumn;
        private DataGridViewTextBoxColumn logTimeLoggedColumn;
        private DataGridViewTextBoxColumn logEventTypeColumn;
        private DataGridViewTextBoxColumn logCategoryColumn;
        private DataGridViewTextBoxColumn logSourceColumn;
        private DataGridViewTextBoxColumn logUsernameColumn;
        private DataGridViewTextBoxColumn logMachineColumn;
        private DataGridViewTextBoxColumn logMessageColumn;
        /// <summary>
        /// Preset selector handled by logSelectionBox_SelectedIndexChanged; indexes 0 to 5 select
        /// session, today, 7 days, 30 days, all days and none.
        /// </summary>
        private ToolStripComboBox logSelectionBox;
        private ToolStripLabel toolStripLabel1;

        /// <summary>
        /// Initializes the Drarorix SystemNucleus application event log data grid view.
        /// </summary>
        /// <param name="mainForm">The main user application window.</param>
        /// <param name="sessionStartTime">The system application startup time.</param>
        public NucleusLogView(taskManMain mainForm, DateTime sessionStartTime)
        {
            // selectColumnsContextMenuItem_Click passes ViewType to MainForm.SelectColumns.
            ViewType = DataCategory.SystemNucleusLog;
            MachineName = Environment.MachineName;
            MainForm = mainForm;
            _sessionStart = sessionStartTime;
            // Builds the controls only; the data list, bindings and settings wait for
            // dataView_Shown.
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// The warning message display setting.
        /// </summary>
        public bool ConfirmClear
        {
            // When true, clearing the view asks first; ConfirmClearResponseAction sets it to the
            // inverse of the dialog's RememberResponse.
            get;
            set;
        }

        /// <summary>
        /// The main user application window.
        /// </summary>
        public taskManMain MainForm { get; set; }

        #endregion Properties

        #region Methods
        /// <summary>
        /// Loads view settings from the main user application window.
        /// </summary>
        override public void LoadSettings()
        {
            // Kept false while values are applied below, so the retention and navigation change
            // handlers ignore these programmatic sets.
            SettingsLoaded = false;
            // Column order, width and visibility come from the strings that SaveSettings writes.
            LoadColumnSettings(Grid, Properties.Settings.Default.logCols);
            StatusIcon.Width = 20;
            // Defaults, kept when logSet is empty or for every field after one that fails to
            // parse.
            _autoClear = false;
            _retentionPeriod = 30;
            _navPanelWidth = 140;
            _navPanelCollapsed = false;
            _logMgmtCollapsed = true;
            ShowMainToolStrip = true;
            ToolStripItemDisplayStyle displayStyle = ToolStripItemDisplayStyle.ImageAndText;
            // Eight comma-separated fields in the order SaveSettings writes them: toolbar shown,
            // strip location 0 to 3, display style number, nav width, nav collapsed, auto clear,
            // retention days, management group collapsed. For example
            // "True,2,3,140,False,True,30,True" docks the strip at the bottom with images and
            // text.
            string logSettings = Properties.Settings.Default.logSet;
            if (!string.IsNullOrEmpty(logSettings))
            {
                // Fields are applied one by one; a bad or missing field throws, and the catch
                // keeps what was parsed before it and the defaults after it.
                try
                {
                    string[] settingArray = logSettings.Split(',');
                    ShowMainToolStrip = bool.Parse(settingArray[0]);
                    int toolStripLocation = int.Parse(settingArray[1]);
                    // A location outside 0 to 3 leaves the strip in the top panel set by the
                    // designer and filterStripParent unassigned.
                    switch (toolStripLocation)
                    {
                        case 0:
                            mainToolStripContainer.TopToolStripPanel.Controls.Add(filterToolStrip);
                            filterStripParent = mainToolStripContainer.TopToolStripPanel;
                            break;
                        case 1:
                            mainToolStripContainer.RightToolStripPanel.Controls.Add(filterToolStrip);
                            filterStripParent = mainToolStripContainer.RightToolStripPanel;
                            break;
                        case 2:
                            mainToolStripContainer.BottomToolStripPanel.Controls.Add(filterToolStrip);
                            filterStripParent = mainToolStripContainer.BottomToolStripPanel;
                            break;
                        case 3:
                            mainToolStripContainer.LeftToolStripPanel.Controls.Add(filterToolStrip);
                            filterStripParent = mainToolStripContainer.LeftToolStripPanel;
                            break;
                    }
                    // ToolStripItemDisplayStyle values: 1 text, 2 image, 3 image and text, as in
                    // the filter bar menu Tags.
                    displayStyle = (ToolStripItemDisplayStyle)short.Parse(settingArray[2]);
                    foreach (ToolStripItem item in filterToolStrip.Items)
                    {
                        // Exact type match, so the save split button and the filter label keep
                        // their own styles; the label is set separately below.
                        if (item.GetType() == typeof(ToolStripButton))
                        {
                            ((ToolStripButton)item).DisplayStyle = displayStyle;
                        }
                    }
                    _navPanelWidth = int.Parse(settingArray[3]);
                    _navPanelCollapsed = bool.Parse(settingArray[4]);
                    _autoClear = bool.Parse(settingArray[5]);
                    // Read as a whole number of days, then kept as a decimal to match the numeric
                    // box.
                    _retentionPeriod = (decimal)(int.Parse(settingArray[6]));
                    _logMgmtCollapsed = bool.Parse(settingArray[7]);
                }
                catch { }
            }
            // A collapsed panel is represented by a splitter distance of 1.
            if (_navPanelCollapsed)
            {
                mainSplitContainer.SplitterDistance = 1;
            }
            else
            {
                mainSplitContainer.SplitterDistance = _navPanelWidth;
            }
            // These sets run while SettingsLoaded is false, so navPanelBtn_CheckedChanged and the
            // menu handler do not toggle the panel.
            navPanelBtn.Checked = !_navPanelCollapsed;
            showHideNavigationMenuItem.Checked = !_navPanelCollapsed;
            logMgmtGrp.Collapsed = _logMgmtCollapsed;
            filterToolStrip.Visible = ShowMainToolStrip;
            showHideFilterBarToolStripMenuItem.Checked = ShowMainToolStrip;
            filterLbl.DisplayStyle = displayStyle;
            // The retention handlers also ignore these sets while SettingsLoaded is false.
            logRetentionLbl.Checked = _autoClear;
            logRetentionNumericUpDown.Value = _retentionPeriod;
            logRetentionNumericUpDown.Enabled = _autoClear;
            UpdateFilterContextMenu();
            logClearOperatorBox.Items.Clear();
            // The designer's string items are replaced with DateOperators values so
            // DeleteLogsConfirmed can cast SelectedItem; the order gives index 0 Before and 1
            // Between.
            object[] dateOps = new object[] { DateOperators.Before, DateOperators.Between };
            logClearOperatorBox.Items.AddRange(dateOps);
            // Index 0 (Before) makes logClearOperatorBox_SelectedIndexChanged hide the end date
            // picker and its label.
            logClearOperatorBox.SelectedIndex = 0;
            // Loading values raises change handlers that mark the view dirty; this resets that.
            UnsavedChanges = false;
            // Rebuilds the day tree and checks the session node; this needs the data list created
            // by dataView_Shown.
            PopulateLogList();
            SettingsLoaded = true;
        }

        /// <summary>
        /// Saves view settings to the main user application settings store.
        /// </summary>
        public override void SaveSettings()
        {
            // One string per column as "displayIndex,width,visible,position", the display index
            // padded to two digits; for example the fourth column shown third at 120 pixels gives
            // "02,120,True,3".
            System.Collections.Specialized.StringCollection cols = new System.Collections.Specialized.StringCollection();
            int idx = 0;
            foreach (DataGridViewColumn col in mainDataGrid.Columns)
            {
                cols.Add(string.Format("{0},{1},{2},{3}", col.DisplayIndex.ToString("D2"), col.Width, col.Visible, idx++));
            }
            Properties.Settings.Default.logCols = cols;
            // Written as field 1 of logSet and read back by the switch in LoadSettings.
            int toolStripLocation = 0;  // 0=Top, 1=Right, 2=Bottom, 3=Left
            if (filterToolStrip.Parent == mainToolStripContainer.RightToolStripPanel)
            {
                toolStripLocation = 1;
            }
            else if (filterToolStrip.Parent == mainToolStripContainer.BottomToolStripPanel)
            {
                toolStripLocation = 2;
            }
            else if (filterToolStrip.Parent == mainToolStripContainer.LeftToolStripPanel)
            {
                toolStripLocation = 3;
            }
            // The order here must match the indexes parsed in LoadSettings; the display style is
            // read from successLogFilterBtn, as every filter button shares it.
            Properties.Settings.Default.logSet = string.Format("{0},{1},{2},{3},{4},{5},{6},{7}",
                ShowMainToolStrip,
                toolStripLocation,
                Convert.ToInt16(successLogFilterBtn.DisplayStyle),
                _navPanelWidth,
                _navPanelCollapsed,
                _autoClear,
                _retentionPeriod,
                _logMgmtCollapsed);
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Records checked nodes by their text, the short date or the session label, because
        /// ReloadLogs replaces every node object.
        /// </summary>
        private void SaveViewState()
        {
            if (_selectedNodes == null)
            {
                _selectedNodes = new List<string>();
            }
            else
            {
                _selectedNodes.Clear();
            }
            foreach (TreeNode node in evtLogNavTreeView.Nodes)
            {
                if (node.Checked)
                {
                    _selectedNodes.Add(node.Text);
                }
            }
        }

        /// <summary>
        /// Checks again each rebuilt node whose text was recorded; a day whose entries were all
        /// deleted has no node and drops out. Only dated nodes go to the load, since the session
        /// node has no DateTime Tag.
        /// </summary>
        private void RestoreViewState()
        {
            if (_selectedNodes != null && _selectedNodes.Count > 0)
            {
                // The session node's query is still running, so AfterCheck would drop these days.
                // They are checked under the multi-query flag and loaded in bulk, as the Show box
                // does; the load's completion handler clears the flag.
                List<DateTime> logLoadList = new List<DateTime>();
                _multiQueryInProgress = true;
                foreach (TreeNode node in evtLogNavTreeView.Nodes)
                {
                    if (_selectedNodes.Contains(node.Text))
                    {
                        node.Checked = true;
                        if (node.Tag is DateTime)
                        {
                            logLoadList.Add((DateTime)node.Tag);
                        }
                    }
                }
                // With no dated node to load, no completion handler will clear the flag, so it is
                // cleared here.
                if (logLoadList.Count > 0)
                {
                    LoadData(logLoadList);
                }
                else
                {
                    _multiQueryInProgress = false;
                }
            }
        }

        /// <summary>
        /// Captures sort, first visible cell and selected EntryIds before the list or binding
        /// changes; RestoreGridViewState applies them once DataBindingComplete fires. With
        /// machineChange true the scroll position goes to 0 and no ids are kept, so nothing is
        /// reselected.
        /// </summary>
        private void SaveGridViewState(bool machineChange)
        {
            if (dataItemList != null)
            {
                // The list's own sort wins over the view's, and an empty name falls back to
                // DefaultSortPropertyName below.
                DataSortDirection = dataItemList.SortDirection;
                if (!string.IsNullOrEmpty(dataItemList.SortPropertyName))
                {
                    DataSortPropertyName = dataItemList.SortPropertyName;
                }
            }
            if (string.IsNullOrEmpty(DataSortPropertyName))
            {
                DataSortPropertyName = DefaultSortPropertyName;
            }
            firstCol = 0;
            firstRow = 0;
            if (_selectedItemIds == null)
            {
                _selectedItemIds = new List<long>();
            }
            else
            {
                _selectedItemIds.Clear();
            }
            if (!machineChange)
            {
                // FirstDisplayedCell is null when no rows are shown; scroll then stays at 0.
                if (mainDataGrid.FirstDisplayedCell != null)
                {
                    firstCol = mainDataGrid.FirstDisplayedCell.ColumnIndex;
                    firstRow = mainDataGrid.FirstDisplayedCell.RowIndex;
                    try
                    {
                        // A failed cast or index leaves the previous anchor id in place; the error
                        // only goes to debug output.
                        _verticalScrollItemId = ((SystemNucleusLogEntry)mainDataGrid.Rows[firstRow].DataBoundItem).EntryId;
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Error saving view state. " + ex.Message);
                    }
                }
                // Selection is stored by EntryId, not by row index, because rows move when entries
                // are added, removed or sorted.
                foreach (DataGridViewRow row in mainDataGrid.SelectedRows)
                {
                    try
                    {
                        _selectedItemIds.Add(((SystemNucleusLogEntry)row.DataBoundItem).EntryId);
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine("Error saving view selected state. " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Runs after every rebind and header sort: reselects rows by EntryId, rebuilds
        /// _selectedItems and scrolls back to the anchor row. Nothing happens before dataView_Shown
        /// has finished.
        /// </summary>
        private void RestoreGridViewState()
        {
            if (DataShown)
            {
                _selectedItems.Clear();
                bool scrollSearchDone = false;
                // Rows whose EntryId lies within this distance of a missing anchor still move
                // firstRow, so the last such row in grid order wins. If anchor 5000 was deleted
                // and rows 5003 then 4998 follow, the grid scrolls to 4998's row.
                int maxAnchorIdDistance = 10000;
                // No anchor was saved; firstRow keeps the value SaveGridViewState left.
                if (_verticalScrollItemId == 0)
                {
                    scrollSearchDone = true;
                }
                foreach (DataGridViewRow rw in mainDataGrid.Rows)
                {
                    SystemNucleusLogEntry entry = (SystemNucleusLogEntry)rw.DataBoundItem;
                    if (_selectedItemIds != null && _selectedItemIds.Contains(entry.EntryId))
                    {
                        rw.Selected = true;
                        _selectedItems.Add(entry);
                    }
                    else
                    {
                        rw.Selected = false;
                    }
                    if (!scrollSearchDone)
                    {
                        if (entry.EntryId == _verticalScrollItemId)
                        {
                            firstRow = rw.Index;
                            scrollSearchDone = true;
                        }
                        else if (Math.Abs(entry.EntryId - _verticalScrollItemId) < maxAnchorIdDistance)
                        {
                            firstRow = rw.Index;
                        }
                    }
                }
                // With no stored selection the first row is selected so the detail pane has an
                // entry.
                if (mainDataGrid.SelectedRows.Count < 1 && mainDataGrid.Rows.Count > 0)
                {
                    mainDataGrid.Rows[0].Selected = true;
                    _selectedItems.Add((SystemNucleusLogEntry)mainDataGrid.Rows[0].DataBoundItem);
                }
                try
                {
                    // Rows hidden by the filter cannot be scrolled to, hence the Visible test; any
                    // exception below is only written to debug output.
                    if (firstRow < mainDataGrid.Rows.Count && mainDataGrid.Rows.Count > 0 && mainDataGrid.Rows[firstRow].Visible)
                    {
                        mainDataGrid.FirstDisplayedScrollingRowIndex = firstRow;
                    }
                    if (firstCol <= mainDataGrid.Columns.Count && mainDataGrid.Columns.Count > 0 && mainDataGrid.Columns[firstCol].Visible)
                    {
                        mainDataGrid.FirstDisplayedScrollingColumnIndex = firstCol;
                    }
                }
                catch (Exception ex)
                {
                    Debug.WriteLine("Error restoring view state. " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Starts the batch load of the given dates; while the worker is busy the call does nothing
        /// and these dates are not loaded.
        /// </summary>
        private void LoadData(List<DateTime> logLoadList)
        {
            InitializeLoadWorker();
            if (!_loadWorker.IsBusy)
            {
                ShowProgressPanel();
                _loadWorker.RunWorkerAsync(logLoadList);
            }
        }

        /// <summary>
        /// The worker is created once; cancellation and progress are enabled but not used by these
        /// handlers.
        /// </summary>
        private void InitializeLoadWorker()
        {
            if (_loadWorker == null)
            {
                _loadWorker = new BackgroundWorker();
                _loadWorker.WorkerSupportsCancellation = true;
                _loadWorker.WorkerReportsProgress = true;
                _loadWorker.DoWork += new DoWorkEventHandler(loadWorker_DoWork);
                _loadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loadWorker_RunWorkerCompleted);
            }
        }

        /// <summary>
        /// Runs on the worker thread and only reads the database, filling logLoadDictionary and
        /// _entryLoadList; the bound list is left to the completion handler on the UI thread.
        /// </summary>
        private void loadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A new dictionary each run, so the completion handler tags only the nodes read by
            // this load.
            logLoadDictionary = new Dictionary<DateTime, List<SystemNucleusLogEntry>>();
            // The list may already hold cached entries placed by
            // logSelectionBox_SelectedIndexChanged, so it is created only when null and otherwise
            // appended to.
            if (_entryLoadList == null)
            {
                _entryLoadList = new List<SystemNucleusLogEntry>();
            }
            if (e.Argument != null && e.Argument.GetType() == typeof(List<DateTime>))
            {
                List<DateTime> logLoadList = (List<DateTime>)e.Argument;
                if (logLoadList.Count > 0)
                {
                    foreach (DateTime logDate in logLoadList)
                    {
                        List<SystemNucleusLogEntry> entries = new List<SystemNucleusLogEntry>();
                        // For today only entries from midnight up to the session start are read,
                        // because later ones belong to the session node; other days are read
                        // whole.
                        if (logDate.ToShortDateString() == DateTime.Now.ToShortDateString())
                        {
                            entries = MainForm.DataAccess.GetLogEntriesBetween(new DateTime(logDate.Year, logDate.Month, logDate.Day, 0, 0, 0), _sessionStart);
                        }
                        else
                        {
                            entries = MainForm.DataAccess.GetLogEntriesByDay(logDate);
                        }
                        logLoadDictionary.Add(logDate, entries);
                        _entryLoadList.AddRange(entries);
                    }
                }
            }
        }

        private void loadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The bound list is changed here, on the UI thread, as the grid reads it while it
            // paints. This also drains entries that logSelectionBox_SelectedIndexChanged placed in
            // _entryLoadList from days already cached. The list is emptied afterwards so they are
            // not added twice on the next run.
            if (_entryLoadList != null && _entryLoadList.Count > 0)
            {
                foreach (SystemNucleusLogEntry entry in _entryLoadList)
                {
                    dataItemList.Add(entry);
                }
                FilterAndSort();
                _entryLoadList.Clear();
            }
            // Rebinding raises DataBindingComplete, which restores selection and scroll through
            // RestoreGridViewState.
            UpdateSelectedData();
            List<SystemNucleusLogEntry> entryList;
            // Nodes read by this load get their entry lists as Tag and are checked;
            // _multiQueryInProgress is still true, so AfterCheck ignores these checks.
            foreach (TreeNode node in evtLogNavTreeView.Nodes)
            {
                // The text test comes first because the session node's Tag may be null; nodes
                // already holding lists fail the type test and are left alone.
                if (node.Text != SystemNucleusResource.Current && node.Tag.GetType() == typeof(DateTime) && logLoadDictionary.TryGetValue((DateTime)node.Tag, out entryList))
                {
                    node.Tag = entryList;
                    node.Checked = true;
                }
            }
            logSelectionBox.Enabled = true;
            // Cleared only after the node checks above, so they do not start queries of their own.
            _multiQueryInProgress = false;
            if (progress != null && !progress.IsDisposed)
            {
                progress.Dispose();
            }
            filterToolStrip.Enabled = true;
            mainSplitContainer.Panel1.Enabled = true;
            SetGlobalCursor(Cursors.Default);
        }

        /// <summary>
        /// Reassigns the list and resets the binding so the grid reads the filtered, sorted view
        /// again.
        /// </summary>
        private void UpdateSelectedData()
        {
            dataBindingSource.DataSource = dataItemList;
            dataBindingSource.ResetBindings(false);
        }

        /// <summary>
        /// Initializes the system application event log data grid view.
        /// </summary>
        public void PopulateLogList()
        {
            // The tree is rebuilt as one node per day with entries before the session start, each
            // tagged with that day's DateTime. The session node goes in at index 0 with no tag.
            // AddLogEntry and UpdateStatusLabel rely on that name and position. The entries of the
            // old nodes go with them, as the checked nodes load theirs again.
            evtLogNavTreeView.Nodes.Clear();
            // The session entries go with the list; the session node reads them again when it is
            // checked below.
            dataItemList.Clear();
            // Expired entries are deleted before the dates are read, so their days get no node.
            ClearExpiredMessages();
            // Only days before the session start get nodes; later entries are covered by the
            // session node.
            List<DateTime> dates = MainForm.DataAccess.GetDatesWithLogEntriesBefore(_sessionStart);
            TreeNode item;
            foreach (DateTime date in dates)
            {
                item = new TreeNode();
                item.Tag = date;
                item.Text = date.ToShortDateString();
                evtLogNavTreeView.Nodes.Add(item);
            }
            System.Windows.Forms.TreeNode currentItem = new System.Windows.Forms.TreeNode();
            currentItem.Text = SystemNucleusResource.Current;
            currentItem.Name = "currentLogNode";
            evtLogNavTreeView.Nodes.Insert(0, currentItem);
            // DataLoaded is set before the check so AfterCheck acts on it; the null Tag makes the
            // query worker call GetLogEntriesSince(_sessionStart).
            evtLogNavTreeView.SelectedNode = currentItem;
            DataLoaded = true;
            currentItem.Checked = true;
            // Choosing index 0 runs the preset handler, which clears the view and checks the
            // session node again.
            logSelectionBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Created on demand; the completion handler sets it to null, so each node query gets a new
        /// worker.
        /// </summary>
        private void InitializeQueryWorker()
        {
            if (_queryWorker == null)
            {
                _queryWorker = new BackgroundWorker();
                _queryWorker.DoWork += new DoWorkEventHandler(_queryWorker_DoWork);
                _queryWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_queryWorker_RunWorkerCompleted);
            }
        }

        /// <summary>
        /// A null argument (the session node) reads everything since the session start; a DateTime
        /// reads that day, today cut off at the session start; any other argument leaves the result
        /// null.
        /// </summary>
        private void _queryWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<SystemNucleusLogEntry> entryList = null;
            if (e.Argument == null)
            {
                entryList = MainForm.DataAccess.GetLogEntriesSince(_sessionStart);
            }
            else if (e.Argument.GetType() == typeof(DateTime))
            {
                DateTime argDate = (DateTime)e.Argument;
                if (argDate.ToShortDateString() == DateTime.Now.ToShortDateString())
                {
                    entryList = MainForm.DataAccess.GetLogEntriesBetween(new DateTime(argDate.Year, argDate.Month, argDate.Day, 0, 0, 0), _sessionStart);
                }
                else
                {
                    entryList = MainForm.DataAccess.GetLogEntriesByDay(argDate);
                }
            }
            e.Result = entryList;
        }

        /// <summary>
        /// Cleared first so the next node check builds a fresh worker.
        /// </summary>
        private void _queryWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _queryWorker = null;
            if (e.Result != null && e.Result.GetType() == typeof(List<SystemNucleusLogEntry>))
            {
                List<SystemNucleusLogEntry> entryList = (List<SystemNucleusLogEntry>)e.Result;
                if (_queryNode != null)
                {
                    // The list cached in the Tag lets a later check add the entries without asking
                    // the database again.
                    _queryNode.Tag = entryList;
                }
                if (entryList.Count > 0)
                {
                    // As for a load, the bound list is changed here, on the UI thread.
                    foreach (SystemNucleusLogEntry entry in entryList)
                    {
                        dataItemList.Add(entry);
                    }
                    FilterAndSort();
                    UpdateSelectedData();
                }
                SetGlobalCursor(Cursors.Default);
            }
        }

         /// <summary>
         /// Check and uncheck of a day node. Nothing happens while DataLoaded is false
         /// (ClearMessagesConfirmed, LoadData(bool)) or during a bulk selection. A checked node
         /// without cached entries starts a query; one with a cached list adds it at once; an
         /// unchecked node removes its entries by date.
         /// </summary>
         private void evtLogNavTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (DataLoaded && !_multiQueryInProgress)
            {
                List<SystemNucleusLogEntry> tempEntryList = null;
                if (e.Node.Checked)
                {
                    // Load/add data is node is checked--if data has not yet been loaded reload the data from the
                    // database for the selected node, otherwise add the data from the tag property to the data store.
                    if (e.Node.Tag == null || e.Node.Tag.GetType() == typeof(DateTime))
                    {
                        // This is run in the background, since the tree view the only control in this window it can be made busy without
                        // interfeering with the user's ability to interact with the application without having to perform any extra 
                        // steps such as displaying a progress/wait animation to the user.
                        InitializeQueryWorker();
                        // While a query is running this check starts nothing, and the node stays
                        // checked without entries.
                        if (!_queryWorker.IsBusy)
                        {
                            SetGlobalCursor(Cursors.WaitCursor);
                            _queryNode = e.Node;
                            // Grid state is saved before entries arrive so the rebind after the
                            // query restores selection and scroll.
                            SaveGridViewState(false);
                            _queryWorker.RunWorkerAsync(e.Node.Tag);
                        }
                        // Returns before UpdateStatusLabel; the status label is not refreshed on
                        // this path.
                        return;
                    }
                    else if (e.Node.Tag.GetType() == typeof(List<SystemNucleusLogEntry>))
                    {
                        tempEntryList = (List<SystemNucleusLogEntry>)e.Node.Tag;
                    }
                    if (tempEntryList != null && tempEntryList.Count > 0)
                    {
                        SetGlobalCursor(Cursors.WaitCursor);
                        foreach (SystemNucleusLogEntry entry in tempEntryList)
                        {
                            dataItemList.Add(entry);
                        }
                        // Saved after the adds but before FilterAndSort and the rebind, which is
                        // when the grid moves.
                        SaveGridViewState(false);
                        FilterAndSort();
                        UpdateSelectedData();
                        SetGlobalCursor(Cursors.Default);
                    }
                }
                else
                {
                    // Remove data for unchecked node.
                    string matchDate = e.Node.Text;
                    // The session node and today's node share a calendar date, so the session
                    // start time decides between them.
                    bool itemsRemoved = false;
                    bool isCurrent = false;
                    bool isToday = false;
                    // For a session that began at 10:00 today, unchecking the session node removes
                    // today's entries from 10:00 on, and unchecking today's node removes those
                    // before 10:00.
                    if (matchDate == SystemNucleusResource.Current)
                    {
                        matchDate = _sessionStart.ToShortDateString();
                        isCurrent = true;
                    }
                    else if (matchDate == DateTime.Today.ToShortDateString())
                    {
                        isToday = true;
                    }
                    // DataSource is the unfiltered list, so entries hidden by the type filter are
                    // removed too.
                    if (dataItemList.DataSource.Count > 0)
                    {
                        SetGlobalCursor(Cursors.WaitCursor);
                        // Dates are compared as short date strings, the same form the node text
                        // uses.
                        for (int ctr = 0; ctr < dataItemList.DataSource.Count; ctr++)
                        {
                            DateTime entryDate = dataItemList.DataSource[ctr].EventTime;
                            if (entryDate.ToShortDateString() == matchDate)
                            {
                                if (!isToday && !isCurrent)
                                {
                                    dataItemList.Remove(dataItemList.DataSource[ctr]);
                                    itemsRemoved = true;
                                    // Removal shifts the next entry into index ctr, so the counter
                                    // steps back to read it.
                                    ctr--;
                                }
                                else if (isCurrent)
                                {
                                    if (entryDate >= _sessionStart)
                                    {
                                        dataItemList.Remove(dataItemList.DataSource[ctr]);
                                        itemsRemoved = true;
                                        ctr--;
                                    }
                                }
                                else
                                {
                                    if (entryDate < _sessionStart)
                                    {
                                        dataItemList.Remove(dataItemList.DataSource[ctr]);
                                        itemsRemoved = true;
                                        ctr--;
                                    }
                                }
                            }
                        }
                        // Without removals the grid keeps its binding and position.
                        if (itemsRemoved)
                        {
                            SaveGridViewState(false);
                            UpdateSelectedData();
                        }
                        SetGlobalCursor(Cursors.Default);
                    }
                }
                // Refreshes the shown and session counts in the status text.
                UpdateStatusLabel();
            }
        }

        /// <summary>
        /// Adds a log entry to the log data grid view.
        /// </summary>
        /// <param name="entry">The SystemNucleusLogEntry object to be added.</param>
        public void AddLogEntry(SystemNucleusLogEntry entry)
        {
            // Before the view is first shown there is no session node; the entry is in the
            // database already, and the session node reads it from there when the view is shown.
            if (!DataShown)
            {
                return;
            }
            SetGlobalCursor(Cursors.WaitCursor);
            // Added to the session node's cached list so unchecking and checking it again keeps
            // the new entry; while the session query runs the Tag is still null and nothing is
            // cached.
            if (evtLogNavTreeView.Nodes["currentLogNode"].Tag != null &&
                                evtLogNavTreeView.Nodes["currentLogNode"].Tag.GetType() == 
                                typeof(List<SystemNucleusLogEntry>))
            {
                ((List<SystemNucleusLogEntry>)evtLogNavTreeView.Nodes["currentLogNode"].Tag).Add(entry);
            }
            // Shown only while the session node is checked; otherwise it stays cached in the Tag
            // only.
            if (evtLogNavTreeView.Nodes["currentLogNode"].Checked)
            {
                dataItemList.Add(entry);
                FilterAndSort();
                UpdateSelectedData();
            }
            SetGlobalCursor(Cursors.Default);
        }

        /// <summary>
        /// Adds a list of log entries to the log data grid view.
        /// </summary>
        /// <param name="entries">List of SystemNucleusLogEntry objects to be added.</param>
        public void AddLogEntries(List<SystemNucleusLogEntry> entries)
        {
            // As in AddLogEntry, entries written before the view is shown are read from the
            // database.
            if (!DataShown)
            {
                return;
            }
            // As in AddLogEntry, the batch joins the session node's cached list when it exists.
            if (evtLogNavTreeView.Nodes["currentLogNode"].Tag != null &&
                                evtLogNavTreeView.Nodes["currentLogNode"].Tag.GetType() ==
                                typeof(List<SystemNucleusLogEntry>))
            {
                ((List<SystemNucleusLogEntry>)evtLogNavTreeView.Nodes["currentLogNode"].Tag).AddRange(entries);
            }
            // The batch is added through a worker that marshals to the UI thread; its completion
            // handler rebinds and resets the cursor.
            if (evtLogNavTreeView.Nodes["currentLogNode"].Checked)
            {
                SetGlobalCursor(Cursors.WaitCursor);
                InitializeAddWorker();
                _addEntriesWorker.RunWorkerAsync(entries);
            }
        }

        private void InitializeAddWorker()
        {
            // A batch that comes while the last one is still being added gets a worker of its own.
            if (_addEntriesWorker == null || _addEntriesWorker.IsBusy)
            {
                _addEntriesWorker = new BackgroundWorker();
                _addEntriesWorker.DoWork += new DoWorkEventHandler(_addEntriesWorker_DoWork);
                _addEntriesWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_addEntriesWorker_RunWorkerCompleted);
            }
        }

        /// <summary>
        /// Shared completion for the add and remove workers: rebinds the grid, disposes the
        /// finished worker and undoes what ShowProgressPanel and the preset handler disabled.
        /// </summary>
        private void _addEntriesWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            UpdateSelectedData();
            if (sender.GetType() == typeof(BackgroundWorker))
            {
                ((BackgroundWorker)sender).Dispose();
            }
            // Ends a bulk selection; harmless when the batch came from AddLogEntries.
            _multiQueryInProgress = false;
            logSelectionBox.Enabled = true;
            if (progress != null && !progress.IsDisposed)
            {
                progress.Dispose();
            }
            filterToolStrip.Enabled = true;
            mainSplitContainer.Panel1.Enabled = true;
            SetGlobalCursor(Cursors.Default);
        }

        /// <summary>
        /// Invoke waits until the UI thread has run the delegate, so the completion handler's
        /// rebind always follows the adds.
        /// </summary>
        private void _addEntriesWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<SystemNucleusLogEntry> entries = (List<SystemNucleusLogEntry>)e.Argument;
            // The grid reads the bound list while it paints, so the list is changed on the UI
            // thread. The main form marshals the call, as this view has no window of its own
            // while it stays auto-hidden.
            MainForm.Invoke(new MethodInvoker(delegate
            {
                foreach (SystemNucleusLogEntry entry in entries)
                {
                    dataItemList.Add(entry);
                }
                FilterAndSort();
            }));
        }

        /// <summary>
        /// Applies the type filter and sorts only when the list's sort differs from the wanted one,
        /// avoiding a resort on every add. An empty list is skipped.
        /// </summary>
        private void FilterAndSort()
        {
            if (dataItemList.DataSource.Count > 0)
            {
                UpdateLogFilter();
                if (dataItemList.SortPropertyName != DataSortPropertyName || dataItemList.SortDirection != DataSortDirection)
                {
                    dataItemList.ApplySort(DataSortPropertyName, DataSortDirection);
                }
            }
        }

        /// <summary>
        /// Worker body for preset removals; the completion handler it shares with adds rebinds the
        /// grid.
        /// </summary>
        private void _removeEntriesWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<SystemNucleusLogEntry> entries = (List<SystemNucleusLogEntry>)e.Argument;
            // As in _addEntriesWorker_DoWork, the list is changed on the UI thread.
            Invoke(new MethodInvoker(delegate
            {
                foreach (SystemNucleusLogEntry entry in entries)
                {
                    dataItemList.Remove(entry);
                }
                FilterAndSort();
            }));
        }

        /// <summary>
        /// Refreshes the view state and status of the log data grid view.
        /// </summary>
        /// <param name="machineChange">Indicates that the data to be loaded uses a different
        /// machine name.</param>
        public override void LoadData(bool machineChange)
        {
            // Reads nothing from the database: it captures the grid state and refreshes the status
            // label. machineChange true resets scroll and selection.
            DataLoaded = false;
            SaveGridViewState(machineChange);
            UpdateStatusLabel();
            DataLoaded = true;
        }

        /// <summary>
        /// Removes log entries that exceeded the retention period.
        /// </summary>
        public void ClearExpiredMessages()
        {
            // Deletes database entries older than the retention period, only when auto clear is
            // on. With 30 days at noon on the 31st, entries before noon on the 1st are deleted.
            if (_autoClear)
            {
                MainForm.DataAccess.DeleteLogEntriesBeforeDate(
                        DateTime.Now.Subtract(
                        new TimeSpan(Convert.ToInt32(_retentionPeriod), 0, 0, 0)));
            }
        }

        private void mainDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored during load or before dataView_Shown, when _selectedItems may not exist yet.
            if (DataLoaded && DataShown)
            {
                _selectedItems.Clear();
                foreach (DataGridViewRow row in mainDataGrid.SelectedRows)
                {
                    _selectedItems.Add((SystemNucleusLogEntry)row.DataBoundItem);
                }
                UpdateSelectedItem();
                // The main form reads SelectedItem and DetailTitle set by UpdateSelectedItem.
                MainForm.UpdateDetailObject(this);
            }
        }


        private void mainDataGrid_ColumnSettingChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Column changes during setup happen before DataShown and do not mark settings as
            // changed.
            if (DataShown)
            {
                UnsavedChanges = true;
            }
        }

        private void mainDataGrid_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            // Only visibility changes matter; they are saved through SaveSettings.
            if (DataShown && e.StateChanged == DataGridViewElementStates.Visible)
            {
                UnsavedChanges = true;
            }
        }

        private void mainDataGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex 0 or more excludes the header row; right-click action values other than
            // these two leave the selection as it is.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.RowIndex >= 0)
            {
                if (MainForm.RightClick == RightClickAction.ClearSelectionAndSelect)
                {
                    mainDataGrid.ClearSelection();
                    mainDataGrid.Rows[e.RowIndex].Selected = true;
                }
                else if (MainForm.RightClick == RightClickAction.AddToSelection)
                {
                    mainDataGrid.Rows[e.RowIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// The grid runs in virtual mode for the icon column only: its image comes from the row's
        /// event type cell. A null type cell makes the unboxing cast throw NullReferenceException,
        /// which is logged and leaves the cell empty.
        /// </summary>
        private void mainDataGrid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridViewRow row = Grid.Rows[e.RowIndex];
            if (e.ColumnIndex == row.Cells["StatusIcon"].ColumnIndex)
            {
                try
                {
                    LogEntryType logType = (LogEntryType)row.Cells["logEventTypeColumn"].Value;
                    e.Value = SystemNucleusLogEntry.GetMessageTypeIcon(logType);
                }
                catch (NullReferenceException ex)
                {
                    Debug.WriteLine("Error setting value for status icon cell. " + ex.Message);
                }
            }
        }

        private void mainDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells have RowIndex -1, so both tests keep header double clicks from opening
            // details.
            if (e.RowIndex >= 0 && e.RowIndex != mainDataGrid.Columns[e.ColumnIndex].HeaderCell.RowIndex)
            {
                MainForm.ShowDetails();
            }
        }

        private void mainDataGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Jumps to the first row whose sorted column text starts with the typed character,
            // ignoring case; with no sorted column the event type column is used, so typing w
            // selects the first Warning row.
            if (char.IsLetterOrDigit(e.KeyChar))
            {
                int colIndex = Grid.Columns["logEventTypeColumn"].Index;
                if (Grid.SortedColumn != null)
                {
                    colIndex = Grid.SortedColumn.Index;
                }
                foreach (DataGridViewRow row in Grid.Rows)
                {
                    if (row.Cells[colIndex].Value != null && row.Cells[colIndex].Value.ToString().ToUpperInvariant().StartsWith(e.KeyChar.ToString().ToUpperInvariant()))
                    {
                        Grid.FirstDisplayedScrollingRowIndex = row.Index;
                        Grid.ClearSelection();
                        Grid.Rows[row.Index].Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the filter with one that reads the current LogEntryFilter; with Information and
        /// Error set, a Warning entry shares no bit and is hidden.
        /// </summary>
        private void UpdateLogFilter()
        {
            if (dataItemList.DataSource.Count > 0)
            {
                dataItemList.ApplyAdvancedFilter(delegate(SystemNucleusLogEntry entry)
                {
                    return ((entry.EntryType & LogEntryFilter) != 0);
                });
                dataItemList.ResetBindings();
            }
        }

        private void dataView_Load(object sender, EventArgs e)
        {
            // Row height is applied again in dataView_Shown once Grid is set.
            RowHeight = Properties.Settings.Default.rowHeight;
        }

        /// <summary>
        /// Order matters: filter, sort defaults and the empty list exist before LoadSettings
        /// rebuilds the tree and checks the session node, and DataShown is set last so AddLogEntry,
        /// AddLogEntries and selection handlers ignore calls until setup ends.
        /// </summary>
        private void dataView_Shown(object sender, EventArgs e)
        {
            LogEntryFilter = LogEntryType.Information | LogEntryType.Warning |
                                LogEntryType.Error | LogEntryType.Success | LogEntryType.Failure;
            DataSortDirection = ListSortDirection.Descending;
            DefaultSortPropertyName = "EventTime";
            DataSortPropertyName = DefaultSortPropertyName;
            _selectedItems = new List<SystemNucleusLogEntry>();
            // A type as DataSource gives the binding a schema before any list is attached.
            dataBindingSource.DataSource = typeof(SystemNucleusLogEntry);
            dataItemList = new BindingListView3<SystemNucleusLogEntry>(
                new List<SystemNucleusLogEntry>());
            dataItemList.ApplySort(DataSortPropertyName, DataSortDirection);
            // Columns are bound by property here because the designer turns off
            // AutoGenerateColumns.
            logCategoryColumn.DataPropertyName = "CategoryString";
            logDateTimeColumn.DataPropertyName = "EventTime";
            logEventTypeColumn.DataPropertyName = "EntryType";
            logMachineColumn.DataPropertyName = "MachineName";
            logMessageColumn.DataPropertyName = "Message";
            logSourceColumn.DataPropertyName = "Source";
            logTimeLoggedColumn.DataPropertyName = "LogTime";
            logUsernameColumn.DataPropertyName = "UserName";
            MainToolStrip = filterToolStrip;
            Grid = mainDataGrid;
            Grid.ContextMenuStrip = gridContextMenu;
            RowHeight = Properties.Settings.Default.rowHeight;
            LoadSettings();
            DataShown = true;
        }

        private void dataView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved here only when this view closes alone, not while the main form is
            // closing.
            if (!MainForm.IsClosing)
            {
                MainForm.SaveConfirmationSettings(DataCategory.SystemNucleusLog);
                if (UnsavedChanges)
                {
                    SaveSettings();
                }
            }
        }

        private void autoSizeColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptimizeColumnWidths(DataGridViewAutoSizeColumnMode.AllCells);
        }

        private void refreshContextMenuItem_Click(object sender, EventArgs e)
        {
            // Only captures grid state and refreshes the status text; no entries are read again.
            LoadData(false);
        }

        private void selectColumnsContextMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.SelectColumns(ViewType);
        }

        private void showToolbarContextMenuItem_Click(object sender, EventArgs e)
        {
            // Hiding the strip raises filterToolStrip_VisibleChanged, which records the choice.
            filterToolStrip.Visible = false;
        }

        private void saveLogToolStripBtn_Click(object sender, EventArgs e)
        {
            if (mainDataGrid.RowCount > 0)
            {
                // Report of the displayed entries; runs only when the grid has rows.
                MainForm.SaveReport(new DataCategory[] { DataCategory.SystemNucleusLog }, "SystemNucleusLog");
            }
        }

        /// <summary>
        /// Clears the grid view only; the database is untouched. With ConfirmClear set, a dialog
        /// asks first and both buttons go through ConfirmClearResponseAction.
        /// </summary>
        private void clearLogToolStripBtn_Click(object sender, EventArgs e)
        {
            if (ConfirmClear)
            {
                string dialogStr = string.Format("{0} {1}",
                    SystemNucleusResource.confirmClearLogView,
                    SystemNucleusResource.confirmContinueMsg);
                _cmdDialog = CommandDialog.Create(
                        dialogStr,
                        SystemNucleusResource.confirmActionTitle,
                        CommandDialogButtons.OkCancel,
                        CommandDialogIcon.Warning,
                        true,
                        this,
                        true);
                _cmdDialog.OkButton.Click += new System.EventHandler(OkButton_Click);
                _cmdDialog.CancelButton.Click += new System.EventHandler(CancelButton_Click);
                _cmdDialog.ShowOptimized();
            }
            else
            {
                ClearMessagesConfirmed();
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            ConfirmClearResponseAction(CommandDialogResult.Cancel);
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            ConfirmClearResponseAction(CommandDialogResult.OK);
        }

        private void ConfirmClearResponseAction(CommandDialogResult response)
        {
            // Guards against a second button event after the dialog was closed.
            if (_cmdDialog != null && !_cmdDialog.IsDisposed)
            {
                ConfirmClear = !_cmdDialog.RememberResponse;
                if (response == CommandDialogResult.OK)
                {
                    ClearMessagesConfirmed();
                }
                // A remembered answer turns confirmation off and is stored through the main form.
                if (_cmdDialog.RememberResponse)
                {
                    MainForm.SaveConfirmationSettings(DataCategory.SystemNucleusLog);
                }
                _cmdDialog.Close();
            }
        }

        /// <summary>
        /// Empties the view but keeps each node's cached Tag, so checking a day again restores it
        /// from memory. DataLoaded is false while nodes are unchecked, so AfterCheck skips its
        /// date-matching removal.
        /// </summary>
        private void ClearMessagesConfirmed()
        {
            DataLoaded = false;
            foreach (TreeNode node in evtLogNavTreeView.Nodes)
            {
                if (node.Checked)    
                {
                    node.Checked = false;
                }
            }
            dataItemList.Clear();
            dataBindingSource.ResetBindings(false);
            DataLoaded = true;
        }

        private void filterToolStrip_ParentChanged(object sender, EventArgs e)
        {
            // The main form decides whether the move counts; only then is the new parent kept and
            // settings marked dirty.
            if (MainForm.ToolStripParentChanged(filterToolStrip, mainToolStripContainer, filterStripParent))
            {
                filterStripParent = filterToolStrip.Parent;
                UnsavedChanges = true;
            }
        }

        private void toolbarDisplayToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to Click; acts only when the clicked item was not already checked. Its Tag
            // holds the style number, for example "2" for images only.
            if (DataLoaded && sender.GetType() == typeof(ToolStripMenuItem) && !((ToolStripMenuItem)sender).Checked)
            {
                ToolStripItemDisplayStyle style = (ToolStripItemDisplayStyle)Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
                MainForm.SetToolStripButtonDisplayStyle(filterToolStrip, style);
                filterLbl.DisplayStyle = style;
                UnsavedChanges = true;
                UpdateFilterContextMenu();
            }
        }

        private void UpdateFilterContextMenu()
        {
            // Checks the menu item matching the buttons' style, one at a time; other styles leave
            // the items as they are.
            switch (successLogFilterBtn.DisplayStyle)
            {
                case ToolStripItemDisplayStyle.Image:
                    imagesOnlyToolStripMenuItem.Checked = true;
                    textImagesToolStripMenuItem.Checked = false;
                    textOnlyToolStripMenuItem.Checked = false;
                    break;
                case ToolStripItemDisplayStyle.ImageAndText:
                    imagesOnlyToolStripMenuItem.Checked = false;
                    textImagesToolStripMenuItem.Checked = true;
                    textOnlyToolStripMenuItem.Checked = false;
                    break;
                case ToolStripItemDisplayStyle.Text:
                    imagesOnlyToolStripMenuItem.Checked = false;
                    textImagesToolStripMenuItem.Checked = false;
                    textOnlyToolStripMenuItem.Checked = true;
                    break;
            }
        }

        private void infoLogFilterBtn_CheckedChanged(object sender, EventArgs e)
        {
            SetGlobalCursor(Cursors.WaitCursor);
            // Each filter button adds or removes its flag, then the filter is reapplied to the
            // list and the grid rebound.
            if (infoLogFilterBtn.Checked)
            {
                LogEntryFilter |= LogEntryType.Information;
            }
            else
            {
                // Subtracting the flag's value takes its bit out of the mask when the bit is set,
                // as it is after the button was checked.
                LogEntryFilter -= (int)LogEntryType.Information;
            }
            UpdateLogFilter();
            dataBindingSource.ResetBindings(false);
            SetGlobalCursor(Cursors.Default);
        }

        private void warnLogFilterBtn_CheckedChanged(object sender, EventArgs e)
        {
            SetGlobalCursor(Cursors.WaitCursor);
            // Same steps as the information button, for warnings.
            if (warnLogFilterBtn.Checked)
            {
                LogEntryFilter |= LogEntryType.Warning;
            }
            else
            {
                LogEntryFilter -= (int)LogEntryType.Warning;
            }
            UpdateLogFilter();
            dataBindingSource.ResetBindings(false);
            SetGlobalCursor(Cursors.Default);
        }

        private void errFilterBtn_CheckedChanged(object sender, EventArgs e)
        {
            SetGlobalCursor(Cursors.WaitCursor);
            // Same steps as the information button, for errors.
            if (errFilterBtn.Checked)
            {
                LogEntryFilter |= LogEntryType.Error;
            }
            else
            {
                LogEntryFilter -= (int)LogEntryType.Error;
            }
            UpdateLogFilter();
            dataBindingSource.ResetBindings(false);
            SetGlobalCursor(Cursors.Default);
        }

        private void successLogFilterBtn_CheckedChanged(object sender, EventArgs e)
        {
            SetGlobalCursor(Cursors.WaitCursor);
            // Same steps as the information button, for success entries.
            if (successLogFilterBtn.Checked)
            {
                LogEntryFilter |= LogEntryType.Success;
            }
            else
            {
                LogEntryFilter -= (int)LogEntryType.Success;
            }
            UpdateLogFilter();
            dataBindingSource.ResetBindings(false);
            SetGlobalCursor(Cursors.Default);
        }

        private void failLogFilterBtn_CheckedChanged(object sender, EventArgs e)
        {
            SetGlobalCursor(Cursors.WaitCursor);
            // Same steps as the information button, for failure entries.
            if (failLogFilterBtn.Checked)
            {
                LogEntryFilter |= LogEntryType.Failure;
            }
            else
            {
                LogEntryFilter -= (int)LogEntryType.Failure;
            }
            UpdateLogFilter();
            dataBindingSource.ResetBindings(false);
            SetGlobalCursor(Cursors.Default);
        }

        private void filterToolStrip_VisibleChanged(object sender, EventArgs e)
        {
            // Ignored during load; afterwards the state is mirrored in the menu and saved with the
            // settings.
            if (DataLoaded)
            {
                ShowMainToolStrip = filterToolStrip.Visible;
                showHideFilterBarToolStripMenuItem.Checked = filterToolStrip.Visible;
                UnsavedChanges = true;
            }
        }

        private void saveSelectedEntriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mainDataGrid.SelectedRows.Count > 0)
            {
                // The trailing true restricts the report to the selected rows.
                MainForm.SaveReport(new DataCategory[] { DataCategory.SystemNucleusLog }, "SystemNucleusLog", true);
            }
        }

        private void saveToolStripSplitButton_ButtonClick(object sender, EventArgs e)
        {
            // The button part only opens the drop-down, so both save choices go through its menu.
            saveToolStripSplitButton.ShowDropDown();
        }

        private void showHideFilterBarToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            filterToolStrip.Visible = showHideFilterBarToolStripMenuItem.Checked;
        }

        private void logClearStartDatePicker_ValueChanged(object sender, EventArgs e)
        {
            // Keeps the end on or after the start: moving the start past the end moves the end to
            // one day after the start; the other handler then finds the order correct and stops.
            if (logClearEndDatePicker.Value < logClearStartDatePicker.Value)
            {
                logClearEndDatePicker.Value = logClearStartDatePicker.Value.AddDays(1);
            }
        }

        private void logClearEndDatePicker_ValueChanged(object sender, EventArgs e)
        {
            // Moving the end before the start moves the start one day earlier than the end.
            if (logClearEndDatePicker.Value < logClearStartDatePicker.Value)
            {
                logClearStartDatePicker.Value = logClearEndDatePicker.Value.Subtract(TimeSpan.FromDays(1));
            }
        }

        private void logClearOperatorBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 (Before) needs one date; index 1 (Between) shows the second date and its
            // label.
            switch (logClearOperatorBox.SelectedIndex)
            {
                case 0:
                    logClearOperatorLbl.Visible = false;
                    logClearEndDatePicker.Visible = false;
                break;
                case 1:
                    logClearOperatorLbl.Visible = true;
                    logClearEndDatePicker.Visible = true;
                break;
            }
        }

        private void logClearBtn_Click(object sender, EventArgs e)
        {
            // Shows the in-panel confirmation and hides the other management controls until OK or
            // Cancel restores them.
            if (logClearOperatorBox.SelectedItem != null)
            {
                kryptonLabel1.Hide();
                flowLayoutPanel1.Hide();
                logRetentionGrp.Hide();
                confirmMessageGrp.ValuesPrimary.Image = Properties.Resources.warning;
                confirmMessageGrp.ValuesPrimary.Heading = SystemNucleusResource.confirmActionTitle;
                confirmMessageGrp.Show();
                errMessageBox.Text = string.Format("{0} {1}", SystemNucleusResource.confirmLogDel, SystemNucleusResource.confirmContinueMsg);
            }
        }

        private void DeleteLogsConfirmed()
        {
            if (logClearOperatorBox.SelectedItem != null)
            {
                // Before deletes everything earlier than midnight of the start date; Between
                // passes both picker values with their times. Each deletion writes an information
                // entry and rebuilds the tree.
                switch ((DateOperators)logClearOperatorBox.SelectedItem)
                {
                    case DateOperators.Before:
                        MainForm.DataAccess.DeleteLogEntriesBeforeDate(logClearStartDatePicker.Value.Date);
                        MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Application, LogEntryType.Information,
                            string.Format(SystemNucleusResource.logMsgLogClearBeforeFmt,
                            logClearStartDatePicker.Value.ToShortDateString()),
                            SystemNucleusResource.logSrcMsgLog);
                        // Rebuilds the tree so deleted days lose their nodes and checked days
                        // reload.
                        ReloadLogs();
                        break;
                    case DateOperators.Between:
                        // Runs only when the start is not after the end; otherwise nothing is
                        // deleted.
                        if (logClearStartDatePicker.Value <= logClearEndDatePicker.Value)
                        {
                            MainForm.DataAccess.DeleteLogEntriesBetweenDates(logClearStartDatePicker.Value, logClearEndDatePicker.Value);
                            MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Application, LogEntryType.Information,
                                string.Format(SystemNucleusResource.logMsgLogClearBetweenFmt,
                                logClearStartDatePicker.Value.ToShortDateString(),
                                logClearEndDatePicker.Value.ToShortDateString()),
                                SystemNucleusResource.logSrcMsgLog);
                            ReloadLogs();
                        }
                        break;
                }
            }
        }

        private void SetGlobalCursor(Cursor displayedCursor)
        {
            this.Cursor = displayedCursor;
            // Only direct child controls are set; the grid sits deeper, so it gets the cursor
            // separately.
            foreach (Control c in Controls)
            {
                c.Cursor = displayedCursor;
            }
            mainDataGrid.Cursor = displayedCursor;
        }

        private void ShowProgressPanel()
        {
            // The toolbar and navigation panel stay disabled until a completion handler enables
            // them.
            filterToolStrip.Enabled = false;
            mainSplitContainer.Panel1.Enabled = false;
            // The panel is reused until a completion handler disposes it, then created again on
            // the next load.
            if (progress == null || progress.IsDisposed)
            {
                progress = new ProgressPanel();
                progress.BackColor = Color.MintCream;
                progress.ShowCancelButton = false;
                mainToolStripContainer.ContentPanel.Controls.Add(progress);
                progress.Dock = DockStyle.Fill;
            }
            progress.ProgressMessage = SystemNucleusResource.progressLogLoad;
            SetGlobalCursor(Cursors.WaitCursor);
            progress.BringToFront();
        }

        private void UpdateSelectedItem()
        {
            // The first selected entry drives the detail pane; the title reads as type, date and
            // time, for example "Error: date time".
            if (_selectedItems != null && _selectedItems.Count > 0)
            {
                SelectedItem = _selectedItems[0];
                DetailTitle = string.Format("{0}: {1} {2}",
                    _selectedItems[0].EntryType,
                    _selectedItems[0].EventTime.ToShortDateString(),
                    _selectedItems[0].EventTime.ToShortTimeString());
            }
            else
            {
                SelectedItem = null;
                DetailTitle = null;
            }
        }

        private void ReloadLogs()
        {
            // Checked days are remembered by node text. A day that survives the rebuild is checked
            // again and reloaded by RestoreViewState.
            SaveViewState();
            PopulateLogList();
            RestoreViewState();
        }

        private void UpdateStatusLabel()
        {
            // The session count comes from the session node's cached list and stays 0 until its
            // query has finished.
            int sessionEntryCount = 0;
            if (evtLogNavTreeView.Nodes[0].Tag != null && evtLogNavTreeView.Nodes[0].Tag.GetType() == typeof(List<SystemNucleusLogEntry>))
            {
                sessionEntryCount = ((List<SystemNucleusLogEntry>)evtLogNavTreeView.Nodes[0].Tag).Count;
            }
            // Four labels and two counts: with 120 rows shown and 8 session entries the text is
            // lblEntries, then labelShown: 120, then lblToday: 8.
            StatusText = string.Format("{4} - {2}: {0} | {3}: {1}",
                mainDataGrid.RowCount,
                sessionEntryCount,
                SystemNucleusResource.labelShown,
                SystemNucleusResource.lblToday,
                SystemNucleusResource.lblEntries);
            // The main status bar shows only the active view's text.
            if (MainForm.ActiveMainView == this)
            {
                MainForm.StatusLabel = StatusText;
            }
        }

        private void logRetentionLbl_CheckedChanged(object sender, EventArgs e)
        {
            // Ignores the set made by LoadSettings; afterwards the box follows the check box and
            // settings are marked dirty.
            if (SettingsLoaded)
            {
                logRetentionNumericUpDown.Enabled = logRetentionLbl.Checked;
                _autoClear = logRetentionLbl.Checked;
                UnsavedChanges = true;
            }
        }

        private void logRetentionNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Ignores the set made by LoadSettings; afterwards the value is kept for SaveSettings
            // and ClearExpiredMessages.
            if (SettingsLoaded)
            {
                _retentionPeriod = logRetentionNumericUpDown.Value;
                UnsavedChanges = true;
            }
        }

        private void confirmMessageOkBtn_Click(object sender, EventArgs e)
        {
            // Deletes, then hides the confirmation and shows the management controls again.
            DeleteLogsConfirmed();
            confirmMessageGrp.Hide();
            kryptonLabel1.Show();
            flowLayoutPanel1.Show();
            logRetentionGrp.Show();
        }

        private void confirmMessageCancelBtn_Click(object sender, EventArgs e)
        {
            confirmMessageGrp.Hide();
            kryptonLabel1.Show();
            flowLayoutPanel1.Show();
            logRetentionGrp.Show();
        }

        private void logMgmtGrp_CollapsedChanged(object sender, EventArgs e)
        {
            // Kept for SaveSettings as field 7.
            _logMgmtCollapsed = logMgmtGrp.Collapsed;
        }

        /// <summary>
        /// Toggles the data tasks navigation panel visibility.
        /// </summary>
        public void ToggleNavigationVisibility()
        {
            // Collapsing lowers the minimum size first, so a distance of 1 is not below it;
            // expanding sets the distance first, then raises the minimum to 120. With a width of
            // 140 the splitter goes 140, 1, 140.
            if (mainSplitContainer.SplitterDistance > 1)
            {
                mainSplitContainer.Panel1MinSize = 1;
                mainSplitContainer.SplitterDistance = 1;
                _splitterDistance = 1;
                _navPanelCollapsed = true;
            }
            else
            {
                mainSplitContainer.SplitterDistance = _navPanelWidth;
                _splitterDistance = _navPanelWidth;
                mainSplitContainer.Panel1MinSize = 120;
                _navPanelCollapsed = false;
            }
            navPanelBtn.Checked = !_navPanelCollapsed;
            showHideNavigationMenuItem.Checked = !_navPanelCollapsed;
        }

        private void navPanelBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when the button state disagrees with the panel, so the Checked sets at the
            // end of ToggleNavigationVisibility do not toggle again.
            if (SettingsLoaded && navPanelBtn.Checked == _navPanelCollapsed)
            {
                ToggleNavigationVisibility();
            }
        }

        private void logSelectionBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disabled until the selection settles; every path below or a completion handler
            // enables it again.
            logSelectionBox.Enabled = false;
            bool showProgressPanel = false;
            _selectionBoundaryDate = default(DateTime);
            switch (logSelectionBox.SelectedIndex)
            {
                // Index 0 clears the view and checks only the session node, which starts its
                // query.
                case 0:
                    ClearMessagesConfirmed();
                    evtLogNavTreeView.Nodes[0].Checked = true;
                break;
                case 1:
                    ClearMessagesConfirmed();
                    // Today's boundary is midnight, so the date tests below take only nodes dated
                    // after it.
                    _selectionBoundaryDate = DateTime.Now.Date;
                break;
                case 2:
                    // Seven days back from now including the time; a node dated at midnight of the
                    // boundary day falls before it, so days from the next day on are taken.
                    _selectionBoundaryDate = DateTime.Now.Subtract(new TimeSpan(7,0,0,0));
                break;
                case 3:
                    _selectionBoundaryDate = DateTime.Now.Subtract(new TimeSpan(30, 0, 0, 0));
                    showProgressPanel = true;
                break;
                case 4:
                    // The last node's date less one day, so that node and every later-dated node
                    // pass the strictly-after test.
                    string lastNode = evtLogNavTreeView.Nodes[evtLogNavTreeView.Nodes.Count - 1].Text;
                    _selectionBoundaryDate = Convert.ToDateTime(lastNode);
                    _selectionBoundaryDate = _selectionBoundaryDate.Subtract(new TimeSpan(24, 0, 0));
                    showProgressPanel = true;
                break;
                case 5:
                    ClearMessagesConfirmed();
                break;
            }
            // Only indexes 1 to 4 set a boundary; 0 and 5 have already done their work.
            if (_selectionBoundaryDate != default(DateTime))
            {
                if (!evtLogNavTreeView.Nodes[0].Checked)
                {
                    // Checked before the flag is set, so AfterCheck loads the session node as
                    // usual.
                    evtLogNavTreeView.Nodes[0].Checked = true;
                }
                List<DateTime> logLoadList = new List<DateTime>();
                List<SystemNucleusLogEntry> addList = new List<SystemNucleusLogEntry>();
                List<SystemNucleusLogEntry> removeList = new List<SystemNucleusLogEntry>();
                // From here node checks only record state; entries move in the batch below.
                _multiQueryInProgress = true;
                foreach (TreeNode node in evtLogNavTreeView.Nodes)
                {
                    if (node.Text != SystemNucleusResource.Current)
                    {
                        bool addNode = false;
                        // A node not yet loaded goes to the database load when after the boundary;
                        // the completion handler checks it later.
                        if (node.Tag.GetType() == typeof(DateTime))
                        {
                            DateTime nodeDate = (DateTime)node.Tag;
                            if (nodeDate.CompareTo(_selectionBoundaryDate) > 0)
                            {
                                logLoadList.Add((DateTime)node.Tag);
                            }
                        }
                        else if (node.Tag.GetType() == typeof(List<SystemNucleusLogEntry>))
                        {
                            List<SystemNucleusLogEntry> data = (List<SystemNucleusLogEntry>)node.Tag;
                            // A cached day is dated by its first entry's EventTime.
                            DateTime nodeDate = data[0].EventTime;
                            if (nodeDate.Date.CompareTo(_selectionBoundaryDate) > 0)
                            {
                                addNode = true;
                            }
                        }
                        if (addNode)
                        {
                            // A cached day already checked is already shown, so only unchecked
                            // ones contribute entries.
                            if (!node.Checked)
                            {
                                addList.AddRange((List<SystemNucleusLogEntry>)node.Tag);
                                node.Checked = true;
                            }
                        }
                        else if (node.Checked)
                        {
                            removeList.AddRange((List<SystemNucleusLogEntry>)node.Tag);
                            node.Checked = false;
                        }
                    }
                }
                if (logLoadList.Count > 0)
                {
                    // Entries from days already cached go along with the database load.
                    // loadWorker_DoWork adds the newly read days to _entryLoadList, and its
                    // completion handler appends the list to the view.
                    _entryLoadList = addList;
                    // The combined work runs in one load, whose completion clears the flag and
                    // re-enables the box.
                    LoadData(logLoadList);
                }
                else if (addList.Count > 0)
                {
                    // A fresh worker per batch; the shared completion handler disposes it.
                    BackgroundWorker tmpWorker = new BackgroundWorker();
                    tmpWorker.DoWork += new DoWorkEventHandler(_addEntriesWorker_DoWork);
                    tmpWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_addEntriesWorker_RunWorkerCompleted);
                    // Progress panel only for the 30-day and all-days presets; shorter ones show
                    // just a wait cursor.
                    if (showProgressPanel)
                    {
                        ShowProgressPanel();
                    }
                    else
                    {
                        SetGlobalCursor(Cursors.WaitCursor);
                    }
                    tmpWorker.RunWorkerAsync(addList);
                }
                else if (removeList.Count > 0)
                {
                    BackgroundWorker tmpWorker = new BackgroundWorker();
                    tmpWorker.DoWork += new DoWorkEventHandler(_removeEntriesWorker_DoWork);
                    // Removal uses the add completion handler, which rebinds and clears the flag
                    // the same way.
                    tmpWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_addEntriesWorker_RunWorkerCompleted);
                    if (showProgressPanel)
                    {
                        ShowProgressPanel();
                    }
                    else
                    {
                        SetGlobalCursor(Cursors.WaitCursor);
                    }
                    tmpWorker.RunWorkerAsync(removeList);
                }
                else
                {
                    // Nothing to change, so the flag and box are reset here as no handler will
                    // run.
                    _multiQueryInProgress = false;
                    logSelectionBox.Enabled = true;
                }
            }
            else
            {
                logSelectionBox.Enabled = true;
            }
        }

        private void showHideNavigationMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard as navPanelBtn_CheckedChanged, so programmatic sets do not toggle the
            // panel.
            if (SettingsLoaded && showHideNavigationMenuItem.Checked == _navPanelCollapsed)
            {
                ToggleNavigationVisibility();
            }
        }

        private void mainSplitContainer_DoubleClick(object sender, EventArgs e)
        {
            ToggleNavigationVisibility();
        }

        private void mainSplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // While collapsed, any drag is undone and the splitter returns to 1.
            if (_splitterDistance == 1)
            {
                mainSplitContainer.SplitterDistance = _splitterDistance;
            }
            // Positions of 20 or less are not remembered, so dragging near the edge keeps the
            // earlier width for the next expand.
            if (mainSplitContainer.SplitterDistance > 20)
            {
                _navPanelWidth = mainSplitContainer.SplitterDistance;
            }
        }

        /// <summary>
        /// Handling the event keeps the grid from showing its default error dialog; the errors are
        /// dropped.
        /// </summary>
        private void mainDataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void mainDataGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Every rebind ends by restoring the saved selection and scroll position.
            RestoreGridViewState();
        }

        private void mainDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicking the sorted column flips direction; another column becomes the sort key with
            // the current direction kept. Columns without a property, such as the icon column,
            // fall back to EventTime.
            string sortString = mainDataGrid.Columns[e.ColumnIndex].DataPropertyName;
            if (DataSortPropertyName == sortString)
            {
                if (DataSortDirection == System.ComponentModel.ListSortDirection.Ascending)
                {
                    DataSortDirection = System.ComponentModel.ListSortDirection.Descending;
                }
                else
                {
                    DataSortDirection = System.ComponentModel.ListSortDirection.Ascending;
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(sortString))
                {
                    DataSortPropertyName = sortString;
                }
                else
                {
                    DataSortPropertyName = DefaultSortPropertyName;
                }
            }
            // State is saved before the sort and restored after it, so the same entries stay
            // selected in their new rows.
            SaveGridViewState(false);
            dataItemList.ApplySort(DataSortPropertyName, DataSortDirection);
            dataBindingSource.ResetBindings(false);
            ApplySortToGrid();
            RestoreGridViewState();
        }
        #endregion Methods

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components when disposing managed resources, then the base
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NucleusLogView));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.mainToolStripContainer = new ToolStripContainer();
            this.mainDataGrid = new DataGridView();
            this.StatusIcon = new DataGridViewImageColumn();
            this.logDateTimeColumn = new DataGridViewTextBoxColumn();
            this.logTimeLoggedColumn = new DataGridViewTextBoxColumn();
            this.logEventTypeColumn = new DataGridViewTextBoxColumn();
            this.logCategoryColumn = new DataGridViewTextBoxColumn();
            this.logSourceColumn = new DataGridViewTextBoxColumn();
            this.logUsernameColumn = new DataGridViewTextBoxColumn();
            this.logMachineColumn = new DataGridViewTextBoxColumn();
            this.logMessageColumn = new DataGridViewTextBoxColumn();
            this.gridContextMenu = new ContextMenuStrip(this.components);
            this.refreshContextMenuItem = new ToolStripMenuItem();
            this.clearMessagesToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.showHideNavigationMenuItem = new ToolStripMenuItem();
            this.showHideFilterBarToolStripMenuItem = new ToolStripMenuItem();
            this.autoSizeColumnsToolStripMenuItem = new ToolStripMenuItem();
            this.selectColumnsContextMenuItem = new ToolStripMenuItem();
            this.dataBindingSource = new BindingSource(this.components);
            this.filterToolStrip = new BindingNavigator(this.components);
            this.filterBarContextMenu = new ContextMenuStrip(this.components);
            this.textImagesToolStripMenuItem = new ToolStripMenuItem();
            this.textOnlyToolStripMenuItem = new ToolStripMenuItem();
            this.imagesOnlyToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.showToolbarContextMenuItem = new ToolStripMenuItem();
            this.navPanelBtn = new ToolStripButton();
            this.saveToolStripSplitButton = new ToolStripSplitButton();
            this.saveDisplayedEntryDataToolStripMenuItem = new ToolStripMenuItem();
            this.saveSelectedEntriesToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.clearLogToolStripBtn = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.filterLbl = new ToolStripLabel();
            this.infoLogFilterBtn = new ToolStripButton();
            this.warnLogFilterBtn = new ToolStripButton();
            this.errFilterBtn = new ToolStripButton();
            this.successLogFilterBtn = new ToolStripButton();
            this.failLogFilterBtn = new ToolStripButton();
            this.logMgmtGrp = new KryptonHeaderGroup();
            this.logMgmtToggleBtn = new ButtonSpecHeaderGroup();
            this.confirmMessageGrp = new KryptonHeaderGroup();
            this.confirmMessageCancelBtn = new KryptonButton();
            this.confirmMessageOkBtn = new KryptonButton();
            this.errMessageBox = new KryptonTextBox();
            this.logRetentionGrp = new KryptonGroupBox();
            this.logRetentionUnitLbl = new KryptonLabel();
            this.logRetentionLbl = new KryptonCheckBox();
            this.logRetentionNumericUpDown = new KryptonNumericUpDown();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.logClearOperatorBox = new KryptonComboBox();
            this.logClearStartDatePicker = new KryptonDateTimePicker();
            this.logClearOperatorLbl = new KryptonLabel();
            this.logClearEndDatePicker = new KryptonDateTimePicker();
            this.logClearBtn = new KryptonButton();
            this.kryptonLabel1 = new KryptonLabel();
            this.mainSplitContainer = new KryptonSplitContainer();
            this.kryptonPanel1 = new KryptonPanel();
            this.evtLogNavTreeView = new TreeView();
            this.toolStrip1 = new ToolStrip();
            this.logSelectionBox = new ToolStripComboBox();
            this.toolStripLabel1 = new ToolStripLabel();
            this.mainToolStripContainer.ContentPanel.SuspendLayout();
            this.mainToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.mainToolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterToolStrip)).BeginInit();
            this.filterToolStrip.SuspendLayout();
            this.filterBarContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logMgmtGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logMgmtGrp.Panel)).BeginInit();
            this.logMgmtGrp.Panel.SuspendLayout();
            this.logMgmtGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.confirmMessageGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.confirmMessageGrp.Panel)).BeginInit();
            this.confirmMessageGrp.Panel.SuspendLayout();
            this.confirmMessageGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logRetentionGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logRetentionGrp.Panel)).BeginInit();
            this.logRetentionGrp.Panel.SuspendLayout();
            this.logRetentionGrp.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logClearOperatorBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer.Panel1)).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer.Panel2)).BeginInit();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainToolStripContainer
            // 
            this.mainToolStripContainer.ContentPanel.Controls.Add(this.mainDataGrid);
            resources.ApplyResources(this.mainToolStripContainer.ContentPanel, "mainToolStripContainer.ContentPanel");
            resources.ApplyResources(this.mainToolStripContainer, "mainToolStripContainer");
            this.mainToolStripContainer.Name = "mainToolStripContainer";
            this.mainToolStripContainer.TopToolStripPanel.Controls.Add(this.filterToolStrip);
            // 
            // mainDataGrid
            // 
            this.mainDataGrid.AllowUserToAddRows = false;
            this.mainDataGrid.AllowUserToDeleteRows = false;
            this.mainDataGrid.AllowUserToOrderColumns = true;
            this.mainDataGrid.AutoGenerateColumns = false;
            this.mainDataGrid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.mainDataGrid.BackgroundColor = Color.White;
            this.mainDataGrid.BorderStyle = BorderStyle.None;
            this.mainDataGrid.CellBorderStyle = DataGridViewCellBorderStyle.None;
            resources.ApplyResources(this.mainDataGrid, "mainDataGrid");
            this.mainDataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.mainDataGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.StatusIcon,
            this.logDateTimeColumn,
            this.logTimeLoggedColumn,
            this.logEventTypeColumn,
            this.logCategoryColumn,
            this.logSourceColumn,
            this.logUsernameColumn,
            this.logMachineColumn,
            this.logMessageColumn});
            this.mainDataGrid.ContextMenuStrip = this.gridContextMenu;
            this.mainDataGrid.DataSource = this.dataBindingSource;
            this.mainDataGrid.EnableHeadersVisualStyles = false;
            this.mainDataGrid.Name = "mainDataGrid";
            this.mainDataGrid.RowHeadersVisible = false;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.mainDataGrid.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.mainDataGrid.RowTemplate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            this.mainDataGrid.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            this.mainDataGrid.RowTemplate.Height = 18;
            this.mainDataGrid.RowTemplate.ReadOnly = true;
            this.mainDataGrid.RowTemplate.Resizable = DataGridViewTriState.True;
            this.mainDataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.mainDataGrid.ShowCellErrors = false;
            this.mainDataGrid.ShowCellToolTips = false;
            this.mainDataGrid.ShowEditingIcon = false;
            this.mainDataGrid.ShowRowErrors = false;
            this.mainDataGrid.VirtualMode = true;
            this.mainDataGrid.CellDoubleClick += new DataGridViewCellEventHandler(this.mainDataGrid_CellDoubleClick);
            this.mainDataGrid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.mainDataGrid_ColumnHeaderMouseClick);
            this.mainDataGrid.CellMouseDown += new DataGridViewCellMouseEventHandler(this.mainDataGrid_CellMouseDown);
            this.mainDataGrid.CellValueNeeded += new DataGridViewCellValueEventHandler(this.mainDataGrid_CellValueNeeded);
            this.mainDataGrid.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.ColumnStateChanged += new DataGridViewColumnStateChangedEventHandler(this.mainDataGrid_ColumnStateChanged);
            this.mainDataGrid.DataError += new DataGridViewDataErrorEventHandler(this.mainDataGrid_DataError);
            this.mainDataGrid.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.mainDataGrid_DataBindingComplete);
            this.mainDataGrid.KeyPress += new KeyPressEventHandler(this.mainDataGrid_KeyPress);
            this.mainDataGrid.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.SelectionChanged += new System.EventHandler(this.mainDataGrid_SelectionChanged);
            this.mainDataGrid.ColumnAdded += new DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.ColumnRemoved += new DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            // 
            // StatusIcon
            // 
            resources.ApplyResources(this.StatusIcon, "StatusIcon");
            this.StatusIcon.Name = "StatusIcon";
            this.StatusIcon.ReadOnly = true;
            this.StatusIcon.Resizable = DataGridViewTriState.False;
            // 
            // logDateTimeColumn
            // 
            dataGridViewCellStyle2.Format = "G";
            dataGridViewCellStyle2.NullValue = null;
            this.logDateTimeColumn.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.logDateTimeColumn, "logDateTimeColumn");
            this.logDateTimeColumn.Name = "logDateTimeColumn";
            this.logDateTimeColumn.ReadOnly = true;
            this.logDateTimeColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // logTimeLoggedColumn
            // 
            dataGridViewCellStyle3.Format = "G";
            this.logTimeLoggedColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.logTimeLoggedColumn, "logTimeLoggedColumn");
            this.logTimeLoggedColumn.Name = "logTimeLoggedColumn";
            this.logTimeLoggedColumn.ReadOnly = true;
            this.logTimeLoggedColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // logEventTypeColumn
            // 
            resources.ApplyResources(this.logEventTypeColumn, "logEventTypeColumn");
            this.logEventTypeColumn.Name = "logEventTypeColumn";
            this.logEventTypeColumn.ReadOnly = true;
            this.logEventTypeColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // logCategoryColumn
            // 
            resources.ApplyResources(this.logCategoryColumn, "logCategoryColumn");
            this.logCategoryColumn.Name = "logCategoryColumn";
            this.logCategoryColumn.ReadOnly = true;
            this.logCategoryColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // logSourceColumn
            // 
            resources.ApplyResources(this.logSourceColumn, "logSourceColumn");
            this.logSourceColumn.Name = "logSourceColumn";
            this.logSourceColumn.ReadOnly = true;
            this.logSourceColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // logUsernameColumn
            // 
            resources.ApplyResources(this.logUsernameColumn, "logUsernameColumn");
            this.logUsernameColumn.Name = "logUsernameColumn";
            this.logUsernameColumn.ReadOnly = true;
            this.logUsernameColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // logMachineColumn
            // 
            resources.ApplyResources(this.logMachineColumn, "logMachineColumn");
            this.logMachineColumn.Name = "logMachineColumn";
            this.logMachineColumn.ReadOnly = true;
            this.logMachineColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // logMessageColumn
            // 
            resources.ApplyResources(this.logMessageColumn, "logMessageColumn");
            this.logMessageColumn.Name = "logMessageColumn";
            this.logMessageColumn.ReadOnly = true;
            this.logMessageColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // gridContextMenu
            // 
            resources.ApplyResources(this.gridContextMenu, "gridContextMenu");
            this.gridContextMenu.Items.AddRange(new ToolStripItem[] {
            this.refreshContextMenuItem,
            this.clearMessagesToolStripMenuItem,
            this.toolStripSeparator1,
            this.showHideNavigationMenuItem,
            this.showHideFilterBarToolStripMenuItem,
            this.autoSizeColumnsToolStripMenuItem,
            this.selectColumnsContextMenuItem});
            this.gridContextMenu.Name = "processContextMenu";
            // 
            // refreshContextMenuItem
            // 
            this.refreshContextMenuItem.Image = Properties.Resources.refresh;
            this.refreshContextMenuItem.Name = "refreshContextMenuItem";
            resources.ApplyResources(this.refreshContextMenuItem, "refreshContextMenuItem");
            this.refreshContextMenuItem.Click += new System.EventHandler(this.refreshContextMenuItem_Click);
            // 
            // clearMessagesToolStripMenuItem
            // 
            this.clearMessagesToolStripMenuItem.Image = Properties.Resources.broom;
            this.clearMessagesToolStripMenuItem.Name = "clearMessagesToolStripMenuItem";
            resources.ApplyResources(this.clearMessagesToolStripMenuItem, "clearMessagesToolStripMenuItem");
            this.clearMessagesToolStripMenuItem.Click += new System.EventHandler(this.clearLogToolStripBtn_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // showHideNavigationMenuItem
            // 
            this.showHideNavigationMenuItem.CheckOnClick = true;
            this.showHideNavigationMenuItem.Name = "showHideNavigationMenuItem";
            resources.ApplyResources(this.showHideNavigationMenuItem, "showHideNavigationMenuItem");
            this.showHideNavigationMenuItem.CheckedChanged += new System.EventHandler(this.showHideNavigationMenuItem_CheckedChanged);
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
            this.autoSizeColumnsToolStripMenuItem.Image = Properties.Resources.layout_3;
            this.autoSizeColumnsToolStripMenuItem.Name = "autoSizeColumnsToolStripMenuItem";
            resources.ApplyResources(this.autoSizeColumnsToolStripMenuItem, "autoSizeColumnsToolStripMenuItem");
            this.autoSizeColumnsToolStripMenuItem.Click += new System.EventHandler(this.autoSizeColumnsToolStripMenuItem_Click);
            // 
            // selectColumnsContextMenuItem
            // 
            this.selectColumnsContextMenuItem.Image = Properties.Resources.columns;
            this.selectColumnsContextMenuItem.Name = "selectColumnsContextMenuItem";
            resources.ApplyResources(this.selectColumnsContextMenuItem, "selectColumnsContextMenuItem");
            this.selectColumnsContextMenuItem.Click += new System.EventHandler(this.selectColumnsContextMenuItem_Click);
            // 
            // filterToolStrip
            // 
            this.filterToolStrip.AddNewItem = null;
            this.filterToolStrip.BindingSource = this.dataBindingSource;
            this.filterToolStrip.ContextMenuStrip = this.filterBarContextMenu;
            this.filterToolStrip.CountItem = null;
            this.filterToolStrip.DeleteItem = null;
            resources.ApplyResources(this.filterToolStrip, "filterToolStrip");
            this.filterToolStrip.Items.AddRange(new ToolStripItem[] {
            this.navPanelBtn,
            this.saveToolStripSplitButton,
            this.toolStripSeparator3,
            this.clearLogToolStripBtn,
            this.toolStripSeparator2,
            this.filterLbl,
            this.infoLogFilterBtn,
            this.warnLogFilterBtn,
            this.errFilterBtn,
            this.successLogFilterBtn,
            this.failLogFilterBtn});
            this.filterToolStrip.MoveFirstItem = null;
            this.filterToolStrip.MoveLastItem = null;
            this.filterToolStrip.MoveNextItem = null;
            this.filterToolStrip.MovePreviousItem = null;
            this.filterToolStrip.Name = "filterToolStrip";
            this.filterToolStrip.PositionItem = null;
            this.filterToolStrip.Stretch = true;
            this.filterToolStrip.VisibleChanged += new System.EventHandler(this.filterToolStrip_VisibleChanged);
            this.filterToolStrip.ParentChanged += new System.EventHandler(this.filterToolStrip_ParentChanged);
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
            // navPanelBtn
            // 
            this.navPanelBtn.CheckOnClick = true;
            this.navPanelBtn.Image = Properties.Resources.application_side_contract;
            resources.ApplyResources(this.navPanelBtn, "navPanelBtn");
            this.navPanelBtn.Name = "navPanelBtn";
            this.navPanelBtn.CheckedChanged += new System.EventHandler(this.navPanelBtn_CheckedChanged);
            // 
            // saveToolStripSplitButton
            // 
            this.saveToolStripSplitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.saveToolStripSplitButton.DropDownItems.AddRange(new ToolStripItem[] {
            this.saveDisplayedEntryDataToolStripMenuItem,
            this.saveSelectedEntriesToolStripMenuItem});
            this.saveToolStripSplitButton.Image = Properties.Resources.table_save;
            resources.ApplyResources(this.saveToolStripSplitButton, "saveToolStripSplitButton");
            this.saveToolStripSplitButton.Name = "saveToolStripSplitButton";
            this.saveToolStripSplitButton.ButtonClick += new System.EventHandler(this.saveToolStripSplitButton_ButtonClick);
            // 
            // saveDisplayedEntryDataToolStripMenuItem
            // 
            this.saveDisplayedEntryDataToolStripMenuItem.Name = "saveDisplayedEntryDataToolStripMenuItem";
            resources.ApplyResources(this.saveDisplayedEntryDataToolStripMenuItem, "saveDisplayedEntryDataToolStripMenuItem");
            this.saveDisplayedEntryDataToolStripMenuItem.Click += new System.EventHandler(this.saveLogToolStripBtn_Click);
            // 
            // saveSelectedEntriesToolStripMenuItem
            // 
            this.saveSelectedEntriesToolStripMenuItem.Name = "saveSelectedEntriesToolStripMenuItem";
            resources.ApplyResources(this.saveSelectedEntriesToolStripMenuItem, "saveSelectedEntriesToolStripMenuItem");
            this.saveSelectedEntriesToolStripMenuItem.Click += new System.EventHandler(this.saveSelectedEntriesToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // clearLogToolStripBtn
            // 
            this.clearLogToolStripBtn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.clearLogToolStripBtn, "clearLogToolStripBtn");
            this.clearLogToolStripBtn.Image = Properties.Resources.broom;
            this.clearLogToolStripBtn.Name = "clearLogToolStripBtn";
            this.clearLogToolStripBtn.Click += new System.EventHandler(this.clearLogToolStripBtn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // filterLbl
            // 
            resources.ApplyResources(this.filterLbl, "filterLbl");
            this.filterLbl.Image = Properties.Resources.filter;
            this.filterLbl.Name = "filterLbl";
            // 
            // infoLogFilterBtn
            // 
            this.infoLogFilterBtn.Checked = true;
            this.infoLogFilterBtn.CheckOnClick = true;
            this.infoLogFilterBtn.CheckState = CheckState.Checked;
            resources.ApplyResources(this.infoLogFilterBtn, "infoLogFilterBtn");
            this.infoLogFilterBtn.Image = Properties.Resources.information;
            this.infoLogFilterBtn.Margin = new System.Windows.Forms.Padding(1);
            this.infoLogFilterBtn.Name = "infoLogFilterBtn";
            this.infoLogFilterBtn.CheckedChanged += new System.EventHandler(this.infoLogFilterBtn_CheckedChanged);
            // 
            // warnLogFilterBtn
            // 
            this.warnLogFilterBtn.Checked = true;
            this.warnLogFilterBtn.CheckOnClick = true;
            this.warnLogFilterBtn.CheckState = CheckState.Checked;
            resources.ApplyResources(this.warnLogFilterBtn, "warnLogFilterBtn");
            this.warnLogFilterBtn.Image = Properties.Resources.warning;
            this.warnLogFilterBtn.Margin = new System.Windows.Forms.Padding(1);
            this.warnLogFilterBtn.Name = "warnLogFilterBtn";
            this.warnLogFilterBtn.CheckedChanged += new System.EventHandler(this.warnLogFilterBtn_CheckedChanged);
            // 
            // errFilterBtn
            // 
            this.errFilterBtn.Checked = true;
            this.errFilterBtn.CheckOnClick = true;
            this.errFilterBtn.CheckState = CheckState.Checked;
            resources.ApplyResources(this.errFilterBtn, "errFilterBtn");
            this.errFilterBtn.Image = Properties.Resources.cross_circle;
            this.errFilterBtn.Margin = new System.Windows.Forms.Padding(1);
            this.errFilterBtn.Name = "errFilterBtn";
            this.errFilterBtn.CheckedChanged += new System.EventHandler(this.errFilterBtn_CheckedChanged);
            // 
            // successLogFilterBtn
            // 
            this.successLogFilterBtn.Checked = true;
            this.successLogFilterBtn.CheckOnClick = true;
            this.successLogFilterBtn.CheckState = CheckState.Checked;
            resources.ApplyResources(this.successLogFilterBtn, "successLogFilterBtn");
            this.successLogFilterBtn.Image = Properties.Resources.key16;
            this.successLogFilterBtn.Margin = new System.Windows.Forms.Padding(1);
            this.successLogFilterBtn.Name = "successLogFilterBtn";
            this.successLogFilterBtn.CheckedChanged += new System.EventHandler(this.successLogFilterBtn_CheckedChanged);
            // 
            // failLogFilterBtn
            // 
            this.failLogFilterBtn.Checked = true;
            this.failLogFilterBtn.CheckOnClick = true;
            this.failLogFilterBtn.CheckState = CheckState.Checked;
            resources.ApplyResources(this.failLogFilterBtn, "failLogFilterBtn");
            this.failLogFilterBtn.Image = Properties.Resources._lock;
            this.failLogFilterBtn.Margin = new System.Windows.Forms.Padding(1);
            this.failLogFilterBtn.Name = "failLogFilterBtn";
            this.failLogFilterBtn.CheckedChanged += new System.EventHandler(this.failLogFilterBtn_CheckedChanged);
            // 
            // logMgmtGrp
            // 
            resources.ApplyResources(this.logMgmtGrp, "logMgmtGrp");
            this.logMgmtGrp.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] {
            this.logMgmtToggleBtn});
            this.logMgmtGrp.Collapsed = true;
            this.logMgmtGrp.HeaderStylePrimary = HeaderStyle.Secondary;
            this.logMgmtGrp.HeaderVisibleSecondary = false;
            this.logMgmtGrp.Name = "logMgmtGrp";
            this.logMgmtGrp.Panel.Controls.Add(this.confirmMessageGrp);
            this.logMgmtGrp.Panel.Controls.Add(this.logRetentionGrp);
            this.logMgmtGrp.Panel.Controls.Add(this.flowLayoutPanel1);
            this.logMgmtGrp.Panel.Controls.Add(this.kryptonLabel1);
            resources.ApplyResources(this.logMgmtGrp.Panel, "logMgmtGrp.Panel");
            this.logMgmtGrp.ValuesPrimary.Heading = resources.GetString("logMgmtGrp.ValuesPrimary.Heading");
            this.logMgmtGrp.ValuesPrimary.Image = null;
            this.logMgmtGrp.CollapsedChanged += new System.EventHandler(this.logMgmtGrp_CollapsedChanged);
            // 
            // logMgmtToggleBtn
            // 
            resources.ApplyResources(this.logMgmtToggleBtn, "logMgmtToggleBtn");
            this.logMgmtToggleBtn.UniqueName = "43FA7DC5E5C4401EBCA4D338BFF81416";
            // 
            // confirmMessageGrp
            // 
            resources.ApplyResources(this.confirmMessageGrp, "confirmMessageGrp");
            this.confirmMessageGrp.HeaderStylePrimary = HeaderStyle.Secondary;
            this.confirmMessageGrp.HeaderVisibleSecondary = false;
            this.confirmMessageGrp.Name = "confirmMessageGrp";
            this.confirmMessageGrp.Panel.Controls.Add(this.confirmMessageCancelBtn);
            this.confirmMessageGrp.Panel.Controls.Add(this.confirmMessageOkBtn);
            this.confirmMessageGrp.Panel.Controls.Add(this.errMessageBox);
            this.confirmMessageGrp.ValuesPrimary.Heading = resources.GetString("confirmMessageGrp.ValuesPrimary.Heading");
            this.confirmMessageGrp.ValuesPrimary.Image = Properties.Resources.warning;
            // 
            // confirmMessageCancelBtn
            // 
            resources.ApplyResources(this.confirmMessageCancelBtn, "confirmMessageCancelBtn");
            this.confirmMessageCancelBtn.Name = "confirmMessageCancelBtn";
            this.confirmMessageCancelBtn.Tag = "0";
            this.confirmMessageCancelBtn.Values.Text = resources.GetString("confirmMessageCancelBtn.Values.Text");
            this.confirmMessageCancelBtn.Click += new System.EventHandler(this.confirmMessageCancelBtn_Click);
            // 
            // confirmMessageOkBtn
            // 
            resources.ApplyResources(this.confirmMessageOkBtn, "confirmMessageOkBtn");
            this.confirmMessageOkBtn.Name = "confirmMessageOkBtn";
            this.confirmMessageOkBtn.Tag = "0";
            this.confirmMessageOkBtn.Values.Text = resources.GetString("confirmMessageOkBtn.Values.Text");
            this.confirmMessageOkBtn.Click += new System.EventHandler(this.confirmMessageOkBtn_Click);
            // 
            // errMessageBox
            // 
            resources.ApplyResources(this.errMessageBox, "errMessageBox");
            this.errMessageBox.Name = "errMessageBox";
            this.errMessageBox.StateActive.Border.DrawBorders = PaletteDrawBorders.None;
            this.errMessageBox.StateNormal.Border.DrawBorders = PaletteDrawBorders.None;
            // 
            // logRetentionGrp
            // 
            resources.ApplyResources(this.logRetentionGrp, "logRetentionGrp");
            this.logRetentionGrp.Name = "logRetentionGrp";
            this.logRetentionGrp.Panel.Controls.Add(this.logRetentionUnitLbl);
            this.logRetentionGrp.Panel.Controls.Add(this.logRetentionLbl);
            this.logRetentionGrp.Panel.Controls.Add(this.logRetentionNumericUpDown);
            this.logRetentionGrp.Values.Heading = resources.GetString("logRetentionGrp.Values.Heading");
            // 
            // logRetentionUnitLbl
            // 
            resources.ApplyResources(this.logRetentionUnitLbl, "logRetentionUnitLbl");
            this.logRetentionUnitLbl.Name = "logRetentionUnitLbl";
            this.logRetentionUnitLbl.Values.Text = resources.GetString("logRetentionUnitLbl.Values.Text");
            // 
            // logRetentionLbl
            // 
            resources.ApplyResources(this.logRetentionLbl, "logRetentionLbl");
            this.logRetentionLbl.Name = "logRetentionLbl";
            this.logRetentionLbl.StateCommon.LongText.MultiLine = InheritBool.True;
            this.logRetentionLbl.StateCommon.ShortText.MultiLine = InheritBool.True;
            this.logRetentionLbl.Values.Text = resources.GetString("logRetentionLbl.Values.Text");
            this.logRetentionLbl.CheckedChanged += new System.EventHandler(this.logRetentionLbl_CheckedChanged);
            // 
            // logRetentionNumericUpDown
            // 
            resources.ApplyResources(this.logRetentionNumericUpDown, "logRetentionNumericUpDown");
            this.logRetentionNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.logRetentionNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.logRetentionNumericUpDown.Name = "logRetentionNumericUpDown";
            this.logRetentionNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.logRetentionNumericUpDown.ValueChanged += new System.EventHandler(this.logRetentionNumericUpDown_ValueChanged);
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.logClearOperatorBox);
            this.flowLayoutPanel1.Controls.Add(this.logClearStartDatePicker);
            this.flowLayoutPanel1.Controls.Add(this.logClearOperatorLbl);
            this.flowLayoutPanel1.Controls.Add(this.logClearEndDatePicker);
            this.flowLayoutPanel1.Controls.Add(this.logClearBtn);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // logClearOperatorBox
            // 
            this.logClearOperatorBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.logClearOperatorBox.DropDownWidth = 96;
            this.logClearOperatorBox.Items.AddRange(new object[] {
            resources.GetString("logClearOperatorBox.Items"),
            resources.GetString("logClearOperatorBox.Items1")});
            resources.ApplyResources(this.logClearOperatorBox, "logClearOperatorBox");
            this.logClearOperatorBox.Name = "logClearOperatorBox";
            this.logClearOperatorBox.SelectedIndexChanged += new System.EventHandler(this.logClearOperatorBox_SelectedIndexChanged);
            // 
            // logClearStartDatePicker
            // 
            this.logClearStartDatePicker.Format = DateTimePickerFormat.Short;
            resources.ApplyResources(this.logClearStartDatePicker, "logClearStartDatePicker");
            this.logClearStartDatePicker.Name = "logClearStartDatePicker";
            this.logClearStartDatePicker.ValueChanged += new System.EventHandler(this.logClearStartDatePicker_ValueChanged);
            // 
            // logClearOperatorLbl
            // 
            resources.ApplyResources(this.logClearOperatorLbl, "logClearOperatorLbl");
            this.logClearOperatorLbl.Name = "logClearOperatorLbl";
            this.logClearOperatorLbl.Values.Text = resources.GetString("logClearOperatorLbl.Values.Text");
            // 
            // logClearEndDatePicker
            // 
            this.logClearEndDatePicker.Format = DateTimePickerFormat.Short;
            resources.ApplyResources(this.logClearEndDatePicker, "logClearEndDatePicker");
            this.logClearEndDatePicker.Name = "logClearEndDatePicker";
            this.logClearEndDatePicker.ValueChanged += new System.EventHandler(this.logClearEndDatePicker_ValueChanged);
            // 
            // logClearBtn
            // 
            resources.ApplyResources(this.logClearBtn, "logClearBtn");
            this.logClearBtn.Name = "logClearBtn";
            this.logClearBtn.Values.Image = Properties.Resources.delete;
            this.logClearBtn.Values.Text = resources.GetString("logClearBtn.Values.Text");
            this.logClearBtn.Click += new System.EventHandler(this.logClearBtn_Click);
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Cursor = Cursors.Default;
            resources.ApplyResources(this.mainSplitContainer, "mainSplitContainer");
            this.mainSplitContainer.Name = "mainSplitContainer";
            this.mainSplitContainer.Panel1.ContextMenuStrip = this.gridContextMenu;
            this.mainSplitContainer.Panel1.Controls.Add(this.kryptonPanel1);
            this.mainSplitContainer.Panel1.Controls.Add(this.logMgmtGrp);
            this.mainSplitContainer.Panel2.Controls.Add(this.mainToolStripContainer);
            this.mainSplitContainer.SeparatorStyle = SeparatorStyle.HighProfile;
            this.mainSplitContainer.DoubleClick += new System.EventHandler(this.mainSplitContainer_DoubleClick);
            this.mainSplitContainer.SplitterMoved += new SplitterEventHandler(this.mainSplitContainer_SplitterMoved);
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.evtLogNavTreeView);
            this.kryptonPanel1.Controls.Add(this.toolStrip1);
            resources.ApplyResources(this.kryptonPanel1, "kryptonPanel1");
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.StateCommon.Color1 = Color.SteelBlue;
            this.kryptonPanel1.StateCommon.ColorStyle = PaletteColorStyle.Switch33;
            this.kryptonPanel1.StateCommon.Draw = InheritBool.True;
            // 
            // evtLogNavTreeView
            // 
            this.evtLogNavTreeView.BorderStyle = BorderStyle.None;
            this.evtLogNavTreeView.CheckBoxes = true;
            this.evtLogNavTreeView.ContextMenuStrip = this.gridContextMenu;
            resources.ApplyResources(this.evtLogNavTreeView, "evtLogNavTreeView");
            this.evtLogNavTreeView.Name = "evtLogNavTreeView";
            this.evtLogNavTreeView.AfterCheck += new TreeViewEventHandler(this.evtLogNavTreeView_AfterCheck);
            // 
            // toolStrip1
            // 
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel1,
            this.logSelectionBox});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // logSelectionBox
            // 
            resources.ApplyResources(this.logSelectionBox, "logSelectionBox");
            this.logSelectionBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.logSelectionBox.Items.AddRange(new object[] {
            resources.GetString("logSelectionBox.Items"),
            resources.GetString("logSelectionBox.Items1"),
            resources.GetString("logSelectionBox.Items2"),
            resources.GetString("logSelectionBox.Items3"),
            resources.GetString("logSelectionBox.Items4"),
            resources.GetString("logSelectionBox.Items5")});
            this.logSelectionBox.Name = "logSelectionBox";
            this.logSelectionBox.SelectedIndexChanged += new System.EventHandler(this.logSelectionBox_SelectedIndexChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // NucleusLogView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.mainSplitContainer);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "NucleusLogView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.dataView_Load);
            this.Shown += new System.EventHandler(this.dataView_Shown);
            this.FormClosing += new FormClosingEventHandler(this.dataView_FormClosing);
            this.mainToolStripContainer.ContentPanel.ResumeLayout(false);
            this.mainToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.mainToolStripContainer.TopToolStripPanel.PerformLayout();
            this.mainToolStripContainer.ResumeLayout(false);
            this.mainToolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterToolStrip)).EndInit();
            this.filterToolStrip.ResumeLayout(false);
            this.filterToolStrip.PerformLayout();
            this.filterBarContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logMgmtGrp.Panel)).EndInit();
            this.logMgmtGrp.Panel.ResumeLayout(false);
            this.logMgmtGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logMgmtGrp)).EndInit();
            this.logMgmtGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.confirmMessageGrp.Panel)).EndInit();
            this.confirmMessageGrp.Panel.ResumeLayout(false);
            this.confirmMessageGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.confirmMessageGrp)).EndInit();
            this.confirmMessageGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logRetentionGrp.Panel)).EndInit();
            this.logRetentionGrp.Panel.ResumeLayout(false);
            this.logRetentionGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logRetentionGrp)).EndInit();
            this.logRetentionGrp.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logClearOperatorBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer.Panel1)).EndInit();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer.Panel2)).EndInit();
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
