/*
 * Lists the startup entries of one machine in a virtual-mode grid and lets the user filter, sort,
 * enable, disable and delete them. LoadData runs a BackgroundWorker. Its DoWork gathers the
 * entries plus shortcut files parked in a per-machine disabled folder. Its completion handler
 * applies the quick filter and the scope, type and status filters, then sorts, binds and reselects
 * rows by name. The three filters are lists of active values that IncludeInFilter joins with two
 * And/Or operators. Enable, disable and delete either prompt through a CommandDialog and continue
 * in its button handlers, or act at once, and each ends by reloading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Drarorix.Configuration;
using Drarorix.Configuration.Software;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Resource;
using Drarorix.Toolkit;
using Drarorix.Toolkit.Visual;
using Drarorix.SystemNucleus.Properties;

namespace Drarorix.SystemNucleus
{
    /// <summary>
    /// Defines the UI to display the current system startup entries.
    /// </summary>
    public partial class StartupView : SystemNucleusViewBase
    {
        #region Private Fields
        /// <summary>
        /// Names of the rows selected before a reload. RestoreViewState reselects every row whose
        /// Name is in this list, so two entries sharing a name are both reselected.
        /// </summary>
        private List<string> _selectedItemNames;
        /// <summary>
        /// Replaced by each load in loadWorker_DoWork. Its DataSource is the full entry list and
        /// its Count is what remains after ApplyAdvancedFilter; UpdateStatusLabel reports them as
        /// Total and Shown.
        /// </summary>
        private BindingListView3<StartupItem> dataItemList;
        /// <summary>
        /// Entries behind the selected rows. The first one feeds the detail fields in
        /// UpdateSelectedItem and the browse and go-to menu actions. RestoreViewState creates the
        /// list before DataLoaded is set on a successful load.
        /// </summary>
        private List<StartupItem> _selectedItems;
        /// <summary>
        /// Entries waiting to be enabled or disabled between the confirmation prompt and
        /// ContinueStateChange; emptied by CleanupStateChange.
        /// </summary>
        private List<StartupItem> _changeItems;
        /// <summary>
        /// Icons keyed by executable path, filled lazily in mainDataGrid_CellValueNeeded. A null
        /// extraction result is stored too, so that file is not read again.
        /// </summary>
        private Dictionary<string, Icon> _iconCache = new Dictionary<string, Icon>();
        private bool _filtersLoaded;
        /// <summary>
        /// Index of the quick filter choice. It is saved as the fourth field of the startupSet
        /// setting and reapplied to quickFilterBox when a load completes.
        /// </summary>
        private int _filterIndex;
        /// <summary>
        /// Counted over the unfiltered list in loadWorker_DoWork, so these totals do not change
        /// when filters hide rows.
        /// </summary>
        private int _enabledCount;
        private int _disabledCount;
        private ProgressPanel progress;
        private BackgroundWorker _loadWorker;
        private ToolTip _activeFilterToolTip;
        private string _activeFilterMsg;
        private int _firstCol;
        private int _firstRow;
        private CommandDialog _cmdDialog;
        /// <summary>
        /// Target state of the pending change, true meaning enable. It also decides which
        /// confirmation flag a remembered response turns off.
        /// </summary>
        private bool _lastEnableState;
        /// <summary>
        /// Confirmation text chosen for the pending change. It is reused in the log entry text and
        /// title, and cleared by CleanupStateChange.
        /// </summary>
        private string newState;
        /// <summary>
        /// Entries collected by DeleteSelectedItems and deleted by DeleteItemsConfirmed, either at
        /// once or after the prompt.
        /// </summary>
        private List<StartupItem> _delItems;
        /// <summary>
        /// Group lists: one filter menu item stands for every value in its list (see
        /// UpdateScopeFilterState and UpdateTypeFilterState). InitializeFilterLists fills them
        /// once.
        /// </summary>
        private List<SettingScope> machineFilters;
        private List<SettingScope> userFilters;
        private List<StartupItemType> configFileFilters;
        private List<StartupItemType> registryFilters;
        private List<StartupItemType> serviceFilters;
        private List<StartupItemType> driverFilters;
        /// <summary>
        /// Values IncludeInFilter tests against. The filter menu check handlers add and remove
        /// values here.
        /// </summary>
        private List<SettingScope> activeScopeFilters;
        private List<StartupItemType> activeTypeFilters;
        private List<bool> activeStatusFilters;
        private List<StartupItemType> menuHandlerFilters;
        private List<StartupItemType> shellExtFilters;
        private List<StartupItemType> ieFilters;
        /// <summary>
        /// Panel the filter strip was last docked in, passed to MainForm.ToolStripParentChanged to
        /// detect a move. LoadSettings sets it only when a stored position matches one of its
        /// MenuPosition cases.
        /// </summary>
        private Control filterStripParent;
        /// <summary>
        /// Joins the scope test with the rest, while operator2 joins type and status. See
        /// IncludeInFilter for how the two combine.
        /// </summary>
        private FilterOperator operator1 = FilterOperator.And;
        private FilterOperator operator2 = FilterOperator.And;
        #endregion

        public StartupView(taskManMain mainForm)
        {
            // Without a machine name the view targets the local machine.
            Initialize(Environment.MachineName, mainForm);
        }

        public StartupView(taskManMain mainForm, string machineName)
        {
            Initialize(machineName, mainForm);
        }

        /// <summary>
        /// Sets the view type, machine and owner before InitializeComponent builds the controls.
        /// </summary>
        private void Initialize(string machineName, taskManMain mainForm)
        {
            this.ViewType = DataCategory.Startup;
            this.MachineName = machineName;
            this.MainForm = mainForm;
            this.InitializeComponent();
        }

        #region Public Properties

        /// <summary>
        /// Set when a startup entry needs to be enabled and confirmation is required before continuing.
        /// </summary>
        public bool ConfirmEnable { get; set; }

        /// <summary>
        /// Set when a startup entry needs to be permanently deleted and confirmation is required before continuing.
        /// </summary>
        public bool ConfirmDelete { get; set; }

        /// <summary>
        /// Set when a startup entry needs to be disabled and confirmation is required before continuing.
        /// </summary>
        public bool ConfirmDisable { get; set; }

        /// <summary>
        /// Gets or sets the main form that created this form.
        /// </summary>
        public taskManMain MainForm { get; set; }
        #endregion

        #region Public Functions

        /// <summary>
        /// Starts an asynchronous reload. A call made while a load is running returns without
        /// queuing another, so that refresh is dropped.
        /// </summary>
        public override void LoadData(bool machineChange)
        {
            if (_loadWorker == null) {
                InitializeLoadWorker();
            }
            else {
                if (_loadWorker.IsBusy)
                    return;
            }
            // Selection is saved before the worker replaces dataItemList. With machineChange true
            // nothing is kept, and the first row is selected afterwards.
            this.SaveCurrentViewState(machineChange);
            this.ShowProgressPanel();
            _loadWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Creates the worker once and wires DoWork and RunWorkerCompleted; later loads reuse it.
        /// </summary>
        void InitializeLoadWorker()
        {
            _loadWorker = new BackgroundWorker();
            _loadWorker.DoWork += this.loadWorker_DoWork;
            _loadWorker.RunWorkerCompleted += loadWorker_RunWorkerCompleted;
        }

        /// <summary>
        /// Runs on the worker thread. DataLoaded stays false for the whole load, so grid selection
        /// events are ignored until the completion handler finishes.
        /// </summary>
        void loadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.DataLoaded = false;
            var items = Drarorix.Configuration.Software.StartupItem.GetStartupItems(this.MachineName);
            if (dataItemList != null) {
                // Carries the sort of the previous list into the new one. An empty sort name keeps
                // the stored value, and if that is empty too the default sort name is used.
                this.DataSortDirection = dataItemList.SortDirection;
                if (!string.IsNullOrEmpty(dataItemList.SortPropertyName)) {
                    this.DataSortPropertyName = dataItemList.SortPropertyName;
                }
            }
            if (string.IsNullOrEmpty(this.DataSortPropertyName)) {
                this.DataSortPropertyName = this.DefaultSortPropertyName;
            }
            //Get disabled shortcut files
            var disabledItemDir = new DirectoryInfo(string.Format("{0}\\System Nucleus\\Disabled\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), this.MachineName));
            // Disabled shortcuts are .lnk files under ApplicationData\System
            // Nucleus\Disabled\<machine>\<subfolder>. Each subfolder name becomes the entry's
            // User, so a file in a subfolder named Admin is listed with User Admin and type
            // Shortcut.
            if (disabledItemDir.Exists) {
                foreach (DirectoryInfo di in disabledItemDir.GetDirectories()) {
                    foreach (FileInfo fi in di.GetFiles("*.lnk")) {
                        var shortcut = new ShortcutInfo(fi.FullName);
                        var item = new StartupItem(shortcut);
                        item.User = di.Name;
                        item.ItemType = StartupItemType.Shortcut;
                        items.Add(item);
                    }
                }
            }
            // Wraps the combined list. Filtering and sorting are applied later, on the UI thread,
            // in the completion handler.
            dataItemList = new BindingListView3<StartupItem>(items);

            //Load disabled status count
            _disabledCount = 0;
            _enabledCount = 0;
            // Counts each entry of the unfiltered list; for example, 40 entries with 3 disabled
            // give Enabled 37 and Disabled 3.
            foreach (StartupItem item in dataItemList.DataSource) {
                if (item.Enabled) {
                    _enabledCount += 1;
                }
                else {
                    _disabledCount += 1;
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends.
        /// </summary>
        void loadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On failure the progress panel is removed, the error logged and the view marked
            // loaded without rebinding, so the grid keeps what it showed before.
            if (e.Error != null) {
                if (progress != null && !progress.IsDisposed) {
                    progress.Dispose();
                }
                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Startup, LogEntryType.Error, string.Format("An error occurred loading the startup entries: {0}; Source: {1}", e.Error.Message, e.Error.Source), "Load Startup Entries");
                filterToolStrip.Enabled = true;
                mainDataGrid.Enabled = true;
                this.DataLoaded = true;
                return;
            }
            // Setting the index raises quickFilterBox_SelectedIndexChanged only when it differs
            // from the current one. That handler runs here with DataLoaded still false.
            quickFilterBox.SelectedIndex = _filterIndex;
            // The list is filtered first, then sorted, then bound, so the binding source sees the
            // final list.
            this.ApplyFilters();
            dataItemList.ApplySort(this.DataSortPropertyName, this.DataSortDirection);
            dataBindingSource.DataSource = dataItemList;
            this.ApplySortToGrid();
            if (progress != null && !progress.IsDisposed) {
                progress.Dispose();
            }
            // DataLoaded is still false here, so mainDataGrid_SelectionChanged ignores the
            // selection changes made during the restore. RestoreViewState builds _selectedItems
            // itself.
            this.RestoreViewState();
            filterToolStrip.Enabled = true;
            mainDataGrid.Enabled = true;
            this.MainForm.UpdateDetailObject(this);
            // Set last: from here on mainDataGrid_SelectionChanged rebuilds _selectedItems itself.
            this.DataLoaded = true;
        }

        /// <summary>
        /// Captures the first displayed cell and the names of the selected rows before the grid is
        /// rebound.
        /// </summary>
        private void SaveCurrentViewState(bool machineChange)
        {
            _firstCol = 0;
            _firstRow = 0;
            _selectedItemNames = new List<string>();
            // On a machine change the name list stays empty, so RestoreViewState falls back to the
            // first row.
            if (!machineChange) {
                //Save Selected Items and Current Scroll Position
                if (mainDataGrid.FirstDisplayedCell != null) {
                    _firstCol = mainDataGrid.FirstDisplayedCell.ColumnIndex;
                    _firstRow = mainDataGrid.FirstDisplayedCell.RowIndex;
                }
                foreach (DataGridViewRow r in mainDataGrid.SelectedRows) {
                    _selectedItemNames.Add(((StartupItem)r.DataBoundItem).Name);
                }
            }
        }

        /// <summary>
        /// Reselects rows by entry Name after rebinding and rebuilds _selectedItems to match.
        /// </summary>
        private void RestoreViewState()
        {
            if (_selectedItems == null) {
                _selectedItems = new List<StartupItem>();
            }
            else {
                _selectedItems.Clear();
            }
            //Restore Selected Items
            foreach (DataGridViewRow r in mainDataGrid.Rows) {
                if (_selectedItemNames.Contains(((StartupItem)r.DataBoundItem).Name)) {
                    r.Selected = true;
                    _selectedItems.Add(((StartupItem)r.DataBoundItem));
                }
                else {
                    r.Selected = false;
                }
            }
            // If no saved name matched, for example because the saved entry is now filtered out,
            // the first row is selected instead. An empty grid leaves nothing selected, and
            // UpdateSelectedItem then clears the detail fields.
            if (mainDataGrid.SelectedRows.Count < 1 && mainDataGrid.Rows.Count > 0) {
                mainDataGrid.Rows[0].Selected = true;
                _selectedItems.Add(((StartupItem)mainDataGrid.Rows[0].DataBoundItem));
            }
            this.UpdateSelectedItem();
            this.MainForm.UpdateDetailObject(this);
        }

        /// <summary>
        /// Restores the column layout and the filter strip settings. startupSet holds four
        /// comma-separated fields, written by SaveSettings: strip shown, strip position, display
        /// style and quick filter index.
        /// </summary>
        public override void LoadSettings()
        {
            // SettingsLoaded stays false while the strip is moved and shown, so
            // filterToolStrip_VisibleChanged does not record those changes.
            this.SettingsLoaded = false;
            this.LoadColumnSettings(this.Grid, Drarorix.SystemNucleus.Properties.Settings.Default.startupCols);
            this.ShowMainToolStrip = true;
            ToolStripItemDisplayStyle dispStyle = ToolStripItemDisplayStyle.ImageAndText;
            _filterIndex = 0;

            //Load Settings
            string settings = Drarorix.SystemNucleus.Properties.Settings.Default.startupSet;
            if (!string.IsNullOrEmpty(settings)) {
                // Parse failures are swallowed. Fields read before the failure keep their new
                // values and the rest keep the defaults set above; a string with only two fields
                // sets visibility and position but leaves ImageAndText and quick filter 0.
                try {
                    var splitSettings = settings.Split(',');
                    this.ShowMainToolStrip = bool.Parse(splitSettings[0]);

                    // Docks MainToolStrip in the stored panel. A number that matches no case
                    // leaves the strip where it is and filterStripParent unchanged.
                    switch (int.Parse(splitSettings[1])) {
                        case (int)MenuPosition.Top:
                            mainToolStripContainer.TopToolStripPanel.Controls.Add(this.MainToolStrip);
                            filterStripParent = mainToolStripContainer.TopToolStripPanel;
                            break;
                        case (int)MenuPosition.Right:
                            mainToolStripContainer.RightToolStripPanel.Controls.Add(this.MainToolStrip);
                            filterStripParent = mainToolStripContainer.RightToolStripPanel;
                            break;
                        case (int)MenuPosition.Bottom:
                            mainToolStripContainer.BottomToolStripPanel.Controls.Add(this.MainToolStrip);
                            filterStripParent = mainToolStripContainer.BottomToolStripPanel;
                            break;
                        case (int)MenuPosition.Left:
                            mainToolStripContainer.LeftToolStripPanel.Controls.Add(this.MainToolStrip);
                            filterStripParent = mainToolStripContainer.LeftToolStripPanel;
                            break;
                    }
                    // A stored 1 gives Text, 2 gives Image and 3 gives ImageAndText, the same
                    // numbers the toolbar menu Tags use.
                    dispStyle = (ToolStripItemDisplayStyle)short.Parse(splitSettings[2]);
                    _filterIndex = short.Parse(splitSettings[3]);
                }
                catch { }
            }

            // A stored 0 (None) would show neither text nor image, so it is replaced with
            // ImageAndText.
            if (dispStyle == ToolStripItemDisplayStyle.None) {
                dispStyle = ToolStripItemDisplayStyle.ImageAndText;
            }

            //Show or Hide Filter Bar
            showHideFilterBarToolStripMenuItem.Checked = this.ShowMainToolStrip;
            // Setting the menu check also raises its CheckedChanged handler, which sets the same
            // visibility.
            this.filterToolStrip.Visible = this.ShowMainToolStrip;

            //Change DisplayStyle for Toolbars
            this.MainToolStripDisplayStyle = dispStyle;
            this.UpdateMainToolStripContextMenu();
            this.SettingsLoaded = true;
        }

        /// <summary>
        /// Writes the column settings, then the four-field startupSet string in the order
        /// LoadSettings reads it, and saves both.
        /// </summary>
        public override void SaveSettings()
        {
            Drarorix.SystemNucleus.Properties.Settings.Default.startupCols = this.GetCurrentColumnSettings();
            // Any parent other than the right, bottom or left panel is stored as Top; this
            // includes the top panel itself.
            int filterStripPos = (int)MenuPosition.Top;
            if (this.MainToolStrip.Parent == mainToolStripContainer.RightToolStripPanel)
                filterStripPos = (int)MenuPosition.Right;
            else if (this.MainToolStrip.Parent == mainToolStripContainer.BottomToolStripPanel)
                filterStripPos = (int)MenuPosition.Bottom;
            else if (this.MainToolStrip.Parent == mainToolStripContainer.LeftToolStripPanel)
                filterStripPos = (int)MenuPosition.Left;
            // A visible strip on the left with ImageAndText and quick filter 5 is written as
            // True,<Left value>,3,5. A bool formats as True or False, which bool.Parse accepts.
            Drarorix.SystemNucleus.Properties.Settings.Default.startupSet = string.Format("{0},{1},{2},{3}", this.ShowMainToolStrip, filterStripPos, Convert.ToInt16(this.MainToolStripDisplayStyle), _filterIndex);
            Drarorix.SystemNucleus.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Enables or disables the selected entries; nothing happens when no row is selected. With
        /// confirmation on, it lists the entries in a CommandDialog and returns, and the work
        /// continues in StateChangeOkButton_Click or StateChangeCancelButton_Click. Without
        /// confirmation it calls ContinueStateChange at once.
        /// </summary>
        private void ChangeEnabledState(bool enabled)
        {
            if (this.Grid.SelectedRows.Count > 0) {
                string checkNames = "";
                newState = "";
                bool confirmChange = true;
                if (_changeItems == null) {
                    _changeItems = new List<StartupItem>();
                }
                else {
                    _changeItems.Clear();
                }
                if (enabled) {
                    newState = SystemNucleusResource.confirmEnableMsg;
                    confirmChange = this.ConfirmEnable;
                }
                else {
                    newState = SystemNucleusResource.confirmDisableMsg;
                    confirmChange = this.ConfirmDisable;
                }

                DataGridViewSelectedRowCollection selectedRows = this.Grid.SelectedRows;
                // Stored so the dialog handlers, which receive no argument, know which direction
                // was requested.
                _lastEnableState = enabled;
                if (confirmChange) {
                    this.PromptPending = true;
                    foreach (DataGridViewRow row in selectedRows) {
                        // Each line holds the entry name, type and scope and ends with a newline.
                        // The type and scope are labelled with the current texts of the Type and
                        // Scope filter buttons.
                        checkNames += string.Format("{0} ({4}: {1}; {5}: {2}{3}", ((StartupItem)row.DataBoundItem).Name, ((StartupItem)row.DataBoundItem).ItemType, ((StartupItem)row.DataBoundItem).Scope, Environment.NewLine, typeFilterMenu.Text, scopeFilterMenu.Text);
                        _changeItems.Add((StartupItem)row.DataBoundItem);
                    }
                    // Drops the trailing newline, so two lines each ending in a newline become
                    // text that ends right after the second entry. The row check above guarantees
                    // at least one line, so LastIndexOf finds a newline.
                    checkNames = checkNames.Substring(0, checkNames.LastIndexOf(Environment.NewLine));
                    _cmdDialog = CommandDialog.Create(newState, SystemNucleusResource.confirmActionTitle, CommandDialogButtons.OkCancel, CommandDialogIcon.Question, true, this, true, checkNames, SystemNucleusResource.confirmContinueMsg);
                    _cmdDialog.UseRememberResponseMessage = true;
                    _cmdDialog.CancelButton.Click += this.StateChangeCancelButton_Click;
                    _cmdDialog.OkButton.Click += this.StateChangeOkButton_Click;
                    _cmdDialog.ShowOptimized();
                }
                else {
                    foreach (DataGridViewRow row in selectedRows) {
                        _changeItems.Add((StartupItem)row.DataBoundItem);
                    }
                    this.ContinueStateChange();
                }
            }
        }

        /// <summary>
        /// Cancel leaves every entry unchanged but still honours the remember option, turning off
        /// future prompts for this direction.
        /// </summary>
        private void StateChangeCancelButton_Click(object sender, EventArgs e)
        {
            if (_cmdDialog != null && !_cmdDialog.IsDisposed) {
                if (_cmdDialog.RememberResponse) {
                    this.DisableStateChangeConfirmation();
                }
                _cmdDialog.Close();
                this.CleanupStateChange();
            }
            // Cleared even when the dialog was already gone.
            this.PromptPending = false;
        }

        /// <summary>
        /// Turns off only the confirmation flag that matches the pending direction.
        /// </summary>
        private void DisableStateChangeConfirmation()
        {
            if (_lastEnableState) {
                this.ConfirmEnable = false;
            }
            else {
                this.ConfirmDisable = false;
            }
        }

        /// <summary>
        /// Closes the prompt and applies the pending change. PromptPending is cleared only after
        /// the change has run and the reload has been requested.
        /// </summary>
        private void StateChangeOkButton_Click(object sender, EventArgs e)
        {
            if (_cmdDialog != null && !_cmdDialog.IsDisposed) {
                if (_cmdDialog.RememberResponse) {
                    this.DisableStateChangeConfirmation();
                }
                _cmdDialog.Close();
                this.ContinueStateChange();
            }
            this.PromptPending = false;
        }

        /// <summary>
        /// Applies _lastEnableState to each entry in _changeItems, then clears them and reloads.
        /// Each entry has its own try block, so a failure is logged and the remaining entries still
        /// run.
        /// </summary>
        private void ContinueStateChange()
        {
            foreach (StartupItem item in _changeItems) {
                try {
                    switch (item.ItemType) {
                        // Shortcuts have no flag to flip; they are enabled or disabled by moving
                        // the .lnk file.
                        case StartupItemType.Shortcut:
                            FileInfo oldLocation = new FileInfo(item.Location);
                            if (!(_lastEnableState)) {
                                // Disabling moves the file into the per-machine, per-User folder
                                // that loadWorker_DoWork scans, creating that folder when missing,
                                // so the entry is listed again after the reload.
                                DirectoryInfo newLocation = new DirectoryInfo(string.Format("{0}\\System Nucleus\\Disabled\\{1}\\{2}", System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), this.MachineName, item.User));
                                if (!(newLocation.Exists)) {
                                    newLocation.Create();
                                }
                                oldLocation.MoveTo(string.Format("{0}\\{1}", newLocation.FullName, oldLocation.Name));
                            }
                            else {
                                string newLoc = "";
                                // Enabling returns User and RunOnce scope shortcuts to the user
                                // startup folder. Any other scope goes to the all-users startup
                                // folder for the running OS major version.
                                if (item.Scope == SettingScope.User || item.Scope == SettingScope.RunOnce) {
                                    newLoc = StartupItem.UserStartupFolder();
                                }
                                else {
                                    newLoc = StartupItem.GetAllUserStartupFolder(Environment.OSVersion.Version.Major);
                                }
                                oldLocation.MoveTo(string.Format("{0}\\{1}", newLoc, oldLocation.Name));
                            }
                            break;
                        default:
                            // Every other type is switched through the entry's Enabled property.
                            item.Enabled = _lastEnableState;
                            break;
                    }
                    // The log title is newState with its first letter upper-cased.
                    MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Startup, LogEntryType.Information, string.Format("Startup entry for {0} has been {1}", item.Name, newState), string.Format("{0}{1} Entry", newState.Substring(0, 1).ToUpperInvariant(), newState.Substring(1)));
                }
                catch (Exception ex) {
                    MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Startup, LogEntryType.Error, string.Format("An error occurred attempting to {1} the startup entry for {0}: {2}; Source: {3}", item.Name, newState.TrimEnd('d'), ex.Message, ex.Source), string.Format("{0}{1} Entry", newState.Substring(0, 1).ToUpperInvariant(), newState.Substring(1)));
                }
            }
            this.CleanupStateChange();
            // Reloads so that moved shortcuts and changed states show. The reload is skipped if a
            // load is already running.
            this.LoadData(false);
        }

        /// <summary>
        /// Called after either outcome, so no stale entries or text carry into the next change.
        /// </summary>
        private void CleanupStateChange()
        {
            if (_changeItems != null) {
                _changeItems.Clear();
            }
            newState = "";
        }

        public override void DisableSelectedItems()
        {
            this.ChangeEnabledState(false);
        }

        public override void EnableSelectedItems()
        {
            this.ChangeEnabledState(true);
        }

        /// <summary>
        /// Collects the selected entries, then either prompts or deletes at once, depending on
        /// ConfirmDelete. Returns without action when nothing is selected.
        /// </summary>
        public override void DeleteSelectedItems()
        {
            string names = "";
            DataGridViewSelectedRowCollection selectedRows = this.Grid.SelectedRows;
            if (_delItems == null) {
                _delItems = new List<StartupItem>();
            }
            else {
                _delItems.Clear();
            }
            foreach (DataGridViewRow r in selectedRows) {
                // Every name is followed by a newline; the last one is trimmed before the prompt
                // is shown.
                names += ((StartupItem)r.DataBoundItem).Name + Environment.NewLine;
                _delItems.Add((StartupItem)r.DataBoundItem);
            }
            if (_delItems.Count == 0) {
                return;
            }
            if (this.ConfirmDelete) {
                this.PromptPending = true;
                names = names.Substring(0, names.LastIndexOf(Environment.NewLine));
                _cmdDialog = CommandDialog.Create("The following startup entries will be deleted:", "Delete Startup(s) Confirmation", CommandDialogButtons.OkCancel, CommandDialogIcon.Question, true, this, true, names, "This action cannot be undone.  Are you sure you wish to continue?");
                _cmdDialog.UseRememberResponseMessage = true;
                _cmdDialog.CancelButton.Click += this.DeleteCancelButton_Click;
                _cmdDialog.OkButton.Click += this.DeleteOkButton_Click;
                _cmdDialog.ShowOptimized();
            }
            else {
                this.DeleteItemsConfirmed();
            }
        }

        /// <summary>
        /// Closes the prompt. The collected entries stay in _delItems until the next delete request
        /// clears them.
        /// </summary>
        private void DeleteCancelButton_Click(object sender, EventArgs e)
        {
            if (_cmdDialog != null && !_cmdDialog.IsDisposed) {
                _cmdDialog.Close();
            }
            this.PromptPending = false;
        }

        private void DeleteOkButton_Click(object sender, EventArgs e)
        {
            if (_cmdDialog != null && !_cmdDialog.IsDisposed) {
                _cmdDialog.Close();
            }
            this.PromptPending = false;
            this.DeleteItemsConfirmed();
        }

        /// <summary>
        /// Deletes each collected entry and logs success or failure per entry, so one failure does
        /// not stop the rest. It then clears the list and reloads. A null or empty list does
        /// nothing.
        /// </summary>
        private void DeleteItemsConfirmed()
        {
            if (_delItems != null && _delItems.Count > 0) {
                foreach (StartupItem item in _delItems) {
                    try {
                        item.Delete();
                        MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Startup, LogEntryType.Information, string.Format("Deleted startup entry '{0}'.", item.Name), "Deleted Entry");
                    }
                    catch (Exception ex) {
                        MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Startup, LogEntryType.Error, string.Format("An error occurred attempting to delete the startup entry '{0}': {1}; Source: {2}", item.Name, ex.Message, ex.Source), "Deleted Entry");
                    }
                }
                _delItems.Clear();
                this.LoadData(false);
            }
        }

        #endregion

        #region Form Events

        private void StartupView_Load(object sender, EventArgs e)
        {
         
        }

        /// <summary>
        /// Does first-time setup once the form is visible, then starts the first load.
        /// </summary>
        private void StartupView_Shown(object sender, EventArgs e)
        {
            // Processes pending window messages so the form paints before the setup below runs on
            // the UI thread.
            Application.DoEvents();
            ShowProgressPanel();

            //Settings
            this.DetailShowWebLinks = true;
            this.DataSortDirection = ListSortDirection.Ascending;
            this.DefaultSortPropertyName = "Name";
            _selectedItemNames = new List<string>();
            this.ShowAdvancedFilters(false);
            // MainToolStrip and Grid must be assigned before LoadSettings, which moves the strip
            // and loads column settings into the grid.
            this.MainToolStrip = this.filterToolStrip;
            this.Grid = mainDataGrid;
            this.Grid.ContextMenuStrip = gridContextMenu;
            this.RowHeight = Drarorix.SystemNucleus.Properties.Settings.Default.rowHeight;

            //Initialize Menus & Filters
            _filtersLoaded = false;
            // The group lists must exist before ResetAppliedFilters copies them into the active
            // lists.
            this.InitializeFilterLists();
            this.ResetAppliedFilters();
            this.LoadSettings();
            this.LoadData(false);
            this.DataShown = true;
        }

        /// <summary>
        /// Skipped when the main form itself is closing. Otherwise the confirmation settings are
        /// saved, and the view settings only if something changed.
        /// </summary>
        private void StartupView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.MainForm.IsClosing) {
                this.MainForm.SaveConfirmationSettings(DataCategory.Startup);
                if (this.UnsavedChanges) {
                    this.SaveSettings();
                }
            }
        }
        #endregion

        #region Filters and Labels
        /// <summary>
        /// Covers the content panel with a progress panel. A new panel is made when none exists or
        /// the last one was disposed, which the load completion handler does after each load.
        /// </summary>
        private void ShowProgressPanel()
        {
            if (progress == null || progress.IsDisposed) {
                progress = new ProgressPanel();
                progress.ShowCancelButton = false;
                progress.BackColor = Color.MintCream;
                mainToolStripContainer.ContentPanel.Controls.Add(progress);
                progress.Dock = DockStyle.Fill;
            }
            progress.ProgressMessage = SystemNucleusResource.progressStartup;
            progress.BringToFront();
        }

        /// <summary>
        /// Copies the first selected entry into the detail fields. DetailFileName keeps the text
        /// after the last backslash of ExecutablePath and cuts it at the first quote: C:\Program
        /// Files\App\app.exe" /min gives app.exe" /min, then app.exe.
        /// </summary>
        private void UpdateSelectedItem()
        {
            if (_selectedItems != null && _selectedItems.Count > 0) {
                this.SelectedItem = _selectedItems[0];
                this.DetailTitle = _selectedItems[0].Name;
                this.DetailFileName = _selectedItems[0].ExecutablePath;
                if (!string.IsNullOrEmpty(this.DetailFileName)) {
                    if (this.DetailFileName.Contains("\\")) {
                        this.DetailFileName = this.DetailFileName.Substring((this.DetailFileName.LastIndexOf("\\") + 1));
                    }
                    if (this.DetailFileName.Contains("\"")) {
                        this.DetailFileName = this.DetailFileName.Substring(0, this.DetailFileName.IndexOf("\""));
                    }
                }
            }
            else {
                this.SelectedItem = null;
                this.DetailFileName = null;
                this.DetailTitle = null;
            }
        }

        /// <summary>
        /// Total and the Enabled and Disabled counts come from the unfiltered list, Shown from the
        /// filtered count; 40 entries with 12 hidden show 28. The main status bar is updated only
        /// while this view is the active one.
        /// </summary>
        private void UpdateStatusLabel()
        {
            this.StatusText = string.Format("Startup Items - Total: {0}  |  Shown: {3}  |  Enabled: {1}  |  Disabled: {2}", (dataItemList.DataSource).Count, _enabledCount, _disabledCount, (dataItemList).Count);
            if (this.MainForm.ActiveMainView == this) {
                this.MainForm.StatusLabel = this.StatusText;
            }
        }
        #endregion

        #region Filter Object Methods
        /// <summary>
        /// Initializes the allowed filter selection lists.
        /// </summary>
        private void InitializeFilterLists()
        {
            //Machine Scope Filters
            machineFilters = new List<SettingScope>();
            // The scope menu item with Tag 2 maps to this list, and the one with Tag 1 maps to
            // userFilters.
            machineFilters.Add(SettingScope.Machine);
            machineFilters.Add(SettingScope.X86Machine);
            machineFilters.Add(SettingScope.RunOnceMachine);

            //User Scope Filters
            userFilters = new List<SettingScope>();
            userFilters.Add(SettingScope.User);
            userFilters.Add(SettingScope.RunOnce);

            //Config File Filters
            configFileFilters = new List<StartupItemType>();
            configFileFilters.Add(StartupItemType.IniFileEntry);
            configFileFilters.Add(StartupItemType.IniVariable);

            //Registry Filters
            registryFilters = new List<StartupItemType>();
            // Browser and RegistryVariable are also in serviceFilters. ResetAppliedFilters
            // therefore adds each twice to activeTypeFilters, and unchecking either group removes
            // only one copy through List.Remove.
            registryFilters.Add(StartupItemType.Run);
            registryFilters.Add(StartupItemType.SharedTaskScheduler);
            registryFilters.Add(StartupItemType.RunOnceEx);
            registryFilters.Add(StartupItemType.Policy);
            registryFilters.Add(StartupItemType.Browser);
            registryFilters.Add(StartupItemType.RegistryVariable);
            registryFilters.Add(StartupItemType.Userinit);
            registryFilters.Add(StartupItemType.Notify);
            registryFilters.Add(StartupItemType.AppInit);

            //Menu Handler Filters
            menuHandlerFilters = new List<StartupItemType>();
            menuHandlerFilters.Add(StartupItemType.Spooler);
            menuHandlerFilters.Add(StartupItemType.PowerShell);

            //Shell Extension Filters
            shellExtFilters = new List<StartupItemType>();
            shellExtFilters.Add(StartupItemType.ShellExtension);
            shellExtFilters.Add(StartupItemType.Sidebar);
            shellExtFilters.Add(StartupItemType.IconHandler);
            shellExtFilters.Add(StartupItemType.ColumnHandler);
            shellExtFilters.Add(StartupItemType.ContextMenu);
            shellExtFilters.Add(StartupItemType.ShellBrowserHandler);
            shellExtFilters.Add(StartupItemType.SenderHandler);

            //Internet Explorer Filters
            ieFilters = new List<StartupItemType>();
            ieFilters.Add(StartupItemType.ToolbarPlugin);
            ieFilters.Add(StartupItemType.ToolbarButton);
            ieFilters.Add(StartupItemType.ExplorerInterface);
            ieFilters.Add(StartupItemType.Action);

            //Services and Drivers
            serviceFilters = new List<StartupItemType>();
            serviceFilters.Add(StartupItemType.Browser);
            serviceFilters.Add(StartupItemType.RegistryVariable);
            serviceFilters.Add(StartupItemType.WindowsService);
            serviceFilters.Add(StartupItemType.WindowsLocalInstallService);

            // Tag 101 maps here. The other groups are 102 config files, 103 Internet Explorer, 105
            // shell extensions, 106 registry, 107 services and 108 menu handlers.
            driverFilters = new List<StartupItemType>();
            driverFilters.Add(StartupItemType.FileSelect);
            driverFilters.Add(StartupItemType.Kernel);
            driverFilters.Add(StartupItemType.FileSystem);

            //Active Filters
            activeScopeFilters = new List<SettingScope>();
            // The active lists start empty; ResetAppliedFilters fills them.
            activeTypeFilters = new List<StartupItemType>();
            activeStatusFilters = new List<bool>();
        }

        /// <summary>
        /// Resets the selected filters to the application's defaults.
        /// </summary>
        private void ResetAppliedFilters()
        {
            // Blocks the menu check handlers while the items are checked below, so they do not
            // edit the lists being rebuilt.
            _filtersLoaded = false;
            this.activeStatusFilters.Clear();
            // Both true and false are active, so every status passes.
            this.activeStatusFilters.Add(true);
            this.activeStatusFilters.Add(false);
            this.activeScopeFilters.Clear();
            this.activeScopeFilters.AddRange(this.userFilters);
            this.activeScopeFilters.AddRange(this.machineFilters);

            //Type filters
            this.activeTypeFilters.Clear();
            // Adds every group list and each single type, matching a state where every type menu
            // item is checked.
            this.activeTypeFilters.AddRange(this.driverFilters);
            this.activeTypeFilters.AddRange(this.serviceFilters);
            this.activeTypeFilters.AddRange(this.configFileFilters);
            this.activeTypeFilters.AddRange(this.registryFilters);
            this.activeTypeFilters.AddRange(this.menuHandlerFilters);
            this.activeTypeFilters.AddRange(this.shellExtFilters);
            this.activeTypeFilters.AddRange(this.ieFilters);
            this.activeTypeFilters.Add(StartupItemType.ScheduledTask);
            this.activeTypeFilters.Add(StartupItemType.Shortcut);
            this.activeTypeFilters.Add(StartupItemType.KnownDLL);
            this.activeTypeFilters.Add(StartupItemType.NetworkProvider);
            this.activeTypeFilters.Add(StartupItemType.PrintMonitor);
            this.activeTypeFilters.Add(StartupItemType.Codec);
            this.activeTypeFilters.Add(StartupItemType.BootExecute);
            this.activeTypeFilters.Add(StartupItemType.InstalledComponent);
            this.activeTypeFilters.Add(StartupItemType.Logon);
            this.activeTypeFilters.Add(StartupItemType.Gadget);
            this.activeTypeFilters.Add(StartupItemType.SecurityProvider);

            //Update Filter Menu Items
            foreach (ToolStripItem t in this.typeFilterMenu.DropDownItems) {
                // The type check skips separators. Status menu items are left as they are.
                if (t.GetType() == typeof(ToolStripMenuItem))
                    ((ToolStripMenuItem)t).Checked = true;
            }
            foreach (ToolStripItem t in this.scopeFilterMenu.DropDownItems) {
                if (t.GetType() == typeof(ToolStripMenuItem))
                    ((ToolStripMenuItem)t).Checked = true;
            }
            _filtersLoaded = true;
        }

        /// <summary>
        /// Determines whether to add an item to the main data list.
        /// </summary>
        private bool IncludeInFilter(StartupItem item)
        {
            //Check Type Filter
            bool typeCheck = this.activeTypeFilters.Contains(item.ItemType);


            //Check Status Filter
            bool statusCheck = this.activeStatusFilters.Contains(item.Enabled);

            //Check Scope Filter
            bool scopeCheck = this.activeScopeFilters.Contains(item.Scope);

            //Return Results
            if (operator1 == FilterOperator.Or) {
                // With operator1 Or, a scope match alone is enough. Otherwise operator2 joins type
                // and status, giving scope OR (type op2 status).
                if (scopeCheck) {
                    return true;
                }
                else {
                    if (operator2 == FilterOperator.And) {
                        return (statusCheck && typeCheck);
                    }
                    else {
                        if (statusCheck || typeCheck) {
                            return true;
                        }
                        else {
                            return false;
                        }
                    }
                }
            }
            else {
                // With operator1 And, And binds tighter: And/Or gives (scope AND type) OR status,
                // and And/And needs all three. For an item with unchecked scope but matching type
                // and status, And/And excludes it while Or/And and And/Or include it.
                if (operator2 == FilterOperator.Or) {
                    return ((scopeCheck && typeCheck) || statusCheck);
                }
                else {
                    return (scopeCheck && typeCheck && statusCheck);
                }
            }
        }
        #endregion

        #region Filter Event Methods

        /// <summary>
        /// Applies simple filters and advanced filter to data.
        /// </summary>
        private void ApplyFilters()
        {
            // When no list has been loaded yet, it only logs an error.
            if (dataItemList != null) {
                //Apply Filter to BindingListView
                dataItemList.ApplyAdvancedFilter(entry => this.IncludeInFilter(entry));
                // Both the list and the binding source are reset so the virtual-mode grid reads
                // the rows again.
                dataItemList.ResetBindings();
                dataBindingSource.ResetBindings(false);

                //Set Advanced Filter Message
                int scopeCount = 0;
                // The counts and the message text come from the menu checks, not from the active
                // lists.
                int typeCount = 0;
                int statusCount = 0;

                //Get Applied Scope Filters and Set Text
                _activeFilterMsg = string.Format("Displaying entries matching the following conditions:{0}{0}SCOPE = (one of these values):{0}", Environment.NewLine);
                // Builds the tooltip text section by section, with the operator names between the
                // scope, type and status sections: SCOPE values, then AND, then TYPE values, and
                // so on.
                foreach (ToolStripMenuItem item in this.scopeFilterMenu.DropDownItems) {
                    if (item.Checked) {
                        _activeFilterMsg += string.Format("{0}{1}", item.Text, Environment.NewLine);
                        scopeCount += 1;
                    }
                }

                //Get Applied Type Filters and Set Text
                _activeFilterMsg += string.Format("{0}{1}{0}{0}TYPE= (one of these values):{0}", Environment.NewLine, this.operator1.ToString().ToUpperInvariant());
                foreach (ToolStripMenuItem item in this.typeFilterMenu.DropDownItems) {
                    if (item.Checked) {
                        _activeFilterMsg += string.Format("{0}{1}", item.Text, Environment.NewLine);
                        typeCount += 1;
                    }
                }

                //Get Applied Status Filters and Set Text
                _activeFilterMsg += string.Format("{0}{1}{0}{0}STATUS= (one of these values):{0}", Environment.NewLine, this.operator2.ToString().ToUpperInvariant());
                foreach (ToolStripMenuItem item in this.statusFilterMenu.DropDownItems) {
                    if (item.Checked) {
                        _activeFilterMsg += string.Format("{0}{1}", item.Text, Environment.NewLine);
                        statusCount += 1;
                    }
                }

                //Update filter button text with count
                typeFilterMenu.Text = string.Format("Type ({0})", typeCount);
                // Button texts show how many items are checked, e.g. Type (18) when all type items
                // are checked. ChangeEnabledState also uses these texts as labels.
                scopeFilterMenu.Text = string.Format("Scope ({0})", scopeCount);
                statusFilterMenu.Text = string.Format("Status ({0})", statusCount);
                // Called after filtering so that Shown reflects the new filtered count.
                this.UpdateStatusLabel();

                // Created on the first filter. It is shown on hover over filterAppliedMsgLbl after
                // a half-second delay and stays for up to 7 seconds.
                if (_activeFilterToolTip == null) {
                    _activeFilterToolTip = new ToolTip();
                    _activeFilterToolTip.ToolTipTitle = "Active Filters";
                    _activeFilterToolTip.AutoPopDelay = 7000;
                    _activeFilterToolTip.InitialDelay = 500;
                    _activeFilterToolTip.UseFading = true;
                    _activeFilterToolTip.ShowAlways = true;
                }
            }
            else {
                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Startup, LogEntryType.Error, "Startup item list is null", "Apply Filter");
            }
        }

        /// <summary>
        /// Applies quick filter based on the current selection.
        /// </summary>
        private void quickFilterBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choice 0 shows all, 1 machine scope, 2 user scope, 3 enabled, 4 disabled, 5 services
            // and drivers, and 6 shortcuts. Choice 7 reveals the advanced controls without
            // changing any checks.
            _filterIndex = quickFilterBox.SelectedIndex;
            // Only changes made after loading mark the settings unsaved; the index restored during
            // a load does not.
            if (this.DataLoaded) {
                this.UnsavedChanges = true;
            }
            // Both operators reset to And for every choice, including 7.
            this.ChangeOperator(operatorBtn1, FilterOperator.And);
            this.ChangeOperator(operatorBtn2, FilterOperator.And);
            this.ShowAdvancedFilters(false);
            switch (_filterIndex) {
                case 0:
                    this.ShowAll();
                    break;
                case 1:
                    this.ResetFilterSelection(typeFilterMenu);
                    this.ResetFilterSelection(statusFilterMenu);
                    // Unchecking and then checking menu items fires their CheckedChanged handlers.
                    // These edit the active lists and filter again once per changed item.
                    this.ClearFilterSelection(scopeFilterMenu);
                    machineFilterItem.Checked = true;
                    // Before the first load ends, the lists are also set directly; they end with
                    // the same values the handlers produce.
                    if (!this.DataLoaded) {
                        this.activeScopeFilters.Clear();
                        this.activeScopeFilters.AddRange(this.machineFilters);
                    }
                    break;
                case 2:
                    this.ResetFilterSelection(typeFilterMenu);
                    this.ResetFilterSelection(statusFilterMenu);
                    this.ClearFilterSelection(scopeFilterMenu);
                    userFilterItem.Checked = true;
                    if (!this.DataLoaded) {
                        this.activeScopeFilters.Clear();
                        this.activeScopeFilters.AddRange(this.userFilters);
                    }
                    break;
                case 3:
                    this.ResetFilterSelection(typeFilterMenu);
                    this.ResetFilterSelection(scopeFilterMenu);
                    this.ClearFilterSelection(statusFilterMenu);
                    enabledFilterItem.Checked = true;
                    if (!this.DataLoaded) {
                        this.activeStatusFilters.Clear();
                        this.activeStatusFilters.Add(true);
                    }
                    break;
                case 4:
                    this.ResetFilterSelection(typeFilterMenu);
                    this.ResetFilterSelection(scopeFilterMenu);
                    this.ClearFilterSelection(statusFilterMenu);
                    disabledFilterItem.Checked = true;
                    if (!this.DataLoaded) {
                        this.activeStatusFilters.Clear();
                        this.activeStatusFilters.Add(false);
                    }
                    break;
                case 5:
                    this.ResetFilterSelection(statusFilterMenu);
                    this.ResetFilterSelection(scopeFilterMenu);
                    this.ClearFilterSelection(typeFilterMenu);
                    // Checking the service and driver items adds both groups through
                    // UpdateTypeFilterState.
                    serviceFilterItem.Checked = true;
                    driverFilterItem.Checked = true;
                    if (!this.DataLoaded) {
                        this.activeTypeFilters.Clear();
                        this.activeTypeFilters.AddRange(this.driverFilters);
                        this.activeTypeFilters.AddRange(this.serviceFilters);
                    }
                    break;
                case 6:
                    this.ResetFilterSelection(statusFilterMenu);
                    this.ResetFilterSelection(scopeFilterMenu);
                    this.ClearFilterSelection(typeFilterMenu);
                    shortcutFilterItem.Checked = true;
                    if (!this.DataLoaded) {
                        this.activeTypeFilters.Clear();
                        this.activeTypeFilters.Add(StartupItemType.Shortcut);
                    }
                    break;
                case 7:
                    this.ShowAdvancedFilters(true);
                    break;
            }
        }

        /// <summary>
        /// Shows All Items
        /// </summary>
        private void ShowAll()
        {
            // Checks every item of the three menus; only items that were unchecked fire their
            // handlers.
            this.ResetFilterSelection(statusFilterMenu);
            this.ResetFilterSelection(scopeFilterMenu);
            this.ResetFilterSelection(typeFilterMenu);
        }

        /// <summary>
        /// Resets the filter to display all.
        /// </summary>
        private void ResetFilterSelection(ToolStripSplitButton menu)
        {
            // Setting Checked to its current value raises no CheckedChanged, so only items that
            // change trigger filtering.
            foreach (ToolStripMenuItem item in menu.DropDownItems) {
                item.Checked = true;
            }
        }

        /// <summary>
        /// Clears all filters in a filter menu.
        /// </summary>
        private void ClearFilterSelection(ToolStripSplitButton menu)
        {
            foreach (ToolStripMenuItem item in menu.DropDownItems) {
                item.Checked = false;
            }
        }

        /// <summary>
        /// Shows or hides advanced filter controls.
        /// </summary>
        private void ShowAdvancedFilters(bool show)
        {
            // Hidden for the quick filters so only the drop-down list shows; choice 7 shows them.
            this.customFilterArrow.Visible = show;
            this.operatorBtn1.Visible = show;
            this.operatorBtn2.Visible = show;
            this.statusFilterMenu.Visible = show;
            this.scopeFilterMenu.Visible = show;
            this.typeFilterMenu.Visible = show;
        }

        private void showAllBtn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sets the filter operators(and/or) between the Scope & Type, and the Type & Status filters 
        /// </summary>
        private void operator1_Click(object sender, EventArgs e)
        {
            // Acts only when the choice differs from the current operator, so no filtering runs
            // without a change.
            if (sender == operatorAnd1 && operator1 != FilterOperator.And) {
                this.ChangeOperator(this.operatorBtn1, FilterOperator.And);
            }
            else if (sender == operatorOr1 && operator1 != FilterOperator.Or) {
                this.ChangeOperator(this.operatorBtn1, FilterOperator.Or);
            }
        }

        /// <summary>
        /// Sets the filter operators(and/or) between the Scope & Type, and the Type & Status filters
        /// </summary>
        private void operator2_Click(object sender, EventArgs e)
        {
            if (sender == operatorAnd2 && operator2 != FilterOperator.And) {
                this.ChangeOperator(this.operatorBtn2, FilterOperator.And);
            }
            else if (sender == operatorOr2 && operator2 != FilterOperator.Or) {
                this.ChangeOperator(this.operatorBtn2, FilterOperator.Or);
            }
        }

        /// <summary>
        /// Updates the display text of the indicated operator button.
        /// </summary>
        private void ChangeOperator(ToolStripSplitButton operatorButton, FilterOperator selectedOperator)
        {
            // The button text is the enum name in capitals, AND or OR. Any button other than
            // operatorBtn1 sets operator2.
            operatorButton.Text = selectedOperator.ToString().ToUpperInvariant();
            //Verify which operator button called the function
            if (operatorButton == this.operatorBtn1) {
                this.operator1 = selectedOperator;
            }
            else {
                this.operator2 = selectedOperator;
            }
            //Recheck Filter
            if (this.DataLoaded)
                this.ApplyFilters();
        }

        /// <summary>
        /// Performs updates to the Scope Filter
        /// </summary>
        private void UpdateScopeFilterState(int scopeIndicator, bool show)
        {
            // Tag 1 selects the user scopes and 2 the machine scopes; any other tag changes
            // nothing. Filters are applied again only if a value was actually added or removed.
            bool applyFilter = false;
            List<SettingScope> lst = null;
            switch (scopeIndicator) {
                case 1:
                    lst = this.userFilters;
                    break;
                case 2:
                    lst = this.machineFilters;
                    break;
            }
            if (lst != null) {
                foreach (SettingScope i in lst) {
                    if (show && !this.activeScopeFilters.Contains(i)) {
                        this.activeScopeFilters.Add(i);
                        applyFilter = true;
                    }
                    else if (!show && this.activeScopeFilters.Contains(i)) {
                        this.activeScopeFilters.Remove(i);
                        applyFilter = true;
                    }
                }
            }
            if (applyFilter) {
                this.ApplyFilters();
            }
        }

        /// <summary>
        /// Performs updates to the Type Filter
        /// </summary>
        private void UpdateTypeFilterState(int typeIndicator, bool show)
        {
            bool applyFilter = false;
            // Tags above 100 name a group list; lower tags stand for a single type.
            if (typeIndicator > 100) {
                List<StartupItemType> lst = null;
                switch (typeIndicator) {
                    case 101:
                        lst = this.driverFilters;
                        break;
                    case 102:
                        lst = this.configFileFilters;
                        break;
                    case 103:
                        lst = this.ieFilters;
                        break;
                    case 105:
                        lst = this.shellExtFilters;
                        break;
                    case 106:
                        lst = this.registryFilters;
                        break;
                    case 107:
                        lst = this.serviceFilters;
                        break;
                    case 108:
                        lst = this.menuHandlerFilters;
                        break;
                }
                if (lst != null) {
                    foreach (StartupItemType i in lst) {
                        if (show && !this.activeTypeFilters.Contains(i)) {
                            this.activeTypeFilters.Add(i);
                            applyFilter = true;
                        }
                        else if (!show && this.activeTypeFilters.Contains(i)) {
                            this.activeTypeFilters.Remove(i);
                            applyFilter = true;
                        }
                    }
                }
            }
            else {
                // The Tag number is taken as the enum value itself.
                StartupItemType tempType = (StartupItemType)typeIndicator;
                if (show && !this.activeTypeFilters.Contains(tempType)) {
                    this.activeTypeFilters.Add(tempType);
                    applyFilter = true;
                }
                else if (!show && this.activeTypeFilters.Contains(tempType)) {
                    this.activeTypeFilters.Remove(tempType);
                    applyFilter = true;
                }
            }
            if (applyFilter) {
                this.ApplyFilters();
            }
        }

        /// <summary>
        /// Perfoms updates to the Status Filter
        /// </summary>
        private void UpdateStatusFilterState(bool statusIndicator, bool show)
        {
            // Tag 1 stands for enabled (true) and 0 for disabled (false). A value already present
            // is not added again.
            bool applyFilter = false;
            if (show && !this.activeStatusFilters.Contains(statusIndicator)) {
                this.activeStatusFilters.Add(statusIndicator);
                applyFilter = true;
            }
            else if (!show && this.activeStatusFilters.Contains(statusIndicator)) {
                this.activeStatusFilters.Remove(statusIndicator);
                applyFilter = true;
            }
            if (applyFilter) {
                this.ApplyFilters();
            }
        }

        /// <summary>
        /// Opens a dropdown menu when the filter menu buttons are clicked.
        /// </summary>
        private void filterMenu_ButtonClick(object sender, EventArgs e)
        {
            // Clicking the button part of a split button opens its drop-down, just as the arrow
            // does.
            if (sender.GetType() == typeof(ToolStripSplitButton)) {
                ((ToolStripSplitButton)sender).ShowDropDown();
            }
        }

        /// <summary>
        /// Updates the type filter selection for each check/uncheck
        /// </summary>
        private void typeFilterToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while _filtersLoaded is false, i.e. during ResetAppliedFilters, so a reset
            // does not filter once per item.
            if (_filtersLoaded && sender.GetType() == typeof(ToolStripMenuItem))
                this.UpdateTypeFilterState(Convert.ToInt32(((ToolStripMenuItem)sender).Tag), ((ToolStripMenuItem)sender).Checked);
        }

        /// <summary>
        /// Updates the Scope Filter for each check/uncheck.
        /// </summary>
        private void scopeFilterToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            if (_filtersLoaded && sender.GetType() == typeof(ToolStripMenuItem))
                this.UpdateScopeFilterState(Convert.ToInt32(((ToolStripMenuItem)sender).Tag), ((ToolStripMenuItem)sender).Checked);
        }

        /// <summary>
        /// Updates the status filter for each check/uncheck
        /// </summary>
        private void statusFilterToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Tag "1" converts to 1 and then to true; "0" converts to false.
            if (_filtersLoaded && sender.GetType() == typeof(ToolStripMenuItem))
                this.UpdateStatusFilterState(Convert.ToBoolean(Convert.ToInt32(((ToolStripMenuItem)sender).Tag)), ((ToolStripMenuItem)sender).Checked);
        }
        #endregion

        #region Context & Main Menu Events

        private void toolbarDisplayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only for an item that is not already checked. Its Tag is cast to a display
            // style: 1 Text, 2 Image, 3 ImageAndText.
            if (this.DataLoaded && sender.GetType() == typeof(ToolStripMenuItem) && !((ToolStripMenuItem)sender).Checked) {
                this.MainToolStripDisplayStyle = (ToolStripItemDisplayStyle)Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
                this.UnsavedChanges = true;
                this.UpdateMainToolStripContextMenu();
            }
        }

        private void showToolbarContextMenuItem_Click(object sender, EventArgs e)
        {
            if (this.MainToolStrip != null) {
                this.MainToolStrip.Visible = false;
            }
        }
        #endregion

        #region Outer Grid Events

        /// <summary>
        /// Updates user changed settings to be saved.
        /// </summary>
        private void mainDataGrid_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e)
        {
            // Once data has been shown, only changes to column visibility count as unsaved here.
            if (base.DataShown && e.StateChanged == DataGridViewElementStates.Visible) {
                this.UnsavedChanges = true;
            }
        }

        private void mainDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored during a load; RestoreViewState fills _selectedItems then.
            if (this.DataLoaded) {
                _selectedItems.Clear();
                if (this.Grid.SelectedRows.Count > 0) {
                    foreach (DataGridViewRow r in this.Grid.SelectedRows) {
                        _selectedItems.Add(((StartupItem)r.DataBoundItem));
                    }
                    if (_selectedItems.Count > 0) {
                        // The browse and go-to menu items follow the first selected entry: each is
                        // disabled when that entry's executable path or location is empty.
                        if (string.IsNullOrEmpty(_selectedItems[0].ExecutablePath)) {
                            browseLocationToolStripMenuItem.Enabled = false;
                        }
                        else {
                            browseLocationToolStripMenuItem.Enabled = true;
                        }
                        if (string.IsNullOrEmpty(_selectedItems[0].Location)) {
                            goToEntryLocationToolStripMenuItem.Enabled = false;
                        }
                        else {
                            goToEntryLocationToolStripMenuItem.Enabled = true;
                        }
                    }
                }
                // With no row selected, _selectedItems stays empty and the detail fields are
                // cleared.
                this.UpdateSelectedItem();
                this.MainForm.UpdateDetailObject(this);
            }
        }

        private void mainDataGrid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right-click on a data row replaces the selection or adds to it, depending on the
            // main form's setting. Any other setting leaves the selection as it is.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0) {
                switch (MainForm.RightClick) {
                    case RightClickAction.ClearSelectionAndSelect:
                        this.Grid.ClearSelection();
                        this.Grid.Rows[e.RowIndex].Selected = true;
                        break;
                    case RightClickAction.AddToSelection:
                        this.Grid.Rows[e.RowIndex].Selected = true;
                        break;
                }
            }
        }

        private void mainDataGrid_ColumnSettingChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Once data has been shown, changes to column width, order, binding, adding or
            // removing mark the settings unsaved.
            if (base.DataShown) {
                this.UnsavedChanges = true;
            }
        }

        private void mainDataGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Jumps to the first row whose value in the sorted column, or in Name when unsorted,
            // starts with the typed letter or digit, ignoring case. For example, typing s while
            // sorted by Scope selects the first scope starting with S.
            if (char.IsLetterOrDigit(e.KeyChar)) {
                //Select first row starting with the key pressed
                int nameIndex = this.Grid.Columns["nameColumn"].Index;
                if (this.Grid.SortedColumn != null)
                    nameIndex = this.Grid.SortedColumn.Index;
                foreach (DataGridViewRow row in this.Grid.Rows) {
                    if (row.Cells[nameIndex].Value != null && row.Cells[nameIndex].Value.ToString().ToUpperInvariant().StartsWith(e.KeyChar.ToString().ToUpperInvariant())) {
                        // Scrolls that row to the top, then makes it the only selected row.
                        this.Grid.FirstDisplayedScrollingRowIndex = row.Index;
                        this.Grid.ClearSelection();
                        this.Grid.Rows[row.Index].Selected = true;
                        break;
                    }
                }
            }
        }

        private void mainDataGrid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Only the icon column is supplied through virtual mode here.
            if (e.ColumnIndex == this.Grid.Columns.IndexOf(iconColumn)) {
                bool found = false;
                if (this.Grid.Rows[e.RowIndex].DataBoundItem != null) {
                    string path = ((StartupItem)this.Grid.Rows[e.RowIndex].DataBoundItem).ExecutablePath;
                    // The icon is read from the executable only when that file exists. Results,
                    // including null, are cached by path, and any extraction error is ignored.
                    if (!string.IsNullOrEmpty(path) && System.IO.File.Exists(path)) {
                        try {
                            Icon ico;
                            if (!_iconCache.TryGetValue(path, out ico)) {
                                ico = IconExtractor.ExtractIconFromFile(path);
                                _iconCache[path] = ico;
                            }
                            e.Value = ico;
                            if (e.Value != null) {
                                found = true;
                            }
                        }
                        catch {
                        }
                    }
                }
                // Falls back to a stock image chosen by entry type; types not listed get a generic
                // application image.
                if (!found) {
                    switch (((StartupItem)this.Grid.Rows[e.RowIndex].DataBoundItem).ItemType) {
                        case StartupItemType.Codec:
                            e.Value = Drarorix.SystemNucleus.Properties.LargeIcons.multimedia24;
                            break;
                        case StartupItemType.KnownDLL:
                            e.Value = Drarorix.SystemNucleus.Properties.LargeIcons.dll24;
                            break;
                        case StartupItemType.FileSelect:
                        case StartupItemType.Kernel:
                        case StartupItemType.FileSystem:
                            e.Value = Drarorix.SystemNucleus.Properties.LargeIcons.driver24;
                            break;
                        case StartupItemType.WindowsService:
                        case StartupItemType.WindowsLocalInstallService:
                            e.Value = Drarorix.SystemNucleus.Properties.LargeIcons.service24;
                            break;
                        case StartupItemType.InstalledComponent:
                            e.Value = Drarorix.SystemNucleus.Properties.LargeIcons.component24;
                            break;
                        case StartupItemType.SharedTaskScheduler:
                        case StartupItemType.RunOnceEx:
                        case StartupItemType.Policy:
                        case StartupItemType.Browser:
                        case StartupItemType.Userinit:
                        case StartupItemType.RegistryVariable:
                            e.Value = Drarorix.SystemNucleus.Properties.LargeIcons.registry24;
                            break;
                        case StartupItemType.PrintMonitor:
                            e.Value = Drarorix.SystemNucleus.Properties.LargeIcons.printer24;
                            break;
                        case StartupItemType.Sidebar:
                            e.Value = Drarorix.SystemNucleus.Properties.LargeIcons.copy24;
                            break;
                        case StartupItemType.IconHandler:
                            e.Value = Drarorix.SystemNucleus.Properties.LargeIcons.pointer24;
                            break;
                        case StartupItemType.Shortcut:
                            e.Value = Drarorix.SystemNucleus.Properties.LargeIcons.link24;
                            break;
                        case StartupItemType.ScheduledTask:
                            e.Value = Drarorix.SystemNucleus.Properties.LargeIcons.scheduledTask24;
                            break;
                        case StartupItemType.ShellBrowserHandler:
                            e.Value = Drarorix.SystemNucleus.Properties.LargeIcons.propertysheet24;
                            break;
                        case StartupItemType.Spooler:
                        case StartupItemType.PowerShell:
                            e.Value = Drarorix.SystemNucleus.Properties.LargeIcons.menu24;
                            break;
                        case StartupItemType.ToolbarPlugin:
                        case StartupItemType.ToolbarButton:
                        case StartupItemType.ExplorerInterface:
                        case StartupItemType.Action:
                            e.Value = Drarorix.SystemNucleus.Properties.LargeIcons.ie24;
                            break;
                        case StartupItemType.NetworkProvider:
                            e.Value = Drarorix.SystemNucleus.Properties.LargeIcons.network24;
                            break;
                        case StartupItemType.SecurityProvider:
                            e.Value = Drarorix.SystemNucleus.Properties.LargeIcons.security24;
                            break;
                        case StartupItemType.ContextMenu:
                        case StartupItemType.SenderHandler:
                            e.Value = Drarorix.SystemNucleus.Properties.LargeIcons.protocol24;
                            break;
                        case StartupItemType.ColumnHandler:
                            e.Value = Drarorix.SystemNucleus.Properties.Resources.columns;
                            break;
                        case StartupItemType.ShellExtension:
                            e.Value = Drarorix.SystemNucleus.Properties.LargeIcons.shell24;
                            break;
                        default:
                            e.Value = Drarorix.SystemNucleus.Properties.Resources.application;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Opens an item details screen for the selected item.
        /// </summary>
        private void mainDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header cells report RowIndex -1, so only double clicks on data rows open details.
            if ((e.RowIndex >= 0 && (e.ColumnIndex < 0 || e.RowIndex != mainDataGrid.Columns[e.ColumnIndex].HeaderCell.RowIndex))) {
                this.MainForm.ShowDetails();
            }
        }

        private void autoSizeColumnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.OptimizeColumnWidths(DataGridViewAutoSizeColumnMode.AllCells);
        }

        private void refreshContextMenuItem_Click(object sender, EventArgs e)
        {
            // Keeps the current selection, unlike a machine change.
            this.LoadData(false);
        }

        private void disableContextMenuItem_Click(object sender, EventArgs e)
        {
            this.ChangeEnabledState(false);
        }

        private void enableContextMenuItem_Click(object sender, EventArgs e)
        {
            this.ChangeEnabledState(true);
        }

        private void deleteContextMenuItem_Click(object sender, EventArgs e)
        {
            this.DeleteSelectedItems();
        }

        private void detailsContextMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.ShowDetails();
        }

        private void selectColumnsContextMenuItem_Click(object sender, EventArgs e)
        {
            MainForm.SelectColumns(this.ViewType);
        }

        private void showHideFilterBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void browseExecutableDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens Explorer only for the local machine. A file path opens its parent folder and a
            // directory path opens itself; an empty or missing path opens the System folder.
            if (!SystemConfiguration.IsRemoteMachine(this.MachineName)) {
                if (_selectedItems != null && _selectedItems.Count > 0) {
                    bool validPath = false;
                    string pathToOpen = _selectedItems[0].ExecutablePath;
                    if (!string.IsNullOrEmpty(pathToOpen)) {
                        if (System.IO.File.Exists(pathToOpen)) {
                            pathToOpen = System.IO.Directory.GetParent(_selectedItems[0].ExecutablePath).FullName;
                            validPath = true;
                        }
                        else if (System.IO.Directory.Exists(pathToOpen)) {
                            validPath = true;
                        }
                    }
                    Process p = new Process();
                    p.StartInfo.FileName = "explorer.exe";
                    if (validPath) {
                        p.StartInfo.Arguments = pathToOpen;
                    }
                    else {
                        //Path is invalid, so just open the system folder
                        p.StartInfo.Arguments = Environment.GetFolderPath(Environment.SpecialFolder.System);
                    }
                    p.Start();
                    // Close frees this Process object without ending Explorer.
                    p.Close();
                }
            }
        }

        private void goToEntryLocationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Local machine only. Shortcuts open their .lnk path in Explorer and INI entries open
            // their file in Notepad. Every other type is treated as a registry key and opened in
            // Registry Editor.
            if (!SystemConfiguration.IsRemoteMachine(this.MachineName)) {
                if (_selectedItems != null && _selectedItems.Count > 0) {
                    if (!string.IsNullOrEmpty(_selectedItems[0].Location)) {
                        bool isFile = false;
                        bool isCfgFile = false;
                        string path = "";
                        switch (_selectedItems[0].ItemType) {
                            case StartupItemType.Shortcut:
                                isFile = true;
                                path = _selectedItems[0].Location;
                                break;
                            case StartupItemType.IniVariable:
                            case StartupItemType.IniFileEntry:
                                isCfgFile = true;
                                path = _selectedItems[0].Location;
                                break;
                            default:
                                Process p = new Process();
                                p.StartInfo.FileName = "regedit.exe";
                                //Check if Regedit.exe is already running and kill it
                                Process[] runningRegedits = Process.GetProcessesByName("regedit");
                                // Any running regedit instance is killed and awaited in 500 ms
                                // steps. The key is then stored with
                                // RegistryAccess.SetLastRegistryKey before a new instance starts.
                                if ((runningRegedits != null && runningRegedits.GetUpperBound(0) >= 0)) {
                                    foreach (Process regeditProcess in runningRegedits) {
                                        regeditProcess.Kill();
                                        while (!(regeditProcess.HasExited)) {
                                            regeditProcess.WaitForExit(500);
                                        }
                                    }
                                }
                                //Add Key Path
                                RegistryAccess.SetLastRegistryKey(this.MachineName, _selectedItems[0].Location);
                                p.Start();
                                p.Close();
                                break;
                        }
                        // path is set only for shortcut and INI types; the registry branch has
                        // already started its own process.
                        if (!string.IsNullOrEmpty(path)) {
                            Process p = new Process();
                            if (isCfgFile) {
                                p.StartInfo.FileName = "notepad.exe";
                            }
                            else if (isFile) {
                                p.StartInfo.FileName = "explorer.exe";
                            }
                            p.StartInfo.Arguments = path;
                            p.Start();
                            p.Close();
                        }
                    }
                }
            }
        }

        private void filterToolStrip_VisibleChanged(object sender, EventArgs e)
        {
            // After settings have loaded, records visibility changes so that SaveSettings stores
            // them.
            if (base.SettingsLoaded && this.MainToolStrip != null) {
                this.ShowMainToolStrip = this.MainToolStrip.Visible;
            }
        }

        private void filterToolStrip_ParentChanged(object sender, EventArgs e)
        {
            //Update settings
            if (this.MainForm.ToolStripParentChanged(this.MainToolStrip, mainToolStripContainer, filterStripParent)) {
                // When the main form accepts the move, the new parent is remembered and the
                // settings are marked unsaved.
                filterStripParent = this.MainToolStrip.Parent;
                this.UnsavedChanges = true;
            }
        }

        private void filterAppliedMsgLbl_MouseHover(object sender, EventArgs e)
        {
            if (_activeFilterToolTip != null) {
                // Shows the filter summary near the right end of the strip at x = strip width −
                // label width − 300; with a strip 900 wide and a label 40 wide, that is 560.
                _activeFilterToolTip.Show(_activeFilterMsg, this, (filterToolStrip.Width - filterAppliedMsgLbl.Width - 300), 0);
            }
        }

        private void filterAppliedMsgLbl_MouseLeave(object sender, EventArgs e)
        {
            if (_activeFilterToolTip != null) {
                _activeFilterToolTip.Hide(this);
            }
        }

        private void showHideFilterBarToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // filterToolStrip_VisibleChanged then stores the new visibility.
            filterToolStrip.Visible = showHideFilterBarToolStripMenuItem.Checked;
        }

        private void mainDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicking the sorted column flips the direction. Another column with a bound property
            // becomes the sort and keeps the current direction; a column with no bound property,
            // such as the icon column, falls back to the default Name sort. From Name ascending,
            // clicking Name gives descending, then clicking Scope gives Scope descending.
            string sortProperty = this.Grid.Columns[e.ColumnIndex].DataPropertyName;
            if (this.DataSortPropertyName == sortProperty) {
                if (this.DataSortDirection == ListSortDirection.Ascending) {
                    this.DataSortDirection = ListSortDirection.Descending;
                }
                else {
                    this.DataSortDirection = ListSortDirection.Ascending;
                }
            }
            else if (!string.IsNullOrEmpty(sortProperty)) {
                this.DataSortPropertyName = sortProperty;
            }
            else {
                this.DataSortPropertyName = this.DefaultSortPropertyName;
            }
            // Selection names are captured before sorting and reapplied after. Because DataLoaded
            // is true, mainDataGrid_SelectionChanged also rebuilds _selectedItems during the
            // restore.
            this.SaveCurrentViewState(false);
            dataItemList.ApplySort(this.DataSortPropertyName, this.DataSortDirection);
            dataBindingSource.ResetBindings(false);
            this.ApplySortToGrid();
            this.RestoreViewState();
        }
        #endregion
    }
}
