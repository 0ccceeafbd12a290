/*
 * Shows the processes of the local or a named machine in a sortable grid filtered by owner,
 * reloads it on a timer, and lets the user stop processes or change their priority. Each load has
 * two halves. loadWorker_DoWork gathers the processes, the total CPU figure and the current sort
 * off the UI thread. loadWorker_RunWorkerCompleted then filters, sorts and binds, and restores
 * selection and scroll by PID through SaveCurrentViewState and RestoreViewState. The flags
 * DataLoaded, _firstLoad, _bindingComplete, _selectingProcess and IsRefresh are shared by these
 * steps and by the grid, menu and timer handlers, and decide which of them may act at a given
 * moment. Stopping runs on killWorker, which queues one log entry per PID for the UI thread and
 * reloads when it finishes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Linq;
using System.Security.Principal;
using Drarorix;
using Drarorix.Configuration.Machine;
using Drarorix.SystemNucleus.Classes;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Resource;
using Drarorix.Toolkit;



namespace Drarorix.SystemNucleus {
    /// <summary>
    /// The class is not partial, so members used here but not declared, such as DataLoaded,
    /// UnsavedChanges, PromptPending, DataSortPropertyName and ApplySortToGrid, come from
    /// SystemNucleusViewBase. The grid is fed from a ProcessEx collection through dataItemList and
    /// then dataBindingSource.
    /// </summary>
    public class ProcessesView : SystemNucleusViewBase {
        #region Constructors
        /// <summary>
        /// Views the local machine, and 0 means no process is preselected.
        /// </summary>
        public ProcessesView(taskManMain mainForm) {
            Initialize(mainForm, Environment.MachineName, 0);
        }

        /// <summary>
        /// Views a named machine. MachineName is what loadWorker_DoWork hands to the CPU
        /// PerformanceCounter.
        /// </summary>
        public ProcessesView(taskManMain mainForm, string machineName) {
            Initialize(mainForm, machineName, 0);
        }

        /// <summary>
        /// focusedProcessId is only stored here. ProcessesView_Shown copies a nonzero value into
        /// _selectedProcessId so the first load selects that row.
        /// </summary>
        public ProcessesView(taskManMain mainForm, string machineName, int focusedProcessId) {
            Initialize(mainForm, machineName, focusedProcessId);
        }

        /// <summary>
        /// Shared by all three constructors. Identity, machine and owner form are set before
        /// InitializeComponent, and nothing is loaded here, because loading starts from
        /// ProcessesView_Shown.
        /// </summary>
        private void Initialize(taskManMain mainForm, string machineName, int focusedProcessId) {
            ViewType = DataCategory.ProcessManagement;
            MachineName = machineName;
            MainForm = mainForm;
            focusedProcessIdValue = focusedProcessId;

            InitializeComponent();

            // The filter strip stays disabled until the first load completes. Its button handlers
            // dereference ownersShown, which is only created in loadWorker_RunWorkerCompleted.
            filterToolStrip.Enabled = false;
        }
        #endregion

        #region Object Data Collection
        /// <summary>
        /// These must match the Owner strings of ProcessEx exactly, since filtering uses
        /// List.Contains.
        /// </summary>
        private const string ownerSystem = "NT AUTHORITY\\SYSTEM";
        /// <summary>
        /// The three account constants are the owners that the service and system filter buttons
        /// add to and remove from ownersShown.
        /// </summary>
        private const string ownerLocalSvc = "NT AUTHORITY\\LOCAL SERVICE";
        private const string ownerNetSvc = "NT AUTHORITY\\NETWORK SERVICE";
        /// <summary>
        /// A view over processes that sorts and filters, and is what dataBindingSource shows. It is
        /// rebuilt only when the collection object changes, so ordinary refreshes reuse it.
        /// </summary>
        private BindingListView3<Drarorix.Configuration.Machine.ProcessEx> dataItemList = null;
        /// <summary>
        /// Created on the first load and after a machine change. Otherwise UpdateProcesses
        /// refreshes it in place.
        /// </summary>
        private Drarorix.Configuration.Machine.ProcessCollection processes;
        /// <summary>
        /// Processes now selected in the grid. Index 0 feeds SelectedItem, SelectedProcessId and
        /// the details pane. The list is created in the first loadWorker_DoWork run and is null
        /// before then.
        /// </summary>
        private List<Drarorix.Configuration.Machine.ProcessEx> _selectedProcesses;
        /// <summary>
        /// PIDs carried across a rebind. SaveCurrentViewState fills the list and RestoreViewState
        /// reselects from it.
        /// </summary>
        private List<Int32> selectedProcessIds;
        /// <summary>
        /// PID shown in the details pane, where -1 means none. It is set to -1 on the first load
        /// and when the selection is emptied.
        /// </summary>
        private Int32 detailsProcessId;
        /// <summary>
        /// Taken from Environment.ProcessorCount on the first load.
        /// </summary>
        private Int32 processorCount;
        private Int32 refreshInterval = Properties.Settings.Default.refreshInterval;
        /// <summary>
        /// Live refresh interval in milliseconds, where 0 means auto-refresh is off. LoadSettings,
        /// the RefreshInterval setter and the status line all read or write this field.
        /// </summary>
        private Int32 _refreshInterval;
        /// <summary>
        /// False while the grid is being rebound, so SelectionChanged and right-click selection
        /// stand aside until RestoreViewState has put the saved rows back.
        /// </summary>
        private bool _bindingComplete;
        /// <summary>
        /// One reference serves the stop confirmation, the busy notice and the real-time priority
        /// prompt. The button handlers close whichever dialog it holds at that moment.
        /// </summary>
        private CommandDialog _cmdDialog;
        /// <summary>
        /// True when the last stop prompt had "remember" ticked. StopProcessesConfirmed then asks
        /// the main form to persist the confirmation setting.
        /// </summary>
        private bool _saveCmdDialogResponse;
        private CommandDialogResult _cmdDialogResponse;
        /// <summary>
        /// PIDs chosen for the current stop batch. This list object itself becomes killWorker's
        /// argument.
        /// </summary>
        private List<int> terminatingProcess;
        /// <summary>
        /// Distinct Owner strings seen in the last completed load.
        /// </summary>
        private List<string> OwnerList;
        /// <summary>
        /// Built on the first load and matched exactly against ProcessEx.Owner by the current-user
        /// filter button.
        /// </summary>
        private string currentUser;
        /// <summary>
        /// firstCol and firstRow hold the grid's first displayed cell between SaveCurrentViewState
        /// and RestoreViewState.
        /// </summary>
        private int firstCol;
        private int firstRow;
        /// <summary>
        /// Constructor argument. A nonzero value is copied to _selectedProcessId in
        /// ProcessesView_Shown.
        /// </summary>
        private int focusedProcessIdValue;
        /// <summary>
        /// Passed from LoadData to the completion handler, so SaveCurrentViewState knows whether to
        /// drop the old PIDs and scroll position.
        /// </summary>
        private bool _machineChange;
        /// <summary>
        /// Entries for the stop log. killWorker_DoWork adds them on the worker thread and the UI
        /// thread drains them. The list object itself is the lock.
        /// </summary>
        private List<SystemNucleusLogEntry> logQueue;
        /// <summary>
        /// Set by EndProcess when an exception is caught. killWorker_DoWork reads it and clears it
        /// for each PID.
        /// </summary>
        private string endProcessErrorMessage;
        /// <summary>
        /// Processes captured from the selection when a priority item is clicked.
        /// PriorityChangeConfirmed applies _newPriority to them.
        /// </summary>
        private List<ProcessEx> _priorityChange;
        private ProcessPriorityClass _newPriority;
        /// <summary>
        /// True from a timer tick or a Refresh click until the load that it started completes.
        /// </summary>
        private bool IsRefresh;
        #endregion

        #region Properties
        /// <summary>
        /// When false, StopSelectedItems passes the selected PIDs straight to killWorker without
        /// showing a prompt.
        /// </summary>
        public bool ConfirmStop { get; set; }

        /// <summary>
        /// Example: with 3000 set and the timer running, assigning 5000 stops the timer, sets
        /// Interval to 5000 and starts it again. Assigning 3000 again while it runs changes
        /// nothing, and UnsavedChanges is left alone.
        /// </summary>
        public override Int32 RefreshInterval {
            get {
                return _refreshInterval;
            }
            set {
                // A value equal to the current one is still applied when the timer is stopped, so
                // assigning the same interval restarts a stopped timer.
                if (_refreshInterval != value || !RefreshTmr.Enabled) {
                    // Records whether the timer was running, so a changed interval keeps that on
                    // or off state.
                    var wasEnabled = RefreshTmr.Enabled;
                    RefreshTmr.Stop();
                    // Coming from 0 (refresh disabled), any positive interval turns the timer on,
                    // even though it was off. Setting 0 stops the timer and leaves it stopped,
                    // with the old Interval untouched.
                    if (_refreshInterval == 0) {
                        wasEnabled = true;
                    }
                    _refreshInterval = value;
                    if (_refreshInterval > 0) {
                        RefreshTmr.Interval = _refreshInterval;
                        RefreshTmr.Enabled = wasEnabled;
                    }
                    // The view is marked so that ProcessesView_FormClosing writes the new interval
                    // through SaveSettings, and the status line shows the new rate at once.
                    UnsavedChanges = true;
                    UpdateStatusLabel();
                }
            }
        }

        /// <summary>
        /// Example: with an interval of 3000, true starts the timer and false stops it. With an
        /// interval of 0, true is ignored and only false has an effect.
        /// </summary>
        public override bool RefreshEnabled {
            get {
                return RefreshTmr.Enabled;
            }
            set {
                if (RefreshTmr.Enabled != value) {
                    // With an interval of 0, the timer can only be switched off, never on.
                    if (_refreshInterval > 0) {
                        RefreshTmr.Enabled = value;
                    } else {
                        if (!value && RefreshTmr.Enabled) {
                            RefreshTmr.Enabled = value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The first selected process, or null when nothing is selected or before the first load
        /// has created the list.
        /// </summary>
        public override object SelectedItem {
            get {
                if (_selectedProcesses != null && _selectedProcesses.Count > 0) {
                    return _selectedProcesses[0];
                } else {
                    return null;
                }
            }
        }

        /// <summary>
        /// _selectingProcess is true from a selection request until RestoreViewState reaches the
        /// requested row. _selectedProcessId holds the PID that was asked for.
        /// </summary>
        private bool _selectingProcess = false;
        private int _selectedProcessId;
        /// <summary>
        /// Reads 0 when nothing is selected, which matches the 0 that means "no process" in the
        /// constructors.
        /// </summary>
        public int SelectedProcessId {
            get {
                if (_selectedProcesses != null && _selectedProcesses.Count > 0) {
                    return _selectedProcesses[0].Id;
                } else {
                    return 0;
                }
            }
            // The refresh timer is paused while the selection is asked for. _selectingProcess makes
            // LoadData and SelectionChanged stand aside. The load path selects the id through
            // SaveCurrentViewState and RestoreViewState: if data is not loaded yet, the id is only
            // stored; otherwise the view reloads as a new view loads.
            set {
                // The timer is stopped so a tick cannot start a load of its own while the
                // requested selection is being set up.
                bool wasEnabled = RefreshEnabled;
                if (RefreshEnabled) {
                    RefreshEnabled = false;
                }

                _selectedProcessId = value;
                if (DataLoaded) {
                    // As in a new view, every owner is shown, so the target row is present
                    // whatever its owner.
                    ResetFilter();
                    ownersShown = null;
                    // LoadData runs while _selectingProcess is still false, because LoadData
                    // refuses to start when it is true. The completion handler runs later on this
                    // UI thread, after the flag has been set below, so SaveCurrentViewState still
                    // sees the pending id.
                    LoadData(false);
                }
                // While this stays true, SelectionChanged ignores grid events and
                // ProcessesView_Activated will not restart the timer.
                _selectingProcess = true;
                if (wasEnabled) {
                    RefreshEnabled = true;
                }
            }
        }

        /// <summary>
        /// The owning main form, used for log entries, status text, the details pane, menus and
        /// saving the confirmation setting.
        /// </summary>
        public taskManMain MainForm { get; set; }
        #endregion

        #region Data Load
        /// <summary>
        /// machineChange true rebuilds the counter and the collection for MachineName, and resets
        /// selection and scroll. false refreshes in place and keeps the selection by PID.
        /// </summary>
        public override void LoadData(bool machineChange) {
            // Before the first load, only _firstLoad lets a load start. After that, DataLoaded
            // must be true, so a second call while a load is under way does nothing. A pending
            // programmatic selection also blocks reloads until RestoreViewState clears
            // _selectingProcess.
            if (DataLoaded || _firstLoad)
            {
                if (!_selectingProcess) {
                    // Cleared to mark a load in progress. The completion handler sets it back to
                    // true, so later calls are refused until then.
                    DataLoaded = false;

                    if (loadWorker == null) {
                        InitializeLoadWorker();
                    } else if (loadWorker.IsBusy) {
                        return; //LoadData called already, BackgroundWorker currently working.
                    }

                    // Kept for the completion handler, whose event arguments carry only the
                    // worker's result.
                    _machineChange = machineChange;
                    if (_firstLoad) {
                        ShowProgressPanel();
                    }

                    // The same flag also travels as the worker argument, where loadWorker_DoWork
                    // reads it with Convert.ToBoolean.
                    loadWorker.RunWorkerAsync(machineChange);
                }
            }
        }

        /// <summary>
        /// Created on the first LoadData call and reused afterwards. No progress or cancellation is
        /// wired for loads.
        /// </summary>
        private void InitializeLoadWorker() {
            loadWorker = new BackgroundWorker();
            loadWorker.DoWork += new DoWorkEventHandler(loadWorker_DoWork);
            loadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loadWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// Runs on a worker thread and does not touch mainDataGrid. Binding and selection wait for
        /// the completion handler.
        /// </summary>
        private void loadWorker_DoWork(object sender, DoWorkEventArgs e) {
            if (_firstLoad) {
                DetailShowWebLinks = true;
                // The first load creates both selection lists. A pending id from SelectedProcessId
                // or the constructor is queued, and _selectingProcess is raised so
                // RestoreViewState scrolls to it.
                _selectedProcesses = new List<Drarorix.Configuration.Machine.ProcessEx>();
                selectedProcessIds = new List<int>();
                if (_selectedProcessId != 0) {
                    selectedProcessIds.Add(_selectedProcessId);
                    _selectingProcess = true;
                }
                detailsProcessId = -1;
                processorCount = Environment.ProcessorCount;

                if (!string.IsNullOrEmpty(Environment.UserDomainName)) {
                    // Example: domain WORKGROUP and user name admin give "WORKGROUP\admin".
                    // Without a domain, only the user name is used.
                    currentUser = string.Format("{0}\\{1}", Environment.UserDomainName, Environment.UserName);
                } else {
                    currentUser = Environment.UserName;
                }
            }
            // On a machine change, both the CPU counter and the process collection are rebuilt for
            // the new MachineName. On ordinary refreshes, the collection is updated in place.
            if (Convert.ToBoolean(e.Argument) || perfCtr == null) {
                perfCtr = new PerformanceCounter("Processor", "% Processor Time", "_Total", MachineName);
            }
            if (processes == null || Convert.ToBoolean(e.Argument)) {
                processes = new Drarorix.Configuration.Machine.ProcessCollection();
            } else {
                processes.UpdateProcesses();
            }
            // A freshly created PerformanceCounter returns 0 from its first NextValue, so the CPU
            // figure reads 0% on the first load and after each machine change.
            _cpuUsage = perfCtr.NextValue();

            // The sort is read from the outgoing list before it is replaced, so every refresh
            // keeps the user's sort column and direction.
            if (dataItemList != null) {
                DataSortDirection = dataItemList.SortDirection;
                if (!string.IsNullOrEmpty(dataItemList.SortPropertyName)) {
                    DataSortPropertyName = dataItemList.SortPropertyName;
                }
            }
            // With no sort chosen yet, the list falls back to DefaultSortPropertyName, which
            // ProcessesView_Shown sets to ProcessName.
            if (string.IsNullOrEmpty(DataSortPropertyName)) {
                DataSortPropertyName = DefaultSortPropertyName;
            }
            // A new view is made only when the collection object changed, which means on the first
            // load or after a machine change.
            if (dataItemList == null || dataItemList.DataSource != processes) {
                dataItemList = new BindingListView3<ProcessEx>(processes);
            }
        }

        /// <summary>
        /// Runs on the UI thread after loadWorker_DoWork. The order matters: filter, sort, bind,
        /// push the sort glyph to the grid, then restore selection and scroll. RestoreViewState
        /// needs the rebound rows to exist.
        /// </summary>
        private void loadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // While this is false, mainDataGrid_SelectionChanged ignores the selection events
            // raised by rebinding. Otherwise those events would overwrite _selectedProcesses
            // before RestoreViewState can reselect the saved PIDs.
            _bindingComplete = false;
            if (_firstLoad) {
                _firstLoad = false;
            } else {
                // Skipped on the first load, since there is no earlier selection or scroll yet.
                // The pending id for that load was queued in loadWorker_DoWork instead.
                SaveCurrentViewState(_machineChange);
            }

            if (OwnerList == null) {
                OwnerList = new List<string>();
            } else {
                OwnerList.Clear();
            }

            if (processes != null && processes.Count > 0) {
                // OwnerList holds each distinct Owner value once.
                foreach (var owner in processes) {
                    if (!OwnerList.Contains(owner.Owner)) {
                        OwnerList.Add(owner.Owner);
                    }
                }
            }
            // Seeded once from the owners seen in the first load. Later loads leave it as the
            // filter buttons have changed it.
            if (ownersShown == null) {
                ownersShown = new List<string>(OwnerList);
            }
            // The owner filter is applied again to the refreshed data before sorting and binding.
            UpdateFilter();

            if (dataItemList != null) {
                // The sort captured in loadWorker_DoWork is put back on the list, so a refresh
                // keeps the row order the user chose.
                dataItemList.ApplySort(DataSortPropertyName, DataSortDirection);
            }
            // The data source is assigned on first bind. Later loads only reset bindings, so the
            // grid keeps its columns and layout.
            if (dataBindingSource.DataSource != dataItemList) {
                dataBindingSource.DataSource = dataItemList;
            } else {
                dataBindingSource.ResetBindings(false);
            }
            // Every column has Programmatic sort mode, so the grid shows a sort glyph only when
            // ApplySortToGrid sets it.
            ApplySortToGrid();
            if (!mainDataGrid.Visible) {
                mainDataGrid.Visible = true;
            }
            if (!filterToolStrip.Enabled) {
                filterToolStrip.Enabled = true;
            }

            // Removes the progress overlay shown over the grid during the first load.
            // ShowProgressPanel builds a new one if it is needed again.
            if (progress != null && !progress.IsDisposed) {
                (progress).Dispose();
            }
            RestoreViewState();
            if (IsRefresh) {
                // Clearing IsRefresh lets the next tick or Refresh click start a load.
                IsRefresh = false;
            }

            // Set only after RestoreViewState, so the restored selection is the one user clicks
            // start from.
            _bindingComplete = true;
            DataLoaded = true;
            filterToolStrip.Enabled = true;
            mainDataGrid.Enabled = true;
            // A refresh interval of 0 leaves the timer stopped after loading.
            if (_refreshInterval > 0) {
                RefreshTmr.Interval = _refreshInterval;
                if (MainForm.ActiveMainView == this) {
                    // The main form's interval menu is synced only when this view is the active
                    // one.
                    MainForm.UpdateRefreshIntervalMenu(_refreshInterval, ViewType);
                }
                RefreshTmr.Start();
            }
            // The details pane follows the selection that was just restored, or the first row if
            // nothing survived.
            UpdateDetails();

        }

        /// <summary>
        /// Records the scroll position and selected PIDs before the list is rebuilt. PIDs are used
        /// rather than row indexes because row order can change after a refresh.
        /// </summary>
        private void SaveCurrentViewState(bool machineChange) {
            // The list is reused and emptied each time, so PIDs from a previous save never leak
            // into this one.
            if (selectedProcessIds == null) {
                selectedProcessIds = new List<int>();
            } else {
                selectedProcessIds.Clear();
            }

            if (dataItemList != null) {
                firstCol = 0; firstRow = 0;
                // After a machine change, the old PIDs and scroll position mean nothing, so
                // selection and scroll reset to the top-left.
                if (!machineChange) {
                    // Example: with rows 40 to 60 on screen and PIDs 1044 and 4321 selected,
                    // firstRow becomes 40 and both PIDs are saved. After a re-sort those two rows
                    // are reselected wherever they land.
                    if (mainDataGrid.FirstDisplayedCell != null) {
                        firstCol = mainDataGrid.FirstDisplayedCell.ColumnIndex;
                        firstRow = mainDataGrid.FirstDisplayedCell.RowIndex;
                    }

                    // While a requested selection is pending, the user's current rows are not
                    // saved, so only the requested PID is reselected.
                    if (!_selectingProcess && _selectedProcesses != null && _selectedProcesses.Count > 0) {
                        foreach (var item in _selectedProcesses) {
                            selectedProcessIds.Add(item.Id);
                        }
                    }
                }
            }

            // A pending programmatic selection is added even on a machine change, so the requested
            // PID wins.
            if (_selectingProcess) {
                selectedProcessIds.Add(_selectedProcessId);
            }
        }

        /// <summary>
        /// Reselects rows whose PID survived the refresh. Exited processes simply drop out of the
        /// selection.
        /// </summary>
        private void RestoreViewState() {
            // Rebuilt from the grid rows below, so _selectedProcesses ends up matching what the
            // grid shows.
            _selectedProcesses.Clear();
            bool detailsProcessIdExists = false;
            if (mainDataGrid.RowCount > 0 && selectedProcessIds != null) {
                ProcessEx item;
                // Every row is visited, so rows outside the saved set are deselected, including
                // any selection the rebind left on the grid.
                foreach (DataGridViewRow row in mainDataGrid.Rows) {
                    item = (ProcessEx)row.DataBoundItem;
                    if (selectedProcessIds.Contains(item.Id)) {
                        row.Selected = true;
                        _selectedProcesses.Add(item);
                        // For a programmatic selection, the first matching row becomes the scroll
                        // target, and the pending flag ends here.
                        if (_selectingProcess) {
                            firstRow = row.Index;
                            _selectingProcess = false;
                        }
                    } else {
                        row.Selected = false;
                    }
                    if (item.Id == detailsProcessId) {
                        detailsProcessIdExists = true;
                    }
                }
            }
            // The details pane keeps its process while it still exists. Otherwise it moves to the
            // first reselected one.
            if (!detailsProcessIdExists && _selectedProcesses.Count > 0) {
                detailsProcessId = _selectedProcesses[0].Id;
            }
            // If nothing survived, the first row is selected so the details pane always has a
            // process when the grid has rows.
            if (mainDataGrid.SelectedRows != null && mainDataGrid.SelectedRows.Count < 1 && mainDataGrid.RowCount > 0) {
                // Example: if the only selected process has exited, row 0 becomes both the
                // selection and the details target.
                mainDataGrid.Rows[0].Selected = true;
                _selectedProcesses.Add((ProcessEx)mainDataGrid.Rows[0].DataBoundItem);
                detailsProcessId = ((ProcessEx)mainDataGrid.Rows[0].DataBoundItem).Id;
            }
            // The saved index can be past the end after processes exit. The grid also refuses a
            // hidden row or column as its first displayed one, hence both checks.
            if (firstRow < mainDataGrid.RowCount) {
                if (mainDataGrid.Rows.Count > 0 && mainDataGrid.Rows[firstRow].Visible) {
                    mainDataGrid.FirstDisplayedScrollingRowIndex = firstRow;
                }
            }
            if (firstCol < mainDataGrid.ColumnCount) {
                if (mainDataGrid.Columns.Count > 0 && mainDataGrid.Columns[firstCol].Visible) {
                    mainDataGrid.FirstDisplayedScrollingColumnIndex = firstCol;
                }
            }
            // The status line's total is the grid's row count, which is the number of rows left
            // after owner filtering.
            UpdateStatusLabel();
        }
        #endregion

        #region Stop Process
        /// <summary>
        /// Overrides the base view's stop action, and the context menu's Stop item also calls it.
        /// Nothing happens when no row is selected.
        /// </summary>
        public override void StopSelectedItems() {
            // Only one stop batch runs at a time. While it runs, the user just gets a notice,
            // closed as the priority prompt's Cancel closes it.
            if (killWorker != null && killWorker.IsBusy) {
                // PromptPending stays true while any prompt from this view is open, and the button
                // handlers clear it.
                PromptPending = true;
                _cmdDialog = CommandDialog.Create(SystemNucleusResource.changesMsg, SystemNucleusResource.changesTitle,
                    CommandDialogButtons.OK, CommandDialogIcon.Question_Blue, this, true);
                _cmdDialog.OkButton.Click += new EventHandler(PriorityCancelButton_Click);
                _cmdDialog.ShowOptimized();
                return;
            }
            if (mainDataGrid.SelectedRows.Count >= 1) {
                // PIDs are captured now, when the prompt opens. The processes stopped are the ones
                // selected at this moment, even if a refresh rebinds the grid before OK.
                var toStop = mainDataGrid.SelectedRows;
                if (terminatingProcess == null) {
                    terminatingProcess = new List<int>();
                } else {
                    terminatingProcess.Clear();
                }

                ProcessEx proc;
                string toStopText = "";
                foreach (DataGridViewRow item in toStop) {
                    proc = (ProcessEx)item.DataBoundItem;
                    // Each line reads like "notepad (PID: 4321)" followed by a newline. The PID is
                    // also queued in terminatingProcess.
                    toStopText += string.Format("{0} (PID: {1}){2}", proc.ProcessName, proc.Id, Environment.NewLine);
                    terminatingProcess.Add(proc.Id);
                }
                if (ConfirmStop) {
                    PromptPending = true;
                    // Drops the trailing newline from the last line of the list shown in the
                    // dialog.
                    toStopText = toStopText.Substring(0, toStopText.LastIndexOf(Environment.NewLine));
                    _cmdDialog = CommandDialog.Create(SystemNucleusResource.confirmStopMsg,
                        SystemNucleusResource.confirmActionTitle,
                        CommandDialogButtons.OKCancel,
                        CommandDialogIcon.Question,
                        true,
                        this,
                        true,
                        toStopText,
                        SystemNucleusResource.confirmContinueMsg);
                    _cmdDialog.OkButton.Click += new EventHandler(OkButton_Click);
                    _cmdDialog.CancelButton.Click += new EventHandler(CancelButton_Click);
                    _cmdDialog.ShowOptimized();
                } else {
                    // With confirmation off, the PIDs captured above go straight to killWorker.
                    StopProcessesConfirmed();
                }
            }
        }

        /// <summary>
        /// Starts the stop batch for terminatingProcess. If "remember" was ticked, the main form is
        /// also told to save the confirmation setting.
        /// </summary>
        private void StopProcessesConfirmed() {
            if (killWorker == null) {
                InitializeKillWorker();
            }
            // StopSelectedItems lets no second batch start while this one runs.
            killWorker.RunWorkerAsync(terminatingProcess);
            if (_saveCmdDialogResponse) {
                MainForm.SaveConfirmationSettings(DataCategory.ProcessManagement);
            }
        }

        /// <summary>
        /// Closes the stop prompt without stopping anything. A ticked "remember" still takes effect
        /// for the next stop.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e) {
            if (_cmdDialog != null && !_cmdDialog.IsDisposed) {
                _cmdDialogResponse = CommandDialogResult.Cancel;
                _saveCmdDialogResponse = _cmdDialog.RememberResponse;
                // Either button with "remember" checked turns off the confirmation for later
                // stops. _saveCmdDialogResponse makes StopProcessesConfirmed persist that choice.
                ConfirmStop = !_cmdDialog.RememberResponse;
                _cmdDialog.Close();
            }
            PromptPending = false;
        }

        /// <summary>
        /// Records the choice and closes the prompt, and only then starts the batch, so the dialog
        /// is gone before the worker runs.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e) {
            if (_cmdDialog != null && !_cmdDialog.IsDisposed) {
                _cmdDialogResponse = CommandDialogResult.OK;
                _saveCmdDialogResponse = _cmdDialog.RememberResponse;
                ConfirmStop = !_cmdDialog.RememberResponse;
                _cmdDialog.Close();
                StopProcessesConfirmed();
            }
            PromptPending = false;
        }

        /// <summary>
        /// Returns true only if the process has exited, either at once or within 5000 ms after
        /// Kill. On an exception, the message is stored in endProcessErrorMessage for
        /// killWorker_DoWork and false is returned.
        /// </summary>
        public bool EndProcess(int processId) {
            bool success = false;
            try {
                // GetProcessById throws when no process has that PID. The catch turns that into a
                // stored message and a false result.
                Process killProcess = Process.GetProcessById(processId);
                killProcess.Kill();
                if (!killProcess.HasExited) {
                    killProcess.WaitForExit(5000);
                    // After the wait, the PID also counts as gone when ProcessEx can no longer
                    // find a process with it.
                    if (killProcess.HasExited || ProcessEx.GetProcessById(processId) == null) {
                        success = true;
                    }
                } else {
                    success = true;
                }
            } catch (System.Exception ex) {
                endProcessErrorMessage = ex.Message;
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Does the same for a Process already in hand, but after the 5000 ms wait only HasExited
        /// decides success. The caller keeps the Process object, and it is not disposed here.
        /// </summary>
        public bool EndProcess(Process killProcess) {
            bool success = false;
            try {
                killProcess.Kill();
                if (!killProcess.HasExited) {
                    killProcess.WaitForExit(5000);
                    if (killProcess.HasExited) {
                        success = true;
                    }
                } else {
                    success = true;
                }
            } catch (System.Exception ex) {
                endProcessErrorMessage = ex.Message;
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Created on the first stop and reused for later batches.
        /// </summary>
        private void InitializeKillWorker() {
            killWorker = new BackgroundWorker();
            killWorker.DoWork += new DoWorkEventHandler(killWorker_DoWork);
            killWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(killWorker_RunWorkerCompleted);
            // Required for ReportProgress in killWorker_DoWork. Without it, that call throws.
            killWorker.WorkerReportsProgress = true;
            killWorker.ProgressChanged += new ProgressChangedEventHandler(killWorker_ProgressChanged);
        }

        /// <summary>
        /// Runs on the UI thread and writes at most one queued entry per report.
        /// </summary>
        private void killWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            // The worker adds to logQueue meanwhile, so both sides take its lock.
            lock (logQueue) {
                // killWorker_DoWork creates logQueue before its first ReportProgress, so the lock
                // above always has an object to lock. Entries leave in the order they were queued.
                if (logQueue != null && logQueue.Count > 0) {
                    MainForm.WriteLogEntry(logQueue[0]);
                    logQueue.RemoveAt(0);
                }
            }
        }

        /// <summary>
        /// Writes whatever the progress reports did not reach, then reloads so stopped processes
        /// leave the grid.
        /// </summary>
        private void killWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // Runs on the UI thread after DoWork has returned and no more entries are being added,
            // so no lock is taken here.
            if (logQueue != null && logQueue.Count > 0) {
                foreach (var logEntry in logQueue) {
                    MainForm.WriteLogEntry(logEntry);
                }
                logQueue.Clear();
            }
            // If a load is already under way, this call returns without effect, and that load or
            // the next one shows the stopped processes gone.
            LoadData(false);
        }

        /// <summary>
        /// Background thread. Each PID gets exactly one log entry: Information on success, Error
        /// when EndProcess caught an exception, and Warning when the process had not exited after
        /// the wait.
        /// </summary>
        private void killWorker_DoWork(object sender, DoWorkEventArgs e) {
            // The PID list that StopProcessesConfirmed passed in.
            var termPid = (List<int>)e.Argument;
            int logIndex = 0;
            // The queue is reset for each batch. The previous batch's leftovers were written by
            // its completion handler.
            if (logQueue == null) {
                logQueue = new List<SystemNucleusLogEntry>();
            } else {
                logQueue.Clear();
            }
            endProcessErrorMessage = null;

            foreach (int item in termPid) {
                // The lookup may yield null for a PID that has already gone. Reading ProcessName
                // then throws, and the catch keeps the blank label.
                var proc = ProcessEx.GetProcessById(item);
                string label = " "; //Must not be empty or Windows Event Log API will throw an exception
                string name = "";
                try {
                    label = proc.ProcessName;
                } catch {
                    //Ignore and use " "
                }
                // Example: PID 4321 named notepad gives "notepad (PID: 4321)". When the name
                // cannot be read, the result is "  (PID: 4321)".
                name = String.Format("{0} (PID: {1})", label, item);
                // EndProcess leaves its message in endProcessErrorMessage. A false result with no
                // message therefore means a timeout rather than an exception.
                if (EndProcess(item)) {
                    lock (logQueue) logQueue.Add(new SystemNucleusLogEntry(DateTime.Now,
                    LogEntryCategory.Processes,
                    LogEntryType.Information,
                    string.Format(SystemNucleusResource.logStop, name),
                    SystemNucleusResource.logSrcStopProcess));
                } else if (!string.IsNullOrEmpty(endProcessErrorMessage)) {
                    lock (logQueue) logQueue.Add(new SystemNucleusLogEntry(DateTime.Now,
                    LogEntryCategory.Processes,
                    LogEntryType.Error,
                    string.Format(SystemNucleusResource.errStop, String.Format("{0}: {1}", name, endProcessErrorMessage)),
                    SystemNucleusResource.logSrcStopProcess));
                    // Cleared so the next PID's timeout is not reported with this error text.
                    endProcessErrorMessage = null;
                }
                else {
                    lock (logQueue) logQueue.Add(new SystemNucleusLogEntry(DateTime.Now,
                    LogEntryCategory.Processes,
                    LogEntryType.Warning,
                    string.Format(SystemNucleusResource.errStopTimeout30, name),
                    SystemNucleusResource.logSrcStopProcess));
                }
                // Each report lets the UI thread write the oldest queued entry while the remaining
                // PIDs are still being stopped.
                killWorker.ReportProgress(logIndex);
                // logIndex is passed as the progress percentage, but killWorker_ProgressChanged
                // does not read it.
                logIndex++;
            }
        }

        #endregion

        #region Load/Save Settings
        /// <summary>
        /// procSet is "ShowMainToolStrip,location,displayStyle,memScaling,interval". For example,
        /// "True,0,3,2,3000" means strip shown at the top, text with images, kilobytes, and 3 s
        /// refresh.
        /// </summary>
        public override void LoadSettings() {
            // Cleared for the whole method so that the visibility handler ignores the strip
            // changes made below.
            SettingsLoaded = false;
            mainDataGrid.RowTemplate.Height = RowHeight;
            // The column layout is restored from the procCols setting.
            LoadColumnSettings(Drarorix.SystemNucleus.Properties.Settings.Default.procCols);
            // These are the defaults used when procSet is empty or a field fails to parse:
            // kilobytes, top panel, strip shown, text with images and 3000 ms.
            _memScaling = DataStorageScalingFactor.Kilobytes;
            filterStripParent = mainToolStripContainer.TopToolStripPanel;
            ShowMainToolStrip = true;
            var buttonStyle = ToolStripItemDisplayStyle.ImageAndText;
            // Assigned to the field directly, so the timer is neither started nor marked unsaved
            // here. loadWorker_RunWorkerCompleted applies the interval when data arrives.
            _refreshInterval = 3000;
            string settings = Drarorix.SystemNucleus.Properties.Settings.Default.procSet;
            if (!string.IsNullOrEmpty(settings)) {
                try {
                    // A parse failure keeps the defaults only for the fields not yet read. Values
                    // parsed before the bad field are already applied.
                    string[] settingArray = settings.Split(',');
                    // Example: "False" alone hides the strip, and the missing second field then
                    // throws. The position, style, unit and interval keep their defaults.
                    ShowMainToolStrip = bool.Parse(settingArray[0]);
                    // These codes must match the ones written by SaveSettings. An unknown code
                    // leaves the strip at the top.
                    switch (int.Parse(settingArray[1])) {
                        case (int)MenuPosition.Top:
                            filterStripParent = mainToolStripContainer.TopToolStripPanel;
                            break;
                        case (int)MenuPosition.Right:
                            filterStripParent = mainToolStripContainer.RightToolStripPanel;
                            break;
                        case (int)MenuPosition.Bottom:
                            filterStripParent = mainToolStripContainer.BottomToolStripPanel;
                            break;
                        case (int)MenuPosition.Left:
                            filterStripParent = mainToolStripContainer.LeftToolStripPanel;
                            break;
                        default:
                            break;
                    }
                    // The style and unit are stored as enum numbers, for example 3 for
                    // ToolStripItemDisplayStyle.ImageAndText.
                    buttonStyle = (ToolStripItemDisplayStyle)short.Parse(settingArray[2]);
                    _memScaling = (DataStorageScalingFactor)short.Parse(settingArray[3]);
                    _refreshInterval = Int32.Parse(settingArray[4]);
                } catch {
                    //Ignore error and use defualt values set above
                }

            }

            // Adding the strip raises filterToolStrip_ParentChanged, which records this panel as
            // the strip's home.
            filterStripParent.Controls.Add(filterToolStrip);
            // The display style is applied only after the strip sits on its panel.
            MainForm.SetToolStripButtonDisplayStyle(filterToolStrip, buttonStyle);
            MainToolStrip.Visible = ShowMainToolStrip;
            showHideFilterBarToolStripMenuItem.Checked = ShowMainToolStrip;
            // The strip's context menu and the memory columns are synced to the loaded style and
            // unit.
            UpdateFilterContextMenu();
            UpdateMemoryScalingFormat();
            SettingsLoaded = true;
        }

        /// <summary>
        /// Writes procCols and the five-field procSet, then saves the settings store. bool values
        /// are written as True or False, which bool.Parse in LoadSettings reads back.
        /// </summary>
        public override void SaveSettings() {
            Drarorix.SystemNucleus.Properties.Settings.Default.procCols = GetCurrentColumnSettings();

            // A strip that is not on the right, bottom or left panel is saved as Top.
            short toolbarLocation = (short)MenuPosition.Top;
            if (filterToolStrip.Parent == mainToolStripContainer.RightToolStripPanel) {
                toolbarLocation = (short)MenuPosition.Right;
            } else if (filterToolStrip.Parent == mainToolStripContainer.BottomToolStripPanel) {
                toolbarLocation = (short)MenuPosition.Bottom;
            } else if (filterToolStrip.Parent == mainToolStripContainer.LeftToolStripPanel) {
                toolbarLocation = (short)MenuPosition.Left;
            }
            // The field order must stay in step with the parsing in LoadSettings. sysFilterBtn
            // stands in for the whole strip's display style.
            Drarorix.SystemNucleus.Properties.Settings.Default.procSet = string.Format("{0},{1},{2},{3},{4}",
                ShowMainToolStrip,
                toolbarLocation,
                Convert.ToInt16(sysFilterBtn.DisplayStyle),
                Convert.ToInt16(_memScaling),
                _refreshInterval);
            // ProcessesView_FormClosing calls this only when UnsavedChanges is set.
            Drarorix.SystemNucleus.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Current unit for the memory columns. It comes from procSet, the memory menu or the
        /// Kilobytes default.
        /// </summary>
        private DataStorageScalingFactor _memScaling;
        /// <summary>
        /// Each trailing comma in a custom .NET number format divides by 1000. For example,
        /// 1,536,000 bytes shows as 1,536 with "#,###," and as 2 with "#,###,,". 5,368,709,120
        /// bytes shows as 5.37 with "#,###,,,.##".
        /// </summary>
        private void UpdateMemoryScalingFormat() {
            // These defaults serve Bytes and any value not listed below: whole numbers with group
            // separators, for example 1536000 as 1,536,000 in an English culture, with the suffix
            // "(bytes)".
            string newFormat = "N0", newSuffix = "(bytes)";
            foreach (ToolStripMenuItem item in showMemoryValuesInToolStripMenuItem.DropDownItems) {
                // Every unit item is unchecked first, so only the current unit ends up checked.
                // For an unknown unit none is checked.
                item.Checked = false;
            }
            switch (_memScaling) {
                case DataStorageScalingFactor.Kilobytes:
                    // With "#" digits, a value that scales to 0 prints as an empty cell, for
                    // example 400 bytes shown in KB.
                    newFormat = "#,###,";
                    newSuffix = "(KB)";
                    kilobytesKBToolStripMenuItem.Checked = true;
                    break;
                case DataStorageScalingFactor.Bytes:
                    bytesToolStripMenuItem.Checked = true;
                    break;
                case DataStorageScalingFactor.Megabytes:
                    newFormat = "#,###,,";
                    newSuffix = "(MB)";
                    megabytesMBToolStripMenuItem.Checked = true;
                    break;
                case DataStorageScalingFactor.Gigabytes:
                    newFormat = "#,###,,,.##";
                    newSuffix = "(GB)";
                    gigabytesGBToolStripMenuItem.Checked = true;
                    break;
                default:
                    break;
            }

            // The same format and suffix go to all nine memory columns. Other columns keep their
            // own formats.
            privateMemorySize64DataGridViewTextBoxColumn1.DefaultCellStyle.Format = newFormat;
            // The header is rebuilt from ToolTipText on every call, so the unit suffix is replaced
            // rather than appended again.
            privateMemorySize64DataGridViewTextBoxColumn1.HeaderText = string.Format("{0} {1}", privateMemorySize64DataGridViewTextBoxColumn1.ToolTipText, newSuffix);

            workingSet64DataGridViewTextBoxColumn1.DefaultCellStyle.Format = newFormat;
            workingSet64DataGridViewTextBoxColumn1.HeaderText = string.Format("{0} {1}", workingSet64DataGridViewTextBoxColumn1.ToolTipText, newSuffix);

            peakPagedMemorySize64DataGridViewTextBoxColumn1.DefaultCellStyle.Format = newFormat;
            peakPagedMemorySize64DataGridViewTextBoxColumn1.HeaderText = string.Format("{0} {1}", peakPagedMemorySize64DataGridViewTextBoxColumn1.ToolTipText, newSuffix);

            peakVirtualMemorySize64DataGridViewTextBoxColumn1.DefaultCellStyle.Format = newFormat;
            peakVirtualMemorySize64DataGridViewTextBoxColumn1.HeaderText = string.Format("{0} {1}", peakVirtualMemorySize64DataGridViewTextBoxColumn1.ToolTipText, newSuffix);

            peakWorkingSet64DataGridViewTextBoxColumn1.DefaultCellStyle.Format = newFormat;
            peakWorkingSet64DataGridViewTextBoxColumn1.HeaderText = string.Format("{0} {1}", peakWorkingSet64DataGridViewTextBoxColumn1.ToolTipText, newSuffix);

            pagedMemorySize64DataGridViewTextBoxColumn1.DefaultCellStyle.Format = newFormat;
            pagedMemorySize64DataGridViewTextBoxColumn1.HeaderText = string.Format("{0} {1}", pagedMemorySize64DataGridViewTextBoxColumn1.ToolTipText, newSuffix);

            virtualMemorySize64DataGridViewTextBoxColumn1.DefaultCellStyle.Format = newFormat;
            virtualMemorySize64DataGridViewTextBoxColumn1.HeaderText = string.Format("{0} {1}", virtualMemorySize64DataGridViewTextBoxColumn1.ToolTipText, newSuffix);

            pagedSystemMemorySize64DataGridViewTextBoxColumn1.DefaultCellStyle.Format = newFormat;
            pagedSystemMemorySize64DataGridViewTextBoxColumn1.HeaderText = string.Format("{0} {1}", pagedSystemMemorySize64DataGridViewTextBoxColumn1.ToolTipText, newSuffix);

            nonpagedSystemMemorySize64DataGridViewTextBoxColumn1.DefaultCellStyle.Format = newFormat;
            nonpagedSystemMemorySize64DataGridViewTextBoxColumn1.HeaderText = string.Format("{0} {1}", nonpagedSystemMemorySize64DataGridViewTextBoxColumn1.ToolTipText, newSuffix);
        }
        #endregion

        /// <summary>
        /// Opens the folder containing the first selected process's executable. Nothing happens
        /// when the path is empty, as it can be for processes whose image path is not available.
        /// </summary>
        public void BrowseSelectedProcessExecutablePath() {
            if (_selectedProcesses != null && _selectedProcesses.Count > 0) {
                if (!string.IsNullOrEmpty(_selectedProcesses[0].ExecutablePath)) {
                    // Example: an executable path of C:\Windows\System32\notepad.exe gives the
                    // folder C:\Windows\System32.
                    System.IO.DirectoryInfo parentDir = System.IO.Directory.GetParent(_selectedProcesses[0].ExecutablePath);
                    // The main form opens the folder in Explorer (Mono cannot shell-open a folder).
                    MainForm.BrowseSelectedPath(parentDir.FullName, LogEntryCategory.Processes);
                }
            }
        }

        #region Status Bar Update Display
        /// <summary>
        /// The interval is in milliseconds and shown in whole seconds, so 2500 shows as "2s". CPU
        /// is rounded to an integer, so 37.6 shows as "38%".
        /// </summary>
        private void UpdateStatusLabel() {
            string refreshRateStatus = "";
            if (_refreshInterval == 0) {
                // An interval of 0 shows the resource text for disabled instead of "0s".
                refreshRateStatus = SystemNucleusResource.Disabled;
            } else {
                string format = "{0}s";
                int interval = _refreshInterval / 1000;
                refreshRateStatus = string.Format(format, interval.ToString());
            }
            // Example: title Processes, 87 rows, interval 3000 and CPU 12.4 give "Processes -
            // Total: 87 | Refresh Rate: 3s | CPU: 12%" when the resource labels read Total and
            // Refresh Rate.
            StatusText = string.Format("{5} - {3}: {1} | {4}: {0} | CPU: {2:##0}%", refreshRateStatus, mainDataGrid.RowCount, _cpuUsage, SystemNucleusResource.labelTotal, SystemNucleusResource.lblRefreshRate, this.Text);
            if (MainForm.ActiveMainView == this) {
                MainForm.StatusLabel = StatusText;
            }
        }
        #endregion

        #region Form Event Handlers
        /// <summary>
        /// Also wired to the context menu's Refresh item. IsRefresh blocks a second reload until
        /// the completion handler clears it, and the timer stays stopped until that handler
        /// restarts it.
        /// </summary>
        private void RefreshTmr_Tick(object sender, EventArgs e) {
            if (!IsRefresh) {
                IsRefresh = true;
                RefreshTmr.Stop();
                LoadData(false);
            }
        }

        private void ProcessesView_Load(object sender, EventArgs e) {

        }

        /// <summary>
        /// Restarts auto-refresh when the view is reactivated, unless refresh is disabled or a
        /// programmatic selection is still pending.
        /// </summary>
        private void ProcessesView_Activated(object sender, EventArgs e) {
            // Requiring DataLoaded skips the restart while a load runs, because that load's
            // completion handler starts the timer itself.
            if (DataLoaded && _refreshInterval > 0 && !RefreshTmr.Enabled && !_selectingProcess) {
                RefreshTmr.Start();
            }
        }

        /// <summary>
        /// Both the counter and the performance counter shared resources are released when the view
        /// closes.
        /// </summary>
        private void ProcessesView_FormClosing(object sender, FormClosingEventArgs e) {
            perfCtr.Dispose();
            PerformanceCounter.CloseSharedResources();
            // When the main form is itself closing, this view saves nothing here.
            if (!MainForm.IsClosing) {
                // The confirmation setting is saved on every close. The layout, memory unit and
                // interval are saved only when UnsavedChanges is set.
                MainForm.SaveConfirmationSettings(DataCategory.ProcessManagement);
                if (UnsavedChanges) {
                    SaveSettings();
                }
            }
        }

        /// <summary>
        /// Lets the form paint before the progress panel is shown and the first load starts.
        /// </summary>
        private void ProcessesView_Shown(object sender, EventArgs e) {
            // DoEvents runs pending paint messages, so the form is drawn before the rest of this
            // handler runs.
            Application.DoEvents();
            ShowProgressPanel();
            // LoadData refuses to run until either _firstLoad or DataLoaded is true.
            _firstLoad = true;
            DefaultSortPropertyName = "ProcessName";
            // RowHeight and MainToolStrip must be set before LoadSettings, which reads both.
            RowHeight = Properties.Settings.Default.rowHeight;
            MainToolStrip = filterToolStrip;
            // Grid points the base view at mainDataGrid for row height, column settings and sort
            // glyphs.
            Grid = mainDataGrid;
            Grid.ContextMenuStrip = gridContextMenu;
            // Bindings push a change as soon as a property changes, rather than on validation.
            Grid.DataBindings.DefaultDataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            LoadSettings();
            // Copied before LoadData so the first loadWorker_DoWork run queues this PID for
            // selection. A value of 0 means no process is focused.
            if (focusedProcessIdValue != 0) {
                _selectedProcessId = focusedProcessIdValue;
            }
            // true makes this first load build the counter and the process collection from
            // scratch.
            LoadData(true);
            StatusText = currentUser;
            // From here on, column reorder, resize and visibility changes count as layout edits to
            // save.
            DataShown = true;
        }

        /// <summary>
        /// Owner strings whose rows are shown. It is null until the first load completes, and after
        /// that the filter buttons add and remove entries.
        /// </summary>
        List<string> ownersShown;
        /// <summary>
        /// A row is shown only if its Owner string exactly matches an entry in ownersShown. With
        /// ownersShown still null, no owner filter is applied.
        /// </summary>
        private void UpdateFilter() {
            if (dataItemList != null && ownersShown != null) {
                // The lambda reads the ownersShown field each time it runs, so it uses whichever
                // list the field holds when the view evaluates the filter.
                dataItemList.ApplyAdvancedFilter(entry => ownersShown.Contains(entry.Owner));
            }
            if (dataItemList != null) {
                // Resetting bindings tells the grid that the set of visible rows has changed.
                dataItemList.ResetBindings();
            }
        }

        /// <summary>
        /// The owner filter is removed entirely, so processes of other accounts show too.
        /// ownersShown is reset to the four toggleable accounts for the next UpdateFilter.
        /// </summary>
        private void ResetFilter() {
            ownersShown = new List<string>(new[] { ownerLocalSvc, ownerNetSvc, ownerSystem, currentUser });
            // Checking the buttons raises their CheckedChanged handlers. The entries are already
            // present, so no duplicates are added.
            sysFilterBtn.Checked = true;
            currentUserFilterBtn.Checked = true;
            localSvcFilterBtn.Checked = true;
            netSvcFilterBtn.Checked = true;
            if (DataLoaded) {
                if (dataItemList != null) {
                    dataItemList.RemoveAdvancedFilter();
                    dataItemList.ResetBindings();
                }
            }
        }
        #endregion

        #region Toolstrip Event Handlers
        #endregion

        #region Context Menu Event Handlers
        /// <summary>
        /// Sizes every column to fit its header and all its cells.
        /// </summary>
        private void autoSizeColumnsToolStripMenuItem_Click(object sender, EventArgs e) {
            OptimizeColumnWidths(DataGridViewAutoSizeColumnMode.AllCells);
        }

        /// <summary>
        /// Takes the same path as the base view's stop action, including the busy check and the
        /// optional prompt.
        /// </summary>
        private void stopContextMenuItem_Click(object sender, EventArgs e) {
            StopSelectedItems();
        }

        /// <summary>
        /// The column chooser is on the main form and is keyed by this view's category.
        /// </summary>
        private void selectColumnsToolStripMenuItem_Click(object sender, EventArgs e) {
            MainForm.SelectColumns(ViewType);
        }

        /// <summary>
        /// The main form shows details for the object that UpdateDetails last handed it.
        /// </summary>
        private void detailsContextMenuItem_Click(object sender, EventArgs e) {
            MainForm.ShowDetails();
        }

        /// <summary>
        /// The Tag holds the numeric DataStorageScalingFactor of the chosen unit. The choice is
        /// persisted by SaveSettings.
        /// </summary>
        private void memoryScalingMenuItem_Click(object sender, EventArgs e) {
            // The Tag strings "1" to "4" on the Bytes, KB, MB and GB items are converted to the
            // enum. The columns are reformatted at once, with no reload.
            if (sender.GetType() == typeof(ToolStripMenuItem)) {
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                if (item.Tag != null) {
                    _memScaling = (DataStorageScalingFactor)Convert.ToInt32(item.Tag);
                    UpdateMemoryScalingFormat();
                }
            }
        }

        /// <summary>
        /// Feeds the main form's details pane from the first selected process, so svchost with PID
        /// 1044 gets the title "svchost (1044)". With no selection both fields are null, and the
        /// main form is told to update either way.
        /// </summary>
        private void UpdateDetails() {
            if (_selectedProcesses != null && _selectedProcesses.Count > 0) {
                DetailTitle = string.Format("{0} ({1})", _selectedProcesses[0].ProcessName, _selectedProcesses[0].Id);
                DetailFileName = _selectedProcesses[0].ProcessName;
            } else {
                DetailTitle = null;
                DetailFileName = null;
            }
            MainForm.UpdateDetailObject(this);
        }

        /// <summary>
        /// The panel is reused until disposed. loadWorker_RunWorkerCompleted disposes it, and the
        /// next call builds a new one.
        /// </summary>
        private void ShowProgressPanel() {
            if (progress == null || progress.IsDisposed) {
                progress = new ProgressPanel();
                progress.BackColor = System.Drawing.Color.MintCream;
                progress.CancelButton.Visible = false;
                mainToolStripContainer.ContentPanel.Controls.Add(progress);
                // Docked to fill the content panel and brought to the front, the panel covers the
                // grid until it is disposed.
                progress.Dock = DockStyle.Fill;
            }
            progress.ProgressMessage = SystemNucleusResource.progressProcesses;
            progress.BringToFront();
        }
        #endregion

        #region DataGridView Event Handlers
        /// <summary>
        /// Having any handler stops the grid from showing its default error dialog. Data errors are
        /// discarded here.
        /// </summary>
        private void mainDataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e) { }

        /// <summary>
        /// Copies the grid's selected rows into _selectedProcesses after a selection made by the
        /// user, and points the details pane at the first of them.
        /// </summary>
        public void mainDataGrid_SelectionChanged(object sender, EventArgs e) {
            // Ignored during rebinding and during programmatic selection, which manage
            // _selectedProcesses themselves.
            if (DataLoaded && _bindingComplete && !_selectingProcess) {
                _selectedProcesses.Clear();
                if (mainDataGrid.SelectedRows.Count > 0) {
                    foreach (DataGridViewRow row in mainDataGrid.SelectedRows) {
                        _selectedProcesses.Add((Drarorix.Configuration.Machine.ProcessEx)row.DataBoundItem);
                    }
                    // The first selected row drives the details pane, and -1 marks an empty
                    // selection.
                    detailsProcessId = _selectedProcesses[0].Id;
                } else {
                    detailsProcessId = -1;
                }
                UpdateDetails();
            }
        }


        /// <summary>
        /// Wired to column reorder, width change, add and remove. Before DataShown is set these
        /// events come from setup, so they do not mark the layout unsaved.
        /// </summary>
        private void mainDataGrid_ColumnSettingChanged(object sender, DataGridViewColumnEventArgs e) {
            if (DataShown) {
                UnsavedChanges = true;
            }
        }

        private void mainDataGrid_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e) {
            // Only visibility changes count as a layout edit. Other column state changes are not
            // saved.
            if (DataShown && e.StateChanged == DataGridViewElementStates.Visible) {
                UnsavedChanges = true;
            }
        }

        /// <summary>
        /// With a right click on a data row, the main form's setting decides whether the clicked
        /// row replaces or joins the selection.
        /// </summary>
        private void mainDataGrid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e) {
            // The header row has index -1, so right clicks on headers are left alone. The grid's
            // context menu then acts on the selection set here.
            if (_bindingComplete && e.Button == MouseButtons.Right && e.RowIndex >= 0) {
                switch (MainForm.RightClick) {
                    case RightClickAction.Nothing:
                        break;
                    case RightClickAction.ClearSelectionAndSelect:
                        mainDataGrid.ClearSelection();
                        mainDataGrid.Rows[e.RowIndex].Selected = true;
                        break;
                    case RightClickAction.AddToSelection:
                        mainDataGrid.Rows[e.RowIndex].Selected = true;
                        break;
                    default:
                        break;
                }
            }
        }

        private void mainDataGrid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e) {

        }

        /// <summary>
        /// Jumps to the first row, in current grid order, whose value in the sorted column starts
        /// with the typed letter or digit, ignoring case. Without a sorted column, the process-name
        /// column is searched.
        /// </summary>
        private void mainDataGrid_KeyPress(object sender, KeyPressEventArgs e) {
            if (char.IsLetterOrDigit(e.KeyChar)) {
                // Looked up by column name, so renaming the process-name column in the designer
                // would break this lookup.
                DataGridViewColumn col = Grid.Columns["processNameDataGridViewTextBoxColumn1"];
                int searchCol = col.Index;
                if (Grid.SortedColumn != null) {
                    searchCol = Grid.SortedColumn.Index;
                }

                foreach (DataGridViewRow row in Grid.Rows) {
                    // Example: sorted by Id, typing 4 lands on the first Id whose text starts with
                    // 4, such as 4 or 412. Typing the same key again finds the same row, because
                    // the search starts at row 0 every time.
                    if (row.Cells[searchCol].Value != null && row.Cells[searchCol].Value.ToString().ToUpperInvariant().StartsWith(e.KeyChar.ToString().ToUpperInvariant())) {
                        Grid.FirstDisplayedScrollingRowIndex = row.Index;
                        Grid.ClearSelection();
                        Grid.Rows[row.Index].Selected = true;
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// A case insensitive comparer for string objects.
        /// </summary>
        public class CaseInsensitiveComparer : IComparer<string> {
            /// <summary>
            /// Ordinal, case-insensitive comparison. For example, "svchost" and "SVCHOST" compare
            /// as 0.
            /// </summary>
            public int Compare(string x, string y) {
                return string.Compare(x, y, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// The last of the four container panels the strip sat on. ParentChanged returns the strip
        /// here when it is dropped anywhere else.
        /// </summary>
        private Control filterStripParent;
        /// <summary>
        /// A strip dragged anywhere other than the four panels is put back on its last panel. A
        /// move between panels is recorded and marked for saving, and the setup in LoadSettings
        /// also passes through here.
        /// </summary>
        private void filterToolStrip_ParentChanged(object sender, EventArgs e) {
            if (filterToolStrip.Parent != mainToolStripContainer.TopToolStripPanel &&
                filterToolStrip.Parent != mainToolStripContainer.RightToolStripPanel &&
                filterToolStrip.Parent != mainToolStripContainer.LeftToolStripPanel &&
                filterToolStrip.Parent != mainToolStripContainer.BottomToolStripPanel) {

                // Assigning Parent raises ParentChanged again. That second pass finds a valid
                // panel, records it and sets UnsavedChanges.
                filterToolStrip.Parent = filterStripParent;
            } else {
                filterStripParent = filterToolStrip.Parent;
                UnsavedChanges = true;
            }
            // Makes sure the panel now holding the strip is shown.
            filterToolStrip.Parent.Show();
        }

        /// <summary>
        /// The selected processes are captured at click time. The menu item's Tag holds the numeric
        /// ProcessPriorityClass value, and only RealTime asks for confirmation first.
        /// </summary>
        private void priorityToolStripMenuItem_Click(object sender, EventArgs e) {
            // Example: the realtime item's Tag "256" converts to ProcessPriorityClass.RealTime and
            // asks first, while High's "128" is applied at once. Nothing happens when no row is
            // selected.
            if (mainDataGrid.SelectedRows.Count > 0) {
                var changePriorityRows = mainDataGrid.SelectedRows;
                if (_priorityChange == null) {
                    _priorityChange = new List<ProcessEx>();
                } else {
                    _priorityChange.Clear();
                }

                foreach (DataGridViewRow item in changePriorityRows) {
                    // ProcessEx objects are kept rather than PIDs, and PriorityChangeConfirmed
                    // sets PriorityClass on them directly.
                    _priorityChange.Add((ProcessEx)item.DataBoundItem);
                }
                if (sender.GetType() == typeof(ToolStripMenuItem)) {
                    _newPriority = (ProcessPriorityClass)Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
                    if (_newPriority == ProcessPriorityClass.RealTime) {
                        PromptPending = true;
                        _cmdDialog = CommandDialog.Create(string.Format("{0} {1}", SystemNucleusResource.confirmRealtimePriority, SystemNucleusResource.confirmContinueMsg),
                            SystemNucleusResource.confirmActionTitle,
                            CommandDialogButtons.OKCancel,
                            CommandDialogIcon.Question,
                            true,
                            this,
                            true);
                        _cmdDialog.OkButton.Click += new EventHandler(PriorityOkButton_Click);
                        _cmdDialog.CancelButton.Click += new EventHandler(PriorityCancelButton_Click);
                        _cmdDialog.ShowOptimized();
                    } else {
                        PriorityChangeConfirmed();
                    }
                }
            }
        }

        /// <summary>
        /// Closes whichever dialog _cmdDialog holds without acting, which also covers the busy
        /// notice from StopSelectedItems.
        /// </summary>
        private void PriorityCancelButton_Click(object sender, EventArgs e) {
            if (_cmdDialog != null && !_cmdDialog.IsDisposed) {
                _cmdDialog.Close();
            }
            PromptPending = false;
        }

        /// <summary>
        /// PromptPending is cleared and the change applied only if the dialog was still open.
        /// </summary>
        private void PriorityOkButton_Click(object sender, EventArgs e) {
            if (_cmdDialog != null && !_cmdDialog.IsDisposed) {
                _cmdDialog.Close();
                PromptPending = false;
                PriorityChangeConfirmed();
            }
        }

        /// <summary>
        /// Example: setting notepad to High logs "Priority for notepad set to High", because an
        /// enum formats as its name.
        /// </summary>
        private void PriorityChangeConfirmed() {
            if (_priorityChange != null && _priorityChange.Count > 0) {
                foreach (ProcessEx proc in _priorityChange) {
                    if (proc != null) {
                        // Each process is changed and logged on its own, so one failure does not
                        // stop the rest. The grid is reloaded afterwards to show the new
                        // priorities.
                        try {
                            proc.PriorityClass = _newPriority;
                            MainForm.WriteLogEntry(DateTime.Now,
                                LogEntryCategory.Processes,
                                LogEntryType.Information,
                                string.Format("Priority for {0} set to {1}", proc.ProcessName, _newPriority),
                                SystemNucleusResource.logSrcPriority);
                        } catch (Exception ex) {
                            // errPriorityChange takes {0} for the name and {1} for the priority,
                            // and the exception text is appended as {2}.
                            MainForm.WriteLogEntry(DateTime.Now,
                                LogEntryCategory.Processes,
                                LogEntryType.Error,
                                string.Format(SystemNucleusResource.errPriorityChange + ": {2}", proc.ProcessName, _newPriority, ex.Message),
                                SystemNucleusResource.logSrcPriority);
                        }
                    }
                }
                // Cleared so a later confirmation cannot apply this batch a second time.
                _priorityChange.Clear();
                LoadData(false);
            }
        }

        private void browsePathToolStripMenuItem_Click(object sender, EventArgs e) {
            BrowseSelectedProcessExecutablePath();
        }

        /// <summary>
        /// Wired to Click, not CheckedChanged. These items are not CheckOnClick, so Checked still
        /// reflects the current style, and choosing the style already in use does nothing.
        /// </summary>
        private void toolbarDisplayToolStripMenuItem_Click(object sender, EventArgs e) {
            // The Tag values are ToolStripItemDisplayStyle numbers: 3 for ImageAndText, 1 for Text
            // and 2 for Image. filterLbl is given the same style directly.
            if (DataLoaded && sender.GetType() == typeof(ToolStripMenuItem) && !((ToolStripMenuItem)sender).Checked) { //Handles case when item is being checked while toolstrip is being created
                ToolStripItemDisplayStyle displayStyle = (ToolStripItemDisplayStyle)Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
                MainForm.SetToolStripButtonDisplayStyle(filterToolStrip, displayStyle);
                this.filterLbl.DisplayStyle = displayStyle;
                UnsavedChanges = true;
                UpdateFilterContextMenu();
            }
        }

        /// <summary>
        /// Mirrors the current display style in the strip's context menu. None leaves the checks as
        /// they were.
        /// </summary>
        private void UpdateFilterContextMenu() {
            // The style is read from sysFilterBtn alone.
            switch (sysFilterBtn.DisplayStyle) {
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
                case ToolStripItemDisplayStyle.None:
                default:
                    break;
            }
        }

        private void showToolbarContextMenuItem_Click(object sender, EventArgs e) {
            // Hiding the strip raises VisibleChanged, which unchecks the show/hide item and marks
            // the layout unsaved once settings are loaded.
            filterToolStrip.Hide();
        }

        /// <summary>
        /// Before the first load completes, only ownersShown changes. The grid is refiltered once
        /// data is loaded.
        /// </summary>
        private void sysFilterBtn_CheckedChanged(object sender, EventArgs e) {
            // Example: unchecking removes "NT AUTHORITY\SYSTEM" from ownersShown, and after
            // refiltering every row with exactly that Owner disappears.
            if (sysFilterBtn.Checked) {
                if (!ownersShown.Contains(ownerSystem)) {
                    ownersShown.Add(ownerSystem);
                }
            } else {
                if (ownersShown.Contains(ownerSystem)) {
                    ownersShown.Remove(ownerSystem);
                }
            }

            if (DataLoaded) {
                UpdateFilter();
                // Resetting the binding source redraws the grid with the rows that remain after
                // filtering.
                dataBindingSource.ResetBindings(false);
            }
        }

        private void localSvcFilterBtn_CheckedChanged(object sender, EventArgs e) {
            // The Contains checks keep each owner listed at most once. ResetFilter relies on this,
            // because it checks the buttons after filling the list.
            if (localSvcFilterBtn.Checked) {
                if (!ownersShown.Contains(ownerLocalSvc)) {
                    ownersShown.Add(ownerLocalSvc);
                }
            } else {
                if (ownersShown.Contains(ownerLocalSvc)) {
                    ownersShown.Remove(ownerLocalSvc);
                }
            }
            if (DataLoaded) {
                UpdateFilter();
                dataBindingSource.ResetBindings(false);
            }
        }

        private void netSvcFilterBtn_CheckedChanged(object sender, EventArgs e) {
            // Follows the same pattern for the network service account. The grid is refiltered
            // only after the first load.
            if (netSvcFilterBtn.Checked) {
                if (!ownersShown.Contains(ownerNetSvc)) {
                    ownersShown.Add(ownerNetSvc);
                }
            } else {
                if (ownersShown.Contains(ownerNetSvc)) {
                    ownersShown.Remove(ownerNetSvc);
                }
            }
            if (DataLoaded) {
                UpdateFilter();
                dataBindingSource.ResetBindings(false);
            }
        }

        private void currentUserFilterBtn_CheckedChanged(object sender, EventArgs e) {
            // Only rows whose Owner equals currentUser exactly are toggled by this button.
            if (currentUserFilterBtn.Checked) {
                if (!ownersShown.Contains(currentUser)) {
                    ownersShown.Add(currentUser);
                }
            } else {
                if (ownersShown.Contains(currentUser)) {
                    ownersShown.Remove(currentUser);
                }
            }
            if (DataLoaded) {
                UpdateFilter();
                dataBindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// Before settings finish loading, visibility changes come from LoadSettings itself and are
        /// not counted as user edits.
        /// </summary>
        private void filterToolStrip_VisibleChanged(object sender, EventArgs e) {
            // Keeps ShowMainToolStrip and the menu check in step with whether the strip is
            // actually visible.
            if (SettingsLoaded) {
                ShowMainToolStrip = filterToolStrip.Visible;
                showHideFilterBarToolStripMenuItem.Checked = filterToolStrip.Visible;
                UnsavedChanges = true;
            }
        }

        private void showHideFilterBarToolStripMenuItem_Click(object sender, EventArgs e) {

        }

        private void mainDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // Only data rows open details, since the header row has index -1.
            if (e.RowIndex >= 0 && e.RowIndex != this.mainDataGrid.Columns[e.ColumnIndex].HeaderCell.RowIndex) {
                MainForm.ShowDetails();
            }
        }

        /// <summary>
        /// Setting Visible to its current value raises no VisibleChanged, so this and
        /// filterToolStrip_VisibleChanged do not loop.
        /// </summary>
        private void showHideFilterBarToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
            // The item is CheckOnClick, so a click flips Checked and the new state arrives here.
            filterToolStrip.Visible = showHideFilterBarToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Clicking the current sort column flips the direction. A new column keeps the current
        /// direction, and a column without a data property falls back to the default sort.
        /// </summary>
        private void mainDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            // Example: sorted by ProcessName ascending, clicking that header makes the sort
            // descending. Clicking Id then sorts by Id, still descending.
            string sortPropertyName = mainDataGrid.Columns[e.ColumnIndex].DataPropertyName;
            if (DataSortPropertyName == sortPropertyName) {
                if (DataSortDirection == ListSortDirection.Ascending) {
                    DataSortDirection = ListSortDirection.Descending;
                } else {
                    DataSortDirection = ListSortDirection.Ascending;
                }
            } else if (!string.IsNullOrEmpty(sortPropertyName)) {
                DataSortPropertyName = sortPropertyName;
            } else {
                DataSortPropertyName = DefaultSortPropertyName;
            }
            // Selection and scroll are saved around the re-sort so the same processes stay
            // selected in their new positions.
            SaveCurrentViewState(false);
            // dataItemList is sorted in place and rebound, so no reload from the machine is
            // needed.
            dataItemList.ApplySort(DataSortPropertyName, DataSortDirection);
            dataBindingSource.ResetBindings(false);
            ApplySortToGrid();
            RestoreViewState();
        }
        #endregion

        #region Components and Private Fields
        #region Timers
        /// <summary>
        /// A WinForms timer, so its Tick runs on the UI thread and RefreshTmr_Tick can start loads
        /// and touch the grid directly.
        /// </summary>
        private System.Windows.Forms.Timer RefreshTmr;
        /// <summary>
        /// Progress overlay for the first load. It is null or disposed at other times.
        /// </summary>
        private ProgressPanel progress;

        #endregion

        #region Panels
        #endregion

        #endregion
        #region Controls in Panels
        /// <summary>
        /// Holds the designer components created with it, such as the timer, context menus and
        /// binding source. Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource dataBindingSource;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem refreshContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopContextMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem selectColumnsContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailsContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem priorityToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem belowNormalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem normalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem realtimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem highToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem idleToolStripMenuItem;
        private System.Windows.Forms.ToolStripContainer mainToolStripContainer;
        private System.Windows.Forms.ToolStrip filterToolStrip;
        private System.Windows.Forms.ToolStripLabel filterLbl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton sysFilterBtn;
        private System.Windows.Forms.ToolStripMenuItem browsePathToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip filterBarContextMenu;
        private System.Windows.Forms.ToolStripMenuItem textImagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imagesOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem showToolbarContextMenuItem;
        private System.Windows.Forms.ToolStripButton localSvcFilterBtn;
        private System.Windows.Forms.ToolStripButton netSvcFilterBtn;
        private System.Windows.Forms.ToolStripButton currentUserFilterBtn;
        private System.Windows.Forms.ToolStripMenuItem showHideFilterBarToolStripMenuItem;
        /// <summary>
        /// Runs loads one at a time. LoadData checks IsBusy before starting another.
        /// </summary>
        private System.ComponentModel.BackgroundWorker loadWorker;
        /// <summary>
        /// True only from ProcessesView_Shown until the first completion handler. It lets the first
        /// LoadData start while DataLoaded is still false.
        /// </summary>
        private bool _firstLoad = false;
        /// <summary>
        /// Total CPU percentage sampled in loadWorker_DoWork and shown by UpdateStatusLabel.
        /// </summary>
        private float _cpuUsage;
        /// <summary>
        /// Runs stop batches. It is created on the first stop.
        /// </summary>
        private System.ComponentModel.BackgroundWorker killWorker;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView mainDataGrid;
        private DataGridViewTextBoxColumn cpuUsageDataGridViewTextBoxColumn1;
        private System.Windows.Forms.ToolStripMenuItem showMemoryValuesInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bytesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kilobytesKBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem megabytesMBToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gigabytesGBToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// The first load replaces this with a "Processor", "% Processor Time", "_Total" counter
        /// for MachineName, and each machine change replaces it again. ProcessesView_FormClosing
        /// disposes it.
        /// </summary>
        private System.Diagnostics.PerformanceCounter perfCtr;
        private System.Windows.Forms.ToolStripMenuItem autoSizeColumnsToolStripMenuItem;
        private DataGridViewTextBoxColumn processNameDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn1;
        /// <summary>
        /// The nine memory columns get their number format and header unit from
        /// UpdateMemoryScalingFormat.
        /// </summary>
        private DataGridViewTextBoxColumn privateMemorySize64DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn virtualMemorySize64DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn peakVirtualMemorySize64DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn workingSet64DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn peakWorkingSet64DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pagedMemorySize64DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn peakPagedMemorySize64DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn pagedSystemMemorySize64DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn nonpagedSystemMemorySize64DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn ownerDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn startTimeDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn handleCountDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn threadCountDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn commandLineDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn executablePathDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn processorAffinityDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn totalProcessorTimeDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn privilegedProcessorTimeDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn userProcessorTimeDataGridViewTextBoxColumn1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn respondingDataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn sessionIdDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn handleDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn mainWindowHandleDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn mainWindowTitleDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn machineNameDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn basePriorityDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn priorityClassDataGridViewTextBoxColumn1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn priorityBoostEnabledDataGridViewCheckBoxColumn1;

        /// <summary>
        /// Disposes the components container before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Class: Component Designer generated code
        /// <summary>
        /// Builds the controls and wires every handler used above, including Refresh reusing
        /// RefreshTmr_Tick. Menu Tags carry the numbers the click handlers convert: priority
        /// classes, memory units 1 to 4, and strip display styles. Every column uses Programmatic
        /// sort, so only ColumnHeaderMouseClick sorts. The 2000 ms timer interval set here is
        /// overwritten when a load completes.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProcessesView));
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
            this.mainToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.mainDataGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.priorityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.realtimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.highToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.belowNormalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.idleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.browsePathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.showMemoryValuesInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bytesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kilobytesKBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.megabytesMBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gigabytesGBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.currentUserFilterBtn = new System.Windows.Forms.ToolStripButton();
            this.localSvcFilterBtn = new System.Windows.Forms.ToolStripButton();
            this.netSvcFilterBtn = new System.Windows.Forms.ToolStripButton();
            this.sysFilterBtn = new System.Windows.Forms.ToolStripButton();
            this.RefreshTmr = new System.Windows.Forms.Timer(this.components);
            this.perfCtr = new System.Diagnostics.PerformanceCounter();
            this.processNameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.privateMemorySize64DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.virtualMemorySize64DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.peakVirtualMemorySize64DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.workingSet64DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.peakWorkingSet64DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pagedMemorySize64DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.peakPagedMemorySize64DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pagedSystemMemorySize64DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nonpagedSystemMemorySize64DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ownerDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startTimeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.handleCountDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.threadCountDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commandLineDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.executablePathDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.processorAffinityDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalProcessorTimeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.privilegedProcessorTimeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userProcessorTimeDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.respondingDataGridViewCheckBoxColumn1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.sessionIdDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.handleDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mainWindowHandleDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mainWindowTitleDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.machineNameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.basePriorityDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priorityClassDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priorityBoostEnabledDataGridViewCheckBoxColumn1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.mainToolStripContainer.ContentPanel.SuspendLayout();
            this.mainToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.mainToolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            this.filterToolStrip.SuspendLayout();
            this.filterBarContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.perfCtr)).BeginInit();
            this.SuspendLayout();
            // 
            // mainToolStripContainer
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
            this.processNameDataGridViewTextBoxColumn1,
            this.idDataGridViewTextBoxColumn1,
            this.privateMemorySize64DataGridViewTextBoxColumn1,
            this.virtualMemorySize64DataGridViewTextBoxColumn1,
            this.peakVirtualMemorySize64DataGridViewTextBoxColumn1,
            this.workingSet64DataGridViewTextBoxColumn1,
            this.peakWorkingSet64DataGridViewTextBoxColumn1,
            this.pagedMemorySize64DataGridViewTextBoxColumn1,
            this.peakPagedMemorySize64DataGridViewTextBoxColumn1,
            this.pagedSystemMemorySize64DataGridViewTextBoxColumn1,
            this.nonpagedSystemMemorySize64DataGridViewTextBoxColumn1,
            this.ownerDataGridViewTextBoxColumn1,
            this.startTimeDataGridViewTextBoxColumn1,
            this.handleCountDataGridViewTextBoxColumn1,
            this.threadCountDataGridViewTextBoxColumn1,
            this.commandLineDataGridViewTextBoxColumn1,
            this.executablePathDataGridViewTextBoxColumn1,
            this.processorAffinityDataGridViewTextBoxColumn1,
            this.totalProcessorTimeDataGridViewTextBoxColumn1,
            this.privilegedProcessorTimeDataGridViewTextBoxColumn1,
            this.userProcessorTimeDataGridViewTextBoxColumn1,
            this.respondingDataGridViewCheckBoxColumn1,
            this.sessionIdDataGridViewTextBoxColumn1,
            this.handleDataGridViewTextBoxColumn1,
            this.mainWindowHandleDataGridViewTextBoxColumn1,
            this.mainWindowTitleDataGridViewTextBoxColumn1,
            this.machineNameDataGridViewTextBoxColumn1,
            this.basePriorityDataGridViewTextBoxColumn1,
            this.priorityClassDataGridViewTextBoxColumn1,
            this.priorityBoostEnabledDataGridViewCheckBoxColumn1});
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
            this.mainDataGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.mainDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mainDataGrid.ShowCellErrors = false;
            this.mainDataGrid.ShowRowErrors = false;
            this.mainDataGrid.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlClient;
            this.mainDataGrid.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainDataGrid.StateDisabled.HeaderRow.Content.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.mainDataGrid.StateNormal.HeaderRow.Content.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.False;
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
            // gridContextMenu
            // 
            resources.ApplyResources(this.gridContextMenu, "gridContextMenu");
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshContextMenuItem,
            this.stopContextMenuItem,
            this.priorityToolStripMenuItem,
            this.toolStripSeparator1,
            this.browsePathToolStripMenuItem,
            this.detailsContextMenuItem,
            this.toolStripSeparator2,
            this.showMemoryValuesInToolStripMenuItem,
            this.showHideFilterBarToolStripMenuItem,
            this.autoSizeColumnsToolStripMenuItem,
            this.selectColumnsContextMenuItem});
            this.gridContextMenu.Name = "processContextMenu";
            this.gridContextMenu.ShowItemToolTips = false;
            // 
            // refreshContextMenuItem
            // 
            this.refreshContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.refresh;
            this.refreshContextMenuItem.Name = "refreshContextMenuItem";
            resources.ApplyResources(this.refreshContextMenuItem, "refreshContextMenuItem");
            this.refreshContextMenuItem.Click += new System.EventHandler(this.RefreshTmr_Tick);
            // 
            // stopContextMenuItem
            // 
            this.stopContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.control_stop;
            this.stopContextMenuItem.Name = "stopContextMenuItem";
            resources.ApplyResources(this.stopContextMenuItem, "stopContextMenuItem");
            this.stopContextMenuItem.Click += new System.EventHandler(this.stopContextMenuItem_Click);
            // 
            // priorityToolStripMenuItem
            // 
            this.priorityToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.realtimeToolStripMenuItem,
            this.highToolStripMenuItem,
            this.aboveToolStripMenuItem,
            this.normalToolStripMenuItem,
            this.belowNormalToolStripMenuItem,
            this.lowToolStripMenuItem,
            this.idleToolStripMenuItem});
            this.priorityToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.arrow_ns;
            this.priorityToolStripMenuItem.Name = "priorityToolStripMenuItem";
            resources.ApplyResources(this.priorityToolStripMenuItem, "priorityToolStripMenuItem");
            // 
            // realtimeToolStripMenuItem
            // 
            this.realtimeToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.realtime_previous_green;
            this.realtimeToolStripMenuItem.Name = "realtimeToolStripMenuItem";
            resources.ApplyResources(this.realtimeToolStripMenuItem, "realtimeToolStripMenuItem");
            this.realtimeToolStripMenuItem.Tag = "256";
            this.realtimeToolStripMenuItem.Click += new System.EventHandler(this.priorityToolStripMenuItem_Click);
            // 
            // highToolStripMenuItem
            // 
            this.highToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.high_rewind_green;
            this.highToolStripMenuItem.Name = "highToolStripMenuItem";
            resources.ApplyResources(this.highToolStripMenuItem, "highToolStripMenuItem");
            this.highToolStripMenuItem.Tag = "128";
            this.highToolStripMenuItem.Click += new System.EventHandler(this.priorityToolStripMenuItem_Click);
            // 
            // aboveToolStripMenuItem
            // 
            this.aboveToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.aboveNormal_reverse_blue;
            this.aboveToolStripMenuItem.Name = "aboveToolStripMenuItem";
            resources.ApplyResources(this.aboveToolStripMenuItem, "aboveToolStripMenuItem");
            this.aboveToolStripMenuItem.Tag = "32768";
            this.aboveToolStripMenuItem.Click += new System.EventHandler(this.priorityToolStripMenuItem_Click);
            // 
            // normalToolStripMenuItem
            // 
            this.normalToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.level_pause_green;
            this.normalToolStripMenuItem.Name = "normalToolStripMenuItem";
            resources.ApplyResources(this.normalToolStripMenuItem, "normalToolStripMenuItem");
            this.normalToolStripMenuItem.Tag = "32";
            this.normalToolStripMenuItem.Click += new System.EventHandler(this.priorityToolStripMenuItem_Click);
            // 
            // belowNormalToolStripMenuItem
            // 
            this.belowNormalToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.belowNormal_reverse_blue;
            this.belowNormalToolStripMenuItem.Name = "belowNormalToolStripMenuItem";
            resources.ApplyResources(this.belowNormalToolStripMenuItem, "belowNormalToolStripMenuItem");
            this.belowNormalToolStripMenuItem.Tag = "16384";
            this.belowNormalToolStripMenuItem.Click += new System.EventHandler(this.priorityToolStripMenuItem_Click);
            // 
            // lowToolStripMenuItem
            // 
            this.lowToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.low_rewind_blue;
            this.lowToolStripMenuItem.Name = "lowToolStripMenuItem";
            resources.ApplyResources(this.lowToolStripMenuItem, "lowToolStripMenuItem");
            this.lowToolStripMenuItem.Tag = "64";
            this.lowToolStripMenuItem.Click += new System.EventHandler(this.priorityToolStripMenuItem_Click);
            // 
            // idleToolStripMenuItem
            // 
            this.idleToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.idle_next_blue;
            this.idleToolStripMenuItem.Name = "idleToolStripMenuItem";
            resources.ApplyResources(this.idleToolStripMenuItem, "idleToolStripMenuItem");
            this.idleToolStripMenuItem.Tag = "64";
            this.idleToolStripMenuItem.Click += new System.EventHandler(this.priorityToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // browsePathToolStripMenuItem
            // 
            this.browsePathToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.folder_explore;
            this.browsePathToolStripMenuItem.Name = "browsePathToolStripMenuItem";
            resources.ApplyResources(this.browsePathToolStripMenuItem, "browsePathToolStripMenuItem");
            this.browsePathToolStripMenuItem.Click += new System.EventHandler(this.browsePathToolStripMenuItem_Click);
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
            // showMemoryValuesInToolStripMenuItem
            // 
            this.showMemoryValuesInToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bytesToolStripMenuItem,
            this.kilobytesKBToolStripMenuItem,
            this.megabytesMBToolStripMenuItem,
            this.gigabytesGBToolStripMenuItem});
            this.showMemoryValuesInToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.sort_number;
            this.showMemoryValuesInToolStripMenuItem.Name = "showMemoryValuesInToolStripMenuItem";
            resources.ApplyResources(this.showMemoryValuesInToolStripMenuItem, "showMemoryValuesInToolStripMenuItem");
            // 
            // bytesToolStripMenuItem
            // 
            this.bytesToolStripMenuItem.Name = "bytesToolStripMenuItem";
            resources.ApplyResources(this.bytesToolStripMenuItem, "bytesToolStripMenuItem");
            this.bytesToolStripMenuItem.Tag = "1";
            this.bytesToolStripMenuItem.Click += new System.EventHandler(this.memoryScalingMenuItem_Click);
            // 
            // kilobytesKBToolStripMenuItem
            // 
            this.kilobytesKBToolStripMenuItem.Name = "kilobytesKBToolStripMenuItem";
            resources.ApplyResources(this.kilobytesKBToolStripMenuItem, "kilobytesKBToolStripMenuItem");
            this.kilobytesKBToolStripMenuItem.Tag = "2";
            this.kilobytesKBToolStripMenuItem.Click += new System.EventHandler(this.memoryScalingMenuItem_Click);
            // 
            // megabytesMBToolStripMenuItem
            // 
            this.megabytesMBToolStripMenuItem.Name = "megabytesMBToolStripMenuItem";
            resources.ApplyResources(this.megabytesMBToolStripMenuItem, "megabytesMBToolStripMenuItem");
            this.megabytesMBToolStripMenuItem.Tag = "3";
            this.megabytesMBToolStripMenuItem.Click += new System.EventHandler(this.memoryScalingMenuItem_Click);
            // 
            // gigabytesGBToolStripMenuItem
            // 
            this.gigabytesGBToolStripMenuItem.Name = "gigabytesGBToolStripMenuItem";
            resources.ApplyResources(this.gigabytesGBToolStripMenuItem, "gigabytesGBToolStripMenuItem");
            this.gigabytesGBToolStripMenuItem.Tag = "4";
            this.gigabytesGBToolStripMenuItem.Click += new System.EventHandler(this.memoryScalingMenuItem_Click);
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
            this.selectColumnsContextMenuItem.Click += new System.EventHandler(this.selectColumnsToolStripMenuItem_Click);
            // 
            // dataBindingSource
            // 
            this.dataBindingSource.DataSource = typeof(Drarorix.Configuration.Machine.ProcessEx);
            // 
            // filterToolStrip
            // 
            this.filterToolStrip.ContextMenuStrip = this.filterBarContextMenu;
            resources.ApplyResources(this.filterToolStrip, "filterToolStrip");
            this.filterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filterLbl,
            this.toolStripSeparator9,
            this.currentUserFilterBtn,
            this.localSvcFilterBtn,
            this.netSvcFilterBtn,
            this.sysFilterBtn});
            this.filterToolStrip.Name = "filterToolStrip";
            this.filterToolStrip.Stretch = true;
            this.filterToolStrip.VisibleChanged += new System.EventHandler(this.filterToolStrip_VisibleChanged);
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
            // filterLbl
            // 
            resources.ApplyResources(this.filterLbl, "filterLbl");
            this.filterLbl.Image = global::Drarorix.SystemNucleus.Properties.Resources.filter;
            this.filterLbl.Name = "filterLbl";
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // currentUserFilterBtn
            // 
            this.currentUserFilterBtn.Checked = true;
            this.currentUserFilterBtn.CheckOnClick = true;
            this.currentUserFilterBtn.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.currentUserFilterBtn, "currentUserFilterBtn");
            this.currentUserFilterBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.user;
            this.currentUserFilterBtn.Margin = new System.Windows.Forms.Padding(0, 1, 1, 2);
            this.currentUserFilterBtn.Name = "currentUserFilterBtn";
            this.currentUserFilterBtn.Tag = "2";
            this.currentUserFilterBtn.CheckedChanged += new System.EventHandler(this.currentUserFilterBtn_CheckedChanged);
            // 
            // localSvcFilterBtn
            // 
            this.localSvcFilterBtn.Checked = true;
            this.localSvcFilterBtn.CheckOnClick = true;
            this.localSvcFilterBtn.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.localSvcFilterBtn, "localSvcFilterBtn");
            this.localSvcFilterBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.services16;
            this.localSvcFilterBtn.Margin = new System.Windows.Forms.Padding(0, 1, 1, 2);
            this.localSvcFilterBtn.Name = "localSvcFilterBtn";
            this.localSvcFilterBtn.Tag = "2";
            this.localSvcFilterBtn.CheckedChanged += new System.EventHandler(this.localSvcFilterBtn_CheckedChanged);
            // 
            // netSvcFilterBtn
            // 
            this.netSvcFilterBtn.Checked = true;
            this.netSvcFilterBtn.CheckOnClick = true;
            this.netSvcFilterBtn.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.netSvcFilterBtn, "netSvcFilterBtn");
            this.netSvcFilterBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.net_tools;
            this.netSvcFilterBtn.Margin = new System.Windows.Forms.Padding(0, 1, 1, 2);
            this.netSvcFilterBtn.Name = "netSvcFilterBtn";
            this.netSvcFilterBtn.Tag = "2";
            this.netSvcFilterBtn.CheckedChanged += new System.EventHandler(this.netSvcFilterBtn_CheckedChanged);
            // 
            // sysFilterBtn
            // 
            this.sysFilterBtn.Checked = true;
            this.sysFilterBtn.CheckOnClick = true;
            this.sysFilterBtn.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.sysFilterBtn, "sysFilterBtn");
            this.sysFilterBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.systemtray;
            this.sysFilterBtn.Margin = new System.Windows.Forms.Padding(0, 1, 1, 2);
            this.sysFilterBtn.Name = "sysFilterBtn";
            this.sysFilterBtn.Tag = "2";
            this.sysFilterBtn.CheckedChanged += new System.EventHandler(this.sysFilterBtn_CheckedChanged);
            // 
            // RefreshTmr
            // 
            this.RefreshTmr.Interval = 2000;
            this.RefreshTmr.Tick += new System.EventHandler(this.RefreshTmr_Tick);
            // 
            // perfCtr
            // 
            this.perfCtr.CategoryName = "Process";
            this.perfCtr.CounterName = "% Processor Time";
            this.perfCtr.InstanceName = "_Total";
            // 
            // processNameDataGridViewTextBoxColumn1
            // 
            this.processNameDataGridViewTextBoxColumn1.DataPropertyName = "ProcessName";
            resources.ApplyResources(this.processNameDataGridViewTextBoxColumn1, "processNameDataGridViewTextBoxColumn1");
            this.processNameDataGridViewTextBoxColumn1.Name = "processNameDataGridViewTextBoxColumn1";
            this.processNameDataGridViewTextBoxColumn1.ReadOnly = true;
            this.processNameDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.processNameDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // idDataGridViewTextBoxColumn1
            // 
            this.idDataGridViewTextBoxColumn1.DataPropertyName = "Id";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.idDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.idDataGridViewTextBoxColumn1, "idDataGridViewTextBoxColumn1");
            this.idDataGridViewTextBoxColumn1.Name = "idDataGridViewTextBoxColumn1";
            this.idDataGridViewTextBoxColumn1.ReadOnly = true;
            this.idDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // privateMemorySize64DataGridViewTextBoxColumn1
            // 
            this.privateMemorySize64DataGridViewTextBoxColumn1.DataPropertyName = "PrivateMemorySize64";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.NullValue = null;
            this.privateMemorySize64DataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.privateMemorySize64DataGridViewTextBoxColumn1, "privateMemorySize64DataGridViewTextBoxColumn1");
            this.privateMemorySize64DataGridViewTextBoxColumn1.Name = "privateMemorySize64DataGridViewTextBoxColumn1";
            this.privateMemorySize64DataGridViewTextBoxColumn1.ReadOnly = true;
            this.privateMemorySize64DataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // virtualMemorySize64DataGridViewTextBoxColumn1
            // 
            this.virtualMemorySize64DataGridViewTextBoxColumn1.DataPropertyName = "VirtualMemorySize64";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N0";
            this.virtualMemorySize64DataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.virtualMemorySize64DataGridViewTextBoxColumn1, "virtualMemorySize64DataGridViewTextBoxColumn1");
            this.virtualMemorySize64DataGridViewTextBoxColumn1.Name = "virtualMemorySize64DataGridViewTextBoxColumn1";
            this.virtualMemorySize64DataGridViewTextBoxColumn1.ReadOnly = true;
            this.virtualMemorySize64DataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // peakVirtualMemorySize64DataGridViewTextBoxColumn1
            // 
            this.peakVirtualMemorySize64DataGridViewTextBoxColumn1.DataPropertyName = "PeakVirtualMemorySize64";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N0";
            this.peakVirtualMemorySize64DataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.peakVirtualMemorySize64DataGridViewTextBoxColumn1, "peakVirtualMemorySize64DataGridViewTextBoxColumn1");
            this.peakVirtualMemorySize64DataGridViewTextBoxColumn1.Name = "peakVirtualMemorySize64DataGridViewTextBoxColumn1";
            this.peakVirtualMemorySize64DataGridViewTextBoxColumn1.ReadOnly = true;
            this.peakVirtualMemorySize64DataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // workingSet64DataGridViewTextBoxColumn1
            // 
            this.workingSet64DataGridViewTextBoxColumn1.DataPropertyName = "WorkingSet64";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N0";
            this.workingSet64DataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.workingSet64DataGridViewTextBoxColumn1, "workingSet64DataGridViewTextBoxColumn1");
            this.workingSet64DataGridViewTextBoxColumn1.Name = "workingSet64DataGridViewTextBoxColumn1";
            this.workingSet64DataGridViewTextBoxColumn1.ReadOnly = true;
            this.workingSet64DataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // peakWorkingSet64DataGridViewTextBoxColumn1
            // 
            this.peakWorkingSet64DataGridViewTextBoxColumn1.DataPropertyName = "PeakWorkingSet64";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N0";
            this.peakWorkingSet64DataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.peakWorkingSet64DataGridViewTextBoxColumn1, "peakWorkingSet64DataGridViewTextBoxColumn1");
            this.peakWorkingSet64DataGridViewTextBoxColumn1.Name = "peakWorkingSet64DataGridViewTextBoxColumn1";
            this.peakWorkingSet64DataGridViewTextBoxColumn1.ReadOnly = true;
            this.peakWorkingSet64DataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // pagedMemorySize64DataGridViewTextBoxColumn1
            // 
            this.pagedMemorySize64DataGridViewTextBoxColumn1.DataPropertyName = "PagedMemorySize64";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N0";
            this.pagedMemorySize64DataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle8;
            resources.ApplyResources(this.pagedMemorySize64DataGridViewTextBoxColumn1, "pagedMemorySize64DataGridViewTextBoxColumn1");
            this.pagedMemorySize64DataGridViewTextBoxColumn1.Name = "pagedMemorySize64DataGridViewTextBoxColumn1";
            this.pagedMemorySize64DataGridViewTextBoxColumn1.ReadOnly = true;
            this.pagedMemorySize64DataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // peakPagedMemorySize64DataGridViewTextBoxColumn1
            // 
            this.peakPagedMemorySize64DataGridViewTextBoxColumn1.DataPropertyName = "PeakPagedMemorySize64";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N0";
            this.peakPagedMemorySize64DataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle9;
            resources.ApplyResources(this.peakPagedMemorySize64DataGridViewTextBoxColumn1, "peakPagedMemorySize64DataGridViewTextBoxColumn1");
            this.peakPagedMemorySize64DataGridViewTextBoxColumn1.Name = "peakPagedMemorySize64DataGridViewTextBoxColumn1";
            this.peakPagedMemorySize64DataGridViewTextBoxColumn1.ReadOnly = true;
            this.peakPagedMemorySize64DataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // pagedSystemMemorySize64DataGridViewTextBoxColumn1
            // 
            this.pagedSystemMemorySize64DataGridViewTextBoxColumn1.DataPropertyName = "PagedSystemMemorySize64";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N0";
            this.pagedSystemMemorySize64DataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle10;
            resources.ApplyResources(this.pagedSystemMemorySize64DataGridViewTextBoxColumn1, "pagedSystemMemorySize64DataGridViewTextBoxColumn1");
            this.pagedSystemMemorySize64DataGridViewTextBoxColumn1.Name = "pagedSystemMemorySize64DataGridViewTextBoxColumn1";
            this.pagedSystemMemorySize64DataGridViewTextBoxColumn1.ReadOnly = true;
            this.pagedSystemMemorySize64DataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // nonpagedSystemMemorySize64DataGridViewTextBoxColumn1
            // 
            this.nonpagedSystemMemorySize64DataGridViewTextBoxColumn1.DataPropertyName = "NonpagedSystemMemorySize64";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N0";
            this.nonpagedSystemMemorySize64DataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle11;
            resources.ApplyResources(this.nonpagedSystemMemorySize64DataGridViewTextBoxColumn1, "nonpagedSystemMemorySize64DataGridViewTextBoxColumn1");
            this.nonpagedSystemMemorySize64DataGridViewTextBoxColumn1.Name = "nonpagedSystemMemorySize64DataGridViewTextBoxColumn1";
            this.nonpagedSystemMemorySize64DataGridViewTextBoxColumn1.ReadOnly = true;
            this.nonpagedSystemMemorySize64DataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ownerDataGridViewTextBoxColumn1
            // 
            this.ownerDataGridViewTextBoxColumn1.DataPropertyName = "Owner";
            resources.ApplyResources(this.ownerDataGridViewTextBoxColumn1, "ownerDataGridViewTextBoxColumn1");
            this.ownerDataGridViewTextBoxColumn1.Name = "ownerDataGridViewTextBoxColumn1";
            this.ownerDataGridViewTextBoxColumn1.ReadOnly = true;
            this.ownerDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // startTimeDataGridViewTextBoxColumn1
            // 
            this.startTimeDataGridViewTextBoxColumn1.DataPropertyName = "StartTime";
            resources.ApplyResources(this.startTimeDataGridViewTextBoxColumn1, "startTimeDataGridViewTextBoxColumn1");
            this.startTimeDataGridViewTextBoxColumn1.Name = "startTimeDataGridViewTextBoxColumn1";
            this.startTimeDataGridViewTextBoxColumn1.ReadOnly = true;
            this.startTimeDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // handleCountDataGridViewTextBoxColumn1
            // 
            this.handleCountDataGridViewTextBoxColumn1.DataPropertyName = "HandleCount";
            resources.ApplyResources(this.handleCountDataGridViewTextBoxColumn1, "handleCountDataGridViewTextBoxColumn1");
            this.handleCountDataGridViewTextBoxColumn1.Name = "handleCountDataGridViewTextBoxColumn1";
            this.handleCountDataGridViewTextBoxColumn1.ReadOnly = true;
            this.handleCountDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // threadCountDataGridViewTextBoxColumn1
            // 
            this.threadCountDataGridViewTextBoxColumn1.DataPropertyName = "ThreadCount";
            resources.ApplyResources(this.threadCountDataGridViewTextBoxColumn1, "threadCountDataGridViewTextBoxColumn1");
            this.threadCountDataGridViewTextBoxColumn1.Name = "threadCountDataGridViewTextBoxColumn1";
            this.threadCountDataGridViewTextBoxColumn1.ReadOnly = true;
            this.threadCountDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // commandLineDataGridViewTextBoxColumn1
            // 
            this.commandLineDataGridViewTextBoxColumn1.DataPropertyName = "CommandLine";
            resources.ApplyResources(this.commandLineDataGridViewTextBoxColumn1, "commandLineDataGridViewTextBoxColumn1");
            this.commandLineDataGridViewTextBoxColumn1.Name = "commandLineDataGridViewTextBoxColumn1";
            this.commandLineDataGridViewTextBoxColumn1.ReadOnly = true;
            this.commandLineDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // executablePathDataGridViewTextBoxColumn1
            // 
            this.executablePathDataGridViewTextBoxColumn1.DataPropertyName = "ExecutablePath";
            resources.ApplyResources(this.executablePathDataGridViewTextBoxColumn1, "executablePathDataGridViewTextBoxColumn1");
            this.executablePathDataGridViewTextBoxColumn1.Name = "executablePathDataGridViewTextBoxColumn1";
            this.executablePathDataGridViewTextBoxColumn1.ReadOnly = true;
            this.executablePathDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // processorAffinityDataGridViewTextBoxColumn1
            // 
            this.processorAffinityDataGridViewTextBoxColumn1.DataPropertyName = "ProcessorAffinity";
            resources.ApplyResources(this.processorAffinityDataGridViewTextBoxColumn1, "processorAffinityDataGridViewTextBoxColumn1");
            this.processorAffinityDataGridViewTextBoxColumn1.Name = "processorAffinityDataGridViewTextBoxColumn1";
            this.processorAffinityDataGridViewTextBoxColumn1.ReadOnly = true;
            this.processorAffinityDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // totalProcessorTimeDataGridViewTextBoxColumn1
            // 
            this.totalProcessorTimeDataGridViewTextBoxColumn1.DataPropertyName = "TotalProcessorTime";
            resources.ApplyResources(this.totalProcessorTimeDataGridViewTextBoxColumn1, "totalProcessorTimeDataGridViewTextBoxColumn1");
            this.totalProcessorTimeDataGridViewTextBoxColumn1.Name = "totalProcessorTimeDataGridViewTextBoxColumn1";
            this.totalProcessorTimeDataGridViewTextBoxColumn1.ReadOnly = true;
            this.totalProcessorTimeDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // privilegedProcessorTimeDataGridViewTextBoxColumn1
            // 
            this.privilegedProcessorTimeDataGridViewTextBoxColumn1.DataPropertyName = "PrivilegedProcessorTime";
            resources.ApplyResources(this.privilegedProcessorTimeDataGridViewTextBoxColumn1, "privilegedProcessorTimeDataGridViewTextBoxColumn1");
            this.privilegedProcessorTimeDataGridViewTextBoxColumn1.Name = "privilegedProcessorTimeDataGridViewTextBoxColumn1";
            this.privilegedProcessorTimeDataGridViewTextBoxColumn1.ReadOnly = true;
            this.privilegedProcessorTimeDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // userProcessorTimeDataGridViewTextBoxColumn1
            // 
            this.userProcessorTimeDataGridViewTextBoxColumn1.DataPropertyName = "UserProcessorTime";
            resources.ApplyResources(this.userProcessorTimeDataGridViewTextBoxColumn1, "userProcessorTimeDataGridViewTextBoxColumn1");
            this.userProcessorTimeDataGridViewTextBoxColumn1.Name = "userProcessorTimeDataGridViewTextBoxColumn1";
            this.userProcessorTimeDataGridViewTextBoxColumn1.ReadOnly = true;
            this.userProcessorTimeDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // respondingDataGridViewCheckBoxColumn1
            // 
            this.respondingDataGridViewCheckBoxColumn1.DataPropertyName = "Responding";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle12.NullValue = false;
            this.respondingDataGridViewCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle12;
            resources.ApplyResources(this.respondingDataGridViewCheckBoxColumn1, "respondingDataGridViewCheckBoxColumn1");
            this.respondingDataGridViewCheckBoxColumn1.FalseValue = null;
            this.respondingDataGridViewCheckBoxColumn1.IndeterminateValue = null;
            this.respondingDataGridViewCheckBoxColumn1.Name = "respondingDataGridViewCheckBoxColumn1";
            this.respondingDataGridViewCheckBoxColumn1.ReadOnly = true;
            this.respondingDataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.respondingDataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.respondingDataGridViewCheckBoxColumn1.TrueValue = null;
            // 
            // sessionIdDataGridViewTextBoxColumn1
            // 
            this.sessionIdDataGridViewTextBoxColumn1.DataPropertyName = "SessionId";
            resources.ApplyResources(this.sessionIdDataGridViewTextBoxColumn1, "sessionIdDataGridViewTextBoxColumn1");
            this.sessionIdDataGridViewTextBoxColumn1.Name = "sessionIdDataGridViewTextBoxColumn1";
            this.sessionIdDataGridViewTextBoxColumn1.ReadOnly = true;
            this.sessionIdDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // handleDataGridViewTextBoxColumn1
            // 
            this.handleDataGridViewTextBoxColumn1.DataPropertyName = "Handle";
            resources.ApplyResources(this.handleDataGridViewTextBoxColumn1, "handleDataGridViewTextBoxColumn1");
            this.handleDataGridViewTextBoxColumn1.Name = "handleDataGridViewTextBoxColumn1";
            this.handleDataGridViewTextBoxColumn1.ReadOnly = true;
            this.handleDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // mainWindowHandleDataGridViewTextBoxColumn1
            // 
            this.mainWindowHandleDataGridViewTextBoxColumn1.DataPropertyName = "MainWindowHandle";
            resources.ApplyResources(this.mainWindowHandleDataGridViewTextBoxColumn1, "mainWindowHandleDataGridViewTextBoxColumn1");
            this.mainWindowHandleDataGridViewTextBoxColumn1.Name = "mainWindowHandleDataGridViewTextBoxColumn1";
            this.mainWindowHandleDataGridViewTextBoxColumn1.ReadOnly = true;
            this.mainWindowHandleDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // mainWindowTitleDataGridViewTextBoxColumn1
            // 
            this.mainWindowTitleDataGridViewTextBoxColumn1.DataPropertyName = "MainWindowTitle";
            resources.ApplyResources(this.mainWindowTitleDataGridViewTextBoxColumn1, "mainWindowTitleDataGridViewTextBoxColumn1");
            this.mainWindowTitleDataGridViewTextBoxColumn1.Name = "mainWindowTitleDataGridViewTextBoxColumn1";
            this.mainWindowTitleDataGridViewTextBoxColumn1.ReadOnly = true;
            this.mainWindowTitleDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // machineNameDataGridViewTextBoxColumn1
            // 
            this.machineNameDataGridViewTextBoxColumn1.DataPropertyName = "MachineName";
            resources.ApplyResources(this.machineNameDataGridViewTextBoxColumn1, "machineNameDataGridViewTextBoxColumn1");
            this.machineNameDataGridViewTextBoxColumn1.Name = "machineNameDataGridViewTextBoxColumn1";
            this.machineNameDataGridViewTextBoxColumn1.ReadOnly = true;
            this.machineNameDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // basePriorityDataGridViewTextBoxColumn1
            // 
            this.basePriorityDataGridViewTextBoxColumn1.DataPropertyName = "BasePriority";
            resources.ApplyResources(this.basePriorityDataGridViewTextBoxColumn1, "basePriorityDataGridViewTextBoxColumn1");
            this.basePriorityDataGridViewTextBoxColumn1.Name = "basePriorityDataGridViewTextBoxColumn1";
            this.basePriorityDataGridViewTextBoxColumn1.ReadOnly = true;
            this.basePriorityDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // priorityClassDataGridViewTextBoxColumn1
            // 
            this.priorityClassDataGridViewTextBoxColumn1.DataPropertyName = "PriorityClass";
            resources.ApplyResources(this.priorityClassDataGridViewTextBoxColumn1, "priorityClassDataGridViewTextBoxColumn1");
            this.priorityClassDataGridViewTextBoxColumn1.Name = "priorityClassDataGridViewTextBoxColumn1";
            this.priorityClassDataGridViewTextBoxColumn1.ReadOnly = true;
            this.priorityClassDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // priorityBoostEnabledDataGridViewCheckBoxColumn1
            // 
            this.priorityBoostEnabledDataGridViewCheckBoxColumn1.DataPropertyName = "PriorityBoostEnabled";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle13.NullValue = false;
            this.priorityBoostEnabledDataGridViewCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle13;
            resources.ApplyResources(this.priorityBoostEnabledDataGridViewCheckBoxColumn1, "priorityBoostEnabledDataGridViewCheckBoxColumn1");
            this.priorityBoostEnabledDataGridViewCheckBoxColumn1.FalseValue = null;
            this.priorityBoostEnabledDataGridViewCheckBoxColumn1.IndeterminateValue = null;
            this.priorityBoostEnabledDataGridViewCheckBoxColumn1.Name = "priorityBoostEnabledDataGridViewCheckBoxColumn1";
            this.priorityBoostEnabledDataGridViewCheckBoxColumn1.ReadOnly = true;
            this.priorityBoostEnabledDataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.priorityBoostEnabledDataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.priorityBoostEnabledDataGridViewCheckBoxColumn1.TrueValue = null;
            // 
            // ProcessesView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainToolStripContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "ProcessesView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ProcessesView_Load);
            this.Shown += new System.EventHandler(this.ProcessesView_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProcessesView_FormClosing);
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
            ((System.ComponentModel.ISupportInitialize)(this.perfCtr)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion
    }
}
