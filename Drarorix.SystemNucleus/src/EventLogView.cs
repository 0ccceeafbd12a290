using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Drarorix.SystemNucleus.Classes;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Properties;
using Drarorix.SystemNucleus.Resource;
using Drarorix.Toolkit;
using EventLogEntryEx = Drarorix.Configuration.Explorer.EventLogEntryEx;
using View = Drarorix.SystemNucleus.Controls.SystemNucleusViewBase;
using WebInfoLink = Drarorix.Configuration.WebInfoLink;
using WebInfoLinkCollection = Drarorix.Configuration.WebInfoLinkCollection;
using EventLogEx = Drarorix.Configuration.Explorer.EventLogEx;

namespace Drarorix.SystemNucleus
{
    public partial class EventLogView : View
    {
        #region Fields

        /// <summary>
        /// View over the merged EventLogEntryEx list used in database mode. loadWorker_DoWork reads
        /// its sort before each reload so the replacement list built in UpdateEventLogEntries(List)
        /// is sorted the same way.
        /// </summary>
        private BindingListView3<EventLogEntryEx> dataItemList = null;
        /// <summary>
        /// Bit mask of the entry types the grid shows. It starts with all five types set, which
        /// matches the five toolbar buttons the designer creates checked. The filter predicates in
        /// UpdateEventLogFilter keep an entry when its type shares a bit with this mask. With Error
        /// = 1, Warning = 2, Information = 4, SuccessAudit = 8 and FailureAudit = 16, the full mask
        /// is 31.
        /// </summary>
        private EventLogEntryType EventLogEntryFilter = EventLogEntryType.Error
                                                      | EventLogEntryType.Information
                                                      | EventLogEntryType.SuccessAudit
                                                      | EventLogEntryType.Warning
                                                      | EventLogEntryType.FailureAudit;
        /// <summary>
        /// View over regularEntriesList for regular mode. UpdateEventLogEntries() rebuilds it on
        /// each load or uncheck, and it is bound through dataBindingSource.
        /// </summary>
        private BindingListView3<EventLogEntry> regularItemList = null;
        /// <summary>
        /// Accumulated EventLogEntryEx rows of each loaded log in database mode.
        /// UpdateEventLogEntries(List) edits this list in place, removing rows of unchecked logs
        /// and appending rows of newly checked ones, and then wraps a copy of it.
        /// </summary>
        private List<EventLogEntryEx> displayEntriesList = null;
        /// <summary>
        /// Raw entries of the single checked log in regular mode, cleared and refilled on each
        /// load.
        /// </summary>
        private List<EventLogEntry> regularEntriesList = null;
        /// <summary>
        /// Entry behind the first selected grid row in regular mode. selectedEventExValue holds the
        /// wrapped form that SelectedItem returns.
        /// </summary>
        private EventLogEntry selectedEventValue = null;
        private EventLogEntryEx selectedEventExValue = null;
        /// <summary>
        /// Log chosen in the tree, set by evtLogTreeView_AfterSelect. The properties controls,
        /// clear, export and backup all act on this log.
        /// </summary>
        private EventLog selectedLogValue = null;
        /// <summary>
        /// Keys of the logs whose entries are in the current list, each made of the machine name
        /// followed directly by the log name. Database-mode reloads use it to skip logs already
        /// loaded and to find rows to remove, and currentLog_EntryWritten uses it to decide whether
        /// a new entry belongs in the grid.
        /// </summary>
        private List<string> selectedLogNames = null;
        /// <summary>
        /// False while evtLogTreeView_AfterSelect copies a log's settings into the properties
        /// controls, so their change handlers do not write those same values back to the log.
        /// </summary>
        private bool logPropertiesLoaded = false;
        /// <summary>
        /// Height of the details group, restored from and saved to the evtSet setting.
        /// </summary>
        private int detailHeight = 140;
        /// <summary>
        /// Collapsed states of the navigation pane, the details group and the log properties group,
        /// persisted as the first three fields of evtSet.
        /// </summary>
        bool navigationCollapsed = false;
        bool detailsCollapsed = false;
        bool logPropertiesCollapsed = false;
        /// <summary>
        /// Created on the first LoadData call and reused afterwards. While it is busy, further load
        /// requests are dropped.
        /// </summary>
        BackgroundWorker loadWorker = null;
        ProgressPanel progress = null;
        bool databaseModeValue = false;
        /// <summary>
        /// Guards evtLogTreeView_AfterCheck against itself, because unchecking other nodes inside
        /// the handler raises AfterCheck again for each of them.
        /// </summary>
        bool updateCheckedState = false;
        string lastSavePath = null;
        /// <summary>
        /// Column and row indexes of the first displayed cell. SaveCurrentViewState captures them
        /// before a reload, and RestoreViewState uses them to scroll back afterwards.
        /// </summary>
        int firstCol = 0;
        int firstRow = 0;
        /// <summary>
        /// Logs unchecked and checked in the tree. LoadData rebuilds both from the nodes in
        /// database mode, while in regular mode evtLogTreeView_AfterCheck keeps checkedLogs at zero
        /// or one log.
        /// </summary>
        List<EventLog> uncheckedLogs = null;
        List<EventLog> checkedLogs = null;
        /// <summary>
        /// Confirmation dialog of the pending log clear, read by its OK and Cancel click handlers.
        /// </summary>
        private CommandDialog cmdDialog = null;
        /// <summary>
        /// Export worker, created by InitializeBackupWorker and set back to null when a run
        /// completes.
        /// </summary>
        BackgroundWorker backupWorker = null;

        /// <summary>
        /// Messages built on the export worker thread, handed to the main form's log once the
        /// worker completes on the UI thread.
        /// </summary>
        List<SystemNucleusLogEntry> logEntryQueue = null;
        /// <summary>
        /// Links built for the selected regular-mode entry. OpenLink passes the whole collection
        /// along with the clicked link.
        /// </summary>
        private WebInfoLinkCollection infoLinks = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Shows the logs of the local machine.
        /// </summary>
        public EventLogView(taskManMain mainForm)
        {
            Initialize(mainForm, Environment.MachineName);
        }

        public EventLogView(taskManMain mainForm, string machineName)
        {
            Initialize(mainForm, machineName);
        }

