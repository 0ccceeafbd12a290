/*
 * Shows the COM+ applications of one machine in a grid, with the components of the selected
 * application in a group below and an identity task pane beside them. LoadData starts a
 * BackgroundWorker that builds and sorts a new BindingListView3 off the UI thread. Its completion
 * handler swaps that list into dataBindingSource and restores the selection and scroll position
 * captured by SaveCurrentViewState. _selectedItems is the selection shared by the grid handlers,
 * UpdateDetails, the identity change and the start, stop, restart and delete path. That path runs
 * SelectedComApplicationsStateChange, then an optional CommandDialog, then ContinueStateChange,
 * which reloads the data when it finishes. Layout and refresh settings are read from
 * Settings.Default in LoadSettings, which runs from Shown, and are written back by SaveSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ComponentFactory.Krypton.Toolkit;
using Drarorix;
using Drarorix.Configuration.Software;
using Drarorix.Toolkit;
using Drarorix.SystemNucleus.Resource;
using Drarorix.SystemNucleus.Properties;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus;
using System.Drawing;

namespace Drarorix.SystemNucleus
{
    /// <summary>
    /// View of the COM+ applications on MachineName. Data loads on a background worker. Start,
    /// stop, restart, delete and identity changes act on the selected rows and write one log entry
    /// per item.
    /// </summary>
    public class COMView : SystemNucleusViewBase
    {

        #region "Fields"

        /// <summary>
        /// Backing store for RefreshInterval, in milliseconds, because the value goes straight to
        /// the timer's Interval. Change it only through the property, so unsaved changes are
        /// flagged and the timer is retuned.
        /// </summary>
        private int _refreshInterval;
        /// <summary>
        /// Created on the first LoadData call and reused after that. Its IsBusy flag is what makes
        /// LoadData drop overlapping requests.
        /// </summary>
        private BackgroundWorker loadWorker;
        /// <summary>
        /// Overlay created by ShowProgressPanel. LoadData and the completion handler dispose it, so
        /// every later use first checks for null and IsDisposed.
        /// </summary>
        private ProgressPanel progress;
        /// <summary>
        /// Scroll position and selected names are captured before a reload and applied after it.
        /// </summary>
        private int firstCol;
        private int firstRow;
        /// <summary>
        /// Holds names rather than objects because each load creates new ComApplication instances.
        /// Only the name can match a row from one load to the next.
        /// </summary>
        private List<string> selectedNames;
        /// <summary>
        /// Width the task pane keeps. Each splitter update sets SplitterDistance to the container
        /// width minus this value. dataView_Shown sets it to 200.
        /// </summary>
        private int _taskPaneWidth;
        /// <summary>
        /// Height of the component group. It comes from the fourth comSet field or from a separator
        /// drag, and SaveSettings writes it back.
        /// </summary>
        private int _componentHeight;
        /// <summary>
        /// Mirrors componentGrp.Collapsed and is saved as the second comSet field.
        /// </summary>
        private bool _componentCollapsed;
        /// <summary>
        /// Mirrors comSplitContainer.Panel2Collapsed and is saved as the first comSet field.
        /// </summary>
        private bool _tasksCollapsed;
        /// <summary>
        /// The confirmation dialog that is open, if any. The OK and Cancel handlers read
        /// RememberResponse from it, then close it.
        /// </summary>
        private CommandDialog _cmdDialog;
        /// <summary>
        /// Replaced by a new list on each load, on the worker thread. Header clicks also re-sort it
        /// in place on the UI thread.
        /// </summary>
        private BindingListView3<ComApplication> dataItemList;
        /// <summary>
        /// The action waiting to run. It is set before a prompt opens, so both the dialog handlers
        /// and ContinueStateChange know which action was confirmed.
        /// </summary>
        private ItemAction _lastDesiredState;
        /// <summary>
        /// The current grid selection. Index 0 drives the details pane and SelectedItem.
        /// </summary>
        private List<ComApplication> _selectedItems;
        /// <summary>
        /// The snapshot of applications an action will run on. ContinueStateChange sets it back to
        /// null when it is done.
        /// </summary>
        private List<ComApplication> _changeItems;
        /// <summary>
        /// Carries LoadData's argument to the completion handler, because RunWorkerAsync is called
        /// without an argument.
        /// </summary>
        private bool _machineChange;
        /// <summary>
        /// Component group height captured at ResizeBegin.
        /// </summary>
        private int _preResizeComponentHeight;
        #endregion

        #region "Initialization"

        /// <summary>
        /// Opens the view on the local machine.
        /// </summary>
        public COMView(taskManMain mainForm)
        {
            Initialize(mainForm, System.Environment.MachineName);
        }

        /// <summary>
        /// Opens the view on the named machine. The name is passed to
        /// ComApplication.GetComApplications on each load.
        /// </summary>
        public COMView(taskManMain mainForm, string machineName)
        {
            Initialize(mainForm, machineName);
        }

        /// <summary>
        /// The progress panel is shown from construction until the first load completes.
        /// </summary>
        private void Initialize(taskManMain mainForm, string machineName)
        {
            ViewType = DataCategory.Com;
            MachineName = machineName;
            MainForm = mainForm;
            // This must run before ShowProgressPanel, because that method adds the overlay to
            // comDataPanel, which is created here.
            InitializeComponent();
            DefaultSortPropertyName = "Name";
            // Created here so that RestoreViewState can call Contains even when no view state has
            // been saved yet, for example on the first load or after a machine change.
            selectedNames = new List<string>();
            _selectedItems = new List<Drarorix.Configuration.Software.ComApplication>();
            ShowProgressPanel();
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// When true, SelectedComApplicationsStateChange asks for confirmation before a start.
        /// Ticking remember on that dialog sets this to false.
        /// </summary>
        public bool ConfirmStart
        {
            get;
            set;
        }
        /// <summary>
        /// Same as ConfirmStart, for stop.
        /// </summary>
        public bool ConfirmStop
        {
            get;
            set;
        }
        /// <summary>
        /// Same as ConfirmStart, for restart.
        /// </summary>
        public bool ConfirmRestart
        {
            get;
            set;
        }
        /// <summary>
        /// When true, identityApplyBtn_Click lists the selected applications in a dialog before
        /// changing their identity.
        /// </summary>
        public bool ConfirmIdentityChange
        {
            get;
            set;
        }
        /// <summary>
        /// Read only by the Delete branch of SelectedComApplicationsStateChange.
        /// </summary>
        public bool ConfirmDelete
        {
            get;
            set;
        }
        /// <summary>
        /// Reports the timer's own Enabled flag, so changes made by UpdateRefreshTimer are visible
        /// here too.
        /// </summary>
        public override bool RefreshEnabled
        {
            get
            {
                return autoRefreshTmr.Enabled;
            }
            // With RefreshInterval at zero or less, this can turn the timer off but never on.
            set
            {
                // The setter acts only when the requested state differs from the timer's state.
                if (autoRefreshTmr.Enabled != value)
                {
                    if (RefreshInterval > 0)
                    {
                        autoRefreshTmr.Enabled = value;
                    }
                    else
                    {
                        if (!value && autoRefreshTmr.Enabled)
                        {
                            autoRefreshTmr.Enabled = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Setting this to the value it already holds does nothing. Any other value marks unsaved
        /// changes and retunes the timer.
        /// </summary>
        public override int RefreshInterval
        {
            get
            {
                return _refreshInterval;
            }
            set
            {
                if (_refreshInterval != value)
                {
                    _refreshInterval = value;
                    UnsavedChanges = true;
                    // May assign RefreshInterval again. For example, 2000 becomes 5000, and the
                    // nested setter call finds 5000 and retunes with it.
                    UpdateRefreshTimer();
                }
            }
        }

        /// <summary>
        /// The first entry of _selectedItems, or null when nothing is selected.
        /// </summary>
        public override object SelectedItem
        {
            get
            {
                if (_selectedItems.Count > 0)
                {
                    return _selectedItems[0];
                }
                return null;
            }
        }
        /// <summary>
        /// Used for logging, the status bar, details, right-click policy and closing state. It must
        /// be set before Shown or any grid event fires, which Initialize does.
        /// </summary>
        public taskManMain MainForm
        {
            get;
            set;
        }
        #endregion

        #region "Data Methods"

        /// <summary>
        /// A request made while a load is running is dropped, not queued. The progress panel is
        /// disposed so it does not stay over the grid.
        /// </summary>
        public override void LoadData(bool machineChange)
        {
            // The worker is created on the first call, so it is never busy at this point.
            if (loadWorker == null)
            {
                InitializeLoadWorker();
            }
            else
            {
                if (loadWorker.IsBusy == true)
                {
                    if (progress != null && !progress.IsDisposed)
                    {
                        progress.Dispose();
                    }
                    return;
                }
            }
            // Stored before RunWorkerAsync so the completion handler reads the value for this run.
            // A dropped request above leaves the previous value in place.
            _machineChange = machineChange;
            loadWorker.RunWorkerAsync();
        }
        #endregion

        #region "Worker Methods"

        private void InitializeLoadWorker()
        {
            loadWorker = new BackgroundWorker();
            loadWorker.DoWork += new DoWorkEventHandler(loadWorker_DoWork);
            loadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loadWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// Runs off the UI thread. The grid stays bound to the old list until
        /// loadWorker_RunWorkerCompleted swaps in the new one. The old list's sort is carried over
        /// so a reload keeps the user's ordering.
        /// </summary>
        private void loadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // While this is false, mainDataGrid_SelectionChanged ignores events, so rebinding
            // cannot overwrite _selectedItems.
            DataLoaded = false;
            if (dataItemList != null)
            {
                // Captures the direction of the old list even when its property name is empty, in
                // which case the current DataSortPropertyName is kept.
                DataSortDirection = dataItemList.SortDirection;
                if (!string.IsNullOrEmpty(dataItemList.SortPropertyName))
                {
                    DataSortPropertyName = dataItemList.SortPropertyName;
                }
            }
            // A property name is always set before sorting. On the very first load this falls back
            // to "Name".
            if (string.IsNullOrEmpty(DataSortPropertyName))
            {
                DataSortPropertyName = DefaultSortPropertyName;
            }
            // Runs on the worker thread. If GetComApplications throws, the assignment never
            // happens, dataItemList keeps the old list, and the exception arrives in
            // RunWorkerCompleted as e.Error.
            dataItemList = new BindingListView3<ComApplication>(ComApplication.GetComApplications(this.MachineName));
            // Sorted before it is bound, so the grid's first paint of the new list is already in
            // order.
            dataItemList.ApplySort(DataSortPropertyName, DataSortDirection);
        }

        /// <summary>
        /// Runs on the UI thread. The view state must be read before the data source is swapped,
        /// because it comes from the rows of the old list.
        /// </summary>
        private void loadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed load is logged and leaves the grid as it was.
            if (e.Error != null)
            {
                if (progress != null && !progress.IsDisposed)
                {
                    progress.Dispose();
                }
                MainForm.WriteLogEntry(DateTime.Now, Drarorix.SystemNucleus.LogEntryCategory.Com, Drarorix.SystemNucleus.LogEntryType.Error, e.Error.Message, SystemNucleusResource.Status);
                // The task pane is enabled on both the failure path and the success path.
                comSplitContainer.Panel2.Enabled = true;
                // Set so that selection events are handled again on the rows still shown.
                DataLoaded = true;
                return;
            }
            // Reads FirstDisplayedCell and SelectedRows while the old rows are still bound.
            SaveCurrentViewState(_machineChange);
            // Mono's grid goes back to the old position when the list is swapped and fails past
            // the end of a shorter list (after a delete), so the position is brought within it.
            dataBindingSource.Position = Math.Min(dataBindingSource.Position, dataItemList.Count - 1);
            // Rebinding clears the grid selection. Selection events raised here are ignored
            // because DataLoaded is still false.
            dataBindingSource.DataSource = dataItemList;
            // Applies the list's sort to the grid after rebinding and before the saved state is
            // restored.
            ApplySortToGrid();
            if (progress != null && !progress.IsDisposed)
            {
                progress.Dispose();
            }
            // Selection and scroll are restored before DataLoaded becomes true, so
            // RestoreViewState alone decides _selectedItems.
            RestoreViewState();
            comSplitContainer.Panel2.Enabled = true;
            // Set last. mainDataGrid_SelectionChanged ignores events while this is false, so
            // selection changes raised by rebinding and by RestoreViewState leave _selectedItems
            // to RestoreViewState.
            DataLoaded = true;
        }

        /// <summary>
        /// On a machine change the scroll position resets to the top-left and selectedNames is left
        /// as it was.
        /// </summary>
        private void SaveCurrentViewState(bool machineChange)
        {
            // Both values are reset on every call, so a machine change always ends at row 0,
            // column 0.
            firstCol = 0;
            firstRow = 0;
            if (machineChange != true)
            {
                // FirstDisplayedCell is null when the grid has no rows, so the zeros stay in
                // place.
                if (mainDataGrid.FirstDisplayedCell != null)
                {
                    firstCol = mainDataGrid.FirstDisplayedCell.ColumnIndex;
                    firstRow = mainDataGrid.FirstDisplayedCell.RowIndex;
                }
                if (selectedNames == null)
                {
                    selectedNames = new List<string>();
                }
                else
                {
                    selectedNames.Clear();
                }
                // The cast assumes every row is bound to a ComApplication, which holds while
                // dataBindingSource holds dataItemList.
                foreach (DataGridViewRow gridRow in mainDataGrid.SelectedRows)
                {
                    selectedNames.Add(((ComApplication)gridRow.DataBoundItem).Name);
                }
            }
        }

        /// <summary>
        /// Selection is matched by Name, so every row whose name is in selectedNames is selected.
        /// When nothing matches, the first row is selected, so the details pane has an item
        /// whenever the list is not empty.
        /// </summary>
        private void RestoreViewState()
        {
            // Rebuilt from scratch in row order. Rows that left the list since the last load
            // simply drop out of the selection.
            _selectedItems.Clear();
            foreach (DataGridViewRow gridRow in mainDataGrid.Rows)
            {
                // Matching by name means two applications with the same name would both be
                // selected.
                if (selectedNames.Contains(((ComApplication)gridRow.DataBoundItem).Name))
                {
                    gridRow.Selected = true;
                    _selectedItems.Add((ComApplication)gridRow.DataBoundItem);
                }
                else
                {
                    gridRow.Selected = false;
                }
            }
            // For example, if the only selected application was deleted, the reload has no match
            // and row 0 becomes the selection.
            if (mainDataGrid.SelectedRows.Count < 1 && mainDataGrid.Rows.Count > 0)
            {
                mainDataGrid.Rows[0].Selected = true;
                _selectedItems.Add((ComApplication)mainDataGrid.Rows[0].DataBoundItem);
            }
            // Runs after _selectedItems is rebuilt, so the details pane shows the first restored
            // item.
            UpdateDetails();
            // The scroll position is only restored when the row or column still exists and is
            // visible.
            if (firstRow < mainDataGrid.Rows.Count && mainDataGrid.Rows.Count > 0 && mainDataGrid.Rows[firstRow].Visible == true)
            {
                // For example, a saved firstRow of 40 on a reload that returns 30 rows fails the
                // first test and the grid keeps its own position.
                mainDataGrid.FirstDisplayedScrollingRowIndex = firstRow;
            }
            if (firstCol < mainDataGrid.Columns.Count && mainDataGrid.Columns.Count > 0 && mainDataGrid.Columns[firstCol].Visible == true)
            {
                // Columns[firstCol].Index equals firstCol, so this scrolls to the column index
                // that was saved.
                mainDataGrid.FirstDisplayedScrollingColumnIndex = mainDataGrid.Columns[firstCol].Index;
            }
            // Updated last, so the count reflects the rows just bound.
            UpdateStatusLabel();
        }

        /// <summary>
        /// Intervals from 1 to 2999 ms are raised to 5000, and zero or less turns the timer off.
        /// Assigning RefreshInterval here re-enters this method once through the setter, which then
        /// finds 5000.
        /// </summary>
        private void UpdateRefreshTimer()
        {
            if (RefreshInterval > 0)
            {
                // For example, 10000 is used as it is.
                if (RefreshInterval >= 3000)
                {
                    autoRefreshTmr.Interval = RefreshInterval;
                }
                else
                {
                    autoRefreshTmr.Interval = 5000;
                    RefreshInterval = 5000;
                }
                // The timer is switched on whenever the interval is positive, regardless of the
                // RefreshEnabled value set before.
                autoRefreshTmr.Enabled = true;
            }
            else
            {
                autoRefreshTmr.Enabled = false;
            }
        }

        /// <summary>
        /// Each tick reloads without a machine change, so selection and scroll carry over. A tick
        /// during a running load falls into LoadData's busy branch and is dropped.
        /// </summary>
        private void autoRefreshTmr_Tick(object sender, EventArgs e)
        {
            LoadData(false);
        }
        #endregion

        #region "Settings"

        /// <summary>
        /// comSet holds "tasksCollapsed,componentCollapsed,refreshInterval,componentHeight", e.g.
        /// "False,True,10000,140". If parsing fails partway, the fields read before the failure are
        /// kept and the rest keep their defaults.
        /// </summary>
        public override void LoadSettings()
        {
            // RowHeight comes from dataView_Shown, which sets it before calling this method.
            mainDataGrid.RowTemplate.Height = RowHeight;
            // Passes the saved column strings in the format SaveSettings writes, one entry per
            // column.
            LoadColumnSettings(Settings.Default.comCols);
            StatusIcon.Width = 20;
            // This goes through the RefreshInterval setter, which sets UnsavedChanges and starts
            // the timer.
            RefreshInterval = 5000;
            _componentHeight = 140;
            _componentCollapsed = false;
            _tasksCollapsed = false;
            string comSettingsString = Settings.Default.comSet;
            if (!string.IsNullOrEmpty(comSettingsString))
            {
                try
                {
                    // With fewer than four fields, the missing index throws and the catch below
                    // keeps the defaults for the remaining fields. For example, "True,False" sets
                    // both flags and leaves 5000 and 140.
                    string[] comSettings = comSettingsString.Split(',');
                    _tasksCollapsed = bool.Parse(comSettings[0]);
                    _componentCollapsed = bool.Parse(comSettings[1]);
                    // Goes through the setter, so a saved 1000 is raised to 5000 and the timer is
                    // started.
                    RefreshInterval = int.Parse(comSettings[2]);
                    _componentHeight = int.Parse(comSettings[3]);
                }
                catch
                {
                }
            }
            // Applying these values raises componentGrp_CollapsedChanged and
            // showHideTaskPaneToolStripMenuItem_CheckedChanged. Those handlers set UnsavedChanges
            // only once SettingsLoaded is true.
            componentGrp.Height = _componentHeight;
            componentGrp.Collapsed = _componentCollapsed;
            comSplitContainer.Panel2Collapsed = _tasksCollapsed;
            showHideTaskPaneToolStripMenuItem.Checked = !_tasksCollapsed;
            showHideComponentsToolStripMenuItem.Checked = !_componentCollapsed;
        }

        public override void SaveSettings()
        {
            // Column entries are collected in creation order, not display order. DisplayIndex
            // inside each entry records where each column is shown.
            var colSettings = new System.Collections.Specialized.StringCollection();
            int i = 0;
            foreach (DataGridViewColumn column in mainDataGrid.Columns)
            {
                // One entry per column in creation order: display index padded to two digits,
                // width, visibility, creation index. For example: "03,120,True,5".
                colSettings.Add(string.Format("{0},{1},{2},{3}", column.DisplayIndex.ToString("D2"), column.Width, column.Visible, i++));
            }
            Settings.Default.comCols = colSettings;
            // The field order matches what LoadSettings parses. Bool.ToString writes "True" or
            // "False", which bool.Parse reads back.
            Settings.Default.comSet = string.Format("{0},{1},{2},{3}", _tasksCollapsed, _componentCollapsed, RefreshInterval, _componentHeight);
            // Persists both settings at once. Nothing reaches the settings store until this call.
            Settings.Default.Save();
        }
        #endregion

        #region "Event Handlers and Actions"

        private void dataView_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// RowHeight must be set before LoadSettings, which copies it to the row template.
        /// DataShown is set last so column events raised while settings are applied do not mark
        /// unsaved changes.
        /// </summary>
        private void dataView_Shown(object sender, EventArgs e)
        {
            DataSortDirection = ListSortDirection.Ascending;
            _taskPaneWidth = 200;
            // Grid is assigned before LoadSettings and before the base class's column and sort
            // helpers run.
            Grid = mainDataGrid;
            Grid.ContextMenuStrip = gridContextMenu;
            RowHeight = Drarorix.SystemNucleus.Properties.Settings.Default.rowHeight;
            LoadSettings();
            // The first load. LoadSettings has already set the sort state used by the worker.
            LoadData(false);
            // Column 0 is StatusIcon, the first column added. It is sized to its cells.
            mainDataGrid.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            DataShown = true;
        }

        /// <summary>
        /// Settings are saved here only when the view closes by itself. Nothing is saved here while
        /// the main form is closing.
        /// </summary>
        private void dataView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MainForm.IsClosing != true)
            {
                // The confirmation flags are handed to the main form even when there are no
                // unsaved layout changes.
                MainForm.SaveConfirmationSettings(DataCategory.Com);
                if (UnsavedChanges == true)
                {
                    SaveSettings();
                }
            }
        }

        /// <summary>
        /// Reused while not disposed. It fills the data panel and is brought to the front so it
        /// covers the grid.
        /// </summary>
        private void ShowProgressPanel()
        {
            if (progress == null || progress.IsDisposed)
            {
                progress = new ProgressPanel();
                // The worker is created without cancellation support, so the cancel button is
                // hidden.
                progress.CancelButton.Visible = false;
                progress.BackColor = Color.MintCream;
                comDataPanel.Controls.Add(progress);
                progress.Dock = DockStyle.Fill;
            }
            progress.ProgressMessage = SystemNucleusResource.progressComLoad;
            progress.BringToFront();
        }

        /// <summary>
        /// Rebuilds the component group from _selectedItems[0] and passes the result to the main
        /// form. It runs from RestoreViewState after each load or re-sort and from every handled
        /// selection change.
        /// </summary>
        private void UpdateDetails()
        {
            // The component list is cleared on every call, including when nothing is selected.
            componentListView.Items.Clear();
            // Typed credentials and the identity choice are reset only when the shown application
            // changes, so a refresh keeps what the user is typing.
            bool applicationChanged = _selectedItems == null || _selectedItems.Count == 0 || componentGrp.ValuesPrimary.Description != _selectedItems[0].Name;
            if (applicationChanged)
            {
                ResetIdentityFields();
            }
            // The description is cleared after applicationChanged has been read from it, so that
            // comparison sees the name shown before this call.
            componentGrp.ValuesPrimary.Description = "";
            if (_selectedItems != null && _selectedItems.Count > 0)
            {
                // DetailTitle and the group description both carry the application name. The next
                // call compares against that description.
                DetailTitle = _selectedItems[0].Name;
                componentGrp.ValuesPrimary.Description = _selectedItems[0].Name;
                // Only the first selected application's components are listed.
                foreach (COMAdmin.COMAdminCatalogObject component in _selectedItems[0].Components)
                {
                    var li = new ListViewItem(component.Name.ToString());
                    // get_Value reads named catalog properties. Each value is turned into a string
                    // for the list view columns.
                    li.SubItems.Add(component.get_Value("Description").ToString());
                    li.SubItems.Add(component.get_Value("ApplicationID").ToString());
                    li.SubItems.Add(component.get_Value("CLSID").ToString());
                    li.SubItems.Add(component.get_Value("DLL").ToString());
                    componentListView.Items.Add(li);
                }
                // The combo indexes here must match the switch in ContinueIdentityChange: 0
                // Interactive User, 1 LocalService, 2 NetworkService, 3 LocalSystem. Upper-casing
                // makes the match case-insensitive. Any other account selects the user option.
                if (applicationChanged)
                {
                    switch (_selectedItems[0].Identity.ToUpperInvariant())
                    {
                        case "INTERACTIVE USER":
                            {
                                identityBuiltinBox.SelectedIndex = 0;
                                identityBuiltinRadioBtn.Checked = true;
                                break;
                            }

                        case "LOCALSYSTEM":
                            {
                                identityBuiltinBox.SelectedIndex = 3;
                                identityBuiltinRadioBtn.Checked = true;
                                break;
                            }

                        case "NT AUTHORITY\\NETWORKSERVICE":
                            {
                                identityBuiltinBox.SelectedIndex = 2;
                                identityBuiltinRadioBtn.Checked = true;
                                break;
                            }

                        case "NT AUTHORITY\\LOCALSERVICE":
                            {
                                identityBuiltinBox.SelectedIndex = 1;
                                identityBuiltinRadioBtn.Checked = true;
                                break;
                            }

                        default:
                            {
                                identityUserRadioBtn.Checked = true;
                                break;
                            }
                    }
                }
            }
            else
            {
                DetailTitle = null;
            }
            // The main form is notified whether or not anything is selected. When nothing is
            // selected, DetailTitle is null.
            MainForm.UpdateDetailObject(this);
        }

        /// <summary>
        /// Pushed to the main status bar only when this is the active view.
        /// </summary>
        private void UpdateStatusLabel()
        {
            // With 12 rows, this gives "COM - ", then the total label, a colon and 12.
            StatusText = string.Format("COM - {0}: {1}", SystemNucleusResource.labelTotal, mainDataGrid.RowCount);
            if ((MainForm.ActiveMainView == this))
            {
                MainForm.StatusLabel = StatusText;
            }
        }

        private void refreshContextMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ignored until a load finishes. The process menu item is enabled only when the first
        /// selected item has a ProcessId.
        /// </summary>
        private void mainDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (DataLoaded == true)
            {
                // Rebuilt from SelectedRows each time, so index 0 is whichever row the grid lists
                // first.
                _selectedItems.Clear();
                if (mainDataGrid.SelectedRows != null && mainDataGrid.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in mainDataGrid.SelectedRows)
                    {
                        _selectedItems.Add((ComApplication)row.DataBoundItem);
                    }
                    if (_selectedItems != null && _selectedItems.Count > 0)
                    {
                        // ProcessId is a string. An empty string or null counts as no process.
                        if (!string.IsNullOrEmpty(_selectedItems[0].ProcessId))
                        {
                            viewProcessInformationToolStripMenuItem.Enabled = true;
                        }
                        else
                        {
                            viewProcessInformationToolStripMenuItem.Enabled = false;
                        }
                    }
                }
                else
                {
                    // With no rows selected, the process item is disabled and UpdateDetails clears
                    // the pane.
                    viewProcessInformationToolStripMenuItem.Enabled = false;
                }
                UpdateDetails();
            }
        }

        /// <summary>
        /// Wired to the column display-index, width, added and removed events. Events raised before
        /// Shown completes, such as while LoadSettings applies column settings, are ignored.
        /// </summary>
        private void mainDataGrid_ColumnSettingChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (DataShown == true)
            {
                UnsavedChanges = true;
            }
        }

        private void mainDataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Only visibility changes count. Selection and other state changes on a column do not mark
        /// settings as unsaved.
        /// </summary>
        private void mainDataGrid_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            if (DataShown == true && e.StateChanged == DataGridViewElementStates.Visible)
            {
                UnsavedChanges = true;
            }
        }

        /// <summary>
        /// Right-click selection follows the main form's setting. AddToSelection keeps the rows
        /// already selected.
        /// </summary>
        private void mainDataGrid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 on the header row, so right-clicking a header changes no selection.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                switch (MainForm.RightClick)
                {
                    case RightClickAction.Nothing:
                        {
                            break;
                        }

                    case RightClickAction.ClearSelectionAndSelect:
                        {
                            mainDataGrid.ClearSelection();
                            // Setting Selected raises SelectionChanged, which refreshes
                            // _selectedItems and the details pane.
                            mainDataGrid.Rows[e.RowIndex].Selected = true;
                            break;
                        }

                    case RightClickAction.AddToSelection:
                        {
                            mainDataGrid.Rows[e.RowIndex].Selected = true;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// The grid runs in virtual mode. The unbound status icon column is filled from the Status
        /// cell of the same row. States other than Available and Unavailable leave the cell empty.
        /// </summary>
        private void mainDataGrid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridViewRow gridRow = mainDataGrid.Rows[e.RowIndex];
            // In virtual mode this fires for any column whose value the grid needs. Only the
            // status icon column is filled here.
            if ((e.ColumnIndex == gridRow.Cells["StatusIcon"].ColumnIndex))
            {
                try
                {
                    // Unboxing a null Status throws NullReferenceException, which is caught so the
                    // icon cell stays empty.
                    var state = (Drarorix.Configuration.Software.ComAppStatus)gridRow.Cells["statusDataGridViewTextBoxColumn"].Value;
                    switch (state)
                    {
                        case Drarorix.Configuration.Software.ComAppStatus.Available:
                            {
                                e.Value = Resources.accept;
                                break;
                            }

                        case Drarorix.Configuration.Software.ComAppStatus.Unavailable:
                            {
                                e.Value = Resources.cross_circle;
                                break;
                            }
                    }
                }
                catch (NullReferenceException)
                {
                }
            }
        }

        private void mainDataGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Jumps to the first row whose sorted column starts with the typed character, ignoring
            // case. This only runs while a column is sorted.
            if ((char.IsLetterOrDigit(e.KeyChar) && Grid.SortedColumn != null))
            {
                int index = Grid.Columns["nameDataGridViewTextBoxColumn"].Index;
                if (Grid.SortedColumn != null)
                {
                    index = Grid.SortedColumn.Index;
                }
                foreach (DataGridViewRow gridRow in Grid.Rows)
                {
                    // The comparison covers the first character only. For example, typing 's'
                    // lands on the first row, in current sort order, whose value starts with 's'
                    // or 'S'.
                    if ((gridRow.Cells[index].Value != null && gridRow.Cells[index].Value.ToString().ToUpperInvariant().StartsWith(e.KeyChar.ToString().ToUpperInvariant())))
                    {
                        // The row is scrolled into view first, then made the only selected row.
                        Grid.FirstDisplayedScrollingRowIndex = gridRow.Index;
                        Grid.ClearSelection();
                        Grid.Rows[gridRow.Index].Selected = true;
                        break;
                    }
                }
            }
        }

        private void mainDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 on the header, so only data rows open the details.
            if ((e.RowIndex >= 0 && e.RowIndex != mainDataGrid.Columns[e.ColumnIndex].HeaderCell.RowIndex))
            {
                MainForm.ShowDetails();
            }
        }

        /// <summary>
        /// Widens the drag rectangle by 50 px on each side. Its top is raised by the grid height
        /// minus 32, and its height grows by the panel height minus 64. Example: a 400 px panel
        /// adds 336 px.
        /// </summary>
        private void componentSeparator_MoveRect(object sender, SplitterMoveRectMenuArgs e)
        {
            // Panels of 72 px or less keep the separator's own drag rectangle.
            if ((comDataPanel.Height > 72))
            {
                // Because the panel is taller than 72 here, diff is at least 9 and the check below
                // never changes it.
                int diff = comDataPanel.Height - 64;
                if (diff < 0)
                {
                    diff = 0;
                }
                e.MoveRect = new Rectangle((e.MoveRect.X - 50), e.MoveRect.Y - mainDataGrid.Height + 32, e.MoveRect.Width + 100, e.MoveRect.Height + diff);
            }
        }

        /// <summary>
        /// Clamps the move so the grid keeps at least 32 px and 32 px stay below it for the
        /// component group. Example: grid 200, Panel1 300, move 100 gives 332, which exceeds 300,
        /// so the move is cut to 68.
        /// </summary>
        private void componentSeparator_Moved(object sender, SplitterEventArgs e)
        {
            if (comSplitContainer.Panel1.Height >= 100)
            {
                // For example, with a 100 px grid and a drag of -90, 100 - 90 = 10 is not above
                // 32, so posY becomes 32 - 100 = -68 and the grid keeps 32 px.
                int posY = e.Y;
                if (mainDataGrid.Height + e.Y > 32)
                {
                    posY = e.Y;
                }
                else
                {
                    posY = 32 - mainDataGrid.Height;
                }
                if (mainDataGrid.Height + posY + 32 > comSplitContainer.Panel1.Height)
                {
                    posY = comSplitContainer.Panel1.Height - mainDataGrid.Height - 32;
                }
                componentSeparator.Location = new Point(componentSeparator.Location.X, posY);
                // The group is moved by posY less the separator height and shrunk by posY. A
                // negative posY therefore grows the group by the same amount the grid lost.
                componentGrp.Location = new Point(componentGrp.Location.X, componentGrp.Location.Y + posY - componentSeparator.Height);
                componentGrp.Height = componentGrp.Height - posY;
                // Kept so SaveSettings stores the dragged height.
                _componentHeight = componentGrp.Height;
            }
        }

        /// <summary>
        /// Each field's Tag holds its placeholder text. On focus the placeholder is cleared and
        /// password masking is turned on. On leaving an empty field the placeholder comes back
        /// unmasked. Text equal to the placeholder therefore counts as empty everywhere. Tag must
        /// not be null, and fields that reach the leave branch must be KryptonTextBox.
        /// </summary>
        public void FieldFocusChanged(Control field, bool hasFocus, bool passwordField)
        {
            if ((hasFocus == true))
            {
                if ((field.Text == field.Tag.ToString()))
                {
                    field.Text = "";
                    if ((passwordField == true))
                    {
                        ((KryptonTextBox)field).UseSystemPasswordChar = true;
                    }
                }
                // A masked box gets the palette's normal text color when it gains focus. The leave
                // branch below sets the placeholder color.
                if ((field.GetType() == typeof(KryptonMaskedTextBox)))
                {
                    (field as KryptonMaskedTextBox).StateCommon.Content.Color1 = MainForm.Palette.InputControlStyles.InputControlStandalone.StateCommon.Content.GetContentShortTextColor1(PaletteState.Normal);
                }
            }
            else
            {
                if (string.IsNullOrEmpty(field.Text))
                {
                    (field as KryptonTextBox).StateCommon.Content.Color1 = Color.CadetBlue;
                    // Restoring the placeholder raises TextChanged. Through
                    // identityField_TextChanged, that re-evaluates the Apply and Clear buttons.
                    field.Text = field.Tag.ToString();
                    ((KryptonTextBox)field).UseSystemPasswordChar = false;
                }
            }
        }

        /// <summary>
        /// Wired to the user name and domain boxes, which never use masking.
        /// </summary>
        private void identityTextBox_Enter(object sender, EventArgs e)
        {
            FieldFocusChanged((Control)sender, true, false);
        }

        /// <summary>
        /// Wired to both password boxes, so masking switches on when real input starts.
        /// </summary>
        private void identityPasswordBox_Enter(object sender, EventArgs e)
        {
            FieldFocusChanged((Control)sender, true, true);
        }

        private void identityTextBox_Leave(object sender, EventArgs e)
        {
            FieldFocusChanged((Control)sender, false, false);
        }

        private void identityPasswordBox_Leave(object sender, EventArgs e)
        {
            FieldFocusChanged((Control)sender, false, true);
        }

        /// <summary>
        /// Wired to all four identity boxes, so a placeholder being set or cleared also refreshes
        /// the buttons.
        /// </summary>
        private void identityField_TextChanged(object sender, EventArgs e)
        {
            UpdateIdentityButtonEnabledState();
        }

        /// <summary>
        /// Only the built-in radio button is wired. The credential fields and the combo follow from
        /// its Checked value alone.
        /// </summary>
        private void identityBuiltinRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            identityBuiltinBox.Enabled = identityBuiltinRadioBtn.Checked;
            passwordBox1.Enabled = !identityBuiltinRadioBtn.Checked;
            passwordBox2.Enabled = !identityBuiltinRadioBtn.Checked;
            userNameBox.Enabled = !identityBuiltinRadioBtn.Checked;
            domainBox.Enabled = !identityBuiltinRadioBtn.Checked;
            UpdateIdentityButtonEnabledState();
        }

        private void identityBuiltinBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateIdentityButtonEnabledState();
        }

        /// <summary>
        /// Apply depends on which radio button is checked. Clear is updated only in user mode and
        /// keeps its previous state while the built-in mode is active.
        /// </summary>
        private void UpdateIdentityButtonEnabledState()
        {
            if (identityBuiltinRadioBtn.Checked == true)
            {
                // SelectedItem is null until an index is chosen, so Apply stays disabled in
                // built-in mode until an account is picked.
                if (identityBuiltinBox.SelectedItem != null)
                {
                    identityApplyBtn.Enabled = true;
                }
                else
                {
                    identityApplyBtn.Enabled = false;
                }
            }
            else
            {
                if (identityUserRadioBtn.Checked == true)
                {
                    // Apply needs a user name and both passwords. The domain is optional.
                    if (userNameBox.Text != userNameBox.Tag.ToString() && userNameBox.Text.Length > 0 && passwordBox1.Text != passwordBox1.Tag.ToString() && passwordBox1.Text.Length > 0 && passwordBox2.Text != passwordBox2.Tag.ToString() && passwordBox2.Text.Length > 0)
                    {
                        identityApplyBtn.Enabled = true;
                    }
                    else
                    {
                        identityApplyBtn.Enabled = false;
                    }

                    // Clear is offered as soon as any of the four fields holds real text.
                    if (((userNameBox.Text != userNameBox.Tag.ToString() && userNameBox.Text.Length > 0) || (domainBox.Text != domainBox.Tag.ToString() && domainBox.Text.Length > 0 || (passwordBox1.Text != passwordBox1.Tag.ToString() && passwordBox1.Text.Length > 0 || passwordBox2.Text != passwordBox2.Tag.ToString() && passwordBox2.Text.Length > 0))))
                    {
                        identityClearBtn.Enabled = true;
                    }
                    else
                    {
                        identityClearBtn.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Each field holding real text is cleared and goes through the leave branch of
        /// FieldFocusChanged. That brings back the placeholder and unmasks the password boxes.
        /// Fields already showing their placeholder are left as they are.
        /// </summary>
        private void ResetIdentityFields()
        {
            if (userNameBox.Text != userNameBox.Tag.ToString())
            {
                userNameBox.Clear();
                FieldFocusChanged(userNameBox, false, false);
            }
            if (domainBox.Text != domainBox.Tag.ToString())
            {
                domainBox.Clear();
                FieldFocusChanged(domainBox, false, false);
            }
            if (passwordBox1.Text != passwordBox1.Tag.ToString())
            {
                passwordBox1.Clear();
                FieldFocusChanged(passwordBox1, false, true);
            }
            if (passwordBox2.Text != passwordBox2.Tag.ToString())
            {
                passwordBox2.Clear();
                FieldFocusChanged(passwordBox2, false, true);
            }
        }

        /// <summary>
        /// Unlike state changes, the identity prompt lists every selected application without
        /// filtering. ContinueIdentityChange then tries each of them.
        /// </summary>
        private void identityApplyBtn_Click(object sender, EventArgs e)
        {
            if (ConfirmIdentityChange == true)
            {
                // Stays true until one of the dialog button handlers below resets it.
                PromptPending = true;
                string selectionList = "";
                foreach (ComApplication comApp in _selectedItems)
                {
                    selectionList = selectionList + comApp.Name + System.Environment.NewLine;
                }
                _cmdDialog = Drarorix.SystemNucleus.Controls.CommandDialog.Create(SystemNucleusResource.confirmIdentityMsg, SystemNucleusResource.confirmActionTitle, Drarorix.SystemNucleus.Controls.CommandDialogButtons.OkCancel, Drarorix.SystemNucleus.Controls.CommandDialogIcon.Question, true, this, true, selectionList, SystemNucleusResource.confirmContinueMsg);
                _cmdDialog.UseRememberResponseMessage = true;
                // Handlers are attached to each newly created dialog, so every prompt reports back
                // to this view.
                _cmdDialog.CancelButton.Click += new System.EventHandler(this.IdentityChangeCancelButton_Click);
                _cmdDialog.OkButton.Click += new System.EventHandler(this.IdentityChangeOkButton_Click);
                _cmdDialog.ShowOptimized();
            }
            else
            {
                ContinueIdentityChange();
            }
        }

        /// <summary>
        /// Changes the run-as identity of every selected application. It uses either a built-in
        /// account chosen by combo index or the typed user, domain and password. Each success or
        /// failure is logged per application, and the data is then reloaded so the Identity column
        /// shows the result.
        /// </summary>
        private void ContinueIdentityChange()
        {
            string targetIdentity;
            string identityString;
            string logEntry;
            if (identityBuiltinRadioBtn.Checked == true)
            {
                if ((identityBuiltinBox.SelectedItem != null))
                {
                    // With nothing selected, nothing is changed, logged or reloaded.
                    if (_selectedItems.Count > 0)
                    {
                        targetIdentity = "";
                        identityString = "";
                        // The indexes follow the mapping in UpdateDetails. An index outside 0 to 3
                        // leaves targetIdentity empty: nothing is changed, but the data is still
                        // reloaded.
                        switch (identityBuiltinBox.SelectedIndex)
                        {
                            case 3:
                                {
                                    targetIdentity = "NT AUTHORITY\\System";
                                    break;
                                }

                            case 1:
                                {
                                    targetIdentity = "NT AUTHORITY\\LocalService";
                                    break;
                                }

                            case 2:
                                {
                                    targetIdentity = "NT AUTHORITY\\NetworkService";
                                    break;
                                }

                            case 0:
                                {
                                    targetIdentity = "Interactive User";
                                    break;
                                }
                        }
                        // The combo text is kept only for the log entry. The account string passed
                        // to ChangeIdentity comes from the switch.
                        identityString = identityBuiltinBox.SelectedItem.ToString();
                        if (!string.IsNullOrEmpty(targetIdentity))
                        {
                            foreach (ComApplication comApp in _selectedItems)
                            {
                                logEntry = "";
                                try
                                {
                                    // Built-in accounts are set with an empty password.
                                    comApp.ChangeIdentity(targetIdentity, "");
                                    // For built-in accounts the log entry adds the account name in
                                    // brackets after the combo text.
                                    logEntry = string.Format(SystemNucleusResource.logIdentityChange + " ({2})", comApp.Name, identityString, targetIdentity);
                                    MainForm.WriteLogEntry(DateTime.Now, Drarorix.SystemNucleus.LogEntryCategory.Com, Drarorix.SystemNucleus.LogEntryType.Information, logEntry, comApp.Name);
                                }
                                catch (Exception ex)
                                {
                                    logEntry = string.Format(SystemNucleusResource.errIdentityChange, comApp.Name, ex.Message);
                                    MainForm.WriteLogEntry(DateTime.Now, Drarorix.SystemNucleus.LogEntryCategory.Com, Drarorix.SystemNucleus.LogEntryType.Error, logEntry, comApp.Name);
                                }
                            }
                        }
                        // Reloads even when targetIdentity stayed empty.
                        LoadData(false);
                    }
                }
                else
                {
                    // The message group offers only one button here. identityMessageNoBtn is
                    // relabelled OK, and its Tag "0" hides the group when it is clicked.
                    identityMessageBox.Text = SystemNucleusResource.errNoIdentity;
                    identityMessageYesBtn.Visible = false;
                    identityMessageNoBtn.Text = SystemNucleusResource.labelOK;
                    identityMessageGrp.Show();
                    identityMessageGrp.Collapsed = false;
                }
            }
            else
            {
                if (identityUserRadioBtn.Checked == true)
                {
                    // Apply is enabled only when the user name holds real text, so the placeholder
                    // text is not expected here.
                    targetIdentity = userNameBox.Text;
                    if (!string.IsNullOrEmpty(domainBox.Text) && domainBox.Text != domainBox.Tag.ToString())
                    {
                        // For example, domain "CORP" and user "svc" give "CORP\svc". A domain box
                        // still showing its placeholder leaves the bare user name.
                        targetIdentity = string.Format("{0}\\{1}", domainBox.Text, userNameBox.Text);
                    }
                    string password = passwordBox1.Text;
                    string confirmPassword = passwordBox2.Text;
                    // On a mismatch nothing is changed. Yes clears both password boxes and No
                    // keeps them.
                    if (password != confirmPassword)
                    {
                        identityMessageBox.Text = SystemNucleusResource.errPwdMismatchClear;
                        identityMessageYesBtn.Visible = true;
                        identityMessageNoBtn.Text = SystemNucleusResource.No;
                        identityMessageGrp.Show();
                        identityMessageGrp.Collapsed = false;
                    }
                    else
                    {
                        // With nothing selected, the typed credentials stay in the fields and no
                        // reload happens.
                        if (_selectedItems.Count > 0)
                        {
                            foreach (ComApplication comApp in _selectedItems)
                            {
                                logEntry = "";
                                try
                                {
                                    comApp.ChangeIdentity(targetIdentity, password);
                                    // Unlike the built-in path, this entry has no bracketed
                                    // account suffix. The password never appears in the log.
                                    logEntry = string.Format(SystemNucleusResource.logIdentityChange, comApp.Name, targetIdentity);
                                    MainForm.WriteLogEntry(DateTime.Now, Drarorix.SystemNucleus.LogEntryCategory.Com, Drarorix.SystemNucleus.LogEntryType.Information, logEntry, comApp.Name);
                                }
                                catch (Exception ex)
                                {
                                    logEntry = string.Format(SystemNucleusResource.errIdentityChange, comApp.Name, ex.Message);
                                    MainForm.WriteLogEntry(DateTime.Now, Drarorix.SystemNucleus.LogEntryCategory.Com, Drarorix.SystemNucleus.LogEntryType.Error, logEntry, comApp.Name);
                                }
                            }
                            // Clearing happens only after a user-account attempt, so the password
                            // boxes are emptied whether the calls succeeded or failed.
                            ResetIdentityFields();
                            LoadData(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// As with state changes, remembering a Cancel also turns later identity confirmation off.
        /// </summary>
        private void IdentityChangeCancelButton_Click(object sender, EventArgs e)
        {
            if (_cmdDialog != null && !_cmdDialog.IsDisposed)
            {
                if (_cmdDialog.RememberResponse == true)
                {
                    ConfirmIdentityChange = false;
                }
                _cmdDialog.Close();
            }
            PromptPending = false;
        }

        /// <summary>
        /// When remember is ticked, later identity changes skip the prompt. The change itself runs
        /// after the dialog is closed.
        /// </summary>
        private void IdentityChangeOkButton_Click(object sender, EventArgs e)
        {
            if (_cmdDialog != null && !_cmdDialog.IsDisposed)
            {
                if (_cmdDialog.RememberResponse == true)
                {
                    ConfirmIdentityChange = false;
                }
                _cmdDialog.Close();
                ContinueIdentityChange();
            }
            // Reset after ContinueIdentityChange returns. That call runs on the UI thread, and any
            // reload it starts only begins running there.
            PromptPending = false;
        }

        /// <summary>
        /// Handles both message buttons, told apart by Tag: "1" for Yes, "0" for No.
        /// </summary>
        private void identityMessageBtn_Click(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(KryptonButton) && ((KryptonButton)sender).Tag != null)
            {
                // Tags are the strings "0" and "1" set in InitializeComponent. Any other number
                // matches no case and does nothing.
                int result = System.Convert.ToInt32(((KryptonButton)sender).Tag);
                switch (result)
                {
                    case 0:
                        {
                            // No button
                            identityMessageGrp.Collapsed = true;
                            identityMessageGrp.Hide();
                            break;
                        }

                    case 1:
                        {
                            // Yes Button
                            passwordBox1.Clear();
                            passwordBox2.Clear();
                            FieldFocusChanged(passwordBox1, false, true);
                            FieldFocusChanged(passwordBox2, false, true);
                            identityMessageGrp.Collapsed = true;
                            identityMessageGrp.Hide();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// The four public overrides and the context menu items tagged 1 to 4 all go through
        /// SelectedComApplicationsStateChange.
        /// </summary>
        public override void StartSelectedItems()
        {
            SelectedComApplicationsStateChange(ItemAction.Start);
        }

        public override void StopSelectedItems()
        {
            SelectedComApplicationsStateChange(ItemAction.Stop);
        }

        public override void RestartSelectedItems()
        {
            SelectedComApplicationsStateChange(ItemAction.Restart);
        }

        public override void DeleteSelectedItems()
        {
            SelectedComApplicationsStateChange(ItemAction.Delete);
        }

        /// <summary>
        /// Builds the prompt list, then either asks for confirmation or goes straight to
        /// ContinueStateChange. For Start, Stop and Restart, _changeItems holds the entries the
        /// prompt lists. ContinueStateChange acts on every entry of _changeItems.
        /// </summary>
        private void SelectedComApplicationsStateChange(ItemAction action)
        {
            // An empty selection returns at once, without any warning in the log.
            if (_selectedItems != null && _selectedItems.Count > 0)
            {
                bool doConfirm = false;
                string selectionList = "";
                string selectedActionString = "";
                string confirmMessage = "";
                // A copy, because mainDataGrid_SelectionChanged and RestoreViewState clear and
                // refill _selectedItems while the prompt is open; the items acted on are the ones
                // the prompt lists.
                _changeItems = new List<ComApplication>(_selectedItems);
                switch (action)
                {
                    case ItemAction.Start:
                        {
                            doConfirm = ConfirmStart;
                            confirmMessage = SystemNucleusResource.confirmStartMsg;
                            selectedActionString = SystemNucleusResource.Start;
                            break;
                        }

                    case ItemAction.Stop:
                        {
                            doConfirm = ConfirmStop;
                            selectedActionString = SystemNucleusResource.Stop;
                            confirmMessage = SystemNucleusResource.confirmStopMsg;
                            break;
                        }

                    case ItemAction.Restart:
                        {
                            doConfirm = ConfirmRestart;
                            confirmMessage = SystemNucleusResource.confirmRestartMsg;
                            selectedActionString = SystemNucleusResource.Restart;
                            break;
                        }

                    case ItemAction.Delete:
                        {
                            doConfirm = ConfirmDelete;
                            confirmMessage = SystemNucleusResource.confirmDeleteMsg;
                            // For Delete, _changeItems keeps every selected application, including
                            // ones left off the list. ContinueStateChange checks Deleteable again
                            // and logs the others as warnings.
                            foreach (ComApplication comApp in _changeItems)
                            {
                                if (comApp.Deleteable == true)
                                {
                                    selectionList = selectionList + string.Format("{0}{1}", comApp.Name, System.Environment.NewLine);
                                }
                            }
                            selectedActionString = SystemNucleusResource.Delete;
                            break;
                        }
                }

                // Start, Stop and Restart list, and act on, only entries that are Changeable and
                // not IsSystem. For Delete, only Deleteable entries were listed above.
                if (action != ItemAction.Delete)
                {
                    _changeItems = new List<ComApplication>();
                    foreach (ComApplication comApp in _selectedItems)
                    {
                        if (comApp.Changeable == true && comApp.IsSystem != true)
                        {
                            _changeItems.Add(comApp);
                            selectionList = selectionList + string.Format("{0}{1}", comApp.Name, System.Environment.NewLine);
                        }
                    }
                }
                // For example, a Stop on a selection containing only system applications leaves
                // the list empty and goes to the warning branch below.
                if (!string.IsNullOrEmpty(selectionList))
                {
                    // Every entry ends in a newline, so this always trims the last one:
                    // "A\r\nB\r\n" becomes "A\r\nB".
                    if (selectionList.Contains(System.Environment.NewLine))
                    {
                        selectionList = selectionList.Substring(0, selectionList.LastIndexOf(System.Environment.NewLine));
                    }
                    // ContinueStateChange and DisableStateChangeConfirmation read this after the
                    // dialog closes, so it has to be set before the dialog opens.
                    _lastDesiredState = action;
                    // Without a prompt, the action runs at once, synchronously, on the UI thread.
                    if (doConfirm == true)
                    {
                        PromptPending = true;
                        // The dialog shows the newline-separated list built above, so the user
                        // sees exactly the applications that will be acted on.
                        _cmdDialog = Drarorix.SystemNucleus.Controls.CommandDialog.Create(confirmMessage, SystemNucleusResource.confirmActionTitle, Drarorix.SystemNucleus.Controls.CommandDialogButtons.OkCancel, Drarorix.SystemNucleus.Controls.CommandDialogIcon.Question, true, this, true, selectionList, SystemNucleusResource.confirmContinueMsg);
                        _cmdDialog.UseRememberResponseMessage = true;
                        _cmdDialog.CancelButton.Click += new System.EventHandler(this.StateChangeCancelButton_Click);
                        _cmdDialog.OkButton.Click += new System.EventHandler(this.StateChangeOkButton_Click);
                        _cmdDialog.ShowOptimized();
                    }
                    else
                    {
                        ContinueStateChange();
                    }
                }
                else
                {
                    // Nothing in the selection qualifies for the action. A warning is logged and
                    // no command is sent.
                    MainForm.WriteLogEntry(DateTime.Now, Drarorix.SystemNucleus.LogEntryCategory.Com, Drarorix.SystemNucleus.LogEntryType.Warning, SystemNucleusResource.logWarnNotApplicable, selectedActionString);
                }
            }
        }

        /// <summary>
        /// Ticking remember turns confirmation off even when the answer is Cancel. Later actions of
        /// that kind then run without a prompt.
        /// </summary>
        private void StateChangeCancelButton_Click(object sender, EventArgs e)
        {
            if (_cmdDialog != null && !_cmdDialog.IsDisposed)
            {
                if (_cmdDialog.RememberResponse == true)
                {
                    DisableStateChangeConfirmation();
                }
                _cmdDialog.Close();
            }
            PromptPending = false;
        }

        /// <summary>
        /// There is no Delete case here, so delete confirmation stays on whatever the remember box
        /// says.
        /// </summary>
        private void DisableStateChangeConfirmation()
        {
            switch (_lastDesiredState)
            {
                case ItemAction.Start:
                    {
                        ConfirmStart = false;
                        break;
                    }

                case ItemAction.Stop:
                    {
                        ConfirmStop = false;
                        break;
                    }

                case ItemAction.Restart:
                    {
                        ConfirmRestart = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// When remember is ticked, later actions of the same kind skip the prompt. The action runs
        /// after the dialog is closed.
        /// </summary>
        private void StateChangeOkButton_Click(object sender, EventArgs e)
        {
            if (_cmdDialog != null && !_cmdDialog.IsDisposed)
            {
                if (_cmdDialog.RememberResponse == true)
                {
                    DisableStateChangeConfirmation();
                }
                _cmdDialog.Close();
                // Runs on _changeItems as it was captured when the prompt opened, not on the
                // current selection.
                ContinueStateChange();
            }
            PromptPending = false;
        }

        /// <summary>
        /// Each item has its own try block, so a failure is logged and the remaining items still
        /// run. Afterwards the list is dropped and the data reloaded to show the new states.
        /// </summary>
        private void ContinueStateChange()
        {
            switch (_lastDesiredState)
            {
                case ItemAction.Start:
                    {
                        foreach (ComApplication comApp in _changeItems)
                        {
                            try
                            {
                                comApp.Start();
                                // These log texts are literal English strings, not resources.
                                MainForm.WriteLogEntry(DateTime.Now, Drarorix.SystemNucleus.LogEntryCategory.Com, Drarorix.SystemNucleus.LogEntryType.Information, string.Format("Sent start command to {0}", comApp.Name), comApp.Name);
                            }
                            catch (Exception ex)
                            {
                                MainForm.WriteLogEntry(DateTime.Now, Drarorix.SystemNucleus.LogEntryCategory.Com, Drarorix.SystemNucleus.LogEntryType.Error, string.Format("An error occurred starting {0}: {1}", comApp.Name, ex.Message), comApp.Name);
                            }
                        }
                        break;
                    }

                case ItemAction.Stop:
                    {
                        foreach (ComApplication comApp in _changeItems)
                        {
                            try
                            {
                                comApp.Stop();
                                MainForm.WriteLogEntry(DateTime.Now, Drarorix.SystemNucleus.LogEntryCategory.Com, Drarorix.SystemNucleus.LogEntryType.Information, string.Format("Sent stop command to {0}", comApp.Name), comApp.Name);
                            }
                            catch (Exception ex)
                            {
                                MainForm.WriteLogEntry(DateTime.Now, Drarorix.SystemNucleus.LogEntryCategory.Com, Drarorix.SystemNucleus.LogEntryType.Error, string.Format("An error occurred stopping {0}: {1}", comApp.Name, ex.Message), comApp.Name);
                            }
                        }
                        break;
                    }

                case ItemAction.Restart:
                    {
                        foreach (ComApplication comApp in _changeItems)
                        {
                            try
                            {
                                // If Stop throws, Start is skipped and one error is logged for
                                // that item.
                                comApp.Stop();
                                comApp.Start();
                                MainForm.WriteLogEntry(DateTime.Now, Drarorix.SystemNucleus.LogEntryCategory.Com, Drarorix.SystemNucleus.LogEntryType.Information, string.Format("Sent restart command to {0}", comApp.Name), comApp.Name);
                            }
                            catch (Exception ex)
                            {
                                MainForm.WriteLogEntry(DateTime.Now, Drarorix.SystemNucleus.LogEntryCategory.Com, Drarorix.SystemNucleus.LogEntryType.Error, string.Format("An error occurred restarting {0}: {1}; Source: {2}", comApp.Name, ex.Message, ex.Source), comApp.Name);
                            }
                        }
                        break;
                    }

                case ItemAction.Delete:
                    {
                        foreach (ComApplication comApp in _changeItems)
                        {
                            try
                            {
                                // Deleteable is checked again per item. Entries that fail it are
                                // logged as warnings instead of being deleted.
                                if (comApp.Deleteable == true)
                                {
                                    comApp.Delete();
                                    MainForm.WriteLogEntry(DateTime.Now, Drarorix.SystemNucleus.LogEntryCategory.Com, Drarorix.SystemNucleus.LogEntryType.Information, string.Format("Deleted {0}", comApp.Name), comApp.Name);
                                }
                                else
                                {
                                    MainForm.WriteLogEntry(DateTime.Now, Drarorix.SystemNucleus.LogEntryCategory.Com, Drarorix.SystemNucleus.LogEntryType.Warning, string.Format("Cannot delete {0}", comApp.Name), comApp.Name);
                                }
                            }
                            catch (Exception ex)
                            {
                                MainForm.WriteLogEntry(DateTime.Now, Drarorix.SystemNucleus.LogEntryCategory.Com, Drarorix.SystemNucleus.LogEntryType.Error, string.Format("An error occurred deleting {0}: {1}; Source: {2}", comApp.Name, ex.Message, ex.Source), comApp.Name);
                            }
                        }
                        break;
                    }
            }
            // Cleared so the snapshot cannot be reused by a later confirmation.
            _changeItems = null;
            // The reload replaces every ComApplication instance, so the objects just acted on are
            // not displayed again.
            LoadData(false);
        }

        /// <summary>
        /// Also wired to taskCloseBtn.
        /// </summary>
        private void kryptonSeparator1_Click(object sender, EventArgs e)
        {
            comSplitContainer.Panel2Collapsed = !comSplitContainer.Panel2Collapsed;
            // For example, a 900 px container with a 200 px pane gives a distance of 700. The same
            // value is applied when collapsing.
            comSplitContainer.SplitterDistance = comSplitContainer.Width - _taskPaneWidth;
            showHideTaskPaneToolStripMenuItem.Checked = !comSplitContainer.Panel2Collapsed;
        }

        /// <summary>
        /// AutoSize while collapsed lets the group shrink to its header. The SettingsLoaded check
        /// keeps the applying of saved settings from marking unsaved changes.
        /// </summary>
        private void componentGrp_CollapsedChanged(object sender, EventArgs e)
        {
            // The group is switched back to a fixed height when it is expanded again. Its Height
            // is whatever was set last.
            componentGrp.AutoSize = componentGrp.Collapsed;
            if (componentGrp.Collapsed == true)
            {
                // The arrow points down while collapsed, to expand, and up while expanded, to
                // collapse.
                componentToggleBtn.Type = PaletteButtonSpecStyle.ArrowDown;
            }
            else
            {
                componentToggleBtn.Type = PaletteButtonSpecStyle.ArrowUp;
            }
            _componentCollapsed = componentGrp.Collapsed;
            showHideComponentsToolStripMenuItem.Checked = !_componentCollapsed;
            if (SettingsLoaded == true)
            {
                UnsavedChanges = true;
            }
        }

        /// <summary>
        /// Tag values are set in the designer and must stay in step with these cases. Case 7 does
        /// nothing here because that item acts through its CheckedChanged handler.
        /// </summary>
        private void menuCommands_Execute(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(ToolStripMenuItem) && (((ToolStripMenuItem)sender).Tag != null))
            {
                // The Tag is a digit string. For example, "8" gives 8, which is Refresh. A Tag
                // that is not a number throws here.
                int action = Convert.ToInt16((((ToolStripMenuItem)sender).Tag).ToString());
                switch (action)
                {
                    // Start
                    case 1:
                        {
                            SelectedComApplicationsStateChange(ItemAction.Start);
                            break;
                        }
                    // Stop
                    case 2:
                        {
                            SelectedComApplicationsStateChange(ItemAction.Stop);
                            break;
                        }
                    // Restart
                    case 3:
                        {
                            SelectedComApplicationsStateChange(ItemAction.Restart);
                            break;
                        }
                    // Delete
                    case 4:
                        {
                            SelectedComApplicationsStateChange(ItemAction.Delete);
                            break;
                        }
                    // Details
                    case 5:
                        {
                            MainForm.ShowDetails();
                            break;
                        }
                    // Select columns
                    case 6:
                        {
                            MainForm.SelectColumns(ViewType);
                            break;
                        }
                    // Show/Hide Tasks
                    case 7:
                        {
                            break;
                        }
                    // Refresh
                    case 8:
                        {
                            RefreshData();
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Reloads the same way as a timer tick, keeping selection and scroll position.
        /// </summary>
        public void RefreshData()
        {
            LoadData(false);
        }

        /// <summary>
        /// Wired to ResizeEnd. If the panel has at least 36 px to spare, the component group
        /// returns to its ResizeBegin height. Otherwise it shrinks to panel height minus 36, and to
        /// 32 when the panel is under 64. Example: a pre-resize height of 140 in a 160 px panel
        /// gives 124.
        /// </summary>
        private void COMView_ResizeEnd(object sender, EventArgs e)
        {
            // While the main form is restoring, the resize leaves both the splitter and the
            // component height as they were.
            if (MainForm.IsRestoring != true)
            {
                if (comSplitContainer.Panel2Collapsed != true)
                {
                    // Keeps the task pane at _taskPaneWidth by measuring the splitter from the
                    // right edge.
                    comSplitContainer.SplitterDistance = comSplitContainer.Width - _taskPaneWidth;
                }
                if (comDataPanel.Height >= _preResizeComponentHeight + 36)
                {
                    componentGrp.Height = _preResizeComponentHeight;
                }
                else
                {
                    if (comDataPanel.Height >= 64)
                    {
                        componentGrp.Height = comDataPanel.Height - 36;
                    }
                    else
                    {
                        // For panels under 64 px, 32 is the minimum height used, matching the 32
                        // px floor in componentSeparator_Moved.
                        componentGrp.Height = 32;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the process view for the first selected application's process. The item is enabled
        /// only when that ProcessId is non-empty.
        /// </summary>
        private void viewProcessInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_selectedItems != null && _selectedItems.Count > 0)
            {
                if (!string.IsNullOrEmpty(_selectedItems[0].ProcessId))
                {
                    // ProcessId is held as a string. Convert.ToInt32 throws if it is not a number.
                    MainForm.GoToProcess(Convert.ToInt32(_selectedItems[0].ProcessId));
                }
            }
        }

        /// <summary>
        /// Resets only fields that hold real text. The radio buttons and the combo are left as they
        /// are.
        /// </summary>
        private void identityClearBtn_Click(object sender, EventArgs e)
        {
            ResetIdentityFields();
        }

        /// <summary>
        /// Sizes every column to its cell contents. Column width events then mark unsaved changes
        /// once DataShown is true.
        /// </summary>
        private void autoSizeColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptimizeColumnWidths(DataGridViewAutoSizeColumnMode.AllCells);
        }

        /// <summary>
        /// The splitter distance is recalculated when the view becomes visible, because the
        /// container may have been resized while hidden.
        /// </summary>
        private void comSplitContainer_VisibleChanged(object sender, EventArgs e)
        {
            if (comSplitContainer.Visible == true)
            {
                if (comSplitContainer.Panel2Collapsed != true)
                {
                    comSplitContainer.SplitterDistance = comSplitContainer.Width - _taskPaneWidth;
                }
            }
        }

        /// <summary>
        /// Pairs with COMView_ResizeEnd, which uses this height as the target for the group after
        /// the resize.
        /// </summary>
        private void COMView_ResizeBegin(object sender, EventArgs e)
        {
            _preResizeComponentHeight = componentGrp.Height;
        }

        /// <summary>
        /// Also raised when LoadSettings sets Checked.
        /// </summary>
        private void showHideTaskPaneToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            comSplitContainer.Panel2Collapsed = !showHideTaskPaneToolStripMenuItem.Checked;
            // The distance is recomputed even when the pane is being collapsed, so showing it
            // again starts at _taskPaneWidth.
            comSplitContainer.SplitterDistance = comSplitContainer.Width - _taskPaneWidth;
            _tasksCollapsed = comSplitContainer.Panel2Collapsed;
            if (SettingsLoaded == true)
            {
                UnsavedChanges = true;
            }
        }

        /// <summary>
        /// Setting Collapsed raises componentGrp_CollapsedChanged, which writes the same Checked
        /// value back, so there is no loop.
        /// </summary>
        private void showHideComponentsToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            componentGrp.Collapsed = !showHideComponentsToolStripMenuItem.Checked;
        }


        /// <summary>
        /// Clicking the sorted column flips its direction, while a new column keeps the current
        /// direction. Columns without a DataPropertyName, such as the status icon, sort by Name.
        /// Selection and scroll are saved before and restored after the in-place resort.
        /// </summary>
        private void mainDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // For example, sorted by Name ascending, clicking Name gives Name descending. Clicking
            // Status then gives Status descending, because the direction is kept.
            string newSortPropertyName = mainDataGrid.Columns[e.ColumnIndex].DataPropertyName;
            if (DataSortPropertyName == newSortPropertyName)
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
            else if (!string.IsNullOrEmpty(newSortPropertyName))
            {
                DataSortPropertyName = newSortPropertyName;
            }
            else
            {
                DataSortPropertyName = DefaultSortPropertyName;
            }
            // Passing false always captures scroll and selection, because this is a re-sort of the
            // same machine's data.
            SaveCurrentViewState(false);
            dataItemList.ApplySort(DataSortPropertyName, DataSortDirection);
            // ResetBindings(false) tells the grid the rows changed without rebuilding columns, so
            // widths and order stay.
            dataBindingSource.ResetBindings(false);
            ApplySortToGrid();
            RestoreViewState();
        }
        #endregion

        #region "Designer"

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set to the ComApplication type in InitializeComponent, so the columns can bind before
        /// any data arrives. Each successful load replaces that with dataItemList.
        /// </summary>
        private BindingSource dataBindingSource;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem refreshContextMenuItem;
        private ToolStripMenuItem stopContextMenuItem;
        private ToolStripMenuItem startContextMenuItem;
        private ToolStripMenuItem restartContextMenuItem;
        private ToolStripMenuItem deleteContextMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem detailsContextMenuItem;
        private ToolStripMenuItem selectColumnsContextMenuItem;
        private KryptonSplitContainer comSplitContainer;
        private KryptonHeaderGroup identityHeaderGrp;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private KryptonHeader taskHeader;
        private ButtonSpecAny taskCloseBtn;
        private KryptonPanel taskPanel;
        private KryptonButton identityApplyBtn;
        private KryptonTextBox domainBox;
        private KryptonTextBox passwordBox2;
        private KryptonTextBox passwordBox1;
        private KryptonTextBox userNameBox;
        private KryptonSeparator kryptonSeparator1;
        private ToolStripMenuItem showHideTaskPaneToolStripMenuItem;
        private KryptonPanel comDataPanel;
        private KryptonHeaderGroup componentGrp;
        private ButtonSpecHeaderGroup componentToggleBtn;
        /// <summary>
        /// Runs in virtual mode, read-only, with full-row selection. Every column uses programmatic
        /// sorting, so sorting happens only through the header click handler.
        /// </summary>
        private KryptonDataGridView mainDataGrid;
        private ListView componentListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private KryptonRadioButton identityUserRadioBtn;
        /// <summary>
        /// A drop-down list of four resource strings. Their order must match the indexes used in
        /// UpdateDetails and ContinueIdentityChange.
        /// </summary>
        private KryptonComboBox identityBuiltinBox;
        private KryptonRadioButton identityBuiltinRadioBtn;
        private KryptonHeaderGroup identityMessageGrp;
        private KryptonButton identityMessageNoBtn;
        private KryptonTextBox identityMessageBox;
        private KryptonButton identityMessageYesBtn;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private ToolStripMenuItem viewProcessInformationToolStripMenuItem;
        /// <summary>
        /// Starts at the designer interval of 5000. UpdateRefreshTimer replaces that once
        /// LoadSettings sets RefreshInterval.
        /// </summary>
        private System.Windows.Forms.Timer autoRefreshTmr;
        private ToolStripSeparator toolStripSeparator2;
        private KryptonButton identityClearBtn;
        private ToolStripMenuItem autoSizeColumnsToolStripMenuItem;
        private ToolStripMenuItem showHideComponentsToolStripMenuItem;
        private KryptonSeparator componentSeparator;
        /// <summary>
        /// Has no DataPropertyName. Its images come from mainDataGrid_CellValueNeeded, and a header
        /// click on it sorts by Name.
        /// </summary>
        private DataGridViewImageColumn StatusIcon;
        /// <summary>
        /// KeyPress looks this column up by name for its starting index.
        /// </summary>
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn serviceNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn identityDataGridViewTextBoxColumn;
        /// <summary>
        /// CellValueNeeded reads this column by name to choose the status icon, so renaming it
        /// breaks the icons.
        /// </summary>
        private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn processIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn impersonationLevelDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn keyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn activationDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn authenticationDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn accessChecksLevelDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn applicationProxyServerNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn authenticationCapabilityDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn createdByDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn concurrentAppsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn applicationDirectoryDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cRMLogFileDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn componentsDataGridViewTextBoxColumn;
        private KryptonDataGridViewCheckBoxColumn applicationAccessChecksEnabledDataGridViewCheckBoxColumn;
        private KryptonDataGridViewCheckBoxColumn applicationProxyDataGridViewCheckBoxColumn;
        private KryptonDataGridViewCheckBoxColumn deleteableDataGridViewCheckBoxColumn;
        private KryptonDataGridViewCheckBoxColumn changeableDataGridViewCheckBoxColumn;
        private KryptonDataGridViewCheckBoxColumn cRMEnabledDataGridViewCheckBoxColumn;
        private KryptonDataGridViewCheckBoxColumn eventsEnabledDataGridViewCheckBoxColumn;
        private KryptonDataGridViewCheckBoxColumn runForeverDataGridViewCheckBoxColumn;
        private KryptonDataGridViewCheckBoxColumn isSystemDataGridViewCheckBoxColumn;
        private KryptonDataGridViewCheckBoxColumn queuingEnabledDataGridViewCheckBoxColumn;
        private KryptonDataGridViewCheckBoxColumn queueListenerEnabledDataGridViewCheckBoxColumn;

        /// <summary>
        /// Disposing the components container releases the timer, the context menu and the binding
        /// source, which were created with it in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the grid, separator and component group in the left panel, and the
        /// task header with the identity controls on the right. It also wires every event handler
        /// in this class. The Tags it sets carry meaning elsewhere. Menu item digits drive
        /// menuCommands_Execute, the message button digits drive identityMessageBtn_Click, and the
        /// placeholder strings on the four identity boxes are what FieldFocusChanged and
        /// UpdateIdentityButtonEnabledState compare against. The identity message group starts
        /// collapsed. Resource strings supply the sizes and captions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(COMView));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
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
            this.comSplitContainer = new KryptonSplitContainer();
            this.comDataPanel = new KryptonPanel();
            this.componentSeparator = new KryptonSeparator();
            this.mainDataGrid = new KryptonDataGridView();
            this.StatusIcon = new DataGridViewImageColumn();
            this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.serviceNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.iDDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.identityDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.statusDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.processIdDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.impersonationLevelDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.keyDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.activationDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.authenticationDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.accessChecksLevelDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.applicationProxyServerNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.authenticationCapabilityDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.createdByDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.concurrentAppsDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.applicationDirectoryDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.cRMLogFileDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.componentsDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.applicationAccessChecksEnabledDataGridViewCheckBoxColumn = new KryptonDataGridViewCheckBoxColumn();
            this.applicationProxyDataGridViewCheckBoxColumn = new KryptonDataGridViewCheckBoxColumn();
            this.deleteableDataGridViewCheckBoxColumn = new KryptonDataGridViewCheckBoxColumn();
            this.changeableDataGridViewCheckBoxColumn = new KryptonDataGridViewCheckBoxColumn();
            this.cRMEnabledDataGridViewCheckBoxColumn = new KryptonDataGridViewCheckBoxColumn();
            this.eventsEnabledDataGridViewCheckBoxColumn = new KryptonDataGridViewCheckBoxColumn();
            this.runForeverDataGridViewCheckBoxColumn = new KryptonDataGridViewCheckBoxColumn();
            this.isSystemDataGridViewCheckBoxColumn = new KryptonDataGridViewCheckBoxColumn();
            this.queuingEnabledDataGridViewCheckBoxColumn = new KryptonDataGridViewCheckBoxColumn();
            this.queueListenerEnabledDataGridViewCheckBoxColumn = new KryptonDataGridViewCheckBoxColumn();
            this.gridContextMenu = new ContextMenuStrip(this.components);
            this.refreshContextMenuItem = new ToolStripMenuItem();
            this.startContextMenuItem = new ToolStripMenuItem();
            this.stopContextMenuItem = new ToolStripMenuItem();
            this.restartContextMenuItem = new ToolStripMenuItem();
            this.deleteContextMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.viewProcessInformationToolStripMenuItem = new ToolStripMenuItem();
            this.detailsContextMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.showHideTaskPaneToolStripMenuItem = new ToolStripMenuItem();
            this.showHideComponentsToolStripMenuItem = new ToolStripMenuItem();
            this.autoSizeColumnsToolStripMenuItem = new ToolStripMenuItem();
            this.selectColumnsContextMenuItem = new ToolStripMenuItem();
            this.dataBindingSource = new BindingSource(this.components);
            this.componentGrp = new KryptonHeaderGroup();
            this.componentToggleBtn = new ButtonSpecHeaderGroup();
            this.componentListView = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.kryptonSeparator1 = new KryptonSeparator();
            this.taskPanel = new KryptonPanel();
            this.identityHeaderGrp = new KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ButtonSpecHeaderGroup();
            this.identityMessageGrp = new KryptonHeaderGroup();
            this.identityMessageYesBtn = new KryptonButton();
            this.identityMessageNoBtn = new KryptonButton();
            this.identityMessageBox = new KryptonTextBox();
            this.identityClearBtn = new KryptonButton();
            this.identityBuiltinBox = new KryptonComboBox();
            this.identityBuiltinRadioBtn = new KryptonRadioButton();
            this.identityUserRadioBtn = new KryptonRadioButton();
            this.identityApplyBtn = new KryptonButton();
            this.domainBox = new KryptonTextBox();
            this.passwordBox2 = new KryptonTextBox();
            this.passwordBox1 = new KryptonTextBox();
            this.userNameBox = new KryptonTextBox();
            this.taskHeader = new KryptonHeader();
            this.taskCloseBtn = new ButtonSpecAny();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            this.autoRefreshTmr = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.comSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comSplitContainer.Panel1)).BeginInit();
            this.comSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comSplitContainer.Panel2)).BeginInit();
            this.comSplitContainer.Panel2.SuspendLayout();
            this.comSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comDataPanel)).BeginInit();
            this.comDataPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.componentSeparator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.componentGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.componentGrp.Panel)).BeginInit();
            this.componentGrp.Panel.SuspendLayout();
            this.componentGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.taskPanel)).BeginInit();
            this.taskPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.identityHeaderGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.identityHeaderGrp.Panel)).BeginInit();
            this.identityHeaderGrp.Panel.SuspendLayout();
            this.identityHeaderGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.identityMessageGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.identityMessageGrp.Panel)).BeginInit();
            this.identityMessageGrp.Panel.SuspendLayout();
            this.identityMessageGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.identityBuiltinBox)).BeginInit();
            this.SuspendLayout();
            // 
            // comSplitContainer
            // 
            this.comSplitContainer.Cursor = Cursors.Default;
            resources.ApplyResources(this.comSplitContainer, "comSplitContainer");
            this.comSplitContainer.Name = "comSplitContainer";
            this.comSplitContainer.Panel1.Controls.Add(this.comDataPanel);
            this.comSplitContainer.Panel1.Controls.Add(this.kryptonSeparator1);
            this.comSplitContainer.Panel2.Controls.Add(this.taskPanel);
            this.comSplitContainer.Panel2.Controls.Add(this.taskHeader);
            resources.ApplyResources(this.comSplitContainer.Panel2, "comSplitContainer.Panel2");
            this.comSplitContainer.VisibleChanged += new System.EventHandler(this.comSplitContainer_VisibleChanged);
            // 
            // comDataPanel
            // 
            this.comDataPanel.Controls.Add(this.componentSeparator);
            this.comDataPanel.Controls.Add(this.mainDataGrid);
            this.comDataPanel.Controls.Add(this.componentGrp);
            resources.ApplyResources(this.comDataPanel, "comDataPanel");
            this.comDataPanel.Name = "comDataPanel";
            // 
            // componentSeparator
            // 
            this.componentSeparator.AccessibleRole = AccessibleRole.None;
            this.componentSeparator.Cursor = Cursors.HSplit;
            resources.ApplyResources(this.componentSeparator, "componentSeparator");
            this.componentSeparator.Name = "componentSeparator";
            this.componentSeparator.SplitterMoveRect += new System.EventHandler<SplitterMoveRectMenuArgs>(this.componentSeparator_MoveRect);
            this.componentSeparator.SplitterMoved += new SplitterEventHandler(this.componentSeparator_Moved);
            // 
            // mainDataGrid
            // 
            this.mainDataGrid.AllowUserToAddRows = false;
            this.mainDataGrid.AllowUserToDeleteRows = false;
            this.mainDataGrid.AllowUserToOrderColumns = true;
            this.mainDataGrid.AllowUserToResizeRows = false;
            this.mainDataGrid.AutoGenerateColumns = false;
            resources.ApplyResources(this.mainDataGrid, "mainDataGrid");
            this.mainDataGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.StatusIcon,
            this.nameDataGridViewTextBoxColumn,
            this.serviceNameDataGridViewTextBoxColumn,
            this.iDDataGridViewTextBoxColumn,
            this.identityDataGridViewTextBoxColumn,
            this.statusDataGridViewTextBoxColumn,
            this.processIdDataGridViewTextBoxColumn,
            this.impersonationLevelDataGridViewTextBoxColumn,
            this.descriptionDataGridViewTextBoxColumn,
            this.keyDataGridViewTextBoxColumn,
            this.activationDataGridViewTextBoxColumn,
            this.authenticationDataGridViewTextBoxColumn,
            this.accessChecksLevelDataGridViewTextBoxColumn,
            this.applicationProxyServerNameDataGridViewTextBoxColumn,
            this.authenticationCapabilityDataGridViewTextBoxColumn,
            this.createdByDataGridViewTextBoxColumn,
            this.concurrentAppsDataGridViewTextBoxColumn,
            this.applicationDirectoryDataGridViewTextBoxColumn,
            this.cRMLogFileDataGridViewTextBoxColumn,
            this.componentsDataGridViewTextBoxColumn,
            this.applicationAccessChecksEnabledDataGridViewCheckBoxColumn,
            this.applicationProxyDataGridViewCheckBoxColumn,
            this.deleteableDataGridViewCheckBoxColumn,
            this.changeableDataGridViewCheckBoxColumn,
            this.cRMEnabledDataGridViewCheckBoxColumn,
            this.eventsEnabledDataGridViewCheckBoxColumn,
            this.runForeverDataGridViewCheckBoxColumn,
            this.isSystemDataGridViewCheckBoxColumn,
            this.queuingEnabledDataGridViewCheckBoxColumn,
            this.queueListenerEnabledDataGridViewCheckBoxColumn});
            this.mainDataGrid.ContextMenuStrip = this.gridContextMenu;
            this.mainDataGrid.DataSource = this.dataBindingSource;
            this.mainDataGrid.HideOuterBorders = true;
            this.mainDataGrid.MinimumSize = new Size(0, 36);
            this.mainDataGrid.Name = "mainDataGrid";
            this.mainDataGrid.ReadOnly = true;
            this.mainDataGrid.RowHeadersVisible = false;
            this.mainDataGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Color.Black;
            this.mainDataGrid.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.mainDataGrid.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
            this.mainDataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.mainDataGrid.ShowCellErrors = false;
            this.mainDataGrid.StateCommon.BackStyle = ((PaletteBackStyle)(40));
            this.mainDataGrid.StateCommon.HeaderColumn.Content.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.mainDataGrid.StateNormal.HeaderRow.Content.MultiLine = InheritBool.False;
            this.mainDataGrid.VirtualMode = true;
            this.mainDataGrid.CellMouseUp += new DataGridViewCellMouseEventHandler(this.mainDataGrid_CellMouseUp);
            this.mainDataGrid.CellDoubleClick += new DataGridViewCellEventHandler(this.mainDataGrid_CellDoubleClick);
            this.mainDataGrid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.mainDataGrid_ColumnHeaderMouseClick);
            this.mainDataGrid.CellValueNeeded += new DataGridViewCellValueEventHandler(this.mainDataGrid_CellValueNeeded);
            this.mainDataGrid.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.ColumnStateChanged += new DataGridViewColumnStateChangedEventHandler(this.mainDataGrid_ColumnStateChanged);
            this.mainDataGrid.DataError += new DataGridViewDataErrorEventHandler(this.mainDataGrid_DataError);
            this.mainDataGrid.KeyPress += new KeyPressEventHandler(this.mainDataGrid_KeyPress);
            this.mainDataGrid.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.SelectionChanged += new System.EventHandler(this.mainDataGrid_SelectionChanged);
            this.mainDataGrid.ColumnAdded += new DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.ColumnRemoved += new DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            // 
            // StatusIcon
            // 
            this.StatusIcon.HeaderText = SystemNucleusResource.confirmProgramDelete;
            this.StatusIcon.ImageLayout = DataGridViewImageCellLayout.Zoom;
            this.StatusIcon.Name = "StatusIcon";
            this.StatusIcon.ReadOnly = true;
            this.StatusIcon.Resizable = DataGridViewTriState.False;
            resources.ApplyResources(this.StatusIcon, "StatusIcon");
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            resources.ApplyResources(this.nameDataGridViewTextBoxColumn, "nameDataGridViewTextBoxColumn");
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // serviceNameDataGridViewTextBoxColumn
            // 
            this.serviceNameDataGridViewTextBoxColumn.DataPropertyName = "ServiceName";
            resources.ApplyResources(this.serviceNameDataGridViewTextBoxColumn, "serviceNameDataGridViewTextBoxColumn");
            this.serviceNameDataGridViewTextBoxColumn.Name = "serviceNameDataGridViewTextBoxColumn";
            this.serviceNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.serviceNameDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // iDDataGridViewTextBoxColumn
            // 
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            resources.ApplyResources(this.iDDataGridViewTextBoxColumn, "iDDataGridViewTextBoxColumn");
            this.iDDataGridViewTextBoxColumn.Name = "iDDataGridViewTextBoxColumn";
            this.iDDataGridViewTextBoxColumn.ReadOnly = true;
            this.iDDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // identityDataGridViewTextBoxColumn
            // 
            this.identityDataGridViewTextBoxColumn.DataPropertyName = "Identity";
            resources.ApplyResources(this.identityDataGridViewTextBoxColumn, "identityDataGridViewTextBoxColumn");
            this.identityDataGridViewTextBoxColumn.Name = "identityDataGridViewTextBoxColumn";
            this.identityDataGridViewTextBoxColumn.ReadOnly = true;
            this.identityDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // statusDataGridViewTextBoxColumn
            // 
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
            resources.ApplyResources(this.statusDataGridViewTextBoxColumn, "statusDataGridViewTextBoxColumn");
            this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            this.statusDataGridViewTextBoxColumn.ReadOnly = true;
            this.statusDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // processIdDataGridViewTextBoxColumn
            // 
            this.processIdDataGridViewTextBoxColumn.DataPropertyName = "ProcessId";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.processIdDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.processIdDataGridViewTextBoxColumn, "processIdDataGridViewTextBoxColumn");
            this.processIdDataGridViewTextBoxColumn.Name = "processIdDataGridViewTextBoxColumn";
            this.processIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.processIdDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // impersonationLevelDataGridViewTextBoxColumn
            // 
            this.impersonationLevelDataGridViewTextBoxColumn.DataPropertyName = "ImpersonationLevel";
            resources.ApplyResources(this.impersonationLevelDataGridViewTextBoxColumn, "impersonationLevelDataGridViewTextBoxColumn");
            this.impersonationLevelDataGridViewTextBoxColumn.Name = "impersonationLevelDataGridViewTextBoxColumn";
            this.impersonationLevelDataGridViewTextBoxColumn.ReadOnly = true;
            this.impersonationLevelDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            resources.ApplyResources(this.descriptionDataGridViewTextBoxColumn, "descriptionDataGridViewTextBoxColumn");
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            this.descriptionDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // keyDataGridViewTextBoxColumn
            // 
            this.keyDataGridViewTextBoxColumn.DataPropertyName = "Key";
            resources.ApplyResources(this.keyDataGridViewTextBoxColumn, "keyDataGridViewTextBoxColumn");
            this.keyDataGridViewTextBoxColumn.Name = "keyDataGridViewTextBoxColumn";
            this.keyDataGridViewTextBoxColumn.ReadOnly = true;
            this.keyDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // activationDataGridViewTextBoxColumn
            // 
            this.activationDataGridViewTextBoxColumn.DataPropertyName = "Activation";
            resources.ApplyResources(this.activationDataGridViewTextBoxColumn, "activationDataGridViewTextBoxColumn");
            this.activationDataGridViewTextBoxColumn.Name = "activationDataGridViewTextBoxColumn";
            this.activationDataGridViewTextBoxColumn.ReadOnly = true;
            this.activationDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // authenticationDataGridViewTextBoxColumn
            // 
            this.authenticationDataGridViewTextBoxColumn.DataPropertyName = "Authentication";
            resources.ApplyResources(this.authenticationDataGridViewTextBoxColumn, "authenticationDataGridViewTextBoxColumn");
            this.authenticationDataGridViewTextBoxColumn.Name = "authenticationDataGridViewTextBoxColumn";
            this.authenticationDataGridViewTextBoxColumn.ReadOnly = true;
            this.authenticationDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // accessChecksLevelDataGridViewTextBoxColumn
            // 
            this.accessChecksLevelDataGridViewTextBoxColumn.DataPropertyName = "AccessChecksLevel";
            resources.ApplyResources(this.accessChecksLevelDataGridViewTextBoxColumn, "accessChecksLevelDataGridViewTextBoxColumn");
            this.accessChecksLevelDataGridViewTextBoxColumn.Name = "accessChecksLevelDataGridViewTextBoxColumn";
            this.accessChecksLevelDataGridViewTextBoxColumn.ReadOnly = true;
            this.accessChecksLevelDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // applicationProxyServerNameDataGridViewTextBoxColumn
            // 
            this.applicationProxyServerNameDataGridViewTextBoxColumn.DataPropertyName = "ApplicationProxyServerName";
            resources.ApplyResources(this.applicationProxyServerNameDataGridViewTextBoxColumn, "applicationProxyServerNameDataGridViewTextBoxColumn");
            this.applicationProxyServerNameDataGridViewTextBoxColumn.Name = "applicationProxyServerNameDataGridViewTextBoxColumn";
            this.applicationProxyServerNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.applicationProxyServerNameDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // authenticationCapabilityDataGridViewTextBoxColumn
            // 
            this.authenticationCapabilityDataGridViewTextBoxColumn.DataPropertyName = "AuthenticationCapability";
            resources.ApplyResources(this.authenticationCapabilityDataGridViewTextBoxColumn, "authenticationCapabilityDataGridViewTextBoxColumn");
            this.authenticationCapabilityDataGridViewTextBoxColumn.Name = "authenticationCapabilityDataGridViewTextBoxColumn";
            this.authenticationCapabilityDataGridViewTextBoxColumn.ReadOnly = true;
            this.authenticationCapabilityDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // createdByDataGridViewTextBoxColumn
            // 
            this.createdByDataGridViewTextBoxColumn.DataPropertyName = "CreatedBy";
            resources.ApplyResources(this.createdByDataGridViewTextBoxColumn, "createdByDataGridViewTextBoxColumn");
            this.createdByDataGridViewTextBoxColumn.Name = "createdByDataGridViewTextBoxColumn";
            this.createdByDataGridViewTextBoxColumn.ReadOnly = true;
            this.createdByDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // concurrentAppsDataGridViewTextBoxColumn
            // 
            this.concurrentAppsDataGridViewTextBoxColumn.DataPropertyName = "ConcurrentApps";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N0";
            this.concurrentAppsDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.concurrentAppsDataGridViewTextBoxColumn, "concurrentAppsDataGridViewTextBoxColumn");
            this.concurrentAppsDataGridViewTextBoxColumn.Name = "concurrentAppsDataGridViewTextBoxColumn";
            this.concurrentAppsDataGridViewTextBoxColumn.ReadOnly = true;
            this.concurrentAppsDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // applicationDirectoryDataGridViewTextBoxColumn
            // 
            this.applicationDirectoryDataGridViewTextBoxColumn.DataPropertyName = "ApplicationDirectory";
            resources.ApplyResources(this.applicationDirectoryDataGridViewTextBoxColumn, "applicationDirectoryDataGridViewTextBoxColumn");
            this.applicationDirectoryDataGridViewTextBoxColumn.Name = "applicationDirectoryDataGridViewTextBoxColumn";
            this.applicationDirectoryDataGridViewTextBoxColumn.ReadOnly = true;
            this.applicationDirectoryDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // cRMLogFileDataGridViewTextBoxColumn
            // 
            this.cRMLogFileDataGridViewTextBoxColumn.DataPropertyName = "CRMLogFile";
            resources.ApplyResources(this.cRMLogFileDataGridViewTextBoxColumn, "cRMLogFileDataGridViewTextBoxColumn");
            this.cRMLogFileDataGridViewTextBoxColumn.Name = "cRMLogFileDataGridViewTextBoxColumn";
            this.cRMLogFileDataGridViewTextBoxColumn.ReadOnly = true;
            this.cRMLogFileDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // componentsDataGridViewTextBoxColumn
            // 
            this.componentsDataGridViewTextBoxColumn.DataPropertyName = "Components";
            resources.ApplyResources(this.componentsDataGridViewTextBoxColumn, "componentsDataGridViewTextBoxColumn");
            this.componentsDataGridViewTextBoxColumn.Name = "componentsDataGridViewTextBoxColumn";
            this.componentsDataGridViewTextBoxColumn.ReadOnly = true;
            this.componentsDataGridViewTextBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // applicationAccessChecksEnabledDataGridViewCheckBoxColumn
            // 
            this.applicationAccessChecksEnabledDataGridViewCheckBoxColumn.DataPropertyName = "ApplicationAccessChecksEnabled";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = false;
            this.applicationAccessChecksEnabledDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.applicationAccessChecksEnabledDataGridViewCheckBoxColumn.FalseValue = null;
            resources.ApplyResources(this.applicationAccessChecksEnabledDataGridViewCheckBoxColumn, "applicationAccessChecksEnabledDataGridViewCheckBoxColumn");
            this.applicationAccessChecksEnabledDataGridViewCheckBoxColumn.IndeterminateValue = null;
            this.applicationAccessChecksEnabledDataGridViewCheckBoxColumn.Name = "applicationAccessChecksEnabledDataGridViewCheckBoxColumn";
            this.applicationAccessChecksEnabledDataGridViewCheckBoxColumn.ReadOnly = true;
            this.applicationAccessChecksEnabledDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.applicationAccessChecksEnabledDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.applicationAccessChecksEnabledDataGridViewCheckBoxColumn.TrueValue = null;
            // 
            // applicationProxyDataGridViewCheckBoxColumn
            // 
            this.applicationProxyDataGridViewCheckBoxColumn.DataPropertyName = "ApplicationProxy";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.NullValue = false;
            this.applicationProxyDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.applicationProxyDataGridViewCheckBoxColumn.FalseValue = null;
            resources.ApplyResources(this.applicationProxyDataGridViewCheckBoxColumn, "applicationProxyDataGridViewCheckBoxColumn");
            this.applicationProxyDataGridViewCheckBoxColumn.IndeterminateValue = null;
            this.applicationProxyDataGridViewCheckBoxColumn.Name = "applicationProxyDataGridViewCheckBoxColumn";
            this.applicationProxyDataGridViewCheckBoxColumn.ReadOnly = true;
            this.applicationProxyDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.applicationProxyDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.applicationProxyDataGridViewCheckBoxColumn.TrueValue = null;
            // 
            // deleteableDataGridViewCheckBoxColumn
            // 
            this.deleteableDataGridViewCheckBoxColumn.DataPropertyName = "Deleteable";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.NullValue = false;
            this.deleteableDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.deleteableDataGridViewCheckBoxColumn.FalseValue = null;
            resources.ApplyResources(this.deleteableDataGridViewCheckBoxColumn, "deleteableDataGridViewCheckBoxColumn");
            this.deleteableDataGridViewCheckBoxColumn.IndeterminateValue = null;
            this.deleteableDataGridViewCheckBoxColumn.Name = "deleteableDataGridViewCheckBoxColumn";
            this.deleteableDataGridViewCheckBoxColumn.ReadOnly = true;
            this.deleteableDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.deleteableDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.deleteableDataGridViewCheckBoxColumn.TrueValue = null;
            // 
            // changeableDataGridViewCheckBoxColumn
            // 
            this.changeableDataGridViewCheckBoxColumn.DataPropertyName = "Changeable";
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.NullValue = false;
            this.changeableDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.changeableDataGridViewCheckBoxColumn.FalseValue = null;
            resources.ApplyResources(this.changeableDataGridViewCheckBoxColumn, "changeableDataGridViewCheckBoxColumn");
            this.changeableDataGridViewCheckBoxColumn.IndeterminateValue = null;
            this.changeableDataGridViewCheckBoxColumn.Name = "changeableDataGridViewCheckBoxColumn";
            this.changeableDataGridViewCheckBoxColumn.ReadOnly = true;
            this.changeableDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.changeableDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.changeableDataGridViewCheckBoxColumn.TrueValue = null;
            // 
            // cRMEnabledDataGridViewCheckBoxColumn
            // 
            this.cRMEnabledDataGridViewCheckBoxColumn.DataPropertyName = "CRMEnabled";
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.NullValue = false;
            this.cRMEnabledDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.cRMEnabledDataGridViewCheckBoxColumn.FalseValue = null;
            resources.ApplyResources(this.cRMEnabledDataGridViewCheckBoxColumn, "cRMEnabledDataGridViewCheckBoxColumn");
            this.cRMEnabledDataGridViewCheckBoxColumn.IndeterminateValue = null;
            this.cRMEnabledDataGridViewCheckBoxColumn.Name = "cRMEnabledDataGridViewCheckBoxColumn";
            this.cRMEnabledDataGridViewCheckBoxColumn.ReadOnly = true;
            this.cRMEnabledDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.cRMEnabledDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.cRMEnabledDataGridViewCheckBoxColumn.TrueValue = null;
            // 
            // eventsEnabledDataGridViewCheckBoxColumn
            // 
            this.eventsEnabledDataGridViewCheckBoxColumn.DataPropertyName = "EventsEnabled";
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle9.NullValue = false;
            this.eventsEnabledDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.eventsEnabledDataGridViewCheckBoxColumn.FalseValue = null;
            resources.ApplyResources(this.eventsEnabledDataGridViewCheckBoxColumn, "eventsEnabledDataGridViewCheckBoxColumn");
            this.eventsEnabledDataGridViewCheckBoxColumn.IndeterminateValue = null;
            this.eventsEnabledDataGridViewCheckBoxColumn.Name = "eventsEnabledDataGridViewCheckBoxColumn";
            this.eventsEnabledDataGridViewCheckBoxColumn.ReadOnly = true;
            this.eventsEnabledDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.eventsEnabledDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.eventsEnabledDataGridViewCheckBoxColumn.TrueValue = null;
            // 
            // runForeverDataGridViewCheckBoxColumn
            // 
            this.runForeverDataGridViewCheckBoxColumn.DataPropertyName = "RunForever";
            dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle10.NullValue = false;
            this.runForeverDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.runForeverDataGridViewCheckBoxColumn.FalseValue = null;
            resources.ApplyResources(this.runForeverDataGridViewCheckBoxColumn, "runForeverDataGridViewCheckBoxColumn");
            this.runForeverDataGridViewCheckBoxColumn.IndeterminateValue = null;
            this.runForeverDataGridViewCheckBoxColumn.Name = "runForeverDataGridViewCheckBoxColumn";
            this.runForeverDataGridViewCheckBoxColumn.ReadOnly = true;
            this.runForeverDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.runForeverDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.runForeverDataGridViewCheckBoxColumn.TrueValue = null;
            // 
            // isSystemDataGridViewCheckBoxColumn
            // 
            this.isSystemDataGridViewCheckBoxColumn.DataPropertyName = "IsSystem";
            dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle11.NullValue = false;
            this.isSystemDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle11;
            this.isSystemDataGridViewCheckBoxColumn.FalseValue = null;
            resources.ApplyResources(this.isSystemDataGridViewCheckBoxColumn, "isSystemDataGridViewCheckBoxColumn");
            this.isSystemDataGridViewCheckBoxColumn.IndeterminateValue = null;
            this.isSystemDataGridViewCheckBoxColumn.Name = "isSystemDataGridViewCheckBoxColumn";
            this.isSystemDataGridViewCheckBoxColumn.ReadOnly = true;
            this.isSystemDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.isSystemDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.isSystemDataGridViewCheckBoxColumn.TrueValue = null;
            // 
            // queuingEnabledDataGridViewCheckBoxColumn
            // 
            this.queuingEnabledDataGridViewCheckBoxColumn.DataPropertyName = "QueuingEnabled";
            dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.NullValue = false;
            this.queuingEnabledDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle12;
            this.queuingEnabledDataGridViewCheckBoxColumn.FalseValue = null;
            resources.ApplyResources(this.queuingEnabledDataGridViewCheckBoxColumn, "queuingEnabledDataGridViewCheckBoxColumn");
            this.queuingEnabledDataGridViewCheckBoxColumn.IndeterminateValue = null;
            this.queuingEnabledDataGridViewCheckBoxColumn.Name = "queuingEnabledDataGridViewCheckBoxColumn";
            this.queuingEnabledDataGridViewCheckBoxColumn.ReadOnly = true;
            this.queuingEnabledDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.queuingEnabledDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.queuingEnabledDataGridViewCheckBoxColumn.TrueValue = null;
            // 
            // queueListenerEnabledDataGridViewCheckBoxColumn
            // 
            this.queueListenerEnabledDataGridViewCheckBoxColumn.DataPropertyName = "QueueListenerEnabled";
            dataGridViewCellStyle13.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.NullValue = false;
            this.queueListenerEnabledDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle13;
            this.queueListenerEnabledDataGridViewCheckBoxColumn.FalseValue = null;
            resources.ApplyResources(this.queueListenerEnabledDataGridViewCheckBoxColumn, "queueListenerEnabledDataGridViewCheckBoxColumn");
            this.queueListenerEnabledDataGridViewCheckBoxColumn.IndeterminateValue = null;
            this.queueListenerEnabledDataGridViewCheckBoxColumn.Name = "queueListenerEnabledDataGridViewCheckBoxColumn";
            this.queueListenerEnabledDataGridViewCheckBoxColumn.ReadOnly = true;
            this.queueListenerEnabledDataGridViewCheckBoxColumn.Resizable = DataGridViewTriState.True;
            this.queueListenerEnabledDataGridViewCheckBoxColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.queueListenerEnabledDataGridViewCheckBoxColumn.TrueValue = null;
            // 
            // gridContextMenu
            // 
            resources.ApplyResources(this.gridContextMenu, "gridContextMenu");
            this.gridContextMenu.Items.AddRange(new ToolStripItem[] {
            this.refreshContextMenuItem,
            this.startContextMenuItem,
            this.stopContextMenuItem,
            this.restartContextMenuItem,
            this.deleteContextMenuItem,
            this.toolStripSeparator1,
            this.viewProcessInformationToolStripMenuItem,
            this.detailsContextMenuItem,
            this.toolStripSeparator2,
            this.showHideTaskPaneToolStripMenuItem,
            this.showHideComponentsToolStripMenuItem,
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
            // startContextMenuItem
            // 
            resources.ApplyResources(this.startContextMenuItem, "startContextMenuItem");
            this.startContextMenuItem.Name = "startContextMenuItem";
            this.startContextMenuItem.Tag = "1";
            this.startContextMenuItem.Click += new System.EventHandler(this.menuCommands_Execute);
            // 
            // stopContextMenuItem
            // 
            resources.ApplyResources(this.stopContextMenuItem, "stopContextMenuItem");
            this.stopContextMenuItem.Name = "stopContextMenuItem";
            this.stopContextMenuItem.Tag = "2";
            this.stopContextMenuItem.Click += new System.EventHandler(this.menuCommands_Execute);
            // 
            // restartContextMenuItem
            // 
            resources.ApplyResources(this.restartContextMenuItem, "restartContextMenuItem");
            this.restartContextMenuItem.Name = "restartContextMenuItem";
            this.restartContextMenuItem.Tag = "3";
            this.restartContextMenuItem.Click += new System.EventHandler(this.menuCommands_Execute);
            // 
            // deleteContextMenuItem
            // 
            this.deleteContextMenuItem.Image = Resources.delete;
            this.deleteContextMenuItem.Name = "deleteContextMenuItem";
            resources.ApplyResources(this.deleteContextMenuItem, "deleteContextMenuItem");
            this.deleteContextMenuItem.Tag = "4";
            this.deleteContextMenuItem.Click += new System.EventHandler(this.menuCommands_Execute);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // viewProcessInformationToolStripMenuItem
            // 
            this.viewProcessInformationToolStripMenuItem.Image = Resources.processes;
            this.viewProcessInformationToolStripMenuItem.Name = "viewProcessInformationToolStripMenuItem";
            resources.ApplyResources(this.viewProcessInformationToolStripMenuItem, "viewProcessInformationToolStripMenuItem");
            this.viewProcessInformationToolStripMenuItem.Click += new System.EventHandler(this.viewProcessInformationToolStripMenuItem_Click);
            // 
            // detailsContextMenuItem
            // 
            resources.ApplyResources(this.detailsContextMenuItem, "detailsContextMenuItem");
            this.detailsContextMenuItem.Name = "detailsContextMenuItem";
            this.detailsContextMenuItem.Tag = "5";
            this.detailsContextMenuItem.Click += new System.EventHandler(this.menuCommands_Execute);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // showHideTaskPaneToolStripMenuItem
            // 
            this.showHideTaskPaneToolStripMenuItem.CheckOnClick = true;
            this.showHideTaskPaneToolStripMenuItem.Name = "showHideTaskPaneToolStripMenuItem";
            resources.ApplyResources(this.showHideTaskPaneToolStripMenuItem, "showHideTaskPaneToolStripMenuItem");
            this.showHideTaskPaneToolStripMenuItem.Tag = "7";
            this.showHideTaskPaneToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showHideTaskPaneToolStripMenuItem_CheckedChanged);
            // 
            // showHideComponentsToolStripMenuItem
            // 
            this.showHideComponentsToolStripMenuItem.CheckOnClick = true;
            this.showHideComponentsToolStripMenuItem.Name = "showHideComponentsToolStripMenuItem";
            resources.ApplyResources(this.showHideComponentsToolStripMenuItem, "showHideComponentsToolStripMenuItem");
            this.showHideComponentsToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showHideComponentsToolStripMenuItem_CheckedChanged);
            // 
            // autoSizeColumnsToolStripMenuItem
            // 
            this.autoSizeColumnsToolStripMenuItem.Image = Resources.layout_3;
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
            // dataBindingSource
            // 
            this.dataBindingSource.DataSource = typeof(Drarorix.Configuration.Software.ComApplication);
            // 
            // componentGrp
            // 
            this.componentGrp.AutoSizeMode = AutoSizeMode.GrowOnly;
            this.componentGrp.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] {
            this.componentToggleBtn});
            resources.ApplyResources(this.componentGrp, "componentGrp");
            this.componentGrp.HeaderStylePrimary = HeaderStyle.Secondary;
            this.componentGrp.HeaderVisibleSecondary = false;
            this.componentGrp.Name = "componentGrp";
            this.componentGrp.Panel.Controls.Add(this.componentListView);
            this.componentGrp.ValuesPrimary.Heading = resources.GetString("componentGrp.ValuesPrimary.Heading");
            this.componentGrp.ValuesPrimary.Image = null;
            this.componentGrp.CollapsedChanged += new System.EventHandler(this.componentGrp_CollapsedChanged);
            // 
            // componentToggleBtn
            // 
            resources.ApplyResources(this.componentToggleBtn, "componentToggleBtn");
            this.componentToggleBtn.UniqueName = "125F3DF59F7C42829AB3AA8F65654DEC";
            // 
            // componentListView
            // 
            this.componentListView.BorderStyle = BorderStyle.None;
            this.componentListView.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            resources.ApplyResources(this.componentListView, "componentListView");
            this.componentListView.FullRowSelect = true;
            this.componentListView.Name = "componentListView";
            this.componentListView.Sorting = SortOrder.Ascending;
            this.componentListView.UseCompatibleStateImageBehavior = false;
            this.componentListView.View = View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // kryptonSeparator1
            // 
            this.kryptonSeparator1.Cursor = Cursors.SizeWE;
            resources.ApplyResources(this.kryptonSeparator1, "kryptonSeparator1");
            this.kryptonSeparator1.Name = "kryptonSeparator1";
            this.kryptonSeparator1.Click += new System.EventHandler(this.kryptonSeparator1_Click);
            // 
            // taskPanel
            // 
            this.taskPanel.Controls.Add(this.identityHeaderGrp);
            resources.ApplyResources(this.taskPanel, "taskPanel");
            this.taskPanel.Name = "taskPanel";
            // 
            // identityHeaderGrp
            // 
            resources.ApplyResources(this.identityHeaderGrp, "identityHeaderGrp");
            this.identityHeaderGrp.ButtonSpecs.AddRange(new ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this.identityHeaderGrp.HeaderStylePrimary = HeaderStyle.Secondary;
            this.identityHeaderGrp.HeaderVisibleSecondary = false;
            this.identityHeaderGrp.Name = "identityHeaderGrp";
            this.identityHeaderGrp.Panel.Controls.Add(this.identityMessageGrp);
            this.identityHeaderGrp.Panel.Controls.Add(this.identityClearBtn);
            this.identityHeaderGrp.Panel.Controls.Add(this.identityBuiltinBox);
            this.identityHeaderGrp.Panel.Controls.Add(this.identityBuiltinRadioBtn);
            this.identityHeaderGrp.Panel.Controls.Add(this.identityUserRadioBtn);
            this.identityHeaderGrp.Panel.Controls.Add(this.identityApplyBtn);
            this.identityHeaderGrp.Panel.Controls.Add(this.domainBox);
            this.identityHeaderGrp.Panel.Controls.Add(this.passwordBox2);
            this.identityHeaderGrp.Panel.Controls.Add(this.passwordBox1);
            this.identityHeaderGrp.Panel.Controls.Add(this.userNameBox);
            this.identityHeaderGrp.ValuesPrimary.Heading = resources.GetString("identityHeaderGrp.ValuesPrimary.Heading");
            this.identityHeaderGrp.ValuesPrimary.Image = ((Image)(resources.GetObject("identityHeaderGrp.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup1
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup1, "buttonSpecHeaderGroup1");
            this.buttonSpecHeaderGroup1.UniqueName = "BE365B6582E04D45608EA2E858FEDAD3";
            // 
            // identityMessageGrp
            // 
            resources.ApplyResources(this.identityMessageGrp, "identityMessageGrp");
            this.identityMessageGrp.Collapsed = true;
            this.identityMessageGrp.HeaderStylePrimary = HeaderStyle.Secondary;
            this.identityMessageGrp.HeaderVisibleSecondary = false;
            this.identityMessageGrp.Name = "identityMessageGrp";
            this.identityMessageGrp.Panel.Controls.Add(this.identityMessageYesBtn);
            this.identityMessageGrp.Panel.Controls.Add(this.identityMessageNoBtn);
            this.identityMessageGrp.Panel.Controls.Add(this.identityMessageBox);
            this.identityMessageGrp.ValuesPrimary.Heading = resources.GetString("identityMessageGrp.ValuesPrimary.Heading");
            this.identityMessageGrp.ValuesPrimary.Image = Resources.cross_circle;
            // 
            // identityMessageYesBtn
            // 
            resources.ApplyResources(this.identityMessageYesBtn, "identityMessageYesBtn");
            this.identityMessageYesBtn.Name = "identityMessageYesBtn";
            this.identityMessageYesBtn.Tag = "1";
            this.identityMessageYesBtn.Values.Text = resources.GetString("identityMessageYesBtn.Values.Text");
            this.identityMessageYesBtn.Click += new System.EventHandler(this.identityMessageBtn_Click);
            // 
            // identityMessageNoBtn
            // 
            resources.ApplyResources(this.identityMessageNoBtn, "identityMessageNoBtn");
            this.identityMessageNoBtn.Name = "identityMessageNoBtn";
            this.identityMessageNoBtn.Tag = "0";
            this.identityMessageNoBtn.Values.Text = resources.GetString("identityMessageNoBtn.Values.Text");
            this.identityMessageNoBtn.Click += new System.EventHandler(this.identityMessageBtn_Click);
            // 
            // identityMessageBox
            // 
            resources.ApplyResources(this.identityMessageBox, "identityMessageBox");
            this.identityMessageBox.Name = "identityMessageBox";
            this.identityMessageBox.StateActive.Border.DrawBorders = PaletteDrawBorders.None;
            this.identityMessageBox.StateNormal.Border.DrawBorders = PaletteDrawBorders.None;
            // 
            // identityClearBtn
            // 
            resources.ApplyResources(this.identityClearBtn, "identityClearBtn");
            this.identityClearBtn.Name = "identityClearBtn";
            this.identityClearBtn.Values.Text = resources.GetString("identityClearBtn.Values.Text");
            this.identityClearBtn.Click += new System.EventHandler(this.identityClearBtn_Click);
            // 
            // identityBuiltinBox
            // 
            resources.ApplyResources(this.identityBuiltinBox, "identityBuiltinBox");
            this.identityBuiltinBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.identityBuiltinBox.DropDownWidth = 160;
            this.identityBuiltinBox.Items.AddRange(new object[] {
            resources.GetString("identityBuiltinBox.Items"),
            resources.GetString("identityBuiltinBox.Items1"),
            resources.GetString("identityBuiltinBox.Items2"),
            resources.GetString("identityBuiltinBox.Items3")});
            this.identityBuiltinBox.Name = "identityBuiltinBox";
            this.identityBuiltinBox.StateDisabled.ComboBox.Content.Color1 = Color.SlateGray;
            this.identityBuiltinBox.SelectedIndexChanged += new System.EventHandler(this.identityBuiltinBox_SelectedIndexChanged);
            // 
            // identityBuiltinRadioBtn
            // 
            resources.ApplyResources(this.identityBuiltinRadioBtn, "identityBuiltinRadioBtn");
            this.identityBuiltinRadioBtn.Name = "identityBuiltinRadioBtn";
            this.identityBuiltinRadioBtn.Values.Text = resources.GetString("identityBuiltinRadioBtn.Values.Text");
            this.identityBuiltinRadioBtn.CheckedChanged += new System.EventHandler(this.identityBuiltinRadioBtn_CheckedChanged);
            // 
            // identityUserRadioBtn
            // 
            resources.ApplyResources(this.identityUserRadioBtn, "identityUserRadioBtn");
            this.identityUserRadioBtn.Name = "identityUserRadioBtn";
            this.identityUserRadioBtn.Values.Text = resources.GetString("identityUserRadioBtn.Values.Text");
            // 
            // identityApplyBtn
            // 
            resources.ApplyResources(this.identityApplyBtn, "identityApplyBtn");
            this.identityApplyBtn.Name = "identityApplyBtn";
            this.identityApplyBtn.Values.Text = resources.GetString("identityApplyBtn.Values.Text");
            this.identityApplyBtn.Click += new System.EventHandler(this.identityApplyBtn_Click);
            // 
            // domainBox
            // 
            resources.ApplyResources(this.domainBox, "domainBox");
            this.domainBox.Name = "domainBox";
            this.domainBox.StateDisabled.Content.Color1 = Color.SlateGray;
            this.domainBox.Tag = "domain";
            this.domainBox.Enter += new System.EventHandler(this.identityTextBox_Enter);
            this.domainBox.Leave += new System.EventHandler(this.identityTextBox_Leave);
            this.domainBox.TextChanged += new System.EventHandler(this.identityField_TextChanged);
            // 
            // passwordBox2
            // 
            resources.ApplyResources(this.passwordBox2, "passwordBox2");
            this.passwordBox2.Name = "passwordBox2";
            this.passwordBox2.StateDisabled.Content.Color1 = Color.SlateGray;
            this.passwordBox2.Tag = "repeat password";
            this.passwordBox2.Enter += new System.EventHandler(this.identityPasswordBox_Enter);
            this.passwordBox2.Leave += new System.EventHandler(this.identityPasswordBox_Leave);
            this.passwordBox2.TextChanged += new System.EventHandler(this.identityField_TextChanged);
            // 
            // passwordBox1
            // 
            resources.ApplyResources(this.passwordBox1, "passwordBox1");
            this.passwordBox1.Name = "passwordBox1";
            this.passwordBox1.StateDisabled.Content.Color1 = Color.SlateGray;
            this.passwordBox1.Tag = "password";
            this.passwordBox1.Enter += new System.EventHandler(this.identityPasswordBox_Enter);
            this.passwordBox1.Leave += new System.EventHandler(this.identityPasswordBox_Leave);
            this.passwordBox1.TextChanged += new System.EventHandler(this.identityField_TextChanged);
            // 
            // userNameBox
            // 
            resources.ApplyResources(this.userNameBox, "userNameBox");
            this.userNameBox.Name = "userNameBox";
            this.userNameBox.StateDisabled.Content.Color1 = Color.SlateGray;
            this.userNameBox.Tag = "username";
            this.userNameBox.Enter += new System.EventHandler(this.identityTextBox_Enter);
            this.userNameBox.Leave += new System.EventHandler(this.identityTextBox_Leave);
            this.userNameBox.TextChanged += new System.EventHandler(this.identityField_TextChanged);
            // 
            // taskHeader
            // 
            this.taskHeader.ButtonSpecs.AddRange(new ButtonSpecAny[] {
            this.taskCloseBtn});
            resources.ApplyResources(this.taskHeader, "taskHeader");
            this.taskHeader.Name = "taskHeader";
            this.taskHeader.Values.Description = SystemNucleusResource.confirmProgramDelete;
            this.taskHeader.Values.Heading = resources.GetString("taskHeader.Values.Heading");
            this.taskHeader.Values.Image = null;
            // 
            // taskCloseBtn
            // 
            resources.ApplyResources(this.taskCloseBtn, "taskCloseBtn");
            this.taskCloseBtn.UniqueName = "6625DF207EEA4E646FAC6884847CAE35";
            this.taskCloseBtn.Click += new System.EventHandler(this.kryptonSeparator1_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Status";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Status";
            resources.ApplyResources(this.dataGridViewTextBoxColumn3, "dataGridViewTextBoxColumn3");
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // autoRefreshTmr
            // 
            this.autoRefreshTmr.Interval = 5000;
            this.autoRefreshTmr.Tick += new System.EventHandler(this.autoRefreshTmr_Tick);
            // 
            // COMView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.comSplitContainer);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "COMView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TabText = "COM ";
            this.Load += new System.EventHandler(this.dataView_Load);
            this.ResizeBegin += new System.EventHandler(this.COMView_ResizeBegin);
            this.Shown += new System.EventHandler(this.dataView_Shown);
            this.FormClosing += new FormClosingEventHandler(this.dataView_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.COMView_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.comSplitContainer.Panel1)).EndInit();
            this.comSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comSplitContainer.Panel2)).EndInit();
            this.comSplitContainer.Panel2.ResumeLayout(false);
            this.comSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comSplitContainer)).EndInit();
            this.comSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comDataPanel)).EndInit();
            this.comDataPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.componentSeparator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.componentGrp.Panel)).EndInit();
            this.componentGrp.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.componentGrp)).EndInit();
            this.componentGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.taskPanel)).EndInit();
            this.taskPanel.ResumeLayout(false);
            this.taskPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.identityHeaderGrp.Panel)).EndInit();
            this.identityHeaderGrp.Panel.ResumeLayout(false);
            this.identityHeaderGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.identityHeaderGrp)).EndInit();
            this.identityHeaderGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.identityMessageGrp.Panel)).EndInit();
            this.identityMessageGrp.Panel.ResumeLayout(false);
            this.identityMessageGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.identityMessageGrp)).EndInit();
            this.identityMessageGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.identityBuiltinBox)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion


    }
}
