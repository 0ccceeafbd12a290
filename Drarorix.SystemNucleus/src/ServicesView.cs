/*
 * Shows the services of one machine in a grid and reloads them on a background worker, either on
 * demand or from an auto-refresh timer. LoadData turns the timer off and starts the load worker
 * when a load is due. The worker copies the sort state from the previous list, fetches the
 * services and counts the running, automatic and disabled ones. The completion handler runs only
 * after that. It saves the scroll position and the selected service names from the grid that is
 * still bound to the old list. It then restores the quick filter, sorts, rebinds and, on the first
 * load only, acts on services with an empty executable path. Finally it puts the scroll position,
 * selection and details back and turns the timer on again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using ComponentFactory.Krypton.Toolkit;
using Drarorix;
using Drarorix.Configuration.Machine;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Dialogs;
using Drarorix.SystemNucleus.Classes;
using Drarorix.Toolkit;

namespace Drarorix.SystemNucleus
{
    public partial class ServicesView : SystemNucleusViewBase
    {
        /// <summary>
        /// Replaced with a new list on every load. The next load reads its sort property and
        /// direction before replacing it, so the user's sort carries over from one refresh to the
        /// next.
        /// </summary>
        private BindingListView3<ServiceControllerEx> dataItemList;
        /// <summary>
        /// Rebuilt by RestoreViewState after each load. SelectedItem returns its first entry.
        /// </summary>
        private List<ServiceControllerEx> _selectedItems;
        private string _detailsServiceName;
        private bool _isRefresh;
        private string _stateChangeTitle;
        private ServiceControllerStatus _lastDesiredState;
        private bool svcEditLoaded;
        private bool _svcFirstLoad;
        private bool firstLoadComplete;
        private  bool _taskGroupActivated;
        /// <summary>
        /// The three counters are reset and filled by the load worker for each load.
        /// </summary>
        private int _runningCount;
        private int _autoCount;
        private int _disabledCount;
        /// <summary>
        /// Refresh period in milliseconds. Zero or less stops the auto-refresh timer; positive
        /// values under 3000 run the timer at 5000 instead.
        /// </summary>
        private int _refreshInterval;
        private bool _taskPaneCollapsed;
        private bool _batchEditCollapsed;
        private bool _addSvcCollapsed;
        private bool refreshDisabledByAddSvc;
        private bool _editSvcCollapsed;
        private bool _saveMissingSvcResponse;
        private bool _multiFilterInProgress;
        private List<ServiceChange> _pendingSvcChanges;
        private BackgroundWorker _svcWorker;
        private BackgroundWorker _loadWorker;
        private ProgressPanel progress;
        /// <summary>
        /// Services found with an empty executable path. When this holds entries at the end of the
        /// first load, the user is prompted or a stored action is applied. It is set to null once
        /// the services are deleted.
        /// </summary>
        private List<ServiceControllerEx> missingItems = null;
        private List<ServiceControllerEx> _delServices = null;
        private ToolTip _activeFilterToolTip;
        private string _activeFilterMsg;
        private CommandDialog _cmdDialog;
        /// <summary>
        /// Last action chosen for services with an empty path. When ConfirmMissing is false, later
        /// first loads apply it again without showing the dialog.
        /// </summary>
        private CommandDialogResult _missingSvcAction;
        /// <summary>
        /// firstCol and firstRow hold the top-left visible cell, captured before rebinding so
        /// RestoreViewState can scroll back to it. Both are reset to 0 at each save.
        /// </summary>
        private int firstCol;
        private int firstRow;
        private bool _machineChange = false;
        /// <summary>
        /// Selection is kept by service name, not by object, because each load creates new
        /// ServiceControllerEx instances that reference comparison would not match.
        /// </summary>
        private List<string> selectedServiceNames;
        private Control filterStripParent;
        private List<ServiceStartup> startupFilter;
        private List<ServiceControllerStatus> statusFilter;
        private ServiceControllerStatus[] pendingStatuses;
        private List<string> windowsServiceNames;
        private bool showWinServices;
        private bool showNonWinServices;
        private FilterOperator operator1;
        private FilterOperator operator2;
        private List<SystemNucleusLogEntry> _logEntryList;
        private bool desktopInteractChanged;
        private bool errCtrlChanged;
        private bool startupChanged;
        private bool identityChanged;
        private bool displayNameChanged;
        private int _filterIndex;
        private int _taskPaneWidth;
        private ToolStripItemDisplayStyle toolbarStyle;
        private ServiceErrorControl selectedErrCtrl;
        private ServiceErrorControl addSvcErrCtrl;
        private Color disabledTextColor;
        private Color enabledTextColor;
        private ServiceDependencyAndGroupSelector dependencySelector;
        private ToolTip svcToolTip;
        private BackgroundWorker createSvcWorker;
        private IContainer components;
        private BindingSource dataBindingSource;
        private ContextMenuStrip gridContextMenu;
        private ToolStripMenuItem refreshContextMenuItem;
        private ToolStripMenuItem stopContextMenuItem;
        private ToolStripMenuItem startContextMenuItem;
        private ToolStripMenuItem pauseContextMenuItem;
        private ToolStripMenuItem restartContextMenuItem;
        private ToolStripMenuItem deleteContextMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem selectColumnsContextMenuItem;
        private ToolStripMenuItem detailsContextMenuItem;
        private ToolStripMenuItem browseFolderContextMenuItem;
        private ToolStripContainer mainToolStripContainer;
        private ToolStrip filterToolStrip;
        private ToolStripLabel filterLbl;
        private ContextMenuStrip filterBarContextMenu;
        private ToolStripMenuItem textImagesToolStripMenuItem;
        private ToolStripMenuItem textOnlyToolStripMenuItem;
        private ToolStripMenuItem imagesOnlyToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem showToolbarContextMenuItem;
        private ToolStripButton taskPaneBtn;
        private ToolStripSeparator toolStripSeparator3;
        private KryptonTextBox svcChangeDisplayNameTxt;
        private KryptonSplitContainer svcSplitContainer;
        private KryptonSeparator kryptonSeparator1;
        private KryptonHeader svsTaskHeader;
        private KryptonHeaderGroup editTaskGrp;
        private KryptonHeaderGroup batchTaskGrp;
        private ButtonSpecAny buttonSpecClose;
        private KryptonDataGridView mainDataGrid;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem showHideFilterBarToolStripMenuItem;
        private ToolStripSplitButton startupFilterMenu;
        private ToolStripMenuItem autoFilterItem;
        private ToolStripMenuItem manualFilterItem;
        private ToolStripMenuItem disabledFilterItem;
        private ToolStripSplitButton statusFilterMenu;
        private ToolStripMenuItem runningFilterItem;
        private ToolStripMenuItem pausedFilterItem;
        private ToolStripMenuItem stoppedFilterItem;
        private ToolStripMenuItem pendingFilterItem;
        private ToolStripSplitButton typeFilterMenu;
        private ToolStripMenuItem winFilterItem;
        private ToolStripMenuItem nonWinFilterItem;
        private ToolStripSplitButton operatorBtn1;
        private ToolStripMenuItem operatorAnd1;
        private ToolStripMenuItem operatorOr1;
        private ToolStripSplitButton operatorBtn2;
        private ToolStripMenuItem operatorAnd2;
        private ToolStripMenuItem operatorOr2;
        private DataGridViewTextBoxColumn startupTypeDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn canInteractWithDestopDataGridViewCheckBoxColumn;
        private KryptonComboBox svcChangeStartModeBox;
        private KryptonLabel svcChangeNameLbl;
        private KryptonLabel svcChangeDisplayNameLbl;
        private KryptonCheckBox svcChangeDesktopInteractChk;
        private KryptonLabel svcChangeStartupLbl;
        private KryptonButton svcChangeApplyBtn;
        private KryptonButton svcChangeClearBtn;
        private KryptonGroupBox svcErrCntrlBox;
        private KryptonRadioButton svcErrNormalBtn;
        private KryptonRadioButton svcErrSevereBtn;
        private KryptonRadioButton svcErrCriticalBtn;
        private KryptonRadioButton svcErrIgnoreBtn;
        private KryptonGroupBox svcIdentityChangeGrp;
        private KryptonTextBox svcChangeDomainTxt;
        private KryptonMaskedTextBox svcChangePasswordTxt1;
        private KryptonTextBox svcChangeUserNameTxt;
        private KryptonMaskedTextBox svcChangePasswordTxt2;
        private KryptonCheckBox svcChangeIdentityChk;
        private KryptonGroupBox identityGrp;
        private KryptonMaskedTextBox svcPasswordTxt2;
        private KryptonMaskedTextBox svcPasswordTxt1;
        private KryptonTextBox svcUsernameTxt;
        private KryptonTextBox svcDomainText;
        private KryptonGroupBox startupGrp;
        private KryptonButton changeStartupBtn;
        private KryptonComboBox startupModeBox;
        private KryptonButton servicePwdChangeBtn;
        private KryptonButton userSelectBtn;
        private KryptonTextBox identityChangeNoticeTxt;
        private KryptonLabel kryptonLabel3;
        private ToolStripMenuItem viewProcessInformationToolStripMenuItem;
        private System.Windows.Forms.Timer autoRefreshTmr;
        private ToolStripMenuItem editIdentityToolStripMenuItem;
        private ToolStripMenuItem setStartupTypeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem openConfigurationRegistryToolStripMenuItem;
        private KryptonButton identityClearBtn;
        private ToolStripLabel filterAppliedMsgLbl;
        private ToolStripMenuItem autoSizeColumnsToolStripMenuItem;
        private ToolStripComboBox quickFilterBox;
        private ToolStripLabel customFilterArrow;
        private ToolStripSeparator toolStripSeparator5;
        private ButtonSpecHeaderGroup batchEditCollapseBtn;
        private ButtonSpecHeaderGroup editSvcCollapseBtn;
        private DataGridViewImageColumn StatusIcon;
        private DataGridViewTextBoxColumn displayNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn serviceNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn StartupMode;
        private DataGridViewTextBoxColumn objectNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn processIdDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn serviceTypeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn errorControlDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn groupDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pathDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn serviceRegistryKeyDataGridViewTextBoxColumn;
        private KryptonDataGridViewCheckBoxColumn canPauseAndContinueDataGridViewCheckBoxColumn;
        private KryptonDataGridViewCheckBoxColumn canShutdownDataGridViewCheckBoxColumn;
        private KryptonDataGridViewCheckBoxColumn canStopDataGridViewCheckBoxColumn;
        private ToolStripButton missingSvcBtn;
        private KryptonHeaderGroup addSvcGrp;
        private ButtonSpecHeaderGroup addSvcCollapseBtn;
        private KryptonTextBox addSvcDisplayNameTxt;
        private KryptonTextBox addSvcNameTxt;
        private KryptonTextBox addSvcPathTxt;
        private KryptonButton addSvcPathBrowseBtn;
        private KryptonComboBox addSvcStartup;
        private KryptonGroupBox addSvcCredentialGrp;
        private KryptonMaskedTextBox addSvcPwdConfirm;
        private KryptonTextBox addSvcDomain;
        private KryptonMaskedTextBox addSvcPwd;
        private KryptonTextBox addSvcUser;
        private KryptonGroupBox addSvcErrGrp;
        private KryptonRadioButton addSvcErrSevere;
        private KryptonRadioButton addSvcErrNormal;
        private KryptonRadioButton addSvcErrIgnore;
        private KryptonRadioButton addSvcErrCritical;
        private KryptonButton addSvcApplyBtn;
        private KryptonButton addSvcClear;
        private KryptonLabel addSvcStartupLbl;
        private KryptonCheckBox addSvcDesktopInteract;
        private KryptonButton addSvcDependencyBtn;
        private KryptonHeaderGroup addSvcErrMessages;
        private KryptonButton addSvcErrMsgOK;
        private KryptonTextBox addSvcErrMsgList;
        private KryptonComboBox addSvcTypeBox;
        private KryptonLabel addSvcTypeLbl;
        private ButtonSpecAny buttonSpecHelp;

        /// <summary>
        /// Uses the local machine's name as the target machine.
        /// </summary>
        public ServicesView(taskManMain mainForm)
        {
            Initialize(mainForm, System.Environment.MachineName);
        }
        public ServicesView(taskManMain mainForm, string machineName)
        {
            Initialize(mainForm, machineName);
        }

        /// <summary>
        /// The view type, machine name and main form are set before InitializeComponent. Grid,
        /// MainToolStrip and the context menu are assigned after it, because those controls exist
        /// only once InitializeComponent has run.
        /// </summary>
        private void Initialize(taskManMain mainForm, string machineName)
        {
            base.ViewType = DataCategory.Services;
            base.MachineName = machineName;
            this.MainForm = mainForm;
            firstLoadComplete = false;
            InitializeComponent();
            base.MainToolStrip = filterToolStrip;
            base.Grid = mainDataGrid;
            base.Grid.ContextMenuStrip = gridContextMenu;
            _logEntryList = new List<SystemNucleusLogEntry>();
        }
        /// <summary>
        /// Each filter list starts with every value of its enum, so nothing is filtered out at
        /// first. The Windows service names come from the main form's data access layer.
        /// </summary>
        private void PopulateFilterLists()
        {
            statusFilter = new List<ServiceControllerStatus>((ServiceControllerStatus[])Enum.GetValues(typeof(ServiceControllerStatus)));
            startupFilter = new List<ServiceStartup>((ServiceStartup[])Enum.GetValues(typeof(ServiceStartup)));
            string[] svcs = MainForm.DataAccess.GetWindowsServiceNames().ToArray();
            windowsServiceNames = new List<string>(svcs);
        }
        /// <summary>
        /// The getter reflects the timer itself. The setter can turn the timer off at any interval
        /// but can turn it on only when _refreshInterval is positive. For example, with an interval
        /// of 0, setting true does nothing, and setting false on a running timer stops it.
        /// </summary>
        public override bool RefreshEnabled
        {
            get
            {
                return autoRefreshTmr.Enabled;
            }
            set
            {
                if (autoRefreshTmr.Enabled != value)
                {
                    if (_refreshInterval > 0)
                    {
                        autoRefreshTmr.Enabled = value;
                    }
                    else if (value == false && autoRefreshTmr.Enabled == true)
                    {
                        autoRefreshTmr.Enabled = value;
                    }
                }
            }
        }
        /// <summary>
        /// Only an actual change reaches UpdateRefreshTimer, which also starts or stops the timer
        /// straight away.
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
                    UpdateRefreshTimer();
                }
            }
        }
        /// <summary>
        /// Returns the first selected service, or null when there is no selection list yet or it is
        /// empty.
        /// </summary>
        public override object SelectedItem
        {
            get
            {
                if (_selectedItems != null && _selectedItems.Count > 0)
                {
                    return _selectedItems[0];
                }
                return null;
            }
        }
        public taskManMain MainForm
        {
            get;set;
        }
        /// <summary>
        /// When false, the completion handler of a first load reuses _missingSvcAction instead of
        /// prompting about services with an empty path.
        /// </summary>
        public bool ConfirmMissing
        {
            get;set;
        }
        public bool ConfirmStart
        {
            get;set;
        }
        public bool ConfirmStop
        {
            get;set;
        }
        public bool ConfirmRestart
        {
            get;set;
        }
        public bool ConfirmPause
        {
            get;set;
        }

        /// <summary>
        /// The timer goes off before any load, so ticks do not fire during the load; the completion
        /// handler turns it back on. A load is started when data was marked loaded, on a first
        /// load, or before any load has completed. DataLoaded is cleared when a load starts, so
        /// otherwise the call only clears _isRefresh and rearms the timer, for example while an
        /// earlier load is still running.
        /// </summary>
        public override void LoadData(bool machineChange)
        {
            RefreshEnabled = false;
            if (base.DataLoaded || _svcFirstLoad || !firstLoadComplete)
            {
                base.DataLoaded = false;
                if (_loadWorker == null)
                {
                    InitializeLoadWorker();
                }
                // A call made while the worker is busy is dropped, and _machineChange keeps the
                // value from the run already in progress.
                if (!_loadWorker.IsBusy)
                {
                    _machineChange = machineChange;
                    _loadWorker.RunWorkerAsync();
                }
            }
            else
            {
                _isRefresh = false;
                if (_refreshInterval > 0)
                {
                    RefreshEnabled = true;
                }
            }
        }

        /// <summary>
        /// Created on first use and reused for every later load, so the handlers are attached only
        /// once.
        /// </summary>
        private void InitializeLoadWorker()
        {
            _loadWorker = new BackgroundWorker();
            _loadWorker.DoWork += new DoWorkEventHandler(loadWorker_DoWork);
            _loadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loadWorker_RunWorkerCompleted);
        }
        /// <summary>
        /// Runs off the UI thread. The sort direction is always copied from the previous list, but
        /// the property name only when it is non-empty. With no name from either source,
        /// DefaultSortPropertyName is used.
        /// </summary>
        private void loadWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (dataItemList != null)
            {
                base.DataSortDirection = dataItemList.SortDirection;
                if (string.IsNullOrEmpty(dataItemList.SortPropertyName) == false)
                {
                    base.DataSortPropertyName = dataItemList.SortPropertyName;
                }
            }
            if (string.IsNullOrEmpty(base.DataSortPropertyName))
            {
                base.DataSortPropertyName = this.DefaultSortPropertyName;
            }
            _autoCount = 0;
            _disabledCount = 0;
            _runningCount = 0;
            // Services are fetched for base.MachineName, so a machine change takes effect on the
            // next load.
            dataItemList = new BindingListView3<ServiceControllerEx>(ServiceControllerEx.GetServices(base.MachineName));
            foreach (ServiceControllerEx sc in dataItemList.DataSource)
            {
                if (sc.Status == ServiceControllerStatus.Running)
                {
                    _runningCount += 1;
                }
                // AutomaticDelayed counts as automatic, and other startup modes are not counted.
                // For example, three running automatic services and one stopped disabled service
                // give running 3, auto 3 and disabled 1.
                switch (sc.StartupMode)
                {
                    case ServiceStartup.Automatic:
                    case ServiceStartup.AutomaticDelayed:
                        _autoCount += 1;
                        break;
                    case ServiceStartup.Disabled:
                        _disabledCount += 1;
                        break;
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread after the worker finishes. SaveCurrentViewState must come first
        /// because it reads rows bound to the old list. If the saved filter index is past the end
        /// of the quick filter items, the first item is chosen; with no items, none is chosen.
        /// </summary>
        private void loadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SaveCurrentViewState(_machineChange);
            if (quickFilterBox != null)
            {
                if (quickFilterBox.Items.Count > _filterIndex)
                {
                    quickFilterBox.SelectedIndex = _filterIndex;
                }
                else if (quickFilterBox.Items.Count > 0)
                {
                    quickFilterBox.SelectedIndex = 0;
                }
            }
            UpdateFilter();

            // The sort is applied to the new list before it is bound, and then mirrored onto the
            // grid's column headers by ApplySortToGrid.
            dataItemList.ApplySort(DataSortPropertyName, DataSortDirection);
            dataBindingSource.DataSource = dataItemList;
            ApplySortToGrid();
            // The progress panel is disposed and services with an empty path are handled only on
            // the first load, not on timer refreshes.
            if (_svcFirstLoad || !firstLoadComplete)
            {
                if (progress != null && progress.IsDisposed == false)
                {
                    progress.Dispose();
                }
                _svcFirstLoad = false;
                _taskGroupActivated = false;
                if (missingItems != null && missingItems.Count > 0)
                {
                    if (ConfirmMissing == false)
                    {
                        // Only a stored Delete or Edit is applied again. A stored Ignore, or no
                        // stored action, leaves the services untouched.
                        switch (_missingSvcAction)
                        {
                            case CommandDialogResult.Delete:
                            case CommandDialogResult.Edit:
                                MissingServiceResponseAction(_missingSvcAction);
                                break;
                        }
                    }
                    else
                    {
                        PromptOnMissingService();
                    }
                }
            }
            // Runs after binding so that the rows it selects and scrolls to belong to the new
            // list.
            RestoreViewState();
            base.DataLoaded = true;
            base.MainToolStrip.Enabled = true;
            _isRefresh = false;
            firstLoadComplete = true;
            if (_refreshInterval > 0)
            {
                RefreshEnabled = true;
            }
        }

        /// <summary>
        /// Builds one warning that lists each service with an empty path by name and display name,
        /// one per line. The dialog's Delete and Ignore buttons route to
        /// MissingServiceResponseAction. PromptPending is raised while the dialog is shown.
        /// </summary>
        private void PromptOnMissingService()
        {
            base.PromptPending = true;
            string message = string.Format("One or more registered services has an empty{0}executable path:{0}", System.Environment.NewLine);
            foreach (ServiceControllerEx item in missingItems)
            {
                message = message + string.Format("Name: {0}; Display Name: {1}{2}",
                    item.ServiceName, item.DisplayName, System.Environment.NewLine);
            }
            message = message + string.Format("{0}Apply the following action to these services:", System.Environment.NewLine);
            _cmdDialog = CommandDialog.Create(message, "Missing Service", CommandDialogButtons.DeleteIgnore,
                CommandDialogIcon.Warning, true, this, true);
            _cmdDialog.DeleteButton.Click += cmdDelete_Click;
            _cmdDialog.IgnoreButton.Click += cmdIgnore_Click;
            _cmdDialog.UseRememberResponseMessage = true;
            _cmdDialog.ShowOptimized();
        }

        /// <summary>
        /// Dialog steps are skipped when no live dialog exists. The chosen action and the
        /// remember-response flag are stored so that later loads can reuse them.
        /// </summary>
        private void MissingServiceResponseAction(CommandDialogResult response)
        {
            bool hasDialog = _cmdDialog != null && _cmdDialog.IsDisposed == false;
            // Nothing happens when there is neither a live dialog nor a list of missing services.
            if (hasDialog || missingItems != null)
            {
                _missingSvcAction = response;
                // The answer can only be remembered through a live dialog's checkbox. A stored
                // action applied without a dialog never saves the settings again.
                _saveMissingSvcResponse = hasDialog && _cmdDialog.RememberResponse;
                switch (response)
                {
                    case CommandDialogResult.Delete:
                        if (missingItems != null)
                        {
                            foreach (ServiceControllerEx item in missingItems)
                            {
                                // Each service is deleted, then the list is cleared, so a repeated
                                // Delete call without a dialog does nothing.
                                item.Delete();
                            }
                            missingItems = null;
                        }
                        break;
                    // Edit only switches a live dialog to its processing state; no service is
                    // changed here.
                    case CommandDialogResult.Edit:
                        if (hasDialog)
                        {
                            _cmdDialog.DialogState = CommandDialogState.Processing;
                        }
                        break;
                }
                // The dialog is closed for every response, Ignore included, once the action has
                // run.
                if (hasDialog)
                {
                    _cmdDialog.Close();
                }
                if (_saveMissingSvcResponse)
                {
                    // The main form persists the confirmation settings for the services category.
                    MainForm.SaveConfirmationSettings(DataCategory.Services);
                }
            }
        }
        /// <summary>
        /// Clamps short periods and starts or stops the timer directly, without going through
        /// RefreshEnabled. For example, 1000 gives a 5000 timer interval, 3000 stays 3000, and 0
        /// stops the timer.
        /// </summary>
        private void UpdateRefreshTimer()
        {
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
        /// Marks the load as a refresh. LoadData then stops the timer until the load completes, so
        /// ticks cannot pile up behind a slow load.
        /// </summary>
        private void autoRefreshTmr_Tick(object sender, EventArgs e)
        {
            _isRefresh = true;
            LoadData(false);
        }
        /// <summary>
        /// On a machine change, the position stays at the top-left and the selected names from the
        /// previous save are left as they were. Otherwise the first visible cell and the names of
        /// the selected rows are captured.
        /// </summary>
        private void SaveCurrentViewState(bool machineChange)
        {
            this.firstCol = 0;
            this.firstRow = 0;
            if (machineChange == false)
            {
                if (mainDataGrid.FirstDisplayedCell != null)
                {
                    this.firstCol = mainDataGrid.FirstDisplayedCell.ColumnIndex;
                    this.firstRow = mainDataGrid.FirstDisplayedCell.RowIndex;
                }

                if (selectedServiceNames == null)
                {
                    selectedServiceNames = new List<string>();
                }
                else
                {
                    selectedServiceNames.Clear();
                }
                foreach (DataGridViewRow row in mainDataGrid.SelectedRows)
                {
                    // A row whose bound item is missing or is not a ServiceControllerEx throws
                    // here and is skipped.
                    try
                    {
                        selectedServiceNames.Add(((ServiceControllerEx)row.DataBoundItem).ServiceName);
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Scrolling is restored only when the saved index exists in the new grid and that row or
        /// column is visible, because a filter or column change can hide it.
        /// </summary>
        private void RestoreViewState()
        {
            if (_selectedItems == null)
            {
                _selectedItems = new List<ServiceControllerEx>();
            }
            else
            {
                _selectedItems.Clear();
            }

            if (firstRow < mainDataGrid.Rows.Count && mainDataGrid.Rows.Count > 0)
            {
                if (mainDataGrid.Rows[firstRow].Visible)
                {
                    mainDataGrid.FirstDisplayedScrollingRowIndex = firstRow;
                }
            }
            if (firstCol < mainDataGrid.Columns.Count && mainDataGrid.Columns.Count > 0)
            {
                if (mainDataGrid.Columns[firstCol].Visible)
                {
                    mainDataGrid.FirstDisplayedScrollingColumnIndex = firstCol;
                }
            }
            // The row loop both reselects rows by name and checks whether the service shown in the
            // details pane is still listed. While it is still listed, the details and edit values
            // are left alone.
            bool detailsServiceStillListed = false;
            if (mainDataGrid.Rows.Count > 0 && selectedServiceNames != null)
            {
                ServiceControllerEx sc;
                foreach (DataGridViewRow row in mainDataGrid.Rows)
                {
                    sc = (ServiceControllerEx)(row.DataBoundItem);
                    if (selectedServiceNames.Contains(sc.ServiceName))
                    {
                        row.Selected = true;
                        _selectedItems.Add(sc);
                    }
                    else
                    {
                        row.Selected = false;
                    }
                    if (string.IsNullOrEmpty(_detailsServiceName) == false)
                    {
                        if (sc.ServiceName == _detailsServiceName)
                        {
                            detailsServiceStillListed = true;
                        }
                    }
                }
            }
            // When the details service is gone, the details switch to the first reselected
            // service, else to the first row, else are cleared. For example, with A and C selected
            // and B in details: if B was removed, rows A and C are selected and the details show
            // A.
            if (detailsServiceStillListed == false)
            {
                if (_selectedItems != null && _selectedItems.Count > 0)
                {
                    UpdateSelectedServiceDetails(_selectedItems[0]);
                }
                else
                {
                    if (_selectedItems == null)
                    {
                        _selectedItems = new System.Collections.Generic.List<ServiceControllerEx>();
                    }
                    if(mainDataGrid.RowCount > 0)
                    {
                        _selectedItems.Add((ServiceControllerEx)mainDataGrid.Rows[0].DataBoundItem);
                        mainDataGrid.Rows[0].Selected = true;
                        UpdateSelectedServiceDetails(_selectedItems[0]);
                    }
                    else
                    {
                        this.UpdateSelectedServiceDetails(null);
                    }
                }
                UpdateEditValues();
            }
            // The status label is refreshed after every load, whether or not the details changed.
            this.UpdateStatusLabel();
        }
        /// <summary>
        /// The three button handlers only pass their response to MissingServiceResponseAction.
        /// Ignore matches no case there, so it just records the response and closes the dialog.
        /// </summary>
        private void EditButton_Click(Object sender, EventArgs e)
        {
            this.MissingServiceResponseAction(CommandDialogResult.Edit);
        }
        private void cmdDelete_Click(Object sender, EventArgs e)
        {
            this.MissingServiceResponseAction(CommandDialogResult.Delete);
        }
        private void cmdIgnore_Click(Object sender, EventArgs e)
        {
            this.MissingServiceResponseAction(CommandDialogResult.Ignore);
        }
    }
}