        /// <summary>
        /// Sets the base-class view type, machine name and owning form, then builds the designer
        /// controls. This machine name is the one PopulateEventLogList later passes to
        /// EventLog.GetEventLogs.
        /// </summary>
        void Initialize(taskManMain mainForm, string machineName)
        {
            ViewType = DataCategory.EventLogView;
            MachineName = machineName;
            MainForm = mainForm;

            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the wrapped entry. In regular mode it is filled only when a log is checked,
        /// because UpdateSelectedEvent needs that log's names to build the wrapper.
        /// </summary>
        public override object SelectedItem
        {
            get
            {
                return selectedEventExValue;
            }
        }

        /// <summary>
        /// Gets or sets the Main MdiParent form.
        /// </summary>
        public taskManMain MainForm { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the navigation pane is enabled or disabled.
        /// </summary>
        public bool NavigationEnabled
        {
            // Reads and sets Enabled on the navigation pane. LoadData disables the same panel
            // directly, and loadWorker_RunWorkerCompleted enables it again.
            get { return mainSplitContainer.Panel1.Enabled; }
            set
            {
                if (mainSplitContainer.Panel1.Enabled != value)
                {
                    mainSplitContainer.Panel1.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether confirmation should be displayed when clearing an event log.
        /// </summary>
        public bool ConfirmClear { get; set; }

        #endregion

        #region Methods

        #region Event Log List

        private void PopulateEventLogList()
        {
            // Rebuilds the tree from scratch with one node per log reported for MachineName. Each
            // node is tagged with its EventLog so later handlers can cast node.Tag back.
            // displayEntriesList must already exist; dataView_Shown creates it just before calling
            // this.
            evtLogTreeView.Nodes.Clear();
            displayEntriesList.Clear();

            EventLog[] logs = EventLog.GetEventLogs(MachineName);

            foreach (EventLog log in logs)
            {
                TreeNode newNode = new TreeNode(log.Log);
                // SynchronizingObject is set to this form so that EntryWritten is raised on the UI
                // thread. currentLog_EntryWritten also marshals itself for runtimes that ignore
                // this setting.
                log.EntryWritten += new EntryWrittenEventHandler(currentLog_EntryWritten);
                log.SynchronizingObject = this;
                // If raising events cannot be enabled for a log, the InvalidOperationException is
                // swallowed and the node is still added. That log then gets no live entries.
                try
                {
                    log.EnableRaisingEvents = true;
                }
                catch (InvalidOperationException)
                {
                }
                newNode.Tag = log;
                evtLogTreeView.Nodes.Add(newNode);
            }
        }

        #endregion

        #region Data Loading

        public override void LoadData(bool machineChange)
        {
            // Starts an asynchronous reload of the checked logs. A call made while the worker is
            // busy is ignored, not queued.
            if (loadWorker == null)
            {
                InitializeLoadWorker();
            }

            if (!loadWorker.IsBusy)
            {
                // Only need to update unchecked and checked arrays if already in DatabaseMode
                if (databaseModeValue)
                {
                    // Database mode reads the check state of each node here, because
                    // evtLogTreeView_AfterCheck maintains checkedLogs only in regular mode.
                    // uncheckedLogs tells UpdateEventLogEntries(List) which loaded logs to drop.
                    uncheckedLogs = new List<EventLog>();
                    checkedLogs = new List<EventLog>();

                    foreach (TreeNode node in evtLogTreeView.Nodes)
                    {
                        if (!node.Checked)
                        {
                            uncheckedLogs.Add((EventLog)node.Tag);
                        }
                        else
                        {
                            checkedLogs.Add((EventLog)node.Tag);
                        }
                    }
                }

                // The scroll position is captured before the list is replaced. A machine change
                // resets it to the top-left cell.
                SaveCurrentViewState(machineChange);

                ShowProgressPanel();
                // The tree is disabled for the whole load so checks cannot change checkedLogs
                // while the worker reads it. loadWorker_RunWorkerCompleted enables it again on
                // both the error and the success path.
                mainSplitContainer.Panel1.Enabled = false;

                loadWorker.RunWorkerAsync();
            }
        }

        private void InitializeLoadWorker()
        {
            // Handlers are attached once here, since the worker is kept and reused for later
            // loads.
            loadWorker = new BackgroundWorker();
            loadWorker.DoWork += new DoWorkEventHandler(loadWorker_DoWork);
            loadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loadWorker_RunWorkerCompleted);
        }

        void loadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. DataLoaded is cleared first so
            // mainDataGrid_SelectionChanged ignores selection events while the lists are being
            // replaced.
            DataLoaded = false;

            if (dataItemList != null)
            {
                // The current list's sort is copied into the base sort properties so the new list
                // is sorted the same way. An empty sort name keeps the previous
                // DataSortPropertyName.
                DataSortDirection = dataItemList.SortDirection;

                if (!string.IsNullOrEmpty(dataItemList.SortPropertyName))
                {
                    DataSortPropertyName = dataItemList.SortPropertyName;
                }
            }
            
            // With no sort set yet, the default from dataView_Shown is used, which is
            // TimeGenerated.
            if (string.IsNullOrEmpty(DataSortPropertyName))
            {
                DataSortPropertyName = this.DefaultSortPropertyName;
            }

            // Database mode passes the accumulated list so only changed logs are read. Regular
            // mode reads the checked log from scratch.
            if (databaseModeValue)
            {
                UpdateEventLogEntries(displayEntriesList);
            }
            else
            {
                UpdateEventLogEntries();
            }
        }

        void loadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread. An exception thrown in DoWork arrives here as e.Error. The
            // progress panel is removed, the tree is re-enabled and the message is shown, while
            // the grid keeps its previous data source.
            if (e.Error != null)
            {
                progress.Dispose();
                mainSplitContainer.Panel1.Enabled = true;
                DataLoaded = true;
                MessageBox.Show(this, e.Error.Message);
                return;
            }

            // The entry-type filter is applied to the new list first. Passing false skips
            // resetting dataBindingSource, because its DataSource is reassigned right after.
            UpdateEventLogFilter(false);

            if (databaseModeValue)
            {
                dataBindingSource.DataSource = dataItemList;
            }
            else
            {
                dataBindingSource.DataSource = regularItemList;
            }
            // Mono binds the columns to the list's properties only when the grid's data source is set.
            mainDataGrid.DataSource = null;
            mainDataGrid.DataSource = dataBindingSource;

            // DataLoaded is set before RestoreViewState, so selection changes made there are also
            // handled by mainDataGrid_SelectionChanged.
            ApplySortToGrid();
            DataLoaded = true;

            // The data pane was disabled in dataView_Shown and when a log was unchecked in regular
            // mode. A finished load enables it.
            kryptonSplitContainer1.Enabled = true;
            progress.Dispose();

            RestoreViewState();
                
            mainSplitContainer.Panel1.Enabled = true;

            DataLoaded = true;
        }

        /// <summary>
        /// Saves the view state for the currently selected machine.
        /// </summary>
        private void SaveCurrentViewState(bool machineChange)
        {
            // Resets to the top-left cell, then records the first displayed cell only for a reload
            // of the same machine. With machineChange true, the new machine's data starts scrolled
            // to the top.
            firstCol = 0;
            firstRow = 0;
            if (!machineChange && mainDataGrid != null)
            {
                if (mainDataGrid.FirstDisplayedCell != null)
                {
                    firstCol = mainDataGrid.FirstDisplayedCell.ColumnIndex;
                    firstRow = mainDataGrid.FirstDisplayedCell.RowIndex;
                }
            }
        }

        /// <summary>
        /// Restores the view state.
        /// </summary>
        private void RestoreViewState()
        {
            // Set selected row to first row, if nothing has been selected
            if (mainDataGrid.SelectedRows.Count < 1 && mainDataGrid.Rows.Count > 0)
            {
                // Selects the first row when nothing is selected, so the details grid has an entry
                // to show after a load.
                mainDataGrid.Rows[0].Selected = true;
            }

            // The selection fields and details are refreshed directly here, in the same way
            // mainDataGrid_SelectionChanged does for the current mode.
            if (databaseModeValue)
            {
                UpdateSelectedEventEx();
                UpdateDetails(selectedEventExValue);
            }
            else
            {
                UpdateSelectedEvent();
                UpdateDetails(selectedEventValue);
            }

            // The saved indexes are applied only when they still fall inside the new rows and
            // columns and point at a visible row or column, since the list may have shrunk or a
            // column may have been hidden. For example, a firstRow of 250 after a reload of 200
            // rows is skipped, and the grid stays where it is.
            if (firstRow < mainDataGrid.Rows.Count && mainDataGrid.Rows.Count > 0 && mainDataGrid.Rows[firstRow].Visible)
            {
                mainDataGrid.FirstDisplayedScrollingRowIndex = firstRow;
            }
            if (firstCol < mainDataGrid.Columns.Count && mainDataGrid.Columns.Count > 0 && mainDataGrid.Columns[firstCol].Visible)
            {
                mainDataGrid.FirstDisplayedScrollingColumnIndex = firstCol;
            }

            UpdateStatusLabel();
        }

        #endregion

        #region Settings

        /// <summary>
        /// Loads the settings.
        /// </summary>
        public void LoadSettings()
        {
            // SettingsLoaded stays false until the end, so the guarded collapse, resize and check
            // handlers raised by the assignments below neither mark the view as changed nor
            // overwrite the fields being loaded.
            SettingsLoaded = false;

            mainDataGrid.RowTemplate.Height = RowHeight;
            // Column layout is read from evtCols. It applies to the columns ChangeMode has already
            // built, because dataView_Shown calls ChangeMode first.
            LoadColumnSettings(Settings.Default.evtCols);
            ShowMainToolStrip = true;

            // Defaults used when evtSet is empty or a field fails to parse.
            navigationCollapsed = false;
            logPropertiesCollapsed = true;
            detailsCollapsed = false;
            detailHeight = 140;
            ToolStripItemDisplayStyle btnDisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

            // evtSet holds six comma-separated fields in the order SaveSettings writes them:
            // navigation collapsed, details collapsed, properties collapsed, toolbar shown, button
            // display style as a number, and details height, for example
            // "False,False,True,True,3,140". Fields are parsed in order, and any exception stops
            // the parsing. Fields read before a bad or missing one keep their parsed values, and
            // the rest keep the defaults.
            string logSettings = Settings.Default.evtSet;
            if (!string.IsNullOrEmpty(logSettings))
            {
                try
                {
                    string[] settings = logSettings.Split(new char[] { ',' });
                    navigationCollapsed = bool.Parse(settings[0]);
                    detailsCollapsed = bool.Parse(settings[1]);
                    logPropertiesCollapsed = bool.Parse(settings[2]);
                    ShowMainToolStrip = bool.Parse(settings[3]);
                    btnDisplayStyle = (ToolStripItemDisplayStyle)short.Parse(settings[4]);
                    detailHeight = int.Parse(settings[5]);
                }
                catch (Exception)
                {
                }
            }

            // Each saved state is applied to its control and mirrored in the matching menu item's
            // check mark. Setting those Checked values raises their CheckedChanged handlers, which
            // apply the same state again.
            mainSplitContainer.Panel1Collapsed = navigationCollapsed;

            eventGrp.Height = detailHeight;
            eventGrp.Collapsed = detailsCollapsed;

            evtLogPropertyGrp.Collapsed = logPropertiesCollapsed;
            showHidePropertiesToolStripMenuItem.Checked = !logPropertiesCollapsed;

            kryptonSplitContainer1.Panel1Collapsed = !ShowMainToolStrip;
            showHideFilterBarToolStripMenuItem.Checked = ShowMainToolStrip;

            showHideEventDataToolStripMenuItem1.Checked = !detailsCollapsed;
            showHideTaskPaneToolStripMenuItem.Checked = !navigationCollapsed;

            // All five filter buttons share one display style. SaveSettings reads it back from the
            // warning button.
            evtLogErrBtn.DisplayStyle = btnDisplayStyle;
            evtLogFailBtn.DisplayStyle = btnDisplayStyle;
            evtLogInfoBtn.DisplayStyle = btnDisplayStyle;
            evtLogSuccessBtn.DisplayStyle = btnDisplayStyle;
            evtLogWarnBtn.DisplayStyle = btnDisplayStyle;

            SettingsLoaded = true;
        }
        /// <summary>
        /// Saves the settings.
        /// </summary>
        public override void SaveSettings()
        {
            // Writes the fields in the order LoadSettings parses them. The display style is stored
            // as its number through Convert.ToInt16, so ImageAndText is stored as 3.
            Settings.Default.evtCols = GetCurrentColumnSettings();
            Settings.Default.evtSet = string.Format("{0},{1},{2},{3},{4},{5}", this.navigationCollapsed, this.detailsCollapsed, this.logPropertiesCollapsed, this.ShowMainToolStrip, Convert.ToInt16(evtLogWarnBtn.DisplayStyle), this.detailHeight);
            Settings.Default.Save();
        }

        #endregion

        #region Logged Events

        private void UpdateEventLogEntries()
        {
            // Regular mode. This runs from the load worker and also, for an unchecked log,
            // directly on the UI thread from evtLogTreeView_AfterCheck. With no checked log, the
            // result is an empty list and no log keys, so currentLog_EntryWritten adds nothing.
            DataLoaded = false;

            this.regularEntriesList.Clear();

            if (this.checkedLogs == null || this.checkedLogs.Count == 0)
            {
                selectedLogNames.Clear();
            }
            else if (this.checkedLogs != null && this.checkedLogs.Count > 0)
            {
                int entryCount;

                // In regular mode evtLogTreeView_AfterCheck keeps at most one log checked, so this
                // reads a single log's entries. Its key lets currentLog_EntryWritten list new entries.
                selectedLogNames.Clear();
                foreach (EventLog log in this.checkedLogs)
                {
                    selectedLogNames.Add(log.MachineName + log.Log);
                    // Each entry of the log is copied into regularEntriesList. A log with no
                    // entries adds only its key.
                    entryCount = log.Entries.Count;

                    if (entryCount > 0)
                    {
                        foreach (EventLogEntry entry in log.Entries)
                        {
                            this.regularEntriesList.Add(entry);
                        }
                    }
                }
            }

            // A new view wraps the refilled list and takes the sort captured in loadWorker_DoWork.
            regularItemList = new BindingListView3<EventLogEntry>(this.regularEntriesList);

            regularItemList.ApplySort(DataSortPropertyName, DataSortDirection);
        }

        private void UpdateSelectedEvent()
        {
            // Only the first selected row is used, even when several rows are selected.
            if (mainDataGrid.SelectedRows.Count > 0)
            {
                this.selectedEventValue = (EventLogEntry)mainDataGrid.SelectedRows[0].DataBoundItem;

                if (this.checkedLogs != null && this.checkedLogs.Count > 0)
                {
                    // The entry is wrapped with the first checked log's name and display name and
                    // with this view's machine name, so SelectedItem has a value in regular mode
                    // too.
                    this.selectedEventExValue = new EventLogEntryEx(this.selectedEventValue, this.checkedLogs[0].Log, this.checkedLogs[0].LogDisplayName, this.MachineName);
                }

                // Three links are expected, at indexes 0, 1 and 2, for the ID, source and combined
                // link labels. Any exception is swallowed, and labels at or after the failing
                // index keep their earlier tags.
                this.infoLinks = new WebInfoLinkCollection(this.selectedEventValue);
                try
                {
                    this.evtIdLinkID.Tag = this.infoLinks[0];
                    this.evtIdLinkSrc.Tag = this.infoLinks[1];
                    this.evtIdLinkBoth.Tag = this.infoLinks[2];
                }
                catch
                {
                }
            }
            else
            {
                // With no selection, all selection state and link tags are cleared.
                selectedEventValue = null;
                selectedEventExValue = null;
                evtIdLinkID.Tag = null;
                evtIdLinkSrc.Tag = null;
                evtIdLinkBoth.Tag = null;
            }
        }

        private void UpdateEventLogEntries(List<EventLogEntryEx> displayEntries)
        {
            // Database mode, run on the load worker. It works incrementally against
            // selectedLogNames instead of rereading everything: logs that became unchecked lose
            // their rows, newly checked logs are read in full, and logs still checked keep their
            // rows as they are. The caller passes displayEntriesList, so the edits persist between
            // loads.
            DataLoaded = false;

            List<string> removedMachineLogs = new List<string>();
            EventLog checkedLog;
            string logKey;
            bool logsRemoved = false;

            if (this.checkedLogs == null || this.checkedLogs.Count == 0)
            {
				// With nothing checked, both the field and the passed list are emptied. When
				// called from loadWorker_DoWork, they are the same object.
				this.displayEntriesList.Clear();
                displayEntries.Clear();
                selectedLogNames.Clear();
            }
            else
            {
                if (uncheckedLogs != null && uncheckedLogs.Count > 0)
                {
                    foreach (EventLog uncheckedLog in uncheckedLogs)
                    {
                        // Only logs that were loaded are removed. Their keys are collected in
                        // upper case because the row match below compares without regard to case.
                        logKey = uncheckedLog.MachineName + uncheckedLog.Log;

                        if (selectedLogNames.Contains(logKey))
                        {
                            selectedLogNames.Remove(logKey);

                            logsRemoved = true;
                            removedMachineLogs.Add(logKey.ToUpperInvariant());
                        }
                    }
                }

                int x;

                if (logsRemoved)
                {
                    // Removes rows of the dropped logs in place. x is decremented after RemoveAt
                    // so that the row shifting into position x is checked too. For example, with
                    // rows A, B and C where A and B are dropped, A is removed at x = 0, x returns
                    // to 0, and B, now at index 0, is removed next.
                    for (x = 0; x < displayEntries.Count; x++)
                    {
                        if (removedMachineLogs.Contains((displayEntries[x].MachineName + displayEntries[x].ParentLog).ToUpperInvariant()))
                        {
                            displayEntries.RemoveAt(x);
                            x--;
                        }
                    }
                }

                // Logs already listed in selectedLogNames are skipped, so a reload with the same
                // logs checked reads nothing new. Each newly checked log is read in full, and its
                // entries are wrapped with its log name, display name and machine; the removal
                // step later matches rows by MachineName plus ParentLog.
                foreach (EventLog log in this.checkedLogs)
                {
                    checkedLog = log;

                    logKey = checkedLog.MachineName + checkedLog.Log;

                    if (!selectedLogNames.Contains(logKey))
                    {
                        selectedLogNames.Add(logKey);
                        int entryCount = checkedLog.Entries.Count;

                        if (entryCount > 0)
                        {
                            foreach (EventLogEntry entry in checkedLog.Entries)
                            {
                                displayEntries.Add(new EventLogEntryEx(entry, checkedLog.Log, checkedLog.LogDisplayName, checkedLog.MachineName));
                            }
                        }
                    }
                }

                // Must create a new list, since this is in another work thread and the original
                // list is being pulled by the main UI thread.
                displayEntries = new List<EventLogEntryEx>(displayEntries);
            }

            // The view wraps the copied list and takes the captured sort.
            dataItemList = new BindingListView3<EventLogEntryEx>(displayEntries);
            dataItemList.ApplySort(DataSortPropertyName, DataSortDirection);

            // Cleared so the next database-mode load drops only logs unchecked after this run.
            uncheckedLogs.Clear();
        }

        private void UpdateSelectedEventEx()
        {
            if (mainDataGrid.SelectedRows.Count > 0)
            {
                // In this mode, the first selected row's bound item is the EventLogEntryEx itself.
                this.selectedEventExValue = (EventLogEntryEx)mainDataGrid.SelectedRows[0].DataBoundItem;

                // The link tags here are query fragments built from the entry. For event ID 1000
                // and source App, they are "1000&source=", "&source=App" and "1000&source=App".
                evtIdLinkID.Tag = string.Format("{0}&source=", this.selectedEventExValue.EventId);
                evtIdLinkSrc.Tag = string.Format("&source={0}", this.selectedEventExValue.Source);
                evtIdLinkBoth.Tag = string.Format("{1}&source={0}", this.selectedEventExValue.Source, this.selectedEventExValue.EventId);
            }
            else
            {
                selectedEventExValue = null;
                evtIdLinkID.Tag = null;
                evtIdLinkSrc.Tag = null;
                evtIdLinkBoth.Tag = null;
            }
        }

        /// <summary>
        /// Updates the event log filter for what is being displayed by the ToolStrip buttons.
        /// </summary>
        /// <param name="resetDataSourceAfterUpdate">Whether the data should be reset after event filter is applied.</param>
        private void UpdateEventLogFilter(bool resetDataSourceAfterUpdate)
        {
            // Filters whichever list the current mode uses and resets its bindings, then
            // optionally resets dataBindingSource so the grid reloads.
            // loadWorker_RunWorkerCompleted passes false because it rebinds right after; the
            // toolbar buttons pass true. With the mask Error | Warning (3), an Information entry
            // (4) gives 4 & 3 = 0 and is hidden, while an Error entry (1) gives 1 and stays.
            if (databaseModeValue)
            {
                if (dataItemList != null)
                {
                    dataItemList.ApplyAdvancedFilter(
                        delegate(Configuration.Explorer.EventLogEntryEx entry) { return (entry.EntryType & EventLogEntryFilter) != 0; }
                        );
                    dataItemList.ResetBindings();
                }
            }
            else
            {
                if (regularItemList != null)
                {
                    regularItemList.ApplyAdvancedFilter(
                        delegate(EventLogEntry entry) { return (entry.EntryType & EventLogEntryFilter) != 0; }
                        );
                    regularItemList.ResetBindings();
                }
            }

            if (resetDataSourceAfterUpdate)
            {
                dataBindingSource.ResetBindings(false);
            }

            // The status text is refreshed so the counts reflect the new filter.
            UpdateStatusLabel();
        }

        /// <summary>
        /// Shows the progress panel.
        /// </summary>
        private void ShowProgressPanel()
        {
            
            // The panel is created once and reused until it is disposed.
            // loadWorker_RunWorkerCompleted disposes it, so each load normally gets a fresh one.
            // Docked to fill dataPanel and brought to the front, it covers the grid and toolbar
            // while loading.
            if (progress == null || progress.IsDisposed)
            {
                progress = new ProgressPanel();
                progress.CancelButton.Visible = false;             
                progress.BackColor = Color.MintCream;
                
                
                dataPanel.Controls.Add(progress);
                progress.Dock = DockStyle.Fill;
            }

            progress.ProgressWaitMessage = SystemNucleusResource.progressLogLoadWait;
            
            progress.BringToFront();
        }

        /// <summary>
        /// Activates and expands one of the navigation pane groups.
        /// </summary>
        /// <param name="activeGroup">The group to be expanded.</param>
        public void ActivateTaskGroup(ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup activeGroup)
        {
            // Collapses each control placed directly in the navigation pane whose type is exactly
            // KryptonHeaderGroup and sets its first button to a down arrow. It then expands the
            // given group with an up arrow; a null group leaves them all collapsed. Groups nested
            // inside other panels, and subclasses, are not matched by this type test.
            foreach (Control ctl in mainSplitContainer.Panel1.Controls)
            {
                if (ctl.GetType() == typeof(ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup))
                {
                    ((ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup)ctl).Collapsed = true;
                    ((ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup)ctl).ButtonSpecs[0].Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowDown;
                }
            }

            if (activeGroup != null)
            {
                activeGroup.Collapsed = false;
                activeGroup.ButtonSpecs[0].Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
            }

            AdjustTaskGroupHeight();
        }

        /// <summary>
        /// Adjusts the height of each navigation group so that each group's detail items are displayed neatly.
        /// </summary>
        private void AdjustTaskGroupHeight()
        {
            // An expanded group may range from 24 pixels below the bottom of the clear button up
            // to the split container's height less 60, and a minimum above that maximum is capped.
            // For example, a clear button at Y = 200 that is 25 high gives a minimum of 249; with
            // a container 280 high, the maximum is 220, so the minimum also becomes 220. Collapsed
            // groups get 0 by 0 limits, which lifts both constraints.
            foreach (Control ctl in mainSplitContainer.Panel1.Controls)
            {
                if (ctl.GetType() == typeof(ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup))
                {
                    ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup group = (ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup)ctl;

                    if (group.Collapsed)
                    {
                        group.MinimumSize = new System.Drawing.Size(0, 0);
                        group.MaximumSize = new System.Drawing.Size(0, 0);
                    }
                    else
                    {
                        group.MaximumSize = new System.Drawing.Size(0, mainSplitContainer.Height - 60);
                        int minSize = evtLogClearBtn.Location.Y + evtLogClearBtn.Height + 24;
                        int maxSize = mainSplitContainer.Height - 60;

                        if (minSize < maxSize)
                        {
                            group.MinimumSize = new System.Drawing.Size(0, minSize);
                        }
                        else
                        {
                            group.MinimumSize = new System.Drawing.Size(0, maxSize);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Toggles the visibility of the navigation pane.
        /// </summary>
        public void ToggleTaskPaneVisibility()
        {
            // Flips the navigation pane and keeps navigationCollapsed and the menu check mark in
            // step. The menu's CheckedChanged handler then sets the same collapsed state again.
            mainSplitContainer.Panel1Collapsed = !mainSplitContainer.Panel1Collapsed;
            navigationCollapsed = mainSplitContainer.Panel1Collapsed;
            showHideTaskPaneToolStripMenuItem.Checked = !navigationCollapsed;
        }

        private void UpdateStatusLabel()
        {
            // Shows the grid's row count next to the binding source's count. The main form's
            // status label is updated only while this view is its active view; otherwise the text
            // stays in StatusText.
            StatusText = string.Format("{0} - {1}: {2} | {3}: {4}", SystemNucleusResource.lblEntries, SystemNucleusResource.labelShown, mainDataGrid.RowCount, SystemNucleusResource.labelTotal, dataBindingSource.Count);

            if (MainForm.ActiveMainView == this)
            {
                this.MainForm.StatusLabel = StatusText;
            }
        }

        private void evtLogRetentionMethodChange(OverflowAction action)
        {
            // Applies an overflow action to the selected log through ModifyOverflowPolicy only
            // when something differs. A new action is applied with the up-down's days for
            // OverwriteOlder, or with the log's current days otherwise. An unchanged
            // OverwriteOlder is reapplied only if the days differ. The up-down's range of 1 to 365
            // matches what ModifyOverflowPolicy accepts for OverwriteOlder. Whenever a log is
            // selected, it is closed at the end.
            if (selectedLogValue != null)
            {
                if (selectedLogValue.OverflowAction != action)
                {
                    if (action == OverflowAction.OverwriteOlder)
                    {
                        selectedLogValue.ModifyOverflowPolicy(action, Convert.ToInt32(evtLogRetentionNumericUpDown.Value));
                    }
                    else
                    {
                        selectedLogValue.ModifyOverflowPolicy(action, selectedLogValue.MinimumRetentionDays);
                    }
                }
                else if (action == OverflowAction.OverwriteOlder && selectedLogValue.MinimumRetentionDays != Convert.ToInt32(evtLogRetentionNumericUpDown.Value))
                {
                    selectedLogValue.ModifyOverflowPolicy(action, Convert.ToInt32(evtLogRetentionNumericUpDown.Value));
                }

                selectedLogValue.Close();
            }
        }

        #endregion

        /// <summary>
        /// Switches between regular and database mode and rebuilds the grid's columns. force
        /// rebuilds even when the mode is unchanged, which dataView_Shown needs because
        /// databaseModeValue already starts false. Clearing and adding columns raises ColumnRemoved
        /// and ColumnAdded, which mark unsaved changes only once DataShown is set, and
        /// dataView_Shown sets it last.
        /// </summary>
        private void ChangeMode(bool databaseMode, bool force)
        {
            // Only change the mode if requested, and not already the current mode
            if (databaseModeValue != databaseMode || force)
            {
                databaseModeValue = databaseMode;

                // The designer's columns are removed here. Their objects remain, and UpdateDetails
                // still reads their header text for the detail labels.
                mainDataGrid.Columns.Clear();

                if (databaseMode)
                {
                    dataBindingSource.DataSource = dataItemList;
                    mainDataGrid.DataSource = dataBindingSource;
                }
                else
                {
                    // Regular mode builds twelve columns. Their names, such as typeCol, evtIdCol
                    // and sourceCol, are the ones the sort menu handlers, SortDataGrid,
                    // mainDataGrid_CellValueNeeded and mainDataGrid_KeyPress look up.
                    dataBindingSource.DataSource = regularItemList;
                    mainDataGrid.DataSource = dataBindingSource;


                    // Format "G" shows the general date with the long time. This one style object
                    // is shared by the written and generated columns.
                    DataGridViewCellStyle EventLogColDefaultCellStyle = new DataGridViewCellStyle();
                    EventLogColDefaultCellStyle.Format = "G";

                    // The icon column has no DataPropertyName. Its image comes from
                    // mainDataGrid_CellValueNeeded, which the grid raises because it runs in
                    // virtual mode.
                    DataGridViewColumn entryTypeImageColumn = new DataGridViewColumn();
                    entryTypeImageColumn.Name = "evtTypeImgCol";
                    entryTypeImageColumn.HeaderText = "";
                    entryTypeImageColumn.ValueType = typeof(Image);
                    entryTypeImageColumn.SortMode = DataGridViewColumnSortMode.Automatic;
                    entryTypeImageColumn.Width = 24;
                    entryTypeImageColumn.CellTemplate = new DataGridViewImageCell();

                    DataGridViewColumn evtIdCol = new DataGridViewColumn();
                    evtIdCol.Name = "evtIdCol";
                    evtIdCol.DataPropertyName = "EventID";
                    evtIdCol.HeaderText = "Event ID";
                    evtIdCol.ToolTipText = "Event ID";
                    evtIdCol.ValueType = typeof(int);
                    evtIdCol.SortMode = DataGridViewColumnSortMode.Automatic;
                    evtIdCol.CellTemplate = new DataGridViewTextBoxCell();

                    DataGridViewColumn instanceIdCol = new DataGridViewColumn();

                    instanceIdCol.Name = "instanceIdCol";
                    instanceIdCol.DataPropertyName = "InstanceId";
                    instanceIdCol.HeaderText = "Instance ID";
                    instanceIdCol.ToolTipText = "Instance ID";
                    instanceIdCol.ValueType = typeof(long);
                    instanceIdCol.CellTemplate = new DataGridViewTextBoxCell();
                    // Instance ID, category number, message and time written start hidden.
                    instanceIdCol.Visible = false;
                    instanceIdCol.SortMode = DataGridViewColumnSortMode.Automatic;

                    DataGridViewColumn categoryCol = new DataGridViewColumn();
                    categoryCol.Name = "catCol";
                    categoryCol.DataPropertyName = "Category";
                    categoryCol.HeaderText = "Category";
                    categoryCol.ToolTipText = "Category";
                    categoryCol.ValueType = typeof(string);
                    categoryCol.CellTemplate = new DataGridViewTextBoxCell();
                    categoryCol.SortMode = DataGridViewColumnSortMode.Automatic;

                    DataGridViewColumn categoryNumberCol = new DataGridViewColumn();

                    categoryNumberCol.Name = "catNumCol";
                    categoryNumberCol.DataPropertyName = "CategoryNumber";
                    categoryNumberCol.HeaderText = "Category #";
                    categoryNumberCol.ToolTipText = "Category Number";
                    categoryNumberCol.ValueType = typeof(string);
                    categoryNumberCol.Visible = false;
                    categoryNumberCol.CellTemplate = new DataGridViewTextBoxCell();
                    categoryNumberCol.SortMode = DataGridViewColumnSortMode.Automatic;


                    DataGridViewColumn typeCol = new DataGridViewColumn();
                    typeCol.Name = "typeCol";
                    typeCol.DataPropertyName = "EntryType";
                    typeCol.HeaderText = "Type";
                    typeCol.ToolTipText = "Entry Type";
                    typeCol.ValueType = typeof(EventLogEntryType);
                    typeCol.CellTemplate = new DataGridViewTextBoxCell();
                    typeCol.SortMode = DataGridViewColumnSortMode.Automatic;

                    DataGridViewColumn machineCol = new DataGridViewColumn();
                    machineCol.Name = "machineCol";
                    machineCol.DataPropertyName = "MachineName";
                    machineCol.HeaderText = "Machine";
                    machineCol.ToolTipText = "Machine Name";
                    machineCol.ValueType = typeof(string);
                    machineCol.CellTemplate = new DataGridViewTextBoxCell();
                    machineCol.SortMode = DataGridViewColumnSortMode.Automatic;

                    DataGridViewColumn userCol = new DataGridViewColumn();
                    userCol.Name = "userCol";
                    userCol.DataPropertyName = "UserName";
                    userCol.HeaderText = "User";
                    userCol.ToolTipText = "User Name";
                    userCol.ValueType = typeof(string);
                    userCol.CellTemplate = new DataGridViewTextBoxCell();
                    userCol.SortMode = DataGridViewColumnSortMode.Automatic;

                    DataGridViewColumn sourceCol = new DataGridViewColumn();
                    sourceCol.Name = "sourceCol";
                    sourceCol.DataPropertyName = "Source";
                    sourceCol.HeaderText = "Source";
                    sourceCol.ToolTipText = "Source";
                    sourceCol.ValueType = typeof(string);
                    sourceCol.CellTemplate = new DataGridViewTextBoxCell();
                    sourceCol.SortMode = DataGridViewColumnSortMode.Automatic;

                    DataGridViewColumn messageCol = new DataGridViewColumn();
                    messageCol.Name = "messageCol";
                    messageCol.DataPropertyName = "Message";
                    messageCol.HeaderText = "Message";
                    messageCol.ToolTipText = "Message";
                    messageCol.ValueType = typeof(string);
                    messageCol.Visible = false;
                    messageCol.CellTemplate = new DataGridViewTextBoxCell();
                    messageCol.SortMode = DataGridViewColumnSortMode.Automatic;

                    DataGridViewColumn writtenCol = new DataGridViewColumn();
                    writtenCol.Name = "writtenCol";
                    writtenCol.DataPropertyName = "TimeWritten";
                    writtenCol.HeaderText = "Time Written";
                    writtenCol.ToolTipText = "Time Written";
                    writtenCol.ValueType = typeof(DateTime);
                    writtenCol.CellTemplate = new DataGridViewTextBoxCell();
                    writtenCol.CellTemplate.Style = EventLogColDefaultCellStyle;
                    writtenCol.Visible = false;
                    writtenCol.SortMode = DataGridViewColumnSortMode.Automatic;

                    DataGridViewColumn generatedCol = new DataGridViewColumn();
                    generatedCol.Name = "generatedCol";
                    generatedCol.DataPropertyName = "TimeGenerated";
                    generatedCol.HeaderText = "Date and Time";
                    generatedCol.ToolTipText = "Event Date & Time";
                    generatedCol.ValueType = typeof(DateTime);
                    generatedCol.CellTemplate = new DataGridViewTextBoxCell();
                    generatedCol.CellTemplate.Style = EventLogColDefaultCellStyle;
                    generatedCol.SortMode = DataGridViewColumnSortMode.Automatic;

                    // The add order sets the initial left-to-right order: icon, type, written,
                    // source, ID, instance, machine, user, message, category, category number,
                    // generated.
                    mainDataGrid.Columns.Add(entryTypeImageColumn);
                    mainDataGrid.Columns.Add(typeCol);
                    mainDataGrid.Columns.Add(writtenCol);
                    mainDataGrid.Columns.Add(sourceCol);
                    mainDataGrid.Columns.Add(evtIdCol);
                    mainDataGrid.Columns.Add(instanceIdCol);
                    mainDataGrid.Columns.Add(machineCol);
                    mainDataGrid.Columns.Add(userCol);
                    mainDataGrid.Columns.Add(messageCol);
                    mainDataGrid.Columns.Add(categoryCol);
                    mainDataGrid.Columns.Add(categoryNumberCol);
                    mainDataGrid.Columns.Add(generatedCol);
                }
            }
        }

        #region Details

        /// <summary>
        /// Updates the binding source details tp the details grid for selected object.
        /// </summary>
        /// <param name="currentEvent">Data entry object selected in the main grid.</param>
        private void UpdateDetails(object currentEvent)
        {
            // Fills the details grid and title for the given entry and updates the matching
            // selection field, converting the entry to EventLogEntryEx in either mode. A null
            // entry or one of the wrong type clears the title and hides all rows. In every case it
            // ends by passing this view to MainForm.UpdateDetailObject.
            EventLogEntryEx logEntry = null;

            // Convert current selection to correct EventLogEx type
            if (!databaseModeValue)
            {
                // The exact type check accepts only a plain EventLogEntry here. Its wrapper gets
                // null log and machine names.
                if (currentEvent != null && currentEvent.GetType() == typeof(EventLogEntry))
                {
                    this.selectedEventValue = (EventLogEntry)currentEvent;

                    logEntry = new EventLogEntryEx((EventLogEntry)currentEvent, null, null, null);
                }
                else
                {
                    this.selectedEventValue = null;
                }
            }
            else
            {
                if (currentEvent != null && currentEvent.GetType() == typeof(Configuration.Explorer.EventLogEntryEx))
                {
                    this.selectedEventExValue = (EventLogEntryEx)currentEvent;

                    logEntry = (EventLogEntryEx)currentEvent;
                }
                else
                {
                    this.selectedEventExValue = null;
                }
            }

            if (logEntry != null)
            {
                // The title starts with the first checked log's display name when there is one,
                // followed by the short date and short time of TimeGenerated.
                if (this.checkedLogs != null && this.checkedLogs.Count > 0)
                {
                    base.DetailTitle = string.Format("{0} {1} {2}", this.checkedLogs[0].LogDisplayName, logEntry.TimeGenerated.ToShortDateString(), logEntry.TimeGenerated.ToShortTimeString());
                }
                else
                {
                    base.DetailTitle = string.Format("{0} {1}", logEntry.TimeGenerated.ToShortDateString(), logEntry.TimeGenerated.ToShortTimeString());
                }

                // Add the values for each header using the data gridview column design properties
                if (detailDataGrid.RowCount < 1)
                {
                    // The ten label rows are created once, while the grid is still empty; later
                    // calls rewrite only the value column. The labels reuse the designer columns'
                    // header text, except the type label, which uses the entry type column's
                    // tooltip.
                    detailDataGrid.Rows.Add(10);

                    detailDataGrid.Rows[0].Cells[0].Value  = string.Format("{0}: ", messageDataGridViewTextBoxColumn.HeaderText);
                    detailDataGrid.Rows[1].Cells[0].Value  = string.Format("{0} / {1}", eventIdDataGridViewTextBoxColumn.HeaderText, instanceIdDataGridViewTextBoxColumn.HeaderText);
                    detailDataGrid.Rows[2].Cells[0].Value  = string.Format("{0}: ", timeGeneratedDataGridViewTextBoxColumn.HeaderText);
                    detailDataGrid.Rows[3].Cells[0].Value  = string.Format("{0}: ", timeWrittenDataGridViewTextBoxColumn.HeaderText);
                    detailDataGrid.Rows[4].Cells[0].Value  = string.Format("{0}: ", entryTypeDataGridViewTextBoxColumn.ToolTipText);
                    detailDataGrid.Rows[5].Cells[0].Value  = string.Format("{0}: ", sourceDataGridViewTextBoxColumn.HeaderText);
                    detailDataGrid.Rows[6].Cells[0].Value  = string.Format("{0}: ", userNameDataGridViewTextBoxColumn.HeaderText);
                    detailDataGrid.Rows[7].Cells[0].Value  = string.Format("{0}: ", categoryDataGridViewTextBoxColumn.HeaderText);
                    detailDataGrid.Rows[8].Cells[0].Value  = string.Format("{0}: ", machineNameDataGridViewTextBoxColumn.HeaderText);
                    detailDataGrid.Rows[9].Cells[0].Value  = string.Format("{0}: ", dataDataGridViewImageColumn.HeaderText);
                }


                // A monospaced font is set on the data row so the columns of the hex dump line up.
                Font font = new Font(FontFamily.GenericMonospace, detailDataGrid.Font.Size, FontStyle.Regular);

                // Builds a hex dump of the entry's binary data, sixteen bytes per line. Bytes are
                // written in lower-case base 16 without zero padding and separated by spaces, and
                // each sixteenth byte is followed by a newline instead of a space. For example,
                // bytes 10, 255 and 0 give "a ff 0 ".
                string data = "";
                int bytesOnLine = 0;

                foreach (byte dataByte in logEntry.Data)
                {
                    if (bytesOnLine == 15)
                    {
                        data += string.Format("{0}{1}", Convert.ToString(dataByte, 16), Environment.NewLine);
                        bytesOnLine = 0;
                    }
                    else
                    {
                        data += string.Format("{0} ", Convert.ToString(dataByte, 16));
                        bytesOnLine++;
                    }
                }

                detailDataGrid.Rows[0].Cells[1].Value = logEntry.Message;
                detailDataGrid.Rows[1].Cells[1].Value = string.Format("{0} / {1}", logEntry.EventId, logEntry.InstanceId);
                detailDataGrid.Rows[2].Cells[1].Value = string.Format("{0:g}", logEntry.TimeGenerated);
                detailDataGrid.Rows[3].Cells[1].Value = string.Format("{0:g}", logEntry.TimeWritten);
                detailDataGrid.Rows[4].Cells[1].Value = (logEntry.EntryType).ToString();
                detailDataGrid.Rows[5].Cells[1].Value = logEntry.Source;
                detailDataGrid.Rows[6].Cells[1].Value = logEntry.UserName;
                detailDataGrid.Rows[7].Cells[1].Value = logEntry.Category;
                detailDataGrid.Rows[8].Cells[1].Value = logEntry.MachineName;
                detailDataGrid.Rows[9].Cells[1].Value = data;
                detailDataGrid.Rows[9].Cells[1].Style.Font = font;
                
                // Rows whose value is null or empty are hidden, so an entry with no data, user or
                // category shows fewer lines.
                foreach (DataGridViewRow row in detailDataGrid.Rows)
                {
                    if (row.Cells[1].Value == null || string.IsNullOrEmpty(row.Cells[1].Value.ToString()))
                    {
                        row.Visible = false;
                    }
                    else
                    {
                        row.Visible = true;
                    }
                }
            }
            else
            {
                // With no entry, all rows are hidden but kept, so the labels do not need to be
                // rebuilt next time.
                base.DetailTitle = null;

                foreach (DataGridViewRow row in detailDataGrid.Rows)
                {
                    row.Visible = false;
                }
            }

            // Update the details control
            MainForm.UpdateDetailObject(this);
        }

        /// <summary>
        /// Opens given WEB INFO link.
        /// </summary>
        /// <param name="infoLink">WEB INFO link object.</param>
        private void OpenLink(WebInfoLink infoLink)
        {
            // The main form opens the link in its web info view, together with the full collection
            // built for this entry.
            MainForm.OpenLinkInWebInfoView(infoLink, this.infoLinks);
        }

        /// <summary>
        /// Copies given rows to the clipboard.
        /// </summary>
        /// <param name="selectedCells">Data Grid cells to be copied.</param>
        private void CopyRows(DataGridViewSelectedCellCollection selectedCells)
        {
            // Copies the selected cells' values in the order the collection returns them, one
            // value per line. A row's label and value cells therefore land on separate lines.
            string clipdata = "";

            foreach (DataGridViewCell cell in selectedCells)
            {
                clipdata += cell.Value.ToString();
                clipdata += Environment.NewLine;
            }

            Clipboard.SetData(DataFormats.StringFormat, clipdata);
        }

        #endregion

        /// <summary>
        /// Refreshes data in the current view.
        /// </summary>
        public void RefreshData()
        {
            // Reloads the checked logs and keeps the current scroll position, since machineChange
            // is false.
            LoadData(false);
        }

        /// <summary>
        /// Toggles sorting on by column name.
        /// </summary>
        /// <param name="sortColumnName">The name of the column to be sorted.</param>
        private void SortDataGrid(string sortColumnName)
        {
            // Sorts ascending unless this column is already sorted ascending, in which case it
            // sorts descending, so repeated picks of the same sort item alternate the direction.
            // The name must match a column built by ChangeMode.
            ListSortDirection direction = ListSortDirection.Ascending;

            if (mainDataGrid.SortedColumn == mainDataGrid.Columns[sortColumnName]
                && mainDataGrid.SortOrder == SortOrder.Ascending)
            {
                direction = ListSortDirection.Descending;
            }

            mainDataGrid.Sort(this.mainDataGrid.Columns[sortColumnName], direction);
        }

        private void UpdateFilterContextMenu()
        {
            // Checks the menu item matching the error button's display style and unchecks the
            // others. The five buttons share one style, so one button is enough. Any other style
            // leaves the check marks as they were.
            switch (this.evtLogErrBtn.DisplayStyle)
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

        #endregion

        private void autoSizeColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptimizeColumnWidths(DataGridViewAutoSizeColumnMode.AllCells);
        }

        private void logDataSeparator_MoveRect(object sender, ComponentFactory.Krypton.Toolkit.SplitterMoveRectMenuArgs e)
        {
            // Enlarges the area the separator can be dragged in, making it 50 pixels wider on each
            // side and much taller. For example, a rect 5 high at Y 300, with a grid 300 high and
            // a lower panel 500 high, becomes Y 300 − 300 + 32 = 32 and 5 + 500 − 64 = 441 high.
            e.MoveRect = new Rectangle(e.MoveRect.X - 50, e.MoveRect.Y - this.mainDataGrid.Height + 32, e.MoveRect.Width + 100, e.MoveRect.Height + this.kryptonSplitContainer1.Panel2.Height - 64);
        }

        private void logDataSeparator_Moved(object sender, SplitterEventArgs e)
        {
            // Treats e.Y as the distance moved and clamps it so the grid keeps at least 32 pixels
            // and the details group stays inside the panel. It then moves the separator, shifts
            // and shrinks the details group by the same amount, and records the new height. For
            // example, with a grid 200 high and e.Y of −190, 200 − 190 = 10 is not above 32, so
            // yPos becomes 32 − 200 = −168. Nothing happens while the lower panel is under 100
            // pixels.
            if (this.kryptonSplitContainer1.Panel2.Height >= 100)
            {
                int yPos = e.Y;
                if (this.mainDataGrid.Height + e.Y > 32)
                {
                    yPos = e.Y;
                }
                else
                {
                    yPos = 32 - this.mainDataGrid.Height;
                }

                // Prevent entrie control from being vertically displaced offscreen.
                if (this.mainDataGrid.Height + yPos + 32 > this.kryptonSplitContainer1.Panel2.Height)
                {
                    yPos = this.kryptonSplitContainer1.Panel2.Height - this.mainDataGrid.Height - 32;
                }
                this.logDataSeparator.Location = new System.Drawing.Point(this.logDataSeparator.Location.X, yPos);
                this.eventGrp.Location = new System.Drawing.Point(this.eventGrp.Location.X, this.eventGrp.Location.Y + yPos - this.logDataSeparator.Height);
                this.eventGrp.Height = this.eventGrp.Height - yPos;
                this.detailHeight = this.eventGrp.Height;
            }
        }

        void currentLog_EntryWritten(object sender, EntryWrittenEventArgs e)
        {
            // Mono raises this on its watcher thread and ignores SynchronizingObject.
            if (InvokeRequired)
            {
                // Re-posts itself with the same arguments to the UI thread and returns, so the
                // code below runs only on the UI thread.
                BeginInvoke(new EntryWrittenEventHandler(currentLog_EntryWritten), sender, e);
                return;
            }

            // Appends a newly written entry only when its log's key is in selectedLogNames, that
            // is, only when that log's entries are in the current list. The entry is wrapped as
            // EventLogEntryEx in database mode and added raw in regular mode, through
            // dataBindingSource into the list it is bound to. Entries of other logs are ignored.
            if (sender.GetType() == typeof(EventLog))
            {
                EventLog currentLog = (EventLog)sender;
                string logName;

                if (selectedLogNames != null && selectedLogNames.Count > 0)
                {
                    logName = currentLog.MachineName + currentLog.Log;

                    if (selectedLogNames.Contains(logName))
                    {
                        if (databaseModeValue)
                        {
                            dataBindingSource.Add(new EventLogEntryEx(e.Entry, currentLog.Log, currentLog.LogDisplayName, currentLog.MachineName));
                        }
                        else
                        {
                            dataBindingSource.Add(e.Entry);
                        }
                        // The list raises no ListChanged, so the grid is told of the new row.
                        dataBindingSource.ResetBindings(false);
                        UpdateStatusLabel();
                    }
                }
            }
        }

        private void kryptonSeparator1_Click(object sender, EventArgs e)
        {
            // The vertical separator beside the data panel acts as a toggle for the navigation
            // pane.
            this.ToggleTaskPaneVisibility();
        }

        private void evtLogTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // The flag makes the nested AfterCheck calls, raised when other nodes are unchecked
            // below, return at once. Only the outer call, for the node the user clicked, does the
            // work.
            if (!updateCheckedState)
            {
                updateCheckedState = true;

                // checkedLogs is emptied on each check change. In database mode it stays empty
                // here, and LoadData rebuilds it from the tree.
                if (this.checkedLogs == null)
                {
                    this.checkedLogs = new List<EventLog>();
                }
                else
                {
                    this.checkedLogs.Clear();
                }

                if (!databaseModeValue)
                {
                    // Only one regular mode event log can be checked
                    foreach (TreeNode node in evtLogTreeView.Nodes)
                    {
                        // Unchecks each other node, so regular mode shows one log at a time and
                        // checkedLogs then holds this log or nothing.
                        if (node != e.Node)
                        {
                            node.Checked = false;
                        }
                    }

                    if (e.Node.Checked)
                    {
                        this.checkedLogs.Add((EventLog)e.Node.Tag);
                    }
                    else
                    {
                        // Unchecking the only log disables the data pane until another load
                        // completes.
                        this.kryptonSplitContainer1.Enabled = false;
                    }
                }

                // The guard is released before loading, since LoadData does not change check
                // states.
                updateCheckedState = false;

                if (!databaseModeValue)
                {
                    // Checking a log starts a background load. Unchecking rebuilds an empty list
                    // synchronously, because checkedLogs is now empty, and binds it. Database mode
                    // does nothing more here, and the check change takes effect on the next
                    // LoadData.
                    if (e.Node.Checked)
                    {
                        LoadData(false);
                    }
                    else
                    {
                        UpdateEventLogEntries();
                        dataBindingSource.DataSource = regularItemList;
                    }
                }
            }
        }

        private void evtLogTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Fills the properties pane from the selected log while logPropertiesLoaded is false,
            // so the size, retention and overflow handlers raised by these assignments do not
            // write back to the log.
            if (evtLogTreeView.SelectedNode.Tag.GetType() == typeof(EventLog))
            {
                logPropertiesLoaded = false;

                selectedLogValue = (EventLog)evtLogTreeView.SelectedNode.Tag;
                // The size control accepts 64 to 4194304 KB in steps of 64.
                // Mono's local log store has no size and reports long.MaxValue.
                evtLogSizeNumericUpDown.Value = Math.Min(Convert.ToDecimal(selectedLogValue.MaximumKilobytes), evtLogSizeNumericUpDown.Maximum);

                // A log reporting zero or fewer retention days leaves the up-down at its previous
                // value. Larger values are capped at the up-down's maximum of 365.
                if (selectedLogValue.MinimumRetentionDays > 0)
                {
                    evtLogRetentionNumericUpDown.Value = Math.Min(Convert.ToDecimal(selectedLogValue.MinimumRetentionDays), evtLogRetentionNumericUpDown.Maximum);
                }

                evtLogPropertiesTitleTxt.Text = selectedLogValue.LogDisplayName + " Log";

                // A known overflow action checks exactly one radio. Any other value leaves the
                // radios unchanged.
                switch (selectedLogValue.OverflowAction)
                {
                    case OverflowAction.DoNotOverwrite:
                        evtLogOverwriteNever.Checked = true;
                        break;
                    case OverflowAction.OverwriteAsNeeded:
                        evtLogOverwriteAsNeeded.Checked = true;
                        break;
                    case OverflowAction.OverwriteOlder:
                        evtLogOverwriteOlderThan.Checked = true;
                        break;
                }

                logPropertiesLoaded = true;
            }
        }

        private void evtLogTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right-click selects the clicked node before the log context menu opens, so export
            // and clear act on that log through selectedLogValue.
            if (e.Button == MouseButtons.Right)
            {
                evtLogTreeView.SelectedNode = e.Node;
            }
        }

        private void evtLogSizeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Writes the new maximum size in kilobytes to the selected log, but only after
            // evtLogTreeView_AfterSelect has finished filling the controls.
            if (logPropertiesLoaded)
            {
                selectedLogValue.MaximumKilobytes = Convert.ToInt64(evtLogSizeNumericUpDown.Value);
            }
        }

        private void evtLogOverwrite_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by the three overflow radios. A switch raises this for the radio losing its
            // check as well as for the one gaining it. Each call reads whichever radio is checked
            // at that moment, and evtLogRetentionMethodChange changes the policy only when it
            // differs, so the repeated call does not reapply it.
            if (logPropertiesLoaded)
            {
                if (evtLogOverwriteAsNeeded.Checked)
                {
                    evtLogRetentionMethodChange(OverflowAction.OverwriteAsNeeded);
                }
                else if (evtLogOverwriteNever.Checked)
                {
                    evtLogRetentionMethodChange(OverflowAction.DoNotOverwrite);
                }
                else if (evtLogOverwriteOlderThan.Checked)
                {
                    evtLogRetentionMethodChange(OverflowAction.OverwriteOlder);
                }
            }
        }

        private void evtLogRetentionNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Reapplies the log's current overflow action. evtLogRetentionMethodChange writes only
            // when that action is OverwriteOlder and the days differ.
            if (logPropertiesLoaded)
            {
                // Number is only applicable to specific overflow actions 
                // (resetting if no differences in the values)
                evtLogRetentionMethodChange(selectedLogValue.OverflowAction);
            }
        }

        /// <summary>
        /// Needs a selected log, which logPropertiesLoaded implies. ConfirmClear comes from the
        /// saved choices. A remembered response from either dialog button turns it off and is
        /// saved with them. Only the OK button clears the log.
        /// </summary>
        private void evtLogClearBtn_Click(object sender, EventArgs e)
        {
            // Shared by the properties pane's clear button and the log context menu's clear item.
            // With confirmation on, each click creates a new dialog with fresh OK and Cancel
            // handlers, and the clearing itself happens in ClearLogOkButton_Click.
            if (logPropertiesLoaded)
            {
                if (ConfirmClear)
                {
                    string message = string.Format("{0}  {1}  {2}", SystemNucleusResource.confirmEvtLogClear, SystemNucleusResource.confirmCannotUndo, SystemNucleusResource.confirmContinueMsg);

                    cmdDialog = CommandDialog.Create(message, SystemNucleusResource.confirmActionTitle, CommandDialogButtons.OkCancel, CommandDialogIcon.Question, true, this, true);
                    cmdDialog.UseRememberResponseMessage = true;
                    cmdDialog.CancelButton.Click += new EventHandler(ClearLogCancelButton_Click);
                    cmdDialog.OkButton.Click += new EventHandler(ClearLogOkButton_Click);
                    cmdDialog.ShowOptimized();
                }
                else
                {
                    selectedLogValue.Clear();
                }
            }
        }

        private void ClearLogCancelButton_Click(object sender, EventArgs e)
        {
            // The IsDisposed check ignores clicks that arrive after the dialog is gone. A
            // remembered response turns off confirmation for later clears, and the log is left as
            // it is.
            if (cmdDialog != null && !cmdDialog.IsDisposed)
            {
                if (cmdDialog.RememberResponse)
                {
                    ConfirmClear = false;
                }

                cmdDialog.Close();
            }
        }

        private void ClearLogOkButton_Click(object sender, EventArgs e)
        {
            // The dialog is closed before Clear runs, so it is gone while the log is being
            // cleared.
            if (cmdDialog != null && !cmdDialog.IsDisposed)
            {
                if (cmdDialog.RememberResponse)
                {
                    ConfirmClear = false;
                }

                cmdDialog.Close();

                selectedLogValue.Clear();
            }
        }

        private void evtLogErrBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking uses XOR to remove the bit, which relies on the bit being set while the
            // button was checked; the mask and the buttons start in step with all five set. For
            // example, unchecking Error with the full mask 31 gives 1 ^ 31 = 30. Passing true
            // makes UpdateEventLogFilter reset dataBindingSource so the grid redraws.
            if (evtLogErrBtn.Checked)
            {
                EventLogEntryFilter |= EventLogEntryType.Error;
            }
            else
            {
                EventLogEntryFilter = EventLogEntryType.Error ^ EventLogEntryFilter;
            }

            UpdateEventLogFilter(true);
        }

