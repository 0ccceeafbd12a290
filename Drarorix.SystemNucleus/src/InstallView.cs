/*
 * Shows the installed-program entries of a local or remote machine in a sortable, filterable grid,
 * and lets the user modify, uninstall, size-estimate or delete them. LoadData starts a
 * BackgroundWorker that reads the entries off the UI thread. Its completion handler then rebuilds
 * the publisher filter, applies the filter and the saved sort, binds the list to the grid, and
 * restores the selection and scroll position that SaveCurrentViewState captured. Modify and
 * uninstall pass through an optional confirmation dialog to a second worker, which runs each
 * entry's command in turn and then reloads the list. Filter toggles, the vendor box and
 * column-header clicks re-filter or re-sort the same in-memory list, and the toolbar layout and
 * refresh interval are saved as one comma-separated setting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Drarorix;
using Drarorix.Configuration;
using Drarorix.Configuration.Software;
using Drarorix.SystemNucleus.Classes;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Properties;
using Drarorix.SystemNucleus.Resource;
using Drarorix.Toolkit;
using Drarorix.Toolkit.Visual;

namespace Drarorix.SystemNucleus
{
    /// <summary>
    /// InstallView class.
    /// Displays a list of all software information for the target machine.
    /// Supports the ability to retrieve details, query a web resource for more information,
    /// it automatically refreshes after X seconds.
    /// </summary>
    public partial class InstallView : SystemNucleusViewBase
    {
        /// <summary>
        /// The InstallInfo objects behind the currently selected rows. SelectedItem, the detail
        /// title and the web-resource menus are all taken from the first element. It is created in
        /// InstallView_Shown, so handlers that index it assume the form has been shown.
        /// </summary>
        private List<InstallInfo> _selectedItems;
        /// <summary>
        /// Holds every entry loaded by the last refresh. DataSource is the full unfiltered set,
        /// while the list itself exposes only the rows that pass the current filter. The load
        /// worker replaces it on each refresh.
        /// </summary>
        private BindingListView3<InstallInfo> dataItemList;
        /// <summary>
        /// Names of the programs queued for modify or uninstall, kept in the same order as
        /// _appList. The progress panel shows them as its item list.
        /// </summary>
        private List<string> _selectedApps;
        /// <summary>
        /// Counts the update entries in the full unfiltered data set. It is recomputed on each load
        /// and shown in the status text.
        /// </summary>
        private int _updateCount;
        /// <summary>
        /// Refresh period in milliseconds. Zero or below means no auto refresh. UpdateRefreshTimer
        /// raises any positive value under 3000 to 5000 before it reaches the timer.
        /// </summary>
        private int _refreshInterval;
        /// <summary>
        /// Runs modify and uninstall commands; it supports progress reports and cancellation. It is
        /// created lazily and disposed by CleanupInstallWorker.
        /// </summary>
        private BackgroundWorker _installWorker;
        /// <summary>
        /// Loads the program list. It is created once and reused, and its IsBusy flag keeps two
        /// loads from overlapping.
        /// </summary>
        private BackgroundWorker _loadWorker;
        /// <summary>
        /// Overlay docked over the grid while work is running. The load completion disposes it, so
        /// ShowProgressPanel recreates it on each use.
        /// </summary>
        private ProgressPanel progress;
        /// <summary>
        /// Shared by the load worker and the install worker. Each one clears it at the start and
        /// flushes it to MainForm on the UI thread when it completes.
        /// </summary>
        private List<SystemNucleusLogEntry> _logEntryList;
        /// <summary>
        /// First visible column and row of the grid, captured before a reload or re-sort and
        /// scrolled back to afterwards. The Scroll handler keeps them current while the user
        /// scrolls.
        /// </summary>
        private int _firstCol;
        private int _firstRow;
        /// <summary>
        /// True while the code itself is changing the list or scroll position. It makes the
        /// SelectionChanged and Scroll handlers ignore the events this raises, so saved state is
        /// not overwritten.
        /// </summary>
        private bool _listChanging = false;
        /// <summary>
        /// Names of the selected programs, captured by SaveCurrentViewState. Selection is restored
        /// by name because a reload creates new InstallInfo objects.
        /// </summary>
        private List<string> _selectedNames;
        /// <summary>
        /// One EditInfo per selected row, handed to the install worker as its argument.
        /// </summary>
        private List<EditInfo> _appList;
        /// <summary>
        /// The open confirmation dialog. Edit prompts and delete prompts share this field, and the
        /// button handlers read it to close the dialog and check RememberResponse.
        /// </summary>
        private CommandDialog _cmdDialog;
        /// <summary>
        /// The edit type of the last request. The dialog button handlers and ContinueStateChange
        /// read it after the prompt returns.
        /// </summary>
        private InstallEditType _lastEditType;
        /// <summary>
        /// Entries waiting for delete confirmation. DeleteItemsConfirmed clears it once it has
        /// processed them.
        /// </summary>
        private List<InstallInfo> _delItems;
        /// <summary>
        /// The tool strip panel that last held the filter strip. MainForm.ToolStripParentChanged
        /// compares against it when the strip is dragged to another panel.
        /// </summary>
        private Control filterStripParent = null;
        /// <summary>
        /// Filter state for UpdateFilter. The two flags mirror the program and update toggle
        /// buttons, and vendor holds the publisher prefix, where null means no vendor filter.
        /// </summary>
        private bool showPrograms = true;
        private bool showUpdates = false;
        private string vendor = null;
        /// <summary>
        /// Icons keyed by DisplayIcon path, so each file is extracted once rather than on every
        /// cell repaint. A path whose extraction returned null is cached as null and falls back to
        /// the built-in icon from then on.
        /// </summary>
        private Dictionary<string, Icon> _iconCache = new Dictionary<string, Icon>();

        /// <summary>
        /// Default constructor.
        /// Loads all state information from a static source.
        /// </summary>
        /// <param name="mainForm">A valid instance of taskManMain.</param>
        public InstallView(taskManMain mainForm)
        {
            // Views the local machine by passing Environment.MachineName.
            Initialize(mainForm, Environment.MachineName);
        }

        /// <summary>
        /// Constructor.
        /// Loads all state information from a static source.
        /// </summary>
        /// <param name="mainForm">A valid instance of taskManMain.</param>
        /// <param name="machineName">The name of a machine that this view will retrieve
        /// information about.</param>
        public InstallView(taskManMain mainForm, String machineName)
        {
            Initialize(mainForm, machineName);
        }

        /// <summary>
        /// ViewType, MachineName and MainForm are set before InitializeComponent, so they are
        /// already in place when the designer code wires up its event handlers.
        /// </summary>
        private void Initialize(taskManMain mainForm, String machineName)
        {
            ViewType = DataCategory.Installed;
            MachineName = machineName;
            MainForm = mainForm;
            // Initialize the components that were automatically defined using the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Indicates whether this view will attempt to refresh itself at
        /// regular intervals.
        /// </summary>
        public override bool RefreshEnabled
        {
            // Reports the timer state directly, so the value is false until a positive interval
            // has enabled the timer.
            get
            {
                return autoRefreshTmr.Enabled;
            }
            set
            {
                // Enabling only takes effect when a positive interval exists; disabling is always
                // allowed. For example, with _refreshInterval 0, setting true leaves the timer
                // off.
                if (autoRefreshTmr.Enabled != value)
                {
                    if (_refreshInterval > 0)
                    {
                        autoRefreshTmr.Enabled = value;
                    }
                    else if (!value && autoRefreshTmr.Enabled)
                    {
                        autoRefreshTmr.Enabled = value;
                    }
                }
            }
        }

        /// <summary>
        /// Indicates how often this view will attempt to refresh itself
        /// (RefreshEnabled must be true).
        /// </summary>
        public override int RefreshInterval
        {
            get
            {
                return _refreshInterval;
            }
            set
            {
                // Only a real change marks the settings unsaved and reconfigures the timer. That
                // means setting any positive value also starts auto refresh.
                if (_refreshInterval != value)
                {
                    _refreshInterval = value;
                    UnsavedChanges = true;
                    UpdateRefreshTimer();
                }
            }
        }

        /// <summary>
        /// Indicates whether confirmation for delete actions is required.
        /// </summary>
        public Boolean ConfirmDelete { get; set; }

        /// <summary>
        /// Indicates whether confirmation for modify actions is required.
        /// </summary>
        public Boolean ConfirmModify { get; set; }

        /// <summary>
        /// Indicates whether confirmation for uninstall actions is required.
        /// </summary>
        public Boolean ConfirmUninstall { get; set; }

        /// <summary>
        /// Gets or sets the taskManMain instance that was passed to the constructor.
        /// </summary>
        public taskManMain MainForm { get; set; }

        /// <summary>
        /// Refreshes the data for this view.
        /// <para>This method is executed automatically when the system timer class interval has expired</para>
        /// <para>and the refresh flag is set to true. It can also be forced at the users request.</para>
        /// </summary>
        public override void LoadData(bool machineChange)
        {

            // The worker is built on first use. If a load is already running, the call returns at
            // once rather than queueing a second load.
            if (_loadWorker == null)
            {
                _loadWorker = new BackgroundWorker();
                _loadWorker.DoWork += new DoWorkEventHandler(loadWorker_DoWork);
                _loadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loadWorker_RunWorkerCompleted);
            }
            else if (_loadWorker.IsBusy)
            {
                return;
            }

            // The list is cleared before the worker starts so that only this load's messages are
            // flushed in the completion handler.
            if (_logEntryList == null)
            {
                _logEntryList = new List<SystemNucleusLogEntry>();
            }
            else
            {
                _logEntryList.Clear();
            }

            // Covers the grid with the progress overlay during the load. The cancel button is
            // hidden because a load cannot be cancelled.
            ShowProgressPanel();

            progress.ShowCancelButton = false;
            progress.ProgressMessage = SystemNucleusResource.progressProgramsLoad;


            // Selection and scroll position are captured now, before the worker replaces
            // dataItemList and the grid rebinds to new objects.
            SaveCurrentViewState(machineChange);

            _loadWorker.RunWorkerAsync(machineChange);
        }

        /// <summary>
        /// Runs on the worker thread, so it touches no controls; binding and restoring happen in
        /// loadWorker_RunWorkerCompleted on the UI thread.
        /// </summary>
        private void loadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cleared for the whole load so that the selection, scroll and list-change handlers
            // ignore events fired while the new data is bound.
            DataLoaded = false;

            // Save the sort state.
            if (dataItemList != null)
            {
                // The sort of the outgoing list is read before it is replaced, so the completion
                // handler can apply the same sort to the new one.
                DataSortDirection = dataItemList.SortDirection;
                if (!String.IsNullOrEmpty(dataItemList.SortPropertyName))
                {
                    DataSortPropertyName = dataItemList.SortPropertyName;
                }
            }

            // Falls back to the default sort column, which InstallView_Shown sets to "Name", when
            // nothing has been sorted yet.
            if (String.IsNullOrEmpty(DataSortPropertyName))
            {
                DataSortPropertyName = DefaultSortPropertyName;
            }

            _updateCount = 0;

            try
            {
                // Reads the entries for MachineName. A failure is only logged here and reaches
                // MainForm when the completion handler flushes _logEntryList.
                dataItemList = new BindingListView3<InstallInfo>(InstallInfo.GetInstalledPrograms(MachineName));
            }
            catch (Exception ex)
            {
                _logEntryList.Add(new SystemNucleusLogEntry(DateTime.Now, LogEntryCategory.Programs, LogEntryType.Error,
                    String.Format("Error retrieving installed program entries, message: {0}; Source: {1}",
                    ex.Message, ex.Source), "Get Programs"));
            }

            // Counts updates across the full unfiltered DataSource, so the Updates figure in the
            // status text does not change with the filter.
            foreach (InstallInfo info in dataItemList.DataSource)
            {
                if (info.IsUpdate)
                {
                    _updateCount++;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. The order matters: the publisher list and filter must exist
        /// before the sort is applied and the list is bound, and the view state is restored only
        /// after the grid holds the new rows.
        /// </summary>
        private void loadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Messages gathered by the worker are written in one batch here because MainForm is
            // only touched from the UI thread.
            if (_logEntryList != null && _logEntryList.Count > 0)
            {
                MainForm.WriteLogEntries(_logEntryList);
                _logEntryList.Clear();
            }

            // Build the publisher filter.
            BuildPublisherList();

            // Update the filter, if applicable.
            UpdateFilter();

            // Applying the sort before binding means the grid shows the sorted order at once,
            // without a second reset.
            if (dataItemList != null)
            {
                // Restore the sort state.
                dataItemList.ApplySort(DataSortPropertyName, DataSortDirection);
            }
            // Attach the data source to the grid.
            dataBindingSource.DataSource = dataItemList;

            // Apply the sorting indicator to the appropriate column.
            ApplySortToGrid();

            // The overlay is disposed, not hidden, so later operations create a fresh one through
            // ShowProgressPanel.
            if (progress != null && !progress.IsDisposed)
            {
                progress.Dispose();
            }

            // Each restore step has its own try block so that a failure in one is logged and does
            // not stop the controls from being re-enabled or DataLoaded from being set.
            try
            {
                RestoreViewState();
            }
            catch (Exception ex)
            {
                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Programs, LogEntryType.Error, 
                    "Restoring view state", ex, "Display Entries");
            }

            // Restore the controls.
            mainToolStripContainer.Enabled = true;
            // Re-enables the containers, which are expected to be disabled by the time a load
            // starts.
            filterToolStrip.Enabled = true;

            try
            {
                UpdateDetails();
            }
            catch (Exception ex)
            {
                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Programs, LogEntryType.Error,
                    "updating details", ex, "Display Entries");
            }

            // Setting this last lets the selection, scroll and list-change handlers react to user
            // actions again.
            DataLoaded = true;
        }

        /// <summary>
        /// Fills the vendor combo box with each distinct publisher after its company suffix is
        /// removed, then reselects the previous vendor when it still exists. Setting SelectedItem
        /// raises vendorFilterBox_SelectedIndexChanged, so this call also refreshes vendor and the
        /// filter.
        /// </summary>
        private void BuildPublisherList()
        {
            List<string> vendorList = new List<string>();
            // Characters stripped from both ends after the suffix is removed, so "Example, "
            // becomes "Example".
            Char[] trims = new Char[] { ',', ' ', '.' };
            if (dataItemList != null)
            {
                String publisher;
                foreach (InstallInfo info in dataItemList)
                {
                    try
                    {
                        publisher = info.Publisher;
                        if (!String.IsNullOrEmpty(publisher))
                        {
                            publisher = publisher.Trim();
                            // Suffix checks ignore case. Example: "Example Corp." ends with "
                            // CORP.", so its last 6 characters are cut, leaving "Example".
                            if (publisher.ToUpperInvariant().EndsWith(" INC.")
                                || publisher.ToUpperInvariant().EndsWith(" INC"))
                            {
                                publisher = publisher.Substring(0, publisher.Length - 5);
                            }
                            if (publisher.ToUpperInvariant().EndsWith(" CORP.")
                                || publisher.ToUpperInvariant().EndsWith(" CORP"))
                            {
                                publisher = publisher.Substring(0, publisher.Length - 6);
                            }
                            // The full words are replaced anywhere in the name, and only in this
                            // casing. Example: "Example Corporation" becomes "Example  " and is
                            // then trimmed to "Example".
                            publisher = publisher.Replace("Corporation", " ");
                            publisher = publisher.Replace("Incorporated", " ");

                            publisher = publisher.Trim(trims);

                            // The comparison is case-sensitive, so two spellings that differ only
                            // in case both appear in the list.
                            if (!vendorList.Contains(publisher))
                            {
                                vendorList.Add(publisher);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Programs, LogEntryType.Error,
                            "building publisher filter list", ex, "Restore view");
                    }
                }
            }
            else
            {
                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Programs, LogEntryType.Warning,
                        "Grid and/or row collection null, continuing...", "Load Programs");
            }

            // This only logs a warning; the code below still goes on to use Items.
            if (vendorFilterBox.Items == null)
            {
                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Programs, LogEntryType.Warning,
                    "Vendor filter list not initialized, continuing...", "Load Programs");
            }

            // Load the vendor filter combobox.
            vendorFilterBox.Items.Clear();
            // The sentinel entry means no vendor filter. vendorFilterBox_SelectedIndexChanged
            // compares against this exact text, so both places must keep the same string.
            vendorFilterBox.Items.Add("*All (no filter)");
            vendorFilterBox.Items.AddRange(vendorList.ToArray());
            // A vendor that vanished after a refresh falls back to the sentinel, which clears the
            // vendor filter.
            if (String.IsNullOrEmpty(vendor))
            {
                vendorFilterBox.SelectedItem = "*All (no filter)";
            }
            else if (vendorFilterBox.Items.Contains(vendor))
            {
                vendorFilterBox.SelectedItem = vendor;
            }
            else
            {
                vendorFilterBox.SelectedItem = "*All (no filter)";
            }
        }


        /// <summary>
        /// Saves the current view state (e.g. row selections, scroll position) to local variables so
        /// it can be restored when refreshed.
        /// </summary>
        private void SaveCurrentViewState(Boolean machineChange)
        {
            // Defaults to the top-left position with nothing selected. After a machine change
            // these defaults are kept, because rows from the old machine mean nothing for the new
            // one.
            _firstCol = 0;
            _firstRow = 0;
            _selectedNames = new List<string>();

            if (!machineChange && Grid != null)
            {
                // Save the scroll position.
                if (Grid.FirstDisplayedCell != null)
                {
                    _firstCol = Grid.FirstDisplayedCell.ColumnIndex;
                    _firstRow = Grid.FirstDisplayedCell.RowIndex;
                }

                // Save the selected row.
                if (Grid.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in Grid.SelectedRows)
                    {
                        try
                        {
                            if (row.DataBoundItem != null)
                            {
                                // Only exact InstallInfo instances are recorded; any other bound
                                // type is logged and skipped.
                                if (row.DataBoundItem.GetType() == typeof(InstallInfo))
                                {
                                    _selectedNames.Add(((InstallInfo)row.DataBoundItem).Name);
                                }
                                else
                                {
                                    MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Programs,
                                        LogEntryType.Warning, "Invalid data type in program list, continuing...",
                                        "Load Programs");
                                }
                            }
                            else
                            {
                                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Programs,
                                    LogEntryType.Warning, "Null entry in program list, continuing...",
                                    "Load Programs");
                            }
                        }
                        catch (IndexOutOfRangeException)
                        {
                            // If the row was filtered out, we don't care.
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Restores the view state using local copies of the object list, row selection,
        /// and grid scroll position.
        /// </summary>
        private void RestoreViewState()
        {
            // Rebuilds _selectedItems from the rows now in the grid, because the objects captured
            // before the reload are no longer bound.
            if (_selectedItems == null)
            {
                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Programs, LogEntryType.Warning,
                     "Selected program list null, continuing...", "Load Programs");
                _selectedItems = new List<InstallInfo>();
            }
            else
            {
                _selectedItems.Clear();
            }

            // Restore the selected items.
            if (Grid != null && Grid.Rows != null)
            {
                // Every row whose name is in _selectedNames gets selected. If several entries
                // share a name, all of them end up selected.
                foreach (DataGridViewRow row in Grid.Rows)
                {
                    try
                    {
                        if (row.DataBoundItem != null
                            && row.DataBoundItem.GetType() == typeof(InstallInfo))
                        {
                            if (row.Selected)
                            {
                                _selectedItems.Add((InstallInfo)row.DataBoundItem);
                            }
                            if (_selectedNames.Contains(((InstallInfo)row.DataBoundItem).Name))
                            {
                                row.Selected = true;
                                if (!_selectedItems.Contains((InstallInfo)row.DataBoundItem))
                                {
                                    _selectedItems.Add((InstallInfo)row.DataBoundItem);
                                }
                            }
                            else
                            {
                                row.Selected = false;
                            }
                        }
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // We don't care if the row was filtered out.
                    }
                }
            }

            // When nothing matched, the first row is selected so the detail pane and menus always
            // have an item while the list is not empty.
            try
            {
                // Make sure the list isn't empty.
                if (Grid.SelectedRows.Count < 1 && Grid.Rows.Count > 0)
                {
                    Grid.Rows[0].Selected = true;
                    _selectedItems.Add((InstallInfo)Grid.Rows[0].DataBoundItem);
                }
            }
            catch (Exception ex)
            {
                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Programs, LogEntryType.Error, "selecting items", ex, "Restore view");
            }


            // The saved row is scrolled back to only if it still exists and is visible, because a
            // smaller or refiltered list can leave the old index out of range.
            try
            {
                // Restore the vertical scroll position.
                if (_firstRow < Grid.Rows.Count && Grid.Rows.Count > 0 && Grid.Rows[_firstRow].Visible)
                {
                    Grid.FirstDisplayedScrollingRowIndex = _firstRow;
                }
                // Restore the horizontal scroll position.
                if (_firstCol <= Grid.Columns.Count && Grid.Columns.Count > 0 && Grid.Columns[_firstCol].Visible)
                {
                    Grid.FirstDisplayedScrollingColumnIndex = _firstCol;
                }
            }
            catch (Exception ex)
            {
                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Programs, LogEntryType.Error, "restoring scroll position", ex, "Restore view");
            }

            try
            {
                UpdateSelectedItem();
            }
            catch (Exception ex)
            {
                MainForm.WriteLogEntry(DateTime.Now,LogEntryCategory.Programs,LogEntryType.Error,"updating selected items",ex,"Restore view");
            }

            try
            {
                UpdateStatusLabel();
            }
            catch (Exception ex)
            {
                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Programs, LogEntryType.Error, "updating status label", ex, "Restore view");
            }
        }

        /// <summary>
        /// Ensures the auto refresh timer is set up properly.
        /// </summary>
        private void UpdateRefreshTimer()
        {
            // Applies _refreshInterval to the timer. A positive value below 3000 is replaced by
            // 5000 (so 2000 becomes 5000 and 10000 stays 10000), and zero or below stops the
            // timer.
            if (_refreshInterval > 0)
            {
                if (_refreshInterval >= 3000)
                {
                    autoRefreshTmr.Interval = _refreshInterval;
                }
                else
                {
                    autoRefreshTmr.Interval = 5000;
                }
                autoRefreshTmr.Enabled = true;
            }
            else
            {
                autoRefreshTmr.Enabled = false;
            }
        }

        /// <summary>
        /// Each tick starts an ordinary reload that keeps the current state; LoadData ignores the
        /// tick when a load is still running.
        /// </summary>
        private void autoRefreshTmr_Tick(object sender, EventArgs e)
        {
            LoadData(false);
        }

        /// <summary>
        /// Executes the modify command for each selected item in the list.
        /// </summary>
        public override void StartSelectedItems()
        {
            // The start and stop actions of the base view are mapped to modify and uninstall.
            EditSelectedPrograms(InstallEditType.Modify);
        }

        /// <summary>
        /// Executes the uninstall command for each selected item in the list.
        /// </summary>
        public override void StopSelectedItems()
        {
            EditSelectedPrograms(InstallEditType.Uninstall);
        }

        /// <summary>
        /// Collects the selected rows, then either asks for confirmation or goes straight to
        /// running the commands. The dialog does not block, so its button handlers pick up the work
        /// by reading _appList, _selectedApps and _lastEditType.
        /// </summary>
        private void EditSelectedPrograms(InstallEditType editType)
        {
            if (Grid.SelectedRows.Count > 0)
            {
                String appNames = "";
                Boolean promptRequired = true;
                String editMsg = "";

                if (_selectedApps == null)
                {
                    _selectedApps = new List<string>();
                }
                else
                {
                    _selectedApps.Clear();
                }
                if (_appList == null)
                {
                    _appList = new List<EditInfo>();
                }
                else
                {
                    _appList.Clear();
                }
                // Each selected row adds one line to the prompt text, one EditInfo to the work
                // list and one name to the progress list, so all three stay in the same order.
                foreach (DataGridViewRow row in Grid.SelectedRows)
                {
                    appNames += ((InstallInfo)row.DataBoundItem).Name + Environment.NewLine;
                    _appList.Add(new EditInfo(editType, (InstallInfo)row.DataBoundItem));
                    _selectedApps.Add(((InstallInfo)row.DataBoundItem).Name);
                }

                // Only modify and uninstall set a prompt here; any other edit type keeps
                // promptRequired true with an empty message.
                switch (editType)
                {
                    case InstallEditType.Uninstall:
                        promptRequired = ConfirmUninstall;
                        editMsg = SystemNucleusResource.confirmProgramUninstall;
                        break;
                    case InstallEditType.Modify:
                        promptRequired = ConfirmModify;
                        editMsg = SystemNucleusResource.confirmProgramModify;
                        break;
                }
                _lastEditType = editType;

                // The matching Confirm flag decides whether a dialog is shown. Once the user has
                // ticked remember-response, the flag is false and the commands run at once.
                if (promptRequired)
                {
                    _cmdDialog = CommandDialog.Create(editMsg, SystemNucleusResource.confirmActionTitle,
                        CommandDialogButtons.OkCancel, CommandDialogIcon.Question, true,
                        this, true, appNames);
                    _cmdDialog.UseRememberResponseMessage = true;
                    _cmdDialog.CancelButton.Click += new EventHandler(StateChangeCancelButton_Click);
                    _cmdDialog.OkButton.Click += new EventHandler(StateChangeOkButton_Click);
                    _cmdDialog.ShowOptimized();
                }
                else
                {
                    ContinueStateChange();
                }
            }
        }

        /// <summary>
        /// Cancel with remember-response ticked also turns the confirmation off.
        /// CleanupInstallWorker then clears the pending lists, because the worker is not running.
        /// </summary>
        private void StateChangeCancelButton_Click(object sender, EventArgs e)
        {
            if (_cmdDialog != null && !_cmdDialog.IsDisposed)
            {
                if (_cmdDialog.RememberResponse)
                {
                    DisableStateChangeConfirmation();
                }
                _cmdDialog.Close();
                CleanupInstallWorker();
            }
        }

        /// <summary>
        /// Maps the remembered answer onto the matching Confirm property. This method is shared by
        /// the edit and delete prompts through _lastEditType.
        /// </summary>
        private void DisableStateChangeConfirmation()
        {
            switch (_lastEditType)
            {
                case InstallEditType.Modify:
                    ConfirmModify = false;
                    break;
                case InstallEditType.Uninstall:
                    ConfirmUninstall = false;
                    break;
                case InstallEditType.Delete:
                    ConfirmDelete = false;
                    break;
            }
        }


        /// <summary>
        /// Closes the dialog before the work starts, so the progress overlay appears with the
        /// prompt already gone.
        /// </summary>
        private void StateChangeOkButton_Click(object sender, EventArgs e)
        {
            if (_cmdDialog != null && !_cmdDialog.IsDisposed)
            {
                if (_cmdDialog.RememberResponse)
                {
                    DisableStateChangeConfirmation();
                }

                _cmdDialog.Close();
                ContinueStateChange();
            }
        }


        /// <summary>
        /// Shows progress for the queued items and starts the install worker on _appList. The
        /// cancel button on the overlay asks the worker to stop before its next item.
        /// </summary>
        private void ContinueStateChange()
        {
            InitializeInstallWorker();

            ShowProgressPanel();

            progress.Items = _selectedApps;
            progress.UseItemList = true;
            String msg = "";
            switch (_lastEditType)
            {
                case InstallEditType.Uninstall:
                    msg = SystemNucleusResource.Uninstalling;
                    break;

                case InstallEditType.Modify:
                    msg = SystemNucleusResource.Modifying;
                    break;
                case InstallEditType.Delete:
                    msg = SystemNucleusResource.Deleting;
                    break;
            }
            // The format keeps a literal "%L" after the action word for ProgressPanel to use.
            progress.ProgressMessage = String.Format("{0} %L", msg);

            progress.ShowCancelButton = true;
            progress.CancelButton.Click += new EventHandler(cancel_Click);

            _installWorker.RunWorkerAsync(_appList);
        }

        /// <summary>
        /// The worker is created once, with progress reporting and cancellation turned on;
        /// RunWorkerCompleted later disposes it through CleanupInstallWorker.
        /// </summary>
        private void InitializeInstallWorker()
        {
            if (_installWorker == null)
            {
                _installWorker = new BackgroundWorker();
                _installWorker.WorkerReportsProgress = true;
                _installWorker.WorkerSupportsCancellation = true;
                _installWorker.ProgressChanged += new ProgressChangedEventHandler(_installWorker_ProgressChanged);
                _installWorker.DoWork += new DoWorkEventHandler(installWorker_DoWork);
                _installWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(installWorker_RunWorkerCompleted);
            }
        }

        /// <summary>
        /// Runs on the UI thread. The reported value is the zero-based index of the item being
        /// processed, not a percentage.
        /// </summary>
        private void _installWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progress.CurrentItem = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs the modify or uninstall command of each EditInfo in order, waiting for each process
        /// to exit before starting the next. Results and failures are gathered in _logEntryList for
        /// the completion handler.
        /// </summary>
        private void installWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Reset the log entry list.
            if (_logEntryList == null)
            {
                _logEntryList = new List<SystemNucleusLogEntry>();
            }
            else
            {
                _logEntryList.Clear();
            }

            int currentIndex = 0;
            foreach (EditInfo info in (List<EditInfo>)e.Argument)
            {
                // Progress is reported before the cancel check, so the overlay moves to an item
                // even when cancellation then stops the loop.
                _installWorker.ReportProgress(currentIndex);
                if (_installWorker.CancellationPending)
                {
                    return;
                }

                Process p = new Process();

                String editPath = "";

                // Only modify and uninstall have a command; for any other type editPath stays
                // empty and the item is skipped.
                switch (info.EditType)
                {
                    case InstallEditType.Modify:
                        editPath = info.InstallData.ModifyPath;
                        break;
                    case InstallEditType.Uninstall:
                        editPath = info.InstallData.Uninstaller;
                        break;
                }

                // Entries with no command are skipped without a log entry, though they still
                // advance currentIndex.
                if (!String.IsNullOrEmpty(editPath))
                {
                    p.StartInfo.FileName = editPath;

                    if (editPath.StartsWith("\""))
                    {
                        p.StartInfo.FileName = editPath.Substring(0, editPath.IndexOf("\"", 2) + 1);
                        p.StartInfo.Arguments = editPath.Substring(editPath.IndexOf("\"", 2) + 1);
                    }
                    else if (editPath.ToLower().Contains(".exe"))
                    {
                        // Without quotes, the text is cut just after the first ".exe", matched
                        // case-insensitively. Example: "C:\\App\\setup.exe /remove" gives FileName
                        // "C:\\App\\setup.exe" and Arguments " /remove".
                        p.StartInfo.FileName = editPath.Substring(0, editPath.ToLower().IndexOf(".exe") + 4);
                        if (!editPath.ToLower().EndsWith(".exe"))
                        {
                            p.StartInfo.Arguments = editPath.Substring(editPath.ToLower().IndexOf(".exe") + 4);
                        }
                    }
                    else if (editPath.Contains(" "))
                    {
                        // With no quote and no ".exe", the command is split at the first space. A
                        // command with neither is run whole as the file name.
                        p.StartInfo.FileName = editPath.Substring(0, editPath.IndexOf(" "));
                        p.StartInfo.Arguments = editPath.Substring(editPath.IndexOf(" "));
                    }

                    try
                    {
                        if (_installWorker.CancellationPending)
                        {
                            p.Close();
                            return;
                        }

                        p.Start();
                        // Waiting here makes the worker thread block until the command exits, so
                        // items run one at a time and the reload afterwards sees their results.
                        p.WaitForExit();

                        _logEntryList.Add(new SystemNucleusLogEntry(DateTime.Now, LogEntryCategory.Programs,
                            LogEntryType.Information, String.Format("Executed {0} command for {1}", 
                            info.EditType.ToString().ToLowerInvariant(), info.InstallData.Name), info.EditType.ToString()));
                    }
                    catch (Exception ex)
                    {
                        // Builds a verb from the edit type name, so a failed uninstall reads
                        // "problem uninstalling".
                        _logEntryList.Add(new SystemNucleusLogEntry(DateTime.Now, LogEntryCategory.Programs,
                            LogEntryType.Error, String.Format("There was a problem {2}ing {0}: {1}; Source: {3}",
                            info.InstallData.Name, ex.Message, info.EditType.ToString().ToLowerInvariant(),
                            ex.Source), info.EditType.ToString()));
                    }
                    p.Close();
                }

                currentIndex++;
            }
        }

        /// <summary>
        /// Runs on the UI thread after the worker has stopped, so CleanupInstallWorker sees it idle
        /// and can clear and dispose it before the reload.
        /// </summary>
        private void installWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            CleanupInstallWorker();

            if (_logEntryList != null && _logEntryList.Count > 0)
            {
                foreach (SystemNucleusLogEntry entry in _logEntryList)
                {
                    MainForm.WriteLogEntry(entry);
                }
                _logEntryList.Clear();
            }

            // Reloads so that entries removed by an uninstall disappear from the grid.
            LoadData(false);
        }

        /// <summary>
        /// The pending lists are cleared and the worker disposed only when it is not running. A
        /// cancel while commands are in progress therefore leaves them for the completion handler.
        /// </summary>
        private void CleanupInstallWorker()
        {
            if (_installWorker == null || !_installWorker.IsBusy)
            {
                if (_appList != null) _appList.Clear();
                if (_selectedApps != null) _selectedApps.Clear();
            }

            if (_installWorker != null && !_installWorker.IsBusy)
            {
                _installWorker.Dispose();
            }
        }

        /// <summary>
        /// Only requests a stop; the worker checks CancellationPending before each item, and a
        /// command already running is not interrupted.
        /// </summary>
        private void cancel_Click(object sender, EventArgs e)
        {
            if (_installWorker != null)
            {
                _installWorker.CancelAsync();
            }
        }

        /// <summary>
        /// Loads the settings saved in the settings file for this class.
        /// </summary>
        public override void LoadSettings()
        {
            // SettingsLoaded stays false while values are applied, so
            // filterToolStrip_VisibleChanged does not mark the settings unsaved.
            SettingsLoaded = false;
            LoadColumnSettings(Grid, Settings.Default.instCols);
            _refreshInterval = 0;
            ShowMainToolStrip = true;

            ToolStripItemDisplayStyle displayStyle = ToolStripItemDisplayStyle.ImageAndText;

            // instSet has four comma-separated fields: toolbar shown, strip position (0 top, 1
            // right, 2 bottom, 3 left), display style, and refresh interval. Example: "True,1,2,0"
            // shows the strip on the right panel as images only, with no auto refresh.
            String setVal = Settings.Default.instSet;
            if (!String.IsNullOrEmpty(setVal))
            {
                try
                {
                    String[] vals = setVal.Split(new Char[] { ',' });
                    if (vals.Length >= 1)
                    {
                        ShowMainToolStrip = Boolean.Parse(vals[0]);
                    }
                    if (vals.Length >= 2)
                    {
                        // Restore the position of the filter strip.
                        switch (Int32.Parse(vals[1]))
                        {
                            case 0:
                                // Top.
                                mainToolStripContainer.TopToolStripPanel.Controls.Add(filterToolStrip);
                                filterStripParent = mainToolStripContainer.TopToolStripPanel;
                                break;
                            case 1:
                                // Right.
                                mainToolStripContainer.RightToolStripPanel.Controls.Add(filterToolStrip);
                                filterStripParent = mainToolStripContainer.RightToolStripPanel;
                                break;
                            case 2:
                                // Bottom.
                                mainToolStripContainer.BottomToolStripPanel.Controls.Add(filterToolStrip);
                                filterStripParent = mainToolStripContainer.BottomToolStripPanel;
                                break;
                            case 3:
                                // Left.
                                mainToolStripContainer.LeftToolStripPanel.Controls.Add(filterToolStrip);
                                filterStripParent = mainToolStripContainer.LeftToolStripPanel;
                                break;
                        }
                    }
                    if (vals.Length >= 3)
                    {
                        // The number is cast straight to ToolStripItemDisplayStyle: 1 is Text, 2
                        // is Image and 3 is ImageAndText, matching the Tag values of the filter
                        // bar menu items.
                        displayStyle = (ToolStripItemDisplayStyle)short.Parse(vals[2]);
                    }
                    if (vals.Length >= 4)
                    {
                        // The field is written directly rather than through RefreshInterval, so
                        // the timer is not reconfigured and the settings are not marked unsaved
                        // here.
                        _refreshInterval = Int32.Parse(vals[3]);
                    }
                }
                catch
                {
                    // Don't care.
                }
            }

            // A value that fails to parse ends the try block, so fields before it keep their
            // parsed values and the rest keep their defaults.
            MainForm.SetToolStripButtonDisplayStyle(filterToolStrip, displayStyle);

            filterToolStrip.Visible = ShowMainToolStrip;
            showHideFilterBarToolStripMenuItem.Checked = ShowMainToolStrip;

            SettingsLoaded = true;
        }


        /// <summary>
        /// Saves the current user settings.
        /// </summary>
        public override void SaveSettings()
        {
            // Grid's column settings.
            Settings.Default.instCols = GetCurrentColumnSettings();

            // Panel-to-number mapping that mirrors the switch in LoadSettings. Any parent other
            // than right, bottom or left is saved as 0 (top).
            int position = 0;
            if (filterToolStrip.Parent == mainToolStripContainer.RightToolStripPanel)
            {
                position = 1;
            }
            else if (filterToolStrip.Parent == mainToolStripContainer.BottomToolStripPanel)
            {
                position = 2;
            }
            else if (filterToolStrip.Parent == mainToolStripContainer.LeftToolStripPanel)
            {
                position = 3;
            }

            // The display style is read from updateFilterBtn, which serves as the sample for the
            // whole strip. The field order must match what LoadSettings parses.
            Settings.Default.instSet = String.Format("{0},{1},{2},{3}", ShowMainToolStrip,
                position, Convert.ToInt16(updateFilterBtn.DisplayStyle),
                _refreshInterval);

            Settings.Default.Save();
        }

        /// <summary>
        /// Causes the progress panel to load and appear above the current view.
        /// </summary>
        private void ShowProgressPanel()
        {
            // Creates the overlay only when none exists or the last one was disposed, then brings
            // it in front of the grid in the content panel.
            if (progress == null || progress.IsDisposed)
            {
                progress = new ProgressPanel();
                progress.BackColor = Color.MintCream;
                mainToolStripContainer.ContentPanel.Controls.Add(progress);
                progress.Dock = DockStyle.Fill;
            }
            progress.BringToFront();
        }

        /// <summary>
        /// Publishes the first selected entry to the detail pane, or clears the detail fields when
        /// nothing is selected.
        /// </summary>
        private void UpdateSelectedItem()
        {
            if (_selectedItems != null && _selectedItems.Count > 0)
            {
                SelectedItem = _selectedItems[0];
                DetailTitle = _selectedItems[0].Name;

                // We have to strip the path down to just file name.
                String txt = _selectedItems[0].Name;
                // The file name is derived from the program name by keeping the text after the
                // last backslash and cutting it at the first quote. Example: "A\\B \"C\"" becomes
                // "B ".
                if (!String.IsNullOrEmpty(txt))
                {
                    if (txt.Contains("\\"))
                    {
                        txt = txt.Substring(txt.LastIndexOf("\\") + 1);
                    }
                    if (txt.Contains("\""))
                    {
                        txt = txt.Substring(0, txt.IndexOf("\""));
                    }
                }

                DetailFileName = txt;
            }
            else
            {
                SelectedItem = null;
                DetailTitle = null;
                DetailFileName = null;
            }
        }

        /// <summary>
        /// Opens the install directory, if specified, for the selected item.
        /// </summary>
        public void BrowseInstallDirectory()
        {
            // Acts only on the first selected entry, and only when it has an install path.
            if (_selectedItems != null && _selectedItems.Count > 0
                && !String.IsNullOrEmpty(_selectedItems[0].InstallPath))
            {
                Process p = new Process();
                // Explorer opens the folder in a window (Mono cannot shell-open a folder).
                p.StartInfo.FileName = "explorer.exe";
                p.StartInfo.Arguments = _selectedItems[0].InstallPath;
                p.Start();
                p.Close();
            }
        }

        /// <summary>
        /// Allows the user to delete the list data for the selected item(s).
        /// </summary>
        public override void DeleteSelectedItems()
        {
            // Gathers the selected rows and shows the delete prompt; the rows are deleted only
            // when OK is clicked.
            String appNames = "";

            if (_delItems == null)
            {
                _delItems = new List<InstallInfo>();
            }
            else
            {
                _delItems.Clear();
            }

            foreach (DataGridViewRow row in Grid.SelectedRows)
            {
                appNames += ((InstallInfo)row.DataBoundItem).Name + Environment.NewLine;

                _delItems.Add(((InstallInfo)row.DataBoundItem));
            }

            // With no selection nothing is prompted and PromptPending stays unchanged.
            if (_delItems.Count == 0)
            {
                return;
            }

            // PromptPending stays true until one of the dialog buttons is clicked.
            PromptPending = true;
            // Drops the trailing newline added after the last name.
            appNames = appNames.Substring(0, appNames.LastIndexOf(Environment.NewLine));

            _cmdDialog = CommandDialog.Create("The installation data for the following program(s) will be deleted:", "Confirm Deletion",
                CommandDialogButtons.OkCancel, CommandDialogIcon.Question, true,
                this, true, appNames, "This removes the installation information only; it does not uninstall the program(s). This action cannot be undone.  Are you sure you wish to continue?");
            _cmdDialog.UseRememberResponseMessage = true;
            _cmdDialog.CancelButton.Click += new EventHandler(DeleteCancelButton_Click);
            _cmdDialog.OkButton.Click += new EventHandler(DeleteOkButton_Click);
            _cmdDialog.ShowOptimized();
        }


        /// <summary>
        /// Closes the prompt and keeps _delItems, which the next DeleteSelectedItems call clears.
        /// </summary>
        private void DeleteCancelButton_Click(object sender, EventArgs e)
        {
           if (_cmdDialog != null && !_cmdDialog.IsDisposed)
            {
                _cmdDialog.Close();
            }
           PromptPending = false;
        }

        private void DeleteOkButton_Click(object sender, EventArgs e)
        {
            if (_cmdDialog != null && !_cmdDialog.IsDisposed)
            {
                _cmdDialog.Close();
            }
            PromptPending = false;
            DeleteItemsConfirmed();
        }


        /// <summary>
        /// Deletes each queued entry on its own, logging any failure and moving on. It then reloads
        /// the list so that removed entries leave the grid.
        /// </summary>
        private void DeleteItemsConfirmed()
        {
            if (_delItems != null && _delItems.Count > 0)
            {
                String appName;
                foreach (InstallInfo info in _delItems)
                {
                    appName = info.Name;
                    try
                    {
                        info.Delete();

                        MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Programs, LogEntryType.Information,
                         String.Format("Installation data deleted from registry for {0}", appName), appName);
                    }
                    catch (Exception ex)
                    {
                        MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Programs, LogEntryType.Error,
                            String.Format("deleting install data for {0}", appName), ex, "Delete Entry");
                    }
                }
                _delItems.Clear();
                LoadData(false);
            }
        }

        /// <summary>
        /// Pushes the view to the detail pane and sets up the web-resource menu from the first
        /// selected entry. Link items get the raw string as their Tag, while search and
        /// related-type items get an InfoLink; webResourceToolStripMenuItem_Click handles both
        /// kinds of Tag.
        /// </summary>
        private void UpdateDetails()
        {
            MainForm.UpdateDetailObject(this);

            if (_selectedItems != null && _selectedItems.Count > 0)
            {
                associatedFileTypesToolStripMenuItem.Enabled = true;
                associatedFileTypesToolStripMenuItem.Tag = new InfoLink(_selectedItems[0].Name,
                    InfoLinkSource.RelatedTypes);

                helpToolStripMenuItem.Enabled = !String.IsNullOrEmpty(_selectedItems[0].HelpLink);
                aboutToolStripMenuItem.Enabled = !String.IsNullOrEmpty(_selectedItems[0].AboutLink);
                updateToolStripMenuItem.Enabled = !String.IsNullOrEmpty(_selectedItems[0].UpdateLink);
                // Size estimation is offered only for an entry that has no size yet and has an
                // install path to measure.
                estimateSizeToolStripMenuItem.Enabled = _selectedItems[0].EstimatedSize == 0
                    && !String.IsNullOrEmpty(_selectedItems[0].InstallPath);

                searchProgramToolStripMenuItem.Visible = true;
                searchPublisherToolStripMenuItem.Visible = !String.IsNullOrEmpty(_selectedItems[0].Publisher);

                aboutToolStripMenuItem.Tag = _selectedItems[0].AboutLink;
                helpToolStripMenuItem.Tag = _selectedItems[0].HelpLink;
                updateToolStripMenuItem.Tag = _selectedItems[0].UpdateLink;

                searchPublisherToolStripMenuItem.Tag = new InfoLink(_selectedItems[0].Publisher,
                    InfoLinkSource.WebSearch);
                searchPublisherToolStripMenuItem.Text = String.Format("Search for {0}",
                    _selectedItems[0].Publisher);

                searchProgramToolStripMenuItem.Tag = new InfoLink(_selectedItems[0].Name,
                    InfoLinkSource.WebSearch);
                searchProgramToolStripMenuItem.Text = String.Format("Search for {0}",
                    _selectedItems[0].Name);
            }
            else
            {
                aboutToolStripMenuItem.Enabled = false;
                helpToolStripMenuItem.Enabled = false;
                updateToolStripMenuItem.Enabled = false;
                associatedFileTypesToolStripMenuItem.Enabled = false;

                searchProgramToolStripMenuItem.Visible = false;
                searchPublisherToolStripMenuItem.Visible = false;
            }
        }

        private void UpdateStatusLabel()
        {
            if (dataItemList != null)
            {
                // Total counts the full loaded set and Shown counts what passes the current
                // filter. Example: 200 entries with updates hidden and 40 updates gives Total 200,
                // Shown 160, Updates 40.
                StatusText = String.Format("Installed Programs - Total: {0}  |  Shown: {1}  | Updates: {2}", dataItemList.DataSource.Count,
                     dataItemList.Count, _updateCount);
            }

            // The main status bar changes only while this view is the active one; otherwise the
            // text waits in StatusText.
            if (MainForm.ActiveMainView == this)
            {
                MainForm.StatusLabel = StatusText;
            }
        }

        /// <summary>
        /// Turns the program/update toggles and vendor prefix into a predicate on dataItemList.
        /// With both toggles off nothing is shown, and with both on and no vendor the filter is
        /// removed.
        /// </summary>
        private void UpdateFilter()
        {
            if (dataItemList != null)
            {
                try
                {
                    if (!showUpdates && !showPrograms)
                    {
                        dataItemList.ApplyAdvancedFilter(delegate(InstallInfo entry)
                        {
                            return false;
                        });
                    }
                    else if (String.IsNullOrEmpty(vendor))
                    {
                        if (showUpdates && !showPrograms)
                        {
                            dataItemList.ApplyAdvancedFilter(delegate(InstallInfo entry)
                            {
                                return entry.IsUpdate;
                            });
                        }
                        else if (!showUpdates && showPrograms)
                        {
                            dataItemList.ApplyAdvancedFilter(delegate(InstallInfo entry)
                            {
                                return !entry.IsUpdate;
                            });
                        }
                        else if (showUpdates && showPrograms)
                        {
                          dataItemList.RemoveAdvancedFilter();
                        }
                    }
                    else
                    {
                        if (showUpdates && !showPrograms)
                        {
                            dataItemList.ApplyAdvancedFilter(delegate(InstallInfo entry)
                            {
                                // The vendor matches as a case-insensitive prefix of the raw
                                // publisher, so "Example" (the trimmed form used in the box)
                                // matches "example corp.". Entries with no publisher are hidden
                                // whenever a vendor is chosen.
                                return entry.IsUpdate && entry.Publisher != null
                                    && entry.Publisher.ToUpperInvariant().StartsWith(vendor.ToUpperInvariant());
                            });
                        }
                        else if (!showUpdates && showPrograms)
                        {
                            dataItemList.ApplyAdvancedFilter(delegate(InstallInfo entry)
                            {
                                return !entry.IsUpdate && entry.Publisher != null
                                    && entry.Publisher.ToUpperInvariant().StartsWith(vendor.ToUpperInvariant());
                            });
                        }
                        else if (showUpdates && showPrograms)
                        {
                            dataItemList.ApplyAdvancedFilter(delegate(InstallInfo entry)
                            {
                                return entry.Publisher != null
                                    && entry.Publisher.ToUpperInvariant().StartsWith(vendor.ToUpperInvariant());
                            });
                        }
                    }
                    UpdateStatusLabel();
                }
                catch (Exception ex)
                {
                    MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Programs, LogEntryType.Error,
                        "updating filter", ex, "Filter update");
                }
                // We have to reset the binding to update the grid.
                dataItemList.ResetBindings();
                dataBindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// Checks whichever display-style menu item matches updateFilterBtn's current style and
        /// unchecks the others, so the checks follow the style actually applied to the strip.
        /// </summary>
        private void UpdateFilterContextMenu()
        {
            switch (updateFilterBtn.DisplayStyle)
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

        /// <summary>
        /// Jumps to the first row whose sorted column, or the Name column when unsorted, starts
        /// with the typed letter or digit, ignoring case. The search starts at the top each time,
        /// so pressing the same key again selects the same row.
        /// </summary>
        private void installDataGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // For letters and numbers, move the selection to the next match in the list.
            if (Char.IsLetterOrDigit(e.KeyChar))
            {
                int sortColIndex = Grid.Columns["nameDataGridViewTextBoxColumn"].Index;
                if (Grid.SortedColumn != null)
                {
                    sortColIndex = Grid.SortedColumn.Index;
                }

                foreach (DataGridViewRow row in Grid.Rows)
                {
                    if (row.Cells[sortColIndex].Value != null
                        && row.Cells[sortColIndex].Value.ToString().ToUpperInvariant().StartsWith(
                        e.KeyChar.ToString().ToUpperInvariant()))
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
        /// Rebuilds the selection list and detail state from the grid, except during a load or
        /// while the code itself is changing the list.
        /// </summary>
        private void installDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (DataLoaded && !_listChanging)
            {
                _selectedItems.Clear();
                foreach (DataGridViewRow row in Grid.SelectedRows)
                {
                    _selectedItems.Add((InstallInfo)row.DataBoundItem);
                }
                UpdateSelectedItem();
                UpdateDetails();
            }
        }

        /// <summary>
        /// The DataShown and DataLoaded check ignores the column events raised while the designer
        /// builds the grid and while data is bound, so only user changes mark settings unsaved.
        /// </summary>
        private void installDataGrid_ColumnSettingChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (DataShown && DataLoaded)
            {
                UnsavedChanges = true;
            }
        }

        private void installDataGrid_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            if (DataShown && e.StateChanged == DataGridViewElementStates.Visible)
            {
                UnsavedChanges = true;
            }
        }

        /// <summary>
        /// The bounds check guards against header and out-of-range clicks. For a link cell, the
        /// value is opened in the web view only when it parses as an absolute URI, with the column
        /// header as the title.
        /// </summary>
        private void installDataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.RowIndex < Grid.RowCount && e.ColumnIndex < Grid.ColumnCount)
            {
                if (Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].GetType() == typeof(DataGridViewLinkCell))
                {
                    DataGridViewLinkCell cell = (DataGridViewLinkCell)Grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    Uri link;
                    if (cell.Value != null && !String.IsNullOrEmpty(cell.Value.ToString())
                        && Uri.TryCreate(cell.Value.ToString(), UriKind.Absolute, out link))
                    {
                        MainForm.OpenUrlInWebInfoView((InstallInfo)Grid.Rows[e.RowIndex].DataBoundItem,
                            link, Grid.Columns[e.ColumnIndex].HeaderText);
                    }
                }
            }
        }

        /// <summary>
        /// The grid is in virtual mode and the icon column has no data property, so its image is
        /// supplied here for each row as it is painted.
        /// </summary>
        private void mainDataGrid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex == Grid.Columns.IndexOf(iconColumn))
            {
                bool extractedIconShown = false;

                try
                {
                    if (Grid.Rows[e.RowIndex].DataBoundItem != null)
                    {
                        InstallInfo info = (InstallInfo)Grid.Rows[e.RowIndex].DataBoundItem;
                        if (!String.IsNullOrEmpty(info.DisplayIcon))
                        {
                            String icoPath = info.DisplayIcon;

                            try
                            {
                                Icon ico;
                                if (!_iconCache.TryGetValue(icoPath, out ico))
                                {
                                    // The result is cached even when it is null, so a file with no
                                    // usable icon is tried only once. An extraction that throws is
                                    // not cached and is retried on the next request.
                                    ico = IconExtractor.ExtractIconFromFile(icoPath);
                                    _iconCache[icoPath] = ico;
                                }
                                if (ico != null)
                                {
                                    e.Value = ico;
                                    // extractedIconShown becomes true once an extracted icon has
                                    // been supplied. While it stays false, the built-in install icon
                                    // is used.
                                    extractedIconShown = true;
                                }
                            }
                            catch
                            {
                                // We don't care.
                            }
                        }

                    }

                    // Rows with no DisplayIcon, or whose icon could not be read, show the built-in
                    // install image.
                    if (!extractedIconShown)
                    {
                        e.Value = Resources.install32;
                    }
                }

                catch (IndexOutOfRangeException)
                {
                    // We don't care if this happens.
                }
            }
        }

        /// <summary>
        /// MainForm.RightClick decides whether a right-click on a data row leaves the selection
        /// alone, adds the row, or replaces the selection with it.
        /// </summary>
        private void mainDataGrid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                switch (MainForm.RightClick)
                {
                    case RightClickAction.Nothing:
                        break;
                    case RightClickAction.AddToSelection:
                        Grid.Rows[e.RowIndex].Selected = true;
                        break;
                    case RightClickAction.ClearSelectionAndSelect:
                        Grid.ClearSelection();
                        Grid.Rows[e.RowIndex].Selected = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Tracks the scroll position the user sets so that it can be restored after a rebind;
        /// scrolls done by the code itself are skipped through _listChanging.
        /// </summary>
        private void mainDataGrid_Scroll(object sender, ScrollEventArgs e)
        {
            if (DataLoaded && !_listChanging && Grid.FirstDisplayedCell != null)
            {
                _firstCol = Grid.FirstDisplayedScrollingColumnIndex;
                _firstRow = Grid.FirstDisplayedScrollingRowIndex;
            }
        }

        private void mainDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of zero or more rules out header double-clicks; a double-click on any
            // data cell opens the details.
            if (e.RowIndex >= 0 && (e.ColumnIndex < 0
                || e.RowIndex != mainDataGrid.Columns[e.ColumnIndex].HeaderCell.RowIndex))
            {
                MainForm.ShowDetails();
            }
        }

        /// <summary>
        /// Handling the event keeps the grid from showing its default error dialog for bad cell
        /// values.
        /// </summary>
        private void mainDataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Do nothing.
        }

        /// <summary>
        /// Clicking the sorted column again flips its direction. Clicking another column switches
        /// to it and keeps the current direction. Example: Name ascending, click Name, then Name
        /// descending; then click Publisher, giving Publisher descending.
        /// </summary>
        private void mainDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            String newSortProperty = mainDataGrid.Columns[e.ColumnIndex].DataPropertyName;

            if (DataSortPropertyName == newSortProperty)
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
            else
            {
                if (!String.IsNullOrEmpty(newSortProperty))
                {
                    DataSortPropertyName = newSortProperty;
                }
                else
                {
                    // Columns with no DataPropertyName, such as the icon column, sort by the
                    // default property.
                    DataSortPropertyName = DefaultSortPropertyName;
                }
            }

            // The selection is captured before the re-sort and restored by name afterwards, so the
            // same programs stay selected in their new positions.
            SaveCurrentViewState(false);
            dataItemList.ApplySort(DataSortPropertyName, DataSortDirection);
            dataBindingSource.ResetBindings(false);
            ApplySortToGrid();
            RestoreViewState();
        }

        private void autoSizeColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptimizeColumnWidths(DataGridViewAutoSizeColumnMode.AllCells);
        }

        private void refreshContextMenuItem_Click(object sender, EventArgs e)
        {
            LoadData(false);
        }

        private void deleteContextMenuItem_Click(object sender, EventArgs e)
        {
            DeleteSelectedItems();
        }

        private void detailsContextMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.ShowDetails();
        }

        private void selectColumnsContextMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.SelectColumns(ViewType);
        }

        private void browseInstallFolderMenuItem_Click(object sender, EventArgs e)
        {
            String path = "";

            // _selectedItems is created in InstallView_Shown, so this assumes the form has been
            // shown.
            if (_selectedItems.Count > 0)
            {
                path = _selectedItems[0].InstallPath;
            }

            if (!String.IsNullOrEmpty(path))
            {
                Process p = new Process();
                p.StartInfo.FileName = "explorer.exe";
                p.StartInfo.Arguments = path;
                p.Start();
                p.Close();
            }
        }

        private void uninstallMenuItem_Click(object sender, EventArgs e)
        {
            EditSelectedPrograms(InstallEditType.Uninstall);
        }

        private void modifyMenuItem_Click(object sender, EventArgs e)
        {
            EditSelectedPrograms(InstallEditType.Modify);
        }

        private void showHideFilterBarToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void webResourceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(ToolStripMenuItem))
            {
                object tagData = ((ToolStripMenuItem)sender).Tag;
                if (tagData != null)
                {
                    System.Uri url = null;

                    // A string Tag is parsed into a Uri when it is an absolute address, and an InfoLink
                    // Tag supplies its own LinkUri. Other Tags open nothing.
                    if (tagData.GetType() == typeof(String))
                    {
                        System.Uri.TryCreate(tagData.ToString(), UriKind.Absolute, out url);
                    }
                    else if (tagData.GetType() == typeof(InfoLink))
                    {
                        url = ((InfoLink)tagData).LinkUri;
                    }

                    if (url != null)
                    {
                        // The title joins the program name and the menu item text, for example
                        // "Name > Help".
                        MainForm.OpenUrlInWebInfoView(_selectedItems[0], url,
                            String.Format("{0} > {1}", _selectedItems[0].Name, ((ToolStripMenuItem)sender).Text));
                    }
                }
            }
        }

        private void browseRegistryKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_selectedItems != null && _selectedItems.Count > 0)
            {
                MainForm.BrowseRegistryKey(MachineName, _selectedItems[0].UninstallRegistryKey);
            }
        }

        private void InstallView_Load(object sender, EventArgs e)
        {
            RowHeight = Settings.Default.rowHeight;
        }

        private void InstallView_Shown(object sender, EventArgs e)
        {
            // Lets the form finish painting before the overlay and the load begin.
            Application.DoEvents();

            // Load the "busy" label.
            ShowProgressPanel();

            DetailShowAppLinks = true;

            _firstCol = 0;
            _firstRow = 0;

            // Sets the sort defaults before LoadData, because the load worker falls back to
            // DefaultSortPropertyName when no sort has been recorded.
            DataSortDirection = ListSortDirection.Ascending;
            DefaultSortPropertyName = "Name";

            // The currently selected InstallInfo objects.
            _selectedItems = new List<InstallInfo>();

            MainToolStrip = filterToolStrip;

            // Grid and MainToolStrip are assigned here and not in the designer; base-class members
            // and LoadSettings depend on them, so they must be set before LoadSettings and
            // LoadData.
            Grid = mainDataGrid;
            Grid.ContextMenuStrip = gridContextMenu;

            Grid.SelectionChanged += new EventHandler(installDataGrid_SelectionChanged);
            RowHeight = Settings.Default.rowHeight;

            textImagesToolStripMenuItem.Checked = true;

            // Settings are applied before the first load so that column layout and toolbar
            // placement are in place when the rows arrive.
            LoadSettings();

            LoadData(false);

            // Set once the load has started, not when it has finished; column events before this
            // point do not mark settings unsaved.
            DataShown = true;
        }

        private void InstallView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved here only while the main form is not closing.
            if (!MainForm.IsClosing)
            {
                MainForm.SaveConfirmationSettings(DataCategory.Installed);

                // Save the user settings for this view, in case the user changed them.
                if (UnsavedChanges)
                {
                    SaveSettings();
                }
            }
        }

        private void filterToolStrip_ParentChanged(object sender, EventArgs e)
        {
            // The new parent is recorded and the settings marked unsaved only when
            // MainForm.ToolStripParentChanged returns true.
            if (MainForm.ToolStripParentChanged(filterToolStrip, mainToolStripContainer, filterStripParent))
            {
                filterStripParent = filterToolStrip.Parent;
                UnsavedChanges = true;
            }
        }

        /// <summary>
        /// Stores the button's checked state and refilters. showUpdates starts false and the button
        /// starts unchecked, so the two agree at startup.
        /// </summary>
        private void updateFilterBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(ToolStripButton))
            {
                ToolStripButton btn = (ToolStripButton)sender;
                showUpdates = btn.Checked;
                UpdateFilter();
            }
        }

        private void programFilterBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(ToolStripButton))
            {
                ToolStripButton btn = (ToolStripButton)sender;
                showPrograms = btn.Checked;
                UpdateFilter();
            }
        }

        /// <summary>
        /// The sentinel entry clears the vendor; any other entry becomes the publisher prefix used
        /// by UpdateFilter.
        /// </summary>
        private void vendorFilterBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (vendorFilterBox.SelectedItem.ToString() == "*All (no filter)")
            {
                vendor = null;
            }
            else 
            {
                vendor = vendorFilterBox.SelectedItem.ToString();
            }
            UpdateFilter();
        }

        /// <summary>
        /// Wired to Click, not CheckedChanged. It acts only after loading and only when the clicked
        /// style is not already checked. The item's Tag holds the numeric display style.
        /// </summary>
        private void toolbarDisplayToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (DataLoaded
                && sender.GetType() == typeof(ToolStripMenuItem)
                && !((ToolStripMenuItem)sender).Checked)
            {
                ToolStripItemDisplayStyle displayStyle = (ToolStripItemDisplayStyle)Convert.ToInt32(
                    ((ToolStripMenuItem)sender).Tag);

                MainForm.SetToolStripButtonDisplayStyle(filterToolStrip, displayStyle);
                filterLbl.DisplayStyle = displayStyle;
                UnsavedChanges = true;

                UpdateFilterContextMenu();
            }
        }

        /// <summary>
        /// Hides the strip; filterToolStrip_VisibleChanged then records the new state.
        /// </summary>
        private void showToolbarContextMenuItem_Click(object sender, EventArgs e)
        {
            filterToolStrip.Hide();
        }

        /// <summary>
        /// After settings are loaded, any show or hide of the strip is remembered as
        /// ShowMainToolStrip and marked for saving.
        /// </summary>
        private void filterToolStrip_VisibleChanged(object sender, EventArgs e)
        {
            if (SettingsLoaded)
            {
                ShowMainToolStrip = filterToolStrip.Visible;
                UnsavedChanges = true;
            }
        }

        /// <summary>
        /// Estimates sizes for the selected rows on the UI thread, then rebinds. _listChanging is
        /// raised so that the selection and scroll handlers ignore the rebind.
        /// </summary>
        private void estimateSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Grid.SelectedRows.Count > 0)
            {
                _listChanging = true;
                foreach (DataGridViewRow row in Grid.SelectedRows)
                {
                    ((InstallInfo)row.DataBoundItem).EstimateSize();
                }
                dataBindingSource.ResetBindings(false);
                _listChanging = false;
            }
        }

        /// <summary>
        /// Covers every row in the grid but skips entries that already have a size or have no
        /// install path, matching the condition that enables the context menu item.
        /// </summary>
        private void estimateSizeAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Grid.RowCount > 0)
            {
                _listChanging = true;
                // We only want to calculate for programs that don't already have size information.
                foreach (DataGridViewRow row in Grid.Rows)
                {
                    if (((InstallInfo)row.DataBoundItem).EstimatedSize == 0
                        && !String.IsNullOrEmpty(((InstallInfo)row.DataBoundItem).InstallPath))
                    {
                        ((InstallInfo)row.DataBoundItem).EstimateSize();
                    }
                 }
                dataItemList.ResetBindings();
                _listChanging = false;
            }
        }

        /// <summary>
        /// After a new data source is bound, scrolls back to the saved row and column when they are
        /// in range and visible.
        /// </summary>
        private void dataBindingSource_DataSourceChanged(object sender, EventArgs e)
        {
            if (DataLoaded)
            {
                // Restore the vertical scroll position.
                if (_firstRow < Grid.Rows.Count && Grid.Rows.Count > 0 && Grid.Rows[_firstRow].Visible)
                {
                    Grid.FirstDisplayedScrollingRowIndex = _firstRow;
                }
                // Restore the horizontal scroll position.
                if (_firstCol < Grid.Columns.Count && Grid.Columns.Count > 0 && Grid.Columns[_firstCol].Visible)
                {
                    Grid.FirstDisplayedScrollingColumnIndex = _firstCol;
                }
            }
        }

        /// <summary>
        /// Re-applies the saved scroll position after each list change. _listChanging is raised
        /// around the scroll so the Scroll handler does not record the intermediate positions.
        /// </summary>
        private void dataBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (DataLoaded)
            {
                _listChanging = true;
                // Restore the vertical scroll position.
                if (_firstRow < Grid.Rows.Count && Grid.Rows.Count > 0 && Grid.Rows[_firstRow].Visible)
                {
                    Grid.FirstDisplayedScrollingRowIndex = _firstRow;
                }
                // Restore the horizontal scroll position.
                if (_firstCol < Grid.Columns.Count && Grid.Columns.Count > 0 && Grid.Columns[_firstCol].Visible)
                {
                    Grid.FirstDisplayedScrollingColumnIndex = _firstCol;
                }
                _listChanging = false;
            }
        }

        /// <summary>
        /// LoadSettings sets Checked, which fires this handler and shows or hides the strip to
        /// match the saved state.
        /// </summary>
        private void showHideFilterBarToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            filterToolStrip.Visible = showHideFilterBarToolStripMenuItem.Checked;
        }
    }
}