        private void evtLogWarnBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for Warning: unchecking from 31 gives 2 ^ 31 = 29.
            if (evtLogWarnBtn.Checked)
            {
                EventLogEntryFilter |= EventLogEntryType.Warning;
            }
            else
            {
                EventLogEntryFilter = EventLogEntryType.Warning ^ EventLogEntryFilter;
            }

            UpdateEventLogFilter(true);
        }

        private void evtLogInfoBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for Information, bit 4.
            if (evtLogInfoBtn.Checked)
            {
                EventLogEntryFilter |= EventLogEntryType.Information;
            }
            else
            {
                EventLogEntryFilter = EventLogEntryType.Information ^ EventLogEntryFilter;
            }

            UpdateEventLogFilter(true);
        }

        private void evtLogSuccessBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for SuccessAudit, bit 8. The designer wires this button, like the
            // failure button, to CheckStateChanged.
            if (evtLogSuccessBtn.Checked)
            {
                EventLogEntryFilter |= EventLogEntryType.SuccessAudit;
            }
            else
            {
                EventLogEntryFilter = EventLogEntryType.SuccessAudit ^ EventLogEntryFilter;
            }

            UpdateEventLogFilter(true);
        }

        private void evtLogFailBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for FailureAudit, bit 16.
            if (evtLogFailBtn.Checked)
            {
                EventLogEntryFilter |= EventLogEntryType.FailureAudit;
            }
            else
            {
                EventLogEntryFilter = EventLogEntryType.FailureAudit ^ EventLogEntryFilter;
            }

            UpdateEventLogFilter(true);
        }

        private void evtIdLink_LinkClicked(object sender, EventArgs e)
        {
            // Shared by the three link labels. Only a tag that is exactly a WebInfoLink is opened;
            // other tags are ignored.
            if (sender.GetType() == typeof(ComponentFactory.Krypton.Toolkit.KryptonLinkLabel))
            {
                object tag = ((ComponentFactory.Krypton.Toolkit.KryptonLinkLabel)sender).Tag;

                if (tag != null && tag.GetType() == typeof(WebInfoLink))
                {
                    OpenLink((WebInfoLink)tag);
                }
            }
        }

        private void detailsCollapseBtn_Click(object sender, EventArgs e)
        {
            // While the details group is collapsed, it sizes itself and its panel has no minimum.
            // When expanded, it stops auto-sizing and its panel keeps at least 120 pixels.
            if (eventGrp.Collapsed)
            {
                eventGrp.AutoSize = true;
                eventGrp.Panel.MinimumSize = new System.Drawing.Size(0, 0);
            }
            else
            {
                eventGrp.AutoSize = false;
                eventGrp.Panel.MinimumSize = new System.Drawing.Size(0, 120);
            }
        }

        private void dataView_Load(object sender, EventArgs e)
        {
            // The row height from settings is applied on load and again in dataView_Shown.
            RowHeight = Settings.Default.rowHeight;
        }

        private void dataView_Shown(object sender, EventArgs e)
        {
            // The setup order matters. The shared lists must exist before PopulateEventLogList and
            // any load, the columns must exist before LoadSettings applies column settings, and
            // DataShown is set last so column events during setup do not mark unsaved changes.
            this.uncheckedLogs = new List<EventLog>();
            this.checkedLogs = new List<EventLog>();

            this.selectedLogNames = new List<string>();
            this.displayEntriesList = new List<EventLogEntryEx>();
            this.regularEntriesList = new List<EventLogEntry>();
            
            // Newest entries come first by default, with TimeGenerated sorted descending.
            DataSortDirection = ListSortDirection.Descending;
            DefaultSortPropertyName = "TimeGenerated";

            // Registers the toolbar and grid in the base-class properties MainToolStrip and Grid.
            // mainDataGrid_KeyPress later reads the grid through Grid.
            MainToolStrip = evtLogBindingNavigator;
            Grid = mainDataGrid;
            Grid.ContextMenuStrip = this.gridContextMenu;
            RowHeight = Settings.Default.rowHeight;

            ChangeMode(false, true);
            LoadSettings();

            // The data pane stays disabled until the first load completes.
            this.kryptonSplitContainer1.Enabled = false;
            PopulateEventLogList();

            DataShown = true;
        }
		
        private void dataView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops EntryWritten events on each log in the tree before the form closes.
            foreach (TreeNode node in evtLogTreeView.Nodes)
            {
                ((EventLog)node.Tag).EnableRaisingEvents = false;
            }

            // Skipped when the main form is itself closing. Otherwise the confirmation settings
            // are saved, and the view settings are saved only if something changed.
            if (!MainForm.IsClosing)
            {
                MainForm.SaveConfirmationSettings(DataCategory.EventLogs);

                if (UnsavedChanges)
                {
                    SaveSettings();
                }	
            }
        }

        private void mainDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored while a load is replacing the lists, since DataLoaded is false then.
            if (DataLoaded)
            {
                if (databaseModeValue)
                {
                    UpdateSelectedEventEx();
                    UpdateDetails(selectedEventExValue);
                }
                else
                {
                    UpdateSelectedEvent();
                    UpdateDetails(selectedEventValue);
                }
            }
        }

        private void mainDataGrid_ColumnSettingChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Wired to the display index, width, add and remove events. Changes count only once
            // the view has been shown.
            if (DataShown)
            {
                UnsavedChanges = true;
            }
        }

        /// <summary>
        /// Having this handler attached stops the grid from showing its default error dialog for
        /// cell data errors.
        /// </summary>
        private void mainDataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void mainDataGrid_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            // Only visibility changes count as unsaved; other state changes, such as selection, do
            // not.
            if (DataShown && e.StateChanged == DataGridViewElementStates.Visible)
            {
                UnsavedChanges = true;
            }
        }

        private void mainDataGrid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Applies the main form's right-click setting to data rows; header clicks, row −1, are
            // ignored. With AddToSelection the row joins the selection, and with
            // ClearSelectionAndSelect it becomes the only selected row.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {
                switch (MainForm.RightClick)
                {
                    case RightClickAction.Nothing:
                        break;
                    case RightClickAction.AddToSelection:
                        mainDataGrid.Rows[e.RowIndex].Selected = true;
                        break;
                    case RightClickAction.ClearSelectionAndSelect:
                        mainDataGrid.ClearSelection();
                        mainDataGrid.Rows[e.RowIndex].Selected = true;
                        break;
                }
            }
        }

        private void mainDataGrid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Supplies the icon for the image column from the row's typeCol value; other columns
            // come from binding. The column names looked up are the ones ChangeMode gives in
            // regular mode.
            DataGridViewRow dataRow = this.mainDataGrid.Rows[e.RowIndex];

            if (e.ColumnIndex == dataRow.Cells["evtTypeImgCol"].ColumnIndex)
            {
                try
                {
                    // Unboxing a null type value throws NullReferenceException, which is swallowed
                    // and leaves the cell empty. A type not listed below also leaves it empty.
                    EventLogEntryType type = (EventLogEntryType)dataRow.Cells["typeCol"].Value;

                    switch (type)
                    {
                        case EventLogEntryType.Information:
                            e.Value = Resources.information;
                            break;
                        case EventLogEntryType.Warning:
                            e.Value = Resources.warning;
                            break;
                        case EventLogEntryType.Error:
                            e.Value = Resources.cross_circle;
                            break;
                        case EventLogEntryType.SuccessAudit:
                            e.Value = Resources.key16;
                            break;
                        case EventLogEntryType.FailureAudit:
                            e.Value = Resources._lock;
                            break;
                    }
                }
                catch (NullReferenceException)
                {
                }
            }
        }

        private void evtLogDataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void evtLogDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dataBindingSource.Sort = mainDataGrid.Columns[e.ColumnIndex].DataPropertyName;
        }

        private void refreshContextMenuItem_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

        private void menuCommands_Execute(object sender, EventArgs e)
        {
            // Runs the command number stored as text in the menu item's Tag; the designer gives
            // refresh 8, details 5 and select columns 6. The task pane item also has Tag 7, but
            // its toggling is done by showHideTaskPaneToolStripMenuItem_CheckedChanged.
            if (sender.GetType() == typeof(ToolStripMenuItem))
            {
                if (((ToolStripMenuItem)sender).Tag != null)
                {
                    short command = Convert.ToInt16(((ToolStripMenuItem)sender).Tag.ToString());

                    switch (command)
                    {
                        // Save
                        case 1:
                            break;
                        // Save as
                        case 2:
                            break;
                        // Save dialog
                        case 3:
                            break;
                        // Delete
                        case 4:
                            break;
                        // Show details
                        case 5:
                            MainForm.ShowDetails();
                            break;
                        // Select columns
                        case 6:
                            MainForm.SelectColumns(ViewType);
                            break;
                        // Refresh
                        case 8:
                            RefreshData();
                            break;
                        // Task Pane
                        case 7:
                            break;
                    }
                }
            }
        }

        private void Copy_Click(object sender, EventArgs e)
        {
            // Copies all detail rows, hidden ones included, with label then value on one line per
            // row, for example "Source: App". Null cells add nothing.
            string data = "";

            foreach (DataGridViewRow row in this.detailDataGrid.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    if (cell.Value != null)
                    {
                        data += cell.Value.ToString();
                    }
                }

                data += Environment.NewLine;
            }

            Clipboard.SetData(DataFormats.StringFormat, data);
        }

        private void showHidePropertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            evtLogPropertyGrp.Collapsed = !evtLogPropertyGrp.Collapsed;

            if (evtLogPropertyGrp.Collapsed)
            {
                logPropertiesShowHideBtn.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowDown;
            }
            else
            {
                logPropertiesShowHideBtn.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
            }
        }

        private void copySelectedRowsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies only the cells the user selected in the details grid.
            CopyRows(this.detailDataGrid.SelectedCells);
        }

        private void showHideEventDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Collapses the details group and unchecks the grid menu's matching item. That item's
            // CheckedChanged handler then applies the same collapse and sizing.
            eventGrp.Collapsed = true;
            showHideEventDataToolStripMenuItem1.Checked = false;
        }

        private void eventTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each sort item sorts by a ChangeMode column name. Picking the same item again flips
            // the direction through SortDataGrid.
            SortDataGrid("typeCol");
        }

        private void eventIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SortDataGrid("evtIdCol");
        }

        private void sourceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SortDataGrid("sourceCol");
        }

        private void categoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SortDataGrid("catCol");
        }

        private void instanceIDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SortDataGrid("instanceIdCol");
        }

        private void machineNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SortDataGrid("machineCol");
        }

        private void userNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SortDataGrid("userCol");
        }

        private void dateTimeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SortDataGrid("generatedCol");
        }

        private void showHideFilterBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void showToolbarContextMenuItem_Click(object sender, EventArgs e)
        {
            // Hides the toolbar; the change is recorded only after settings have loaded.
            // Unchecking the filter-bar item afterwards finds the panel already collapsed, so its
            // handler does nothing more.
            kryptonSplitContainer1.Panel1Collapsed = true;

            if (SettingsLoaded)
            {
                ShowMainToolStrip = false;
                showHideFilterBarToolStripMenuItem.Checked = false;
                UnsavedChanges = true;
            }
        }

        private void toolbarDisplayToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to Click on the three display-style items. The Tag text is the
            // ToolStripItemDisplayStyle number: "1" is Text, "2" is Image and "3" is ImageAndText.
            // Clicking the item that is already checked does nothing, and nothing happens while
            // DataLoaded is false.
            if (DataLoaded && sender.GetType() == typeof(ToolStripMenuItem) && !((ToolStripMenuItem)sender).Checked)
            {
                ToolStripItemDisplayStyle style = (ToolStripItemDisplayStyle)Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
                evtLogErrBtn.DisplayStyle = style;
                evtLogFailBtn.DisplayStyle = style;
                evtLogInfoBtn.DisplayStyle = style;
                evtLogSuccessBtn.DisplayStyle = style;
                evtLogWarnBtn.DisplayStyle = style;
                UnsavedChanges = true;
                UpdateFilterContextMenu();
            }
        }

        private void saveDisplayedEntryDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves a report of the view's entries only when the grid has rows. The
            // selected-entries item passes true to the same call and needs a selected row.
            if (mainDataGrid.RowCount > 0)
            {
                this.MainForm.SaveReport(new DataCategory[] { DataCategory.EventLogView }, "EventLog");
            }
        }

        private void saveToolStripSplitButton_ButtonClick(object sender, EventArgs e)
        {
            // The split button's main part opens its own drop-down, so both save choices are
            // reached the same way.
            saveToolStripSplitButton.ShowDropDown();
        }

        private void saveSelectedEntriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mainDataGrid.SelectedRows.Count > 0)
            {
                this.MainForm.SaveReport(new DataCategory[] { DataCategory.EventLogView }, "EventLog", true);
            }
        }

        private void exportEventLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Needs a selected log, which the tree's right-click handling provides. The file name
            // defaults to the log's name, and the folder to the last save path or else the
            // personal folder. FilterIndex is 1-based, so 1 selects the native format and 2
            // selects CSV. The index and file name are passed to the backup worker as a pair.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.FileName = this.selectedLogValue.Log;

            if (!string.IsNullOrEmpty(this.lastSavePath))
            {
                sfd.InitialDirectory = this.lastSavePath;
            }
            else
            {
                sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            sfd.DefaultExt = ".evt";
            sfd.Filter = "Native Format (*.evt;*.evtx)|*.evt;*.evtx|Comma-Separated (*.csv)|*.csv";
            sfd.AddExtension = true;
            sfd.CheckPathExists = true;
            sfd.AutoUpgradeEnabled = true;
            sfd.OverwritePrompt = true;
            sfd.Title = SystemNucleusResource.fileEvtLogTitle;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                InitializeBackupWorker();
                backupWorker.RunWorkerAsync(new KeyValuePair<int, string>(sfd.FilterIndex, sfd.FileName));
            }

            // The dialog is disposed whether or not the user confirmed, since the worker only
            // needs the index and name already passed to it.
            sfd.Dispose();
        }

        private void eventGrp_CollapsedChanged(object sender, EventArgs e)
        {
            // Keeps the collapse button's arrow in step with the details group and, after settings
            // have loaded, records the state for saving.
            if (eventGrp.Collapsed)
            {
                detailsCollapseBtn.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowDown;
            }
            else
            {
                detailsCollapseBtn.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
            }

            if (SettingsLoaded)
            {
                detailsCollapsed = eventGrp.Collapsed;
                UnsavedChanges = true;
            }
        }

        private void evtLogPropertyGrp_CollapsedChanged(object sender, EventArgs e)
        {
            // After settings have loaded, records the properties group's state and syncs the log
            // menu's check mark.
            if (SettingsLoaded)
            {
                logPropertiesCollapsed = evtLogPropertyGrp.Collapsed;
                showHidePropertiesToolStripMenuItem.Checked = !logPropertiesCollapsed;
                UnsavedChanges = true;
            }
        }

        private void InitializeBackupWorker()
        {
            // Creates the worker if none exists and attaches the DoWork and completion handlers.
            // _backupWorker_RunWorkerCompleted sets backupWorker to null, so each export normally
            // gets a new worker with one set of handlers.
            if (backupWorker == null)
            {
                backupWorker = new BackgroundWorker();
            }

            backupWorker.DoWork += new DoWorkEventHandler(_backupWorker_DoWork);
            backupWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_backupWorker_RunWorkerCompleted);
        }

        void _backupWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. It queues a start message, performs the export and queues
            // a completion message. Any exception becomes an error message instead, so the worker
            // itself completes without an error. The messages are written to the main form's log
            // in _backupWorker_RunWorkerCompleted.
            if (this.logEntryQueue == null)
            {
                this.logEntryQueue = new List<SystemNucleusLogEntry>();
            }
            else
            {
                this.logEntryQueue.Clear();
            }

            try
            {
                KeyValuePair<int, string> saveData = (KeyValuePair<int, string>)e.Argument;
                this.logEntryQueue.Add(new SystemNucleusLogEntry(DateTime.Now, LogEntryCategory.EventLog, LogEntryType.Information, string.Format(SystemNucleusResource.logEvtLogBackupStartFmt, this.selectedLogValue.LogDisplayName, saveData.Value), SystemNucleusResource.fileEvtLogTitle));

                // Key 2 is the CSV filter. Any other index makes a native backup through
                // EventLogEx for the same log and machine, which is disposed once the file is
                // written.
                if (saveData.Key == 2)
                {
                    // CreateNew writes the file afresh; the save dialog has asked before replacing
                    // an existing one.
                    ExportData.EventLogToCsv(this.selectedLogValue, true, saveData.Value, System.IO.FileMode.CreateNew);
                }
                else
                {
                    EventLogEx eventlog = new EventLogEx(this.selectedLogValue.Log, this.selectedLogValue.MachineName);
                    eventlog.BackupEventLogFile(saveData.Value, null, null, null);
                    eventlog.Dispose();
                }

                this.logEntryQueue.Add(new SystemNucleusLogEntry(DateTime.Now, LogEntryCategory.EventLog, LogEntryType.Information, string.Format(SystemNucleusResource.logEvtLogBackupCompleteFmt, this.selectedLogValue.LogDisplayName, saveData.Value), SystemNucleusResource.fileEvtLogTitle));
            }
            catch (Exception exception)
            {   
                this.logEntryQueue.Add(new SystemNucleusLogEntry(DateTime.Now, LogEntryCategory.EventLog, LogEntryType.Error, string.Format(SystemNucleusResource.errEvtLogBackupFmt, this.selectedLogValue.LogDisplayName, exception.Message), SystemNucleusResource.fileEvtLogTitle));
            }
        }

        void _backupWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On the UI thread, writes the queued messages to the main form's log and empties the
            // queue.
            if (this.logEntryQueue != null && this.logEntryQueue.Count > 0)
            {
                this.MainForm.WriteLogEntries(this.logEntryQueue);
                this.logEntryQueue.Clear();
            }

            // Dropping the worker lets InitializeBackupWorker create a new one for the next
            // export.
            backupWorker = null;
        }

        private void eventGrp_SizeChanged(object sender, EventArgs e)
        {
            // Records the details height only while the group is expanded, settings have loaded
            // and the main form is not minimized, so collapsing or minimizing does not overwrite
            // the saved height.
            if (SettingsLoaded && !eventGrp.Collapsed && MainForm.WindowState != FormWindowState.Minimized)
            {
                detailHeight = eventGrp.Height;
                UnsavedChanges = true;
            }
        }

        private void mainDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a data row opens the main form's details; the header row has index
            // −1 and is excluded.
            if (e.RowIndex >= 0 && e.RowIndex != mainDataGrid.Columns[e.ColumnIndex].HeaderCell.RowIndex)
            {
                MainForm.ShowDetails();
            }
        }

        private void mainDataGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Jumps to the first row whose value in the sorted column starts with the typed letter
            // or digit, ignoring case. Without a sorted column it uses typeCol, or column 0 if
            // typeCol does not exist. The search starts at the top each time, so pressing W again
            // lands on the same row; for example, when sorted by source, W selects the first row
            // whose source begins with W.
            if (char.IsLetterOrDigit(e.KeyChar))
            {
                DataGridViewColumn defaultColumn = this.Grid.Columns["typeCol"];
                int columnIndex = defaultColumn != null ? defaultColumn.Index : 0;

                if (this.Grid.SortedColumn != null)
                {
                    columnIndex = this.Grid.SortedColumn.Index;
                }

                foreach (DataGridViewRow row in base.Grid.Rows)
                {
                    if (row.Cells[columnIndex].Value != null && row.Cells[columnIndex].Value.ToString().ToUpperInvariant().StartsWith(e.KeyChar.ToString().ToUpperInvariant()))
                    {
                        base.Grid.FirstDisplayedScrollingRowIndex = row.Index;
                        this.Grid.ClearSelection();
                        this.Grid.Rows[row.Index].Selected = true;

                        return;
                    }
                }
            }
        }

        private void showHideFilterBarToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when the panel's state disagrees with the check mark, so setting the check
            // to match the current state does nothing. After settings have loaded, it also records
            // the choice.
            if (kryptonSplitContainer1.Panel1Collapsed == showHideFilterBarToolStripMenuItem.Checked)
            {
                kryptonSplitContainer1.Panel1Collapsed = !showHideFilterBarToolStripMenuItem.Checked;

                if (SettingsLoaded)
                {
                    ShowMainToolStrip = showHideFilterBarToolStripMenuItem.Checked;
                    UnsavedChanges = true;
                }
            }
        }

        private void showHideEventDataToolStripMenuItem1_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the details group's collapse state from the check mark and updates the arrow,
            // then runs detailsCollapseBtn_Click to apply the matching auto-size and minimum
            // height.
            eventGrp.Collapsed = !showHideEventDataToolStripMenuItem1.Checked;
            
            if (eventGrp.Collapsed)
            {
                detailsCollapseBtn.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowDown;
            }
            else
            {
                detailsCollapseBtn.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
            }

            detailsCollapseBtn_Click(detailsCollapseBtn, new EventArgs());
        }

        private void showHideTaskPaneToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the navigation pane to match the check mark and records the state in
            // navigationCollapsed for SaveSettings.
            mainSplitContainer.Panel1Collapsed = !showHideTaskPaneToolStripMenuItem.Checked;
            navigationCollapsed = mainSplitContainer.Panel1Collapsed;
        }

        private void showHidePropertiesToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Collapses or expands the properties group to match the check mark and sets its
            // arrow. evtLogPropertyGrp_CollapsedChanged then records the state.
            evtLogPropertyGrp.Collapsed = !showHidePropertiesToolStripMenuItem.Checked;

            if (evtLogPropertyGrp.Collapsed)
            {
                logPropertiesShowHideBtn.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowDown;
            }
            else
            {
                logPropertiesShowHideBtn.Type = ComponentFactory.Krypton.Toolkit.PaletteButtonSpecStyle.ArrowUp;
            }
        }

        private void detailDataGrid_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void mainDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicking the sorted column's header flips the direction. Another column becomes the
            // sort column and keeps the current direction, and a column with no property name,
            // such as the icon column, falls back to the default. For example, with TimeGenerated
            // descending, clicking Source sorts by Source descending, and clicking it again sorts
            // ascending.
            string propertyName = mainDataGrid.Columns[e.ColumnIndex].DataPropertyName;

            if (DataSortPropertyName == propertyName)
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
            else if (!string.IsNullOrEmpty(propertyName))
            {
                DataSortPropertyName = propertyName;
            }
            else
            {
                DataSortPropertyName = this.DefaultSortPropertyName;
            }

            // The scroll position is kept across the re-sort and restored afterwards, together
            // with the selection and details.
            SaveCurrentViewState(false);

            // regularItemList is sorted when it exists, otherwise dataItemList. The binding source
            // is then reset so the grid shows the new order.
            if (this.regularItemList != null)
            {
                this.regularItemList.ApplySort(DataSortPropertyName, DataSortDirection);
            }
            else if (this.dataItemList != null)
            {
                this.dataItemList.ApplySort(DataSortPropertyName, DataSortDirection);
            }
            
            this.dataBindingSource.ResetBindings(false);
            ApplySortToGrid();

            RestoreViewState();
        }
    }
}
