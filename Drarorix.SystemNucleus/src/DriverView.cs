/*
 * Shows the device drivers of the local or a named machine in a sortable, filterable grid and lets
 * the user start, stop, restart, enable, disable or delete the selected ones. A background worker
 * loads the driver list and counts running, automatic, boot and system drivers. When it completes,
 * the UI thread saves the current selection and scroll position, applies the quick or custom
 * filter and the sort, rebinds the grid and restores that state. Start, stop and restart run on a
 * second worker that collects log entries, writes them to the main form when done and then
 * reloads. Delete, enable and disable run on the UI thread after an optional confirmation dialog,
 * whose remember-response box turns off the matching Confirm flag. Toolbar, refresh and
 * quick-filter settings are read from and written to one comma-separated application setting.
 */
namespace Drarorix.SystemNucleus {
	
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Windows.Forms;
	using System.ServiceProcess;
	using Microsoft.Win32;
	using Drarorix.Configuration.Machine;
	using Drarorix.SystemNucleus.Classes;
	using Drarorix.SystemNucleus.Controls;
	using Drarorix.SystemNucleus.Resource;
	using Drarorix.Toolkit;

	/// <summary>
	/// Relies on DriverView_Shown having created the selection lists, the filter lists and the
	/// pending-status array before LoadSettings and the first LoadData run, since RestoreViewState
	/// and the filter handlers use them without null checks.
	/// </summary>
	public class DriverView : SystemNucleusViewBase {
		/// <summary>
		/// Drivers whose rows are currently selected, rebuilt on each selection change and by
		/// RestoreViewState; SelectedItem and the details pane read its first entry.
		/// </summary>
		private List<DriverControllerEx> _selectedDrivers;
		/// <summary>
		/// Driver list from the last load, filtered and sorted in place; each background load
		/// replaces it with a new list.
		/// </summary>
		private BindingListView3<DriverControllerEx> dataItemList;
		/// <summary>
		/// Service names of the rows selected before a reload or re-sort, used to reselect the same
		/// drivers afterwards because each load creates new driver objects.
		/// </summary>
		private List<string> _selectedDriverNames;
		/// <summary>
		/// Tool strip panel that held the filter bar when settings were loaded or when its parent
		/// last changed; passed to MainForm.ToolStripParentChanged for comparison.
		/// </summary>
		private Control filterStripParent;
		/// <summary>
		/// The four pending states, which a status filter item without a Tag adds or removes
		/// together.
		/// </summary>
		private ServiceControllerStatus[] _pendingStatuses;
		/// <summary>
		/// Counts from the last load, taken over every loaded driver, shown in the status label
		/// next to the total and shown counts.
		/// </summary>
		private int _runningCount;
		private int _autoCount;
		private int _bootCount;
		private int _sysCount;
		/// <summary>
		/// _firstLoad lets the first LoadData run before DataLoaded is ever set and limits the
		/// missing-driver check to the first completed load; _isRefresh is reset at the end of each
		/// load.
		/// </summary>
		private bool _firstLoad, _isRefresh;
		/// <summary>
		/// Auto-refresh period in milliseconds; zero or less turns auto-refresh off, and positive
		/// values under 3000 run the timer every 5000.
		/// </summary>
		private int _refreshInterval;
		/// <summary>
		/// Selected quick-filter index, 0 to 6 in the order of quickFilterBox's items, stored as
		/// the fifth setting field.
		/// </summary>
		private int _filterIndex;
		/// <summary>
		/// _action holds the confirmation text and _actionProgress the progress-panel text for the
		/// pending start, stop or restart batch.
		/// </summary>
		private string _action, _actionProgress;
		private ProgressPanel _progress;
		private BackgroundWorker _driverWorker, _loadWorker;
		/// <summary>
		/// Drivers with an empty Path, gathered as a side effect of UpdateFilter and kept out of
		/// the grid; null when none were found.
		/// </summary>
		private List<DriverControllerEx> missingDrivers;
		/// <summary>
		/// Drivers captured for a pending delete, enable or disable, held while the confirmation
		/// dialog is open and cleared once processed.
		/// </summary>
		private List<DriverControllerEx> _stateChangeList;
		/// <summary>
		/// Start, stop or restart requests for the batch being confirmed or run; the same list
		/// object is handed to the driver worker as its argument.
		/// </summary>
		private List<DriverChange> _pendingDriverChanges;
		private ToolTip _activeFilterToolTip;
		private string _activeFilterMsg;
		private CommandDialog _cmdDialog;
		/// <summary>
		/// Remember-response choice from the missing-driver dialog, checked before saving
		/// confirmation settings.
		/// </summary>
		private bool _saveMissingDriverResponse;
		/// <summary>
		/// Which change the open confirmation dialog belongs to, so its remember-response box turns
		/// off the right Confirm flag.
		/// </summary>
		private DriverState _lastDesiredState;
		private ServiceControllerStatus _lastDesiredStatus;
		/// <summary>
		/// Last answer to the missing-driver dialog, replayed on a later first load when
		/// ConfirmMissing is off.
		/// </summary>
		private CommandDialogResult _missingDriverAction;
		/// <summary>
		/// First displayed column and row captured before a reload and scrolled back to afterwards;
		/// both are zero after a machine change.
		/// </summary>
		private int _firstCol;
		private int _firstRow;
		/// <summary>
		/// Carried from LoadData to the load completion so a reload for another machine keeps
		/// neither selection nor scroll position.
		/// </summary>
		private bool _machineChange;
		/// <summary>
		/// Log entries built on the driver worker's thread and written to the main form only after
		/// the worker completes.
		/// </summary>
		private List<SystemNucleusLogEntry> _logEntryList;
		/// <summary>
		/// Display style of the filter bar's items; its numeric value is stored as the third
		/// setting field.
		/// </summary>
		private ToolStripItemDisplayStyle toolbarStyle;

		#region Component Designer

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.BindingSource dataBindingSource;
		private System.Windows.Forms.ContextMenuStrip gridContextMenu;
		private System.Windows.Forms.ToolStripMenuItem refreshContextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteContextMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem detailsContextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectColumnsContextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem browseContextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem disableContextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startContextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem enableContextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stopContextMenuItem;
		private System.Windows.Forms.ToolStripContainer mainToolStripContainer;
		private System.Windows.Forms.ToolStrip filterToolStrip;
		private System.Windows.Forms.ToolStripLabel filterLbl;
		private System.Windows.Forms.ContextMenuStrip filterBarContextMenu;
		private System.Windows.Forms.ToolStripMenuItem textImagesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem textOnlyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem imagesOnlyToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem showToolbarContextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showHideFilterBarToolStripMenuItem;
		private ComponentFactory.Krypton.Toolkit.KryptonDataGridView mainDataGrid;
		private System.Windows.Forms.ToolStripSplitButton startupFilterMenu;
		private System.Windows.Forms.ToolStripMenuItem autoFilterItem;
		private System.Windows.Forms.ToolStripMenuItem manualFilterItem;
		private System.Windows.Forms.ToolStripMenuItem disabledFilterItem;
		private System.Windows.Forms.ToolStripMenuItem bootFilterItem;
		private System.Windows.Forms.ToolStripMenuItem systemFilterItem;
		private System.Windows.Forms.ToolStripSplitButton statusFilterMenu;
		private System.Windows.Forms.ToolStripMenuItem runningFilterItem;
		private System.Windows.Forms.ToolStripMenuItem stoppedFilterItem;
		private System.Windows.Forms.ToolStripSplitButton operatorBtn1;
		private System.Windows.Forms.ToolStripMenuItem operatorAnd1;
		private System.Windows.Forms.ToolStripMenuItem operatorOr1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.Timer autoRefreshTmr;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem browseRegistryConfigurationToolStripMenuItem;
		private System.Windows.Forms.ToolStripLabel filterAppliedMsgLbl;
		private System.Windows.Forms.ToolStripMenuItem autoSizeColumnsToolStripMenuItem;
		private System.Windows.Forms.ToolStripComboBox quickFilterBox;
		private System.Windows.Forms.ToolStripLabel customFilterArrow;
		private System.Windows.Forms.DataGridViewImageColumn StatusIcon;
		private System.Windows.Forms.DataGridViewTextBoxColumn displayNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn serviceNameDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn StartupMode;
		private System.Windows.Forms.DataGridViewTextBoxColumn ErrorControl;
		private System.Windows.Forms.DataGridViewTextBoxColumn groupDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn pathDataGridViewTextBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn driverRegistryKeyDataGridViewTextBoxColumn;
		private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn canStopDataGridViewCheckBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn serviceTypeDataGridViewTextBoxColumn;
		private System.Windows.Forms.ToolStripButton missingDrvrBtn;
		private System.Windows.Forms.ToolStripButton backupBtn;
		private System.Windows.Forms.ToolStripMenuItem backupToolStripMenuItem;

		/// <summary>
		/// Disposes the container of designer components, which holds the context menus, the
		/// binding source and the refresh timer, before base disposal.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the grid with its twelve columns, the two context menus and the filter bar. The
		/// grid runs in virtual mode with generated columns off, so every column is bound by
		/// DataPropertyName except StatusIcon, whose image comes from
		/// driverDataGrid_CellValueNeeded. Columns sort programmatically through
		/// mainDataGrid_ColumnHeaderMouseClick. Menu item Tags carry numbers that handlers convert
		/// to DriverStartupType, ServiceControllerStatus or ToolStripItemDisplayStyle, every filter
		/// item starts checked, and the refresh timer gets a 5000 ms interval but is not enabled
		/// here.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriverView));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.mainToolStripContainer = new System.Windows.Forms.ToolStripContainer();
			this.mainDataGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
			this.StatusIcon = new System.Windows.Forms.DataGridViewImageColumn();
			this.displayNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.serviceNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.statusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.StartupMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ErrorControl = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.groupDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pathDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.driverRegistryKeyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.canStopDataGridViewCheckBoxColumn = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
			this.serviceTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.refreshContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.startContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stopContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.enableContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.disableContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.browseContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.browseRegistryConfigurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.detailsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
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
			this.filterAppliedMsgLbl = new System.Windows.Forms.ToolStripLabel();
			this.filterLbl = new System.Windows.Forms.ToolStripLabel();
			this.quickFilterBox = new System.Windows.Forms.ToolStripComboBox();
			this.customFilterArrow = new System.Windows.Forms.ToolStripLabel();
			this.startupFilterMenu = new System.Windows.Forms.ToolStripSplitButton();
			this.autoFilterItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bootFilterItem = new System.Windows.Forms.ToolStripMenuItem();
			this.manualFilterItem = new System.Windows.Forms.ToolStripMenuItem();
			this.disabledFilterItem = new System.Windows.Forms.ToolStripMenuItem();
			this.systemFilterItem = new System.Windows.Forms.ToolStripMenuItem();
			this.operatorBtn1 = new System.Windows.Forms.ToolStripSplitButton();
			this.operatorAnd1 = new System.Windows.Forms.ToolStripMenuItem();
			this.operatorOr1 = new System.Windows.Forms.ToolStripMenuItem();
			this.statusFilterMenu = new System.Windows.Forms.ToolStripSplitButton();
			this.runningFilterItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stoppedFilterItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.missingDrvrBtn = new System.Windows.Forms.ToolStripButton();
			this.backupBtn = new System.Windows.Forms.ToolStripButton();
			this.autoRefreshTmr = new System.Windows.Forms.Timer(this.components);
			this.mainToolStripContainer.ContentPanel.SuspendLayout();
			this.mainToolStripContainer.TopToolStripPanel.SuspendLayout();
			this.mainToolStripContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).BeginInit();
			this.gridContextMenu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
			this.filterToolStrip.SuspendLayout();
			this.filterBarContextMenu.SuspendLayout();
			this.SuspendLayout();

			this.mainToolStripContainer.ContentPanel.Controls.Add(this.mainDataGrid);
			resources.ApplyResources(this.mainToolStripContainer.ContentPanel, "mainToolStripContainer.ContentPanel");
			resources.ApplyResources(this.mainToolStripContainer, "mainToolStripContainer");
			this.mainToolStripContainer.Name = "mainToolStripContainer";
			this.mainToolStripContainer.TopToolStripPanel.Controls.Add(this.filterToolStrip);

			this.mainDataGrid.AllowUserToAddRows = false;
			this.mainDataGrid.AllowUserToDeleteRows = false;
			this.mainDataGrid.AllowUserToOrderColumns = true;
			this.mainDataGrid.AllowUserToResizeRows = false;
			this.mainDataGrid.AutoGenerateColumns = false;
			resources.ApplyResources(this.mainDataGrid, "mainDataGrid");
			this.mainDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.StatusIcon,
				this.displayNameDataGridViewTextBoxColumn,
				this.serviceNameDataGridViewTextBoxColumn,
				this.statusDataGridViewTextBoxColumn,
				this.StartupMode,
				this.ErrorControl,
				this.groupDataGridViewTextBoxColumn,
				this.descriptionDataGridViewTextBoxColumn,
				this.pathDataGridViewTextBoxColumn,
				this.driverRegistryKeyDataGridViewTextBoxColumn,
				this.canStopDataGridViewCheckBoxColumn,
				this.serviceTypeDataGridViewTextBoxColumn});
			this.mainDataGrid.ContextMenuStrip = this.gridContextMenu;
			this.mainDataGrid.DataSource = this.dataBindingSource;
			this.mainDataGrid.HideOuterBorders = true;
			this.mainDataGrid.Name = "mainDataGrid";
			this.mainDataGrid.ReadOnly = true;
			this.mainDataGrid.RowHeadersVisible = false;
			this.mainDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
			this.mainDataGrid.RowsDefaultCellStyle = dataGridViewCellStyle1;
			this.mainDataGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
			this.mainDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.mainDataGrid.ShowCellErrors = false;
			this.mainDataGrid.VirtualMode = true;
			this.mainDataGrid.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.driverDataGrid_CellMouseUp);
			this.mainDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.driverDataGrid_CellDoubleClick);
			this.mainDataGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.mainDataGrid_ColumnHeaderMouseClick);
			this.mainDataGrid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.driverDataGrid_CellValueNeeded);
			this.mainDataGrid.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.driverDataGrid_ColumnSettingChanged);
			this.mainDataGrid.ColumnStateChanged += new System.Windows.Forms.DataGridViewColumnStateChangedEventHandler(this.driverDataGrid_ColumnStateChanged);
			this.mainDataGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.driverDataGrid_KeyPress);
			this.mainDataGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.driverDataGrid_ColumnSettingChanged);
			this.mainDataGrid.SelectionChanged += new System.EventHandler(this.driverDataGrid_SelectionChanged);
			this.mainDataGrid.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.driverDataGrid_ColumnSettingChanged);
			this.mainDataGrid.ColumnRemoved += new System.Windows.Forms.DataGridViewColumnEventHandler(this.driverDataGrid_ColumnSettingChanged);

			this.StatusIcon.HeaderText = SystemNucleusResource.confirmProgramDelete;
			this.StatusIcon.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
			this.StatusIcon.Name = "StatusIcon";
			this.StatusIcon.ReadOnly = true;
			this.StatusIcon.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			resources.ApplyResources(this.StatusIcon, "StatusIcon");

			this.displayNameDataGridViewTextBoxColumn.DataPropertyName = "DisplayName";
			resources.ApplyResources(this.displayNameDataGridViewTextBoxColumn, "displayNameDataGridViewTextBoxColumn");
			this.displayNameDataGridViewTextBoxColumn.Name = "displayNameDataGridViewTextBoxColumn";
			this.displayNameDataGridViewTextBoxColumn.ReadOnly = true;
			this.displayNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			this.serviceNameDataGridViewTextBoxColumn.DataPropertyName = "ServiceName";
			resources.ApplyResources(this.serviceNameDataGridViewTextBoxColumn, "serviceNameDataGridViewTextBoxColumn");
			this.serviceNameDataGridViewTextBoxColumn.Name = "serviceNameDataGridViewTextBoxColumn";
			this.serviceNameDataGridViewTextBoxColumn.ReadOnly = true;
			this.serviceNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			this.statusDataGridViewTextBoxColumn.DataPropertyName = "Status";
			resources.ApplyResources(this.statusDataGridViewTextBoxColumn, "statusDataGridViewTextBoxColumn");
			this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
			this.statusDataGridViewTextBoxColumn.ReadOnly = true;
			this.statusDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			this.StartupMode.DataPropertyName = "StartupMode";
			resources.ApplyResources(this.StartupMode, "StartupMode");
			this.StartupMode.Name = "StartupMode";
			this.StartupMode.ReadOnly = true;
			this.StartupMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			this.ErrorControl.DataPropertyName = "ErrorControl";
			resources.ApplyResources(this.ErrorControl, "ErrorControl");
			this.ErrorControl.Name = "ErrorControl";
			this.ErrorControl.ReadOnly = true;
			this.ErrorControl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			this.groupDataGridViewTextBoxColumn.DataPropertyName = "Group";
			resources.ApplyResources(this.groupDataGridViewTextBoxColumn, "groupDataGridViewTextBoxColumn");
			this.groupDataGridViewTextBoxColumn.Name = "groupDataGridViewTextBoxColumn";
			this.groupDataGridViewTextBoxColumn.ReadOnly = true;
			this.groupDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
			resources.ApplyResources(this.descriptionDataGridViewTextBoxColumn, "descriptionDataGridViewTextBoxColumn");
			this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
			this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
			this.descriptionDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			this.pathDataGridViewTextBoxColumn.DataPropertyName = "Path";
			resources.ApplyResources(this.pathDataGridViewTextBoxColumn, "pathDataGridViewTextBoxColumn");
			this.pathDataGridViewTextBoxColumn.Name = "pathDataGridViewTextBoxColumn";
			this.pathDataGridViewTextBoxColumn.ReadOnly = true;
			this.pathDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			this.driverRegistryKeyDataGridViewTextBoxColumn.DataPropertyName = "DriverRegistryKey";
			resources.ApplyResources(this.driverRegistryKeyDataGridViewTextBoxColumn, "driverRegistryKeyDataGridViewTextBoxColumn");
			this.driverRegistryKeyDataGridViewTextBoxColumn.Name = "driverRegistryKeyDataGridViewTextBoxColumn";
			this.driverRegistryKeyDataGridViewTextBoxColumn.ReadOnly = true;
			this.driverRegistryKeyDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			this.canStopDataGridViewCheckBoxColumn.DataPropertyName = "CanStop";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.NullValue = false;
			this.canStopDataGridViewCheckBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
			this.canStopDataGridViewCheckBoxColumn.FalseValue = null;
			resources.ApplyResources(this.canStopDataGridViewCheckBoxColumn, "canStopDataGridViewCheckBoxColumn");
			this.canStopDataGridViewCheckBoxColumn.IndeterminateValue = null;
			this.canStopDataGridViewCheckBoxColumn.Name = "canStopDataGridViewCheckBoxColumn";
			this.canStopDataGridViewCheckBoxColumn.ReadOnly = true;
			this.canStopDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.canStopDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.canStopDataGridViewCheckBoxColumn.TrueValue = null;

			this.serviceTypeDataGridViewTextBoxColumn.DataPropertyName = "ServiceType";
			resources.ApplyResources(this.serviceTypeDataGridViewTextBoxColumn, "serviceTypeDataGridViewTextBoxColumn");
			this.serviceTypeDataGridViewTextBoxColumn.Name = "serviceTypeDataGridViewTextBoxColumn";
			this.serviceTypeDataGridViewTextBoxColumn.ReadOnly = true;
			this.serviceTypeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;

			resources.ApplyResources(this.gridContextMenu, "gridContextMenu");
			this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.refreshContextMenuItem,
				this.backupToolStripMenuItem,
				this.startContextMenuItem,
				this.stopContextMenuItem,
				this.enableContextMenuItem,
				this.disableContextMenuItem,
				this.deleteContextMenuItem,
				this.toolStripSeparator1,
				this.browseContextMenuItem,
				this.browseRegistryConfigurationToolStripMenuItem,
				this.detailsContextMenuItem,
				this.toolStripSeparator3,
				this.showHideFilterBarToolStripMenuItem,
				this.autoSizeColumnsToolStripMenuItem,
				this.selectColumnsContextMenuItem});
			this.gridContextMenu.Name = "processContextMenu";

			this.refreshContextMenuItem.Image = Drarorix.SystemNucleus.Properties.Resources.refresh;
			this.refreshContextMenuItem.Name = "refreshContextMenuItem";
			resources.ApplyResources(this.refreshContextMenuItem, "refreshContextMenuItem");
			this.refreshContextMenuItem.Click += new System.EventHandler(this.refreshContextMenuItem_Click);

			this.backupToolStripMenuItem.Image = Drarorix.SystemNucleus.Properties.Resources.backup16;
			this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
			resources.ApplyResources(this.backupToolStripMenuItem, "backupToolStripMenuItem");
			this.backupToolStripMenuItem.Click += new System.EventHandler(this.backupBtn_Click);

			this.startContextMenuItem.Image = Drarorix.SystemNucleus.Properties.Resources.control_play;
			this.startContextMenuItem.Name = "startContextMenuItem";
			resources.ApplyResources(this.startContextMenuItem, "startContextMenuItem");
			this.startContextMenuItem.Click += new System.EventHandler(this.startContextMenuItem_Click);

			this.stopContextMenuItem.Image = Drarorix.SystemNucleus.Properties.Resources.control_stop;
			this.stopContextMenuItem.Name = "stopContextMenuItem";
			resources.ApplyResources(this.stopContextMenuItem, "stopContextMenuItem");
			this.stopContextMenuItem.Click += new System.EventHandler(this.stopContextMenuItem_Click);

			this.enableContextMenuItem.Image = Drarorix.SystemNucleus.Properties.Resources.accept;
			this.enableContextMenuItem.Name = "enableContextMenuItem";
			resources.ApplyResources(this.enableContextMenuItem, "enableContextMenuItem");
			this.enableContextMenuItem.Click += new System.EventHandler(this.enableContextMenuItem_Click);

			this.disableContextMenuItem.Image = Drarorix.SystemNucleus.Properties.Resources.slash;
			this.disableContextMenuItem.Name = "disableContextMenuItem";
			resources.ApplyResources(this.disableContextMenuItem, "disableContextMenuItem");
			this.disableContextMenuItem.Click += new System.EventHandler(this.disableContextMenuItem_Click);

			this.deleteContextMenuItem.Image = Drarorix.SystemNucleus.Properties.Resources.delete;
			this.deleteContextMenuItem.Name = "deleteContextMenuItem";
			resources.ApplyResources(this.deleteContextMenuItem, "deleteContextMenuItem");
			this.deleteContextMenuItem.Click += new System.EventHandler(this.deleteContextMenuItem_Click);

			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");

			this.browseContextMenuItem.Image = Drarorix.SystemNucleus.Properties.Resources.folder_explore;
			this.browseContextMenuItem.Name = "browseContextMenuItem";
			resources.ApplyResources(this.browseContextMenuItem, "browseContextMenuItem");
			this.browseContextMenuItem.Click += new System.EventHandler(this.browseContextMenuItem_Click);

			this.browseRegistryConfigurationToolStripMenuItem.Image = Drarorix.SystemNucleus.Properties.Resources.brick_magnify;
			this.browseRegistryConfigurationToolStripMenuItem.Name = "browseRegistryConfigurationToolStripMenuItem";
			resources.ApplyResources(this.browseRegistryConfigurationToolStripMenuItem, "browseRegistryConfigurationToolStripMenuItem");
			this.browseRegistryConfigurationToolStripMenuItem.Click += new System.EventHandler(this.browseRegistryConfigurationToolStripMenuItem_Click);

			resources.ApplyResources(this.detailsContextMenuItem, "detailsContextMenuItem");
			this.detailsContextMenuItem.Image = Drarorix.SystemNucleus.Properties.Resources.page_magnify;
			this.detailsContextMenuItem.Name = "detailsContextMenuItem";
			this.detailsContextMenuItem.Click += new System.EventHandler(this.detailsContextMenuItem_Click);

			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");

			this.showHideFilterBarToolStripMenuItem.CheckOnClick = true;
			this.showHideFilterBarToolStripMenuItem.Name = "showHideFilterBarToolStripMenuItem";
			resources.ApplyResources(this.showHideFilterBarToolStripMenuItem, "showHideFilterBarToolStripMenuItem");
			this.showHideFilterBarToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showHideFilterBarToolStripMenuItem_CheckedChanged);

			this.autoSizeColumnsToolStripMenuItem.Image = Drarorix.SystemNucleus.Properties.Resources.layout_3;
			this.autoSizeColumnsToolStripMenuItem.Name = "autoSizeColumnsToolStripMenuItem";
			resources.ApplyResources(this.autoSizeColumnsToolStripMenuItem, "autoSizeColumnsToolStripMenuItem");

			this.selectColumnsContextMenuItem.Image = Drarorix.SystemNucleus.Properties.Resources.columns;
			this.selectColumnsContextMenuItem.Name = "selectColumnsContextMenuItem";
			resources.ApplyResources(this.selectColumnsContextMenuItem, "selectColumnsContextMenuItem");
			this.selectColumnsContextMenuItem.Click += new System.EventHandler(this.selectColumnsContextMenuItem_Click);

			this.dataBindingSource.DataSource = typeof(DriverControllerEx);

			this.filterToolStrip.ContextMenuStrip = this.filterBarContextMenu;
			resources.ApplyResources(this.filterToolStrip, "filterToolStrip");
			this.filterToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.filterAppliedMsgLbl,
				this.filterLbl,
				this.quickFilterBox,
				this.customFilterArrow,
				this.startupFilterMenu,
				this.operatorBtn1,
				this.statusFilterMenu,
				this.toolStripSeparator2,
				this.missingDrvrBtn,
				this.backupBtn});
			this.filterToolStrip.Name = "filterToolStrip";
			this.filterToolStrip.Stretch = true;
			this.filterToolStrip.VisibleChanged += new System.EventHandler(this.filterToolStrip_VisibleChanged);
			this.filterToolStrip.ParentChanged += new System.EventHandler(this.filterToolStrip_ParentChanged);

			resources.ApplyResources(this.filterBarContextMenu, "filterBarContextMenu");
			this.filterBarContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.textImagesToolStripMenuItem,
				this.textOnlyToolStripMenuItem,
				this.imagesOnlyToolStripMenuItem,
				this.toolStripSeparator4,
				this.showToolbarContextMenuItem});
			this.filterBarContextMenu.Name = "filterBarContextMenu";

			this.textImagesToolStripMenuItem.Name = "textImagesToolStripMenuItem";
			resources.ApplyResources(this.textImagesToolStripMenuItem, "textImagesToolStripMenuItem");
			this.textImagesToolStripMenuItem.Tag = "3";
			this.textImagesToolStripMenuItem.Click += new System.EventHandler(this.toolbarDisplayToolStripMenuItem_CheckedChanged);

			this.textOnlyToolStripMenuItem.Name = "textOnlyToolStripMenuItem";
			resources.ApplyResources(this.textOnlyToolStripMenuItem, "textOnlyToolStripMenuItem");
			this.textOnlyToolStripMenuItem.Tag = "1";
			this.textOnlyToolStripMenuItem.Click += new System.EventHandler(this.toolbarDisplayToolStripMenuItem_CheckedChanged);

			this.imagesOnlyToolStripMenuItem.Name = "imagesOnlyToolStripMenuItem";
			resources.ApplyResources(this.imagesOnlyToolStripMenuItem, "imagesOnlyToolStripMenuItem");
			this.imagesOnlyToolStripMenuItem.Tag = "2";
			this.imagesOnlyToolStripMenuItem.Click += new System.EventHandler(this.toolbarDisplayToolStripMenuItem_CheckedChanged);

			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");

			this.showToolbarContextMenuItem.Checked = true;
			this.showToolbarContextMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.showToolbarContextMenuItem.Name = "showToolbarContextMenuItem";
			resources.ApplyResources(this.showToolbarContextMenuItem, "showToolbarContextMenuItem");
			this.showToolbarContextMenuItem.Click += new System.EventHandler(this.showToolbarContextMenuItem_Click);

			this.filterAppliedMsgLbl.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.filterAppliedMsgLbl.Image = Drarorix.SystemNucleus.Properties.Resources.filter_info;
			this.filterAppliedMsgLbl.Margin = new System.Windows.Forms.Padding(0, 1, 4, 2);
			this.filterAppliedMsgLbl.Name = "filterAppliedMsgLbl";
			resources.ApplyResources(this.filterAppliedMsgLbl, "filterAppliedMsgLbl");
			this.filterAppliedMsgLbl.MouseHover += new System.EventHandler(this.filterAppliedMsgLbl_MouseHover);
			this.filterAppliedMsgLbl.MouseLeave += new System.EventHandler(this.filterAppliedMsgLbl_MouseLeave);

			resources.ApplyResources(this.filterLbl, "filterLbl");
			this.filterLbl.Image = Drarorix.SystemNucleus.Properties.Resources.filter;
			this.filterLbl.Name = "filterLbl";

			this.quickFilterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.quickFilterBox.Items.AddRange(new object[] {
				resources.GetString("quickFilterBox.Items"),
				resources.GetString("quickFilterBox.Items1"),
				resources.GetString("quickFilterBox.Items2"),
				resources.GetString("quickFilterBox.Items3"),
				resources.GetString("quickFilterBox.Items4"),
				resources.GetString("quickFilterBox.Items5"),
				resources.GetString("quickFilterBox.Items6")});
			this.quickFilterBox.Name = "quickFilterBox";
			resources.ApplyResources(this.quickFilterBox, "quickFilterBox");
			this.quickFilterBox.SelectedIndexChanged += new System.EventHandler(this.quickFilterBox_SelectedIndexChanged);

			this.customFilterArrow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.customFilterArrow.Image = Drarorix.SystemNucleus.Properties.Resources.navigate_forward;
			this.customFilterArrow.Name = "customFilterArrow";
			resources.ApplyResources(this.customFilterArrow, "customFilterArrow");

			this.startupFilterMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.autoFilterItem,
				this.bootFilterItem,
				this.manualFilterItem,
				this.disabledFilterItem,
				this.systemFilterItem});
			resources.ApplyResources(this.startupFilterMenu, "startupFilterMenu");
			this.startupFilterMenu.Image = Drarorix.SystemNucleus.Properties.Resources.daemons;
			this.startupFilterMenu.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
			this.startupFilterMenu.Name = "startupFilterMenu";
			this.startupFilterMenu.ButtonClick += new System.EventHandler(this.filterMenu_ButtonClick);

			this.autoFilterItem.Checked = true;
			this.autoFilterItem.CheckOnClick = true;
			this.autoFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.autoFilterItem.Name = "autoFilterItem";
			resources.ApplyResources(this.autoFilterItem, "autoFilterItem");
			this.autoFilterItem.Tag = "4";
			this.autoFilterItem.CheckedChanged += new System.EventHandler(this.startupFilterBtn_CheckedChanged);

			this.bootFilterItem.Checked = true;
			this.bootFilterItem.CheckOnClick = true;
			this.bootFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.bootFilterItem.Name = "bootFilterItem";
			resources.ApplyResources(this.bootFilterItem, "bootFilterItem");
			this.bootFilterItem.Tag = "3";
			this.bootFilterItem.CheckedChanged += new System.EventHandler(this.startupFilterBtn_CheckedChanged);

			this.manualFilterItem.Checked = true;
			this.manualFilterItem.CheckOnClick = true;
			this.manualFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.manualFilterItem.Name = "manualFilterItem";
			resources.ApplyResources(this.manualFilterItem, "manualFilterItem");
			this.manualFilterItem.Tag = "1";
			this.manualFilterItem.CheckedChanged += new System.EventHandler(this.startupFilterBtn_CheckedChanged);

			this.disabledFilterItem.Checked = true;
			this.disabledFilterItem.CheckOnClick = true;
			this.disabledFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.disabledFilterItem.Name = "disabledFilterItem";
			resources.ApplyResources(this.disabledFilterItem, "disabledFilterItem");
			this.disabledFilterItem.Tag = "0";
			this.disabledFilterItem.CheckedChanged += new System.EventHandler(this.startupFilterBtn_CheckedChanged);

			this.systemFilterItem.Checked = true;
			this.systemFilterItem.CheckOnClick = true;
			this.systemFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.systemFilterItem.Name = "systemFilterItem";
			resources.ApplyResources(this.systemFilterItem, "systemFilterItem");
			this.systemFilterItem.Tag = "2";
			this.systemFilterItem.CheckedChanged += new System.EventHandler(this.startupFilterBtn_CheckedChanged);

			this.operatorBtn1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.operatorBtn1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.operatorAnd1,
				this.operatorOr1});
			resources.ApplyResources(this.operatorBtn1, "operatorBtn1");
			this.operatorBtn1.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
			this.operatorBtn1.Name = "operatorBtn1";
			this.operatorBtn1.ButtonClick += new System.EventHandler(this.filterMenu_ButtonClick);

			this.operatorAnd1.Name = "operatorAnd1";
			resources.ApplyResources(this.operatorAnd1, "operatorAnd1");
			this.operatorAnd1.Click += new System.EventHandler(this.operator1_Click);

			this.operatorOr1.Name = "operatorOr1";
			resources.ApplyResources(this.operatorOr1, "operatorOr1");
			this.operatorOr1.Click += new System.EventHandler(this.operator1_Click);

			this.statusFilterMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.runningFilterItem,
				this.stoppedFilterItem});
			resources.ApplyResources(this.statusFilterMenu, "statusFilterMenu");
			this.statusFilterMenu.Image = Drarorix.SystemNucleus.Properties.Resources.accept;
			this.statusFilterMenu.Margin = new System.Windows.Forms.Padding(0, 1, 2, 2);
			this.statusFilterMenu.Name = "statusFilterMenu";
			this.statusFilterMenu.ButtonClick += new System.EventHandler(this.filterMenu_ButtonClick);

			this.runningFilterItem.Checked = true;
			this.runningFilterItem.CheckOnClick = true;
			this.runningFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.runningFilterItem.Name = "runningFilterItem";
			resources.ApplyResources(this.runningFilterItem, "runningFilterItem");
			this.runningFilterItem.Tag = "4";
			this.runningFilterItem.CheckedChanged += new System.EventHandler(this.statusFilterBtn_CheckedChanged);

			this.stoppedFilterItem.Checked = true;
			this.stoppedFilterItem.CheckOnClick = true;
			this.stoppedFilterItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.stoppedFilterItem.Name = "stoppedFilterItem";
			resources.ApplyResources(this.stoppedFilterItem, "stoppedFilterItem");
			this.stoppedFilterItem.Tag = "1";
			this.stoppedFilterItem.CheckedChanged += new System.EventHandler(this.statusFilterBtn_CheckedChanged);

			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");

			resources.ApplyResources(this.missingDrvrBtn, "missingDrvrBtn");
			this.missingDrvrBtn.Name = "missingDrvrBtn";
			this.missingDrvrBtn.Click += new System.EventHandler(this.missingDrvrBtn_Click);

			this.backupBtn.Image = Drarorix.SystemNucleus.Properties.Resources.backup16;
			resources.ApplyResources(this.backupBtn, "backupBtn");
			this.backupBtn.Name = "backupBtn";
			this.backupBtn.Click += new System.EventHandler(this.backupBtn_Click);

			this.autoRefreshTmr.Interval = 5000;
			this.autoRefreshTmr.Tick += new System.EventHandler(this.autoRefreshTmr_Tick);

			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mainToolStripContainer);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DriverView";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.DriverView_Load);
			this.Shown += new System.EventHandler(this.DriverView_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DriversView_FormClosing);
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
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Targets the local machine by passing Environment.MachineName.
		/// </summary>
		public DriverView(taskManMain mainForm) {
			Initialize(mainForm, Environment.MachineName);
		}

		/// <summary>
		/// Targets the named machine; each load reads its drivers through
		/// DriverControllerEx.GetDevices.
		/// </summary>
		public DriverView(taskManMain mainForm, string machineName) {
			Initialize(mainForm, machineName);
		}

		/// <summary>
		/// Sets the view type, machine and main form before InitializeComponent creates the
		/// controls, then hands the filter bar and grid to the base class as MainToolStrip and
		/// Grid. _firstLoad is set so the first LoadData runs although DataLoaded is still false.
		/// </summary>
		private void Initialize(taskManMain mainForm, string machineName) {
			this.ViewType = SystemNucleus.DataCategory.Drivers;
			this.MachineName = machineName;
			this.MainForm = mainForm;
			this._firstLoad = true;
			InitializeComponent();
			base.MainToolStrip = filterToolStrip;
			base.Grid = mainDataGrid;
			base.Grid.ContextMenuStrip = gridContextMenu;
		}		

		/// <summary>
		/// The setter changes the timer only when the value differs: with a positive
		/// _refreshInterval it follows the value, otherwise it can only switch the timer off. For
		/// example, with interval 0 and the timer off, setting true leaves it off.
		/// </summary>
		public override bool RefreshEnabled {
			get { return autoRefreshTmr.Enabled; }
			set {
				if (autoRefreshTmr.Enabled != value) {
					if (_refreshInterval > 0) {
						autoRefreshTmr.Enabled = value;
					} else if (!value && autoRefreshTmr.Enabled) {
						autoRefreshTmr.Enabled = value;
					}
				}
			}
		}

		/// <summary>
		/// A new value marks the view as having unsaved changes and reapplies the timer through
		/// UpdateRefreshTimer; setting the same value does nothing.
		/// </summary>
		public override int RefreshInterval {
			get {
				return _refreshInterval;
			}
			set {
				if (_refreshInterval != value) {
					_refreshInterval = value;
					this.UnsavedChanges = true;
					UpdateRefreshTimer();
				}
			}
		}

		/// <summary>
		/// Confirmation flags read before each kind of action; a confirmation dialog whose
		/// remember-response box is ticked clears the matching flag. ConfirmMissing chooses between
		/// prompting about missing drivers and replaying the stored answer.
		/// </summary>
		public bool ConfirmMissing { get; set; }
		public bool ConfirmStart { get; set; }
		public bool ConfirmStop { get; set; }
		public bool ConfirmRestart { get; set; }
		public bool ConfirmDisable { get; set; }
		public bool ConfirmEnable { get; set; }

		/// <summary>
		/// First selected driver, or null when nothing is selected or the selection list does not
		/// exist yet.
		/// </summary>
		public override object SelectedItem {
			get {
				if (this._selectedDrivers != null && this._selectedDrivers.Count > 0) {
					return this._selectedDrivers[0];
				}
				return null;
			}
		}
		
		public taskManMain MainForm { get; set; }

		#region LoadData
		
		/// <summary>
		/// Starts a background reload when the last load has finished or none has run yet.
		/// Auto-refresh is paused and DataLoaded cleared first, so selection and filter handlers
		/// ignore grid events while the list is replaced; the completion handler turns both back
		/// on. When no load starts, because DataLoaded is false or the worker is busy, only the
		/// refresh timer is re-armed. machineChange is kept for the completion handler.
		/// </summary>
		public override void LoadData(bool machineChange) {
			if (this.DataLoaded || _firstLoad) {
				RefreshEnabled = false;
				this.DataLoaded = false;
				if (this._loadWorker == null) {
					InitializeLoadWorker();
				}
				if (!_loadWorker.IsBusy) {
					this._machineChange = machineChange;
					this._loadWorker.RunWorkerAsync();
					return;
				}
			}
			this._isRefresh = false;
			if (this._refreshInterval > 0) {
				RefreshEnabled = true;
			}
		}
		
		/// <summary>
		/// Creates the load worker once; every later LoadData reuses it.
		/// </summary>
		private void InitializeLoadWorker() {
			this._loadWorker = new BackgroundWorker();
			_loadWorker.DoWork += new DoWorkEventHandler(loadWorker_DoWork);
			_loadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loadWorker_RunWorkerCompleted);
		}

		/// <summary>
		/// Runs on a worker thread. It keeps the current sort column and direction from the
		/// outgoing list, falling back to DefaultSortPropertyName when none is set, then builds a
		/// new list from the machine's drivers and counts them. Counts cover every driver,
		/// including ones later hidden by the filter or a missing path.
		/// </summary>
		private void loadWorker_DoWork(object sender, DoWorkEventArgs e) {
			DataLoaded = false;
			if (dataItemList != null) {
				DataSortDirection = dataItemList.SortDirection;
				if (!string.IsNullOrEmpty(dataItemList.SortPropertyName)) {
					DataSortPropertyName = dataItemList.SortPropertyName;
				}
			}
			if (string.IsNullOrEmpty(DataSortPropertyName)) {
				DataSortPropertyName = this.DefaultSortPropertyName;
			}			

			dataItemList = new BindingListView3<DriverControllerEx>(DriverControllerEx.GetDevices(MachineName));
			_runningCount = 0; 
			_autoCount = 0;
			_bootCount = 0;
			_sysCount = 0;

			// Each driver adds to the running count by status and to at most one start-mode count;
			// manual and disabled drivers have no count here.
			foreach (DriverControllerEx driver in dataItemList.DataSource) { 
				if (driver.Status == ServiceControllerStatus.Running) {
					_runningCount++;
				}
				switch (driver.StartupMode) {
					case DriverStartupType.BootStart: 
						_bootCount++;
						break;
					case DriverStartupType.AutomaticStart: 
						_autoCount++;
						break;
					case DriverStartupType.SystemStart: 
						_sysCount++;
						break;
				}
			}
		}
		
		/// <summary>
		/// Runs on the UI thread. On error it removes the progress panel unless a start or stop
		/// batch still needs it, logs the message and re-enables the filter bar and refresh without
		/// touching the grid. Otherwise the order matters: view state is saved while the grid still
		/// shows the old rows, the quick filter is applied to the new list, which also fills
		/// missingDrivers, then the list is sorted and bound, and the missing-driver check and
		/// RestoreViewState run on the new rows.
		/// </summary>
		private void loadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			if (e.Error != null) {
				if (_driverWorker == null || !_driverWorker.IsBusy) {
					_progress.Dispose();
				}
				this.MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Drivers, LogEntryType.Error, e.Error.Message, SystemNucleusResource.Status);
				this.filterToolStrip.Enabled = true;
				this.DataLoaded = true;
				this._isRefresh = false;
				if (this._refreshInterval > 0) {
					this.RefreshEnabled = true;
				}
				return;
			}
			// Must read the grid before rebinding, while its rows still belong to the outgoing
			// list.
			SaveCurrentViewState(_machineChange);

			// Setting the index fires quickFilterBox_SelectedIndexChanged only when it changes;
			// with DataLoaded still false that handler writes the filter lists directly, because
			// the menu CheckedChanged handlers ignore events until the load is done.
			quickFilterBox.SelectedIndex = this._filterIndex;
			// Must run before the missing-driver check below, since it rebuilds missingDrivers
			// from entries with an empty Path.
			UpdateFilter();
			dataItemList.ApplySort(DataSortPropertyName, DataSortDirection);
			this.dataBindingSource.DataSource = dataItemList;
			base.ApplySortToGrid();

			// A refresh during a start/stop batch leaves the batch's panel and its Cancel button.
			if (_driverWorker == null || !_driverWorker.IsBusy) {
				_progress.Dispose();
			}

			// The missing-driver check runs once, on the first completed load; later loads only
			// refresh missingDrivers for the toolbar button.
			if (_firstLoad) {
				_firstLoad = false;
				if (missingDrivers != null && missingDrivers.Count > 0) {
					if (!ConfirmMissing) {
						switch (_missingDriverAction) {
							case CommandDialogResult.Cancel:
								MissingDriverResponseAction(_missingDriverAction);
								break;
							case CommandDialogResult.Edit:
								MissingDriverResponseAction(_missingDriverAction);
								break;
						}
					} else {
						this.PromptOnMissingDriver();
					}
				}
			}			

			// Restores selection and scroll on the new rows before DataLoaded is set, so the
			// selection changes made here bypass driverDataGrid_SelectionChanged.
			this.RestoreViewState();
			this.filterToolStrip.Enabled = true;
			this.DataLoaded = true;
			this._isRefresh = false;
			if (this._refreshInterval > 0) {
				this.RefreshEnabled = true;
			}
		}

		#endregion

		#region Missing Drivers
		
		/// <summary>
		/// Lists each missing driver on its own line as its service name, the path label and its
		/// path, then opens a dialog with Delete and Ignore buttons whose clicks reach
		/// MissingDriverResponseAction. PromptPending is set before the dialog is shown.
		/// </summary>
		private void PromptOnMissingDriver() {
			this.PromptPending = true;
			string missingDriverNames = "";
			foreach (DriverControllerEx driver in missingDrivers) {
				missingDriverNames += string.Format("{0}; {1}: {2}{3}", driver.ServiceName, SystemNucleusResource.path, driver.Path, Environment.NewLine);
			}			
			_cmdDialog = CommandDialog.Create(SystemNucleusResource.msgDriversNotFound, SystemNucleusResource.FileNotFound, CommandDialogButtons.Delete_Ignore,
				CommandDialogIcon.Exclamation_Yellow, true, this, true, missingDriverNames, SystemNucleusResource.msgOmmitted);
			_cmdDialog.DeleteButton.Click += new EventHandler(cmdDelete_Click); 
			_cmdDialog.IgnoreButton.Click += new EventHandler(cmdIgnore_Click);
			_cmdDialog.UseRememberResponseMessage = true;
			
			_cmdDialog.ShowOptimized();
		}

		/// <summary>
		/// Passes Edit, which switches the open dialog to its user-input state.
		/// </summary>
		private void EditButton_Click(object sender, EventArgs e) {
			this.MissingDriverResponseAction(CommandDialogResult.Edit);
		}

		/// <summary>
		/// The dialog's Delete button maps to Cancel, which MissingDriverResponseAction treats as
		/// deleting the missing drivers.
		/// </summary>
		private void cmdDelete_Click(object sender, EventArgs e) {
			this.MissingDriverResponseAction(CommandDialogResult.Cancel);
		}

		/// <summary>
		/// Ignore maps to OK, which deletes nothing and closes the dialog.
		/// </summary>
		private void cmdIgnore_Click(object sender, EventArgs e) {
			this.MissingDriverResponseAction(CommandDialogResult.OK);
		}
		
		/// <summary>
		/// Acts only while the dialog that holds RememberResponse is still open. The response is
		/// stored in _missingDriverAction so that later loads can replay it when ConfirmMissing is
		/// off.
		/// </summary>
		private void MissingDriverResponseAction(CommandDialogResult response) {
			if (this._cmdDialog != null && !this._cmdDialog.IsDisposed) {
				this._missingDriverAction = response;
				this._saveMissingDriverResponse = _cmdDialog.RememberResponse;
				List<string> failedDriverNames = new List<string>();

				switch (response) {
					case CommandDialogResult.Cancel:
						// Deletes each missing driver in turn; a failure does not stop the rest,
						// and the driver's display name is kept for the report.
						if (missingDrivers != null) {
							foreach (DriverControllerEx driver in missingDrivers) {
								try {
									driver.Delete();
								} catch {
									failedDriverNames.Add(driver.DisplayName);
								}
							}
							// Cleared so the toolbar button reports nothing missing until the next
							// filter pass rebuilds the list.
							missingDrivers = null;						
						}
						break;
					case CommandDialogResult.Edit:
						_cmdDialog.DialogState = CommandDialogState.UserInputRequired;
						break;
				}

				// On any failure the dialog stays open as an error report listing the failed
				// names, with its Cancel and OK buttons and remember box removed. Otherwise it
				// closes, and confirmation settings are saved when the remember box was ticked.
				if (failedDriverNames.Count > 0) {
					_cmdDialog.MessageTextHeader = SystemNucleusResource.errDeleteMsg;
					_cmdDialog.MessageTextList = "";
					foreach (string name in failedDriverNames) {
						_cmdDialog.MessageTextList += string.Format("{0}{1}", name, Environment.NewLine);
					}
					_cmdDialog.RemoveButton(CommandDialogResult.Cancel);
					_cmdDialog.RemoveButton(CommandDialogResult.OK);
					_cmdDialog.ShowSaveResponseCheckBox = false;
				} else {
					_cmdDialog.Close();
					if (_saveMissingDriverResponse) {
						this.MainForm.SaveConfirmationSettings(SystemNucleus.DataCategory.Drivers);
					}
				}
			}			
		}
		
		#endregion

		#region View State & Refresh Timer

		/// <summary>
		/// Records the scroll position and the selected service names unless the machine changed,
		/// in which case the position stays zero so the new machine's grid opens at the top. Must
		/// run while the grid still shows the rows being replaced.
		/// </summary>
		private void SaveCurrentViewState(bool machineChange) {
			_firstCol = 0;
			_firstRow = 0;
			if (!machineChange) {
				//Save the currently selected drivers and first cell displayed for the grid
				if (mainDataGrid.FirstDisplayedCell != null) {
					_firstCol = mainDataGrid.FirstDisplayedCell.ColumnIndex;
					_firstRow = mainDataGrid.FirstDisplayedCell.RowIndex;
				}
				if (this._selectedDriverNames == null) {
					this._selectedDriverNames = new List<string>();
				} else {
					this._selectedDriverNames.Clear();
				}
				foreach (DataGridViewRow row in this.mainDataGrid.SelectedRows) {
					this._selectedDriverNames.Add(((DriverControllerEx)row.DataBoundItem).ServiceName);
				}
			}
		}

		/// <summary>
		/// Reselects rows by ServiceName, since reloads create new driver objects, and rebuilds
		/// _selectedDrivers to match; if none match, the first row is selected. Scrolling back is
		/// skipped when the saved index is out of range or the row or column is hidden, so a saved
		/// row 40 is ignored after a filter leaves 30 rows. Ends by refreshing details and the
		/// status label.
		/// </summary>
		private void RestoreViewState() {
			// Restore the selected drivers and navigate to the first cell displayed
			this._selectedDrivers.Clear();
			DriverControllerEx driver;
			foreach (DataGridViewRow row in mainDataGrid.Rows) {
				driver = (DriverControllerEx)row.DataBoundItem;
				if (this._selectedDriverNames.Contains(driver.ServiceName)) {
					row.Selected = true;
					this._selectedDrivers.Add(driver);
				} else {
					row.Selected = false;
				}
			}

			if (this.mainDataGrid.SelectedRows.Count < 1) {
				if (this.mainDataGrid.Rows.Count > 0) {
					this.mainDataGrid.Rows[0].Selected = true;
					_selectedDrivers.Add((DriverControllerEx)this.mainDataGrid.Rows[0].DataBoundItem);
				}
			}

			UpdateDetails();

			if (this._firstRow < this.mainDataGrid.Rows.Count && this.mainDataGrid.Rows.Count > 0) {
				if (this.mainDataGrid.Rows[this._firstRow].Visible) {
					this.mainDataGrid.FirstDisplayedScrollingRowIndex = this._firstRow;
				}
			}
			if (this._firstCol < this.mainDataGrid.Columns.Count && this.mainDataGrid.Columns.Count > 0) {
				if (this.mainDataGrid.Columns[this._firstCol].Visible) {
					this.mainDataGrid.FirstDisplayedScrollingColumnIndex = this._firstCol;
				}
			}
			UpdateStatusLabel();
		}

		/// <summary>
		/// Applies _refreshInterval to the timer: positive values under 3000 ms run every 5000 ms,
		/// 3000 and above run as given, and zero or less stops it. For example 2000 gives 5000 and
		/// 10000 gives 10000. Unlike RefreshEnabled, a positive value always enables the timer.
		/// </summary>
		private void UpdateRefreshTimer() {
			if (_refreshInterval > 0) {
				if (this._refreshInterval >= 3000) {
					autoRefreshTmr.Interval = _refreshInterval;
				} else {
					autoRefreshTmr.Interval = 5000;
				}
				autoRefreshTmr.Enabled = true;
			} else {
				autoRefreshTmr.Enabled = false;
			}
		}

		/// <summary>
		/// Each tick reloads for the same machine; LoadData pauses the timer until that load
		/// completes.
		/// </summary>
		private void autoRefreshTmr_Tick(object sender, EventArgs e) {
			LoadData(false);
		}

		#endregion

		#region Status Change

		public override void StopSelectedItems() {
			SelectedDriversStatusChange(ServiceControllerStatus.Stopped);
		}

		public override void StartSelectedItems() {
			SelectedDriversStatusChange(ServiceControllerStatus.Running);
		}

		/// <summary>
		/// Restart is requested as ContinuePending, which SelectedDriversStatusChange and the
		/// driver worker treat as restart.
		/// </summary>
		public override void RestartSelectedItems() {
			SelectedDriversStatusChange(ServiceControllerStatus.ContinuePending);
		}

		/// <summary>
		/// Delete, enable and disable change configuration rather than run state and go through
		/// ChangeSelectedDriverState on the UI thread.
		/// </summary>
		public override void DeleteSelectedItems() {
			ChangeSelectedDriverState(DriverState.Deleted);
		}

		public override void EnableSelectedItems() {
			ChangeSelectedDriverState(DriverState.Enabled);
		}

		public override void DisableSelectedItems() {
			ChangeSelectedDriverState(DriverState.Disabled);
		}

		/// <summary>
		/// Issues one stop, start or continue request and reports whether the driver reads the
		/// target status right after. Stop is sent only if the driver can stop and is not stopped;
		/// start is skipped for disabled, start-pending or running drivers, and a paused driver is
		/// continued instead. Any other status returns false. Callers treat false as still pending
		/// and wait up to 30 seconds.
		/// </summary>
		public bool DriverStatusChange(DriverControllerEx driverControl, ServiceControllerStatus status) {
			bool statusChanged = false;
			switch (status) {
				case ServiceControllerStatus.Stopped:
					if (driverControl.CanStop && driverControl.Status != ServiceControllerStatus.Stopped) {
						driverControl.Stop();
					}
					if (driverControl.Status == ServiceControllerStatus.Stopped) {
						statusChanged = true;
					}
					break;
				case ServiceControllerStatus.Running:
					if (driverControl.StartupMode != DriverStartupType.Disabled && driverControl.Status != ServiceControllerStatus.StartPending
						&& driverControl.Status != ServiceControllerStatus.Running) {
						if (driverControl.Status == ServiceControllerStatus.Paused) {
							driverControl.Continue();
						} else {
							driverControl.Start();
						}
					}
					if (driverControl.Status == ServiceControllerStatus.Running) {
						statusChanged = true;
					}
					break;
			}
			return statusChanged;
		}

		/// <summary>
		/// Captures the selected drivers and their display names, one per line, and returns when
		/// nothing is selected. Delete always asks, since only Disabled and Enabled read a Confirm
		/// flag; with confirmation off the change runs at once through ContinueStateChange,
		/// otherwise the dialog's OK button runs it.
		/// </summary>
		public void ChangeSelectedDriverState(DriverState state) {
			string driverNames = "";
			if (_stateChangeList == null) {
				this._stateChangeList = new List<DriverControllerEx>();
			} else {
				this._stateChangeList.Clear();
			}
			DataGridViewSelectedRowCollection selectedRows = this.mainDataGrid.SelectedRows;
			
			foreach (DataGridViewRow row in selectedRows) {
				driverNames += ((DriverControllerEx)row.DataBoundItem).DisplayName + Environment.NewLine;
				this._stateChangeList.Add((DriverControllerEx)row.DataBoundItem);
			}
			if (this._stateChangeList.Count == 0) {
				return;
			}

			bool confirmStateChange = true;
			string confirmMessage = SystemNucleusResource.confirmDeleteMsg;
			switch (state) {
				case DriverState.Disabled:
					confirmStateChange = this.ConfirmDisable;
					confirmMessage = SystemNucleusResource.confirmDisableMsg;
					break;
				case DriverState.Enabled:
					confirmStateChange = this.ConfirmEnable;
					confirmMessage = SystemNucleusResource.confirmEnableMsg;
					break;
			}
			_lastDesiredState = state;

			// Cuts off the final line break; the list is not empty here, so LastIndexOf finds one.
			driverNames = driverNames.Substring(0, driverNames.LastIndexOf(Environment.NewLine));
			if (confirmStateChange) {
				this.PromptPending = true;
				_cmdDialog = CommandDialog.Create(confirmMessage, SystemNucleusResource.confirmActionTitle,
					CommandDialogButtons.OK_Cancel, CommandDialogIcon.Question_Blue, true, this, true, driverNames, SystemNucleusResource.confirmContinueMsg);
				_cmdDialog.UseRememberResponseMessage = true;
				_cmdDialog.CancelButton.Click += new EventHandler(StateChangeCancelButton_Click);
				_cmdDialog.OkButton.Click += new EventHandler(StateChangeOkButton_Click);
				_cmdDialog.ShowOptimized(); 
			} else {
				this.ContinueStateChange();
			}
		}

		/// <summary>
		/// Applies _lastDesiredState to each captured driver: a nonzero return from Delete counts
		/// as failure, disable sets Disabled and enable sets DemandStart, each logged. Failed
		/// deletions are listed in an error dialog, and the view reloads either way so the grid
		/// shows the new start modes or removed entries.
		/// </summary>
		private void ContinueStateChange() {
			string failedDriverNames = "";
			if (_stateChangeList != null) {
				int result;
				foreach (DriverControllerEx driver in _stateChangeList) {
					switch (_lastDesiredState) {
						case DriverState.Deleted:
							result = driver.Delete();
							if (result != 0) {
								failedDriverNames += driver.ServiceName + Environment.NewLine;
								this.MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Drivers, LogEntryType.Error, string.Format(SystemNucleusResource.errDeleteSvc, driver.DisplayName, driver.ServiceName), SystemNucleusResource.Delete);
							} else {
								this.MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Drivers, LogEntryType.Information, string.Format(SystemNucleusResource.logDeleteSvc, driver.DisplayName, driver.ServiceName), SystemNucleusResource.Delete);
							}
							break;
						case DriverState.Disabled:
							driver.StartupMode = DriverStartupType.Disabled;
							this.MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Drivers, LogEntryType.Information, string.Format(SystemNucleusResource.logStartupDisable, driver.DisplayName, driver.ServiceName), SystemNucleusResource.Startup);
							break;
						case DriverState.Enabled:
							driver.StartupMode = DriverStartupType.DemandStart;
							this.MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Drivers, LogEntryType.Information, string.Format(SystemNucleusResource.logStartupManual, driver.DisplayName, driver.ServiceName), SystemNucleusResource.Startup);
							break;
					}
				}
				_stateChangeList.Clear();

				if (!string.IsNullOrEmpty(failedDriverNames)) {
					base.PromptPending = true;
					_cmdDialog = CommandDialog.Create(SystemNucleusResource.errDeleteMsg, SystemNucleusResource.errDeleteTitle,
						CommandDialogButtons.OK, CommandDialogIcon.Exclamation_Red, this, true, failedDriverNames);
					_cmdDialog.OkButton.Click += new EventHandler(OkButton_Click);
					_cmdDialog.ShowOptimized();
				}
				
				LoadData(false);
			}
		}

		/// <summary>
		/// Closes the informational or error dialog and clears PromptPending.
		/// </summary>
		private void OkButton_Click(object sender, EventArgs e) {
			if (this._cmdDialog != null && !this._cmdDialog.IsDisposed) {
				this._cmdDialog.Close();
			}
			base.PromptPending = false;
		}

		/// <summary>
		/// Cancel still honours the remember box, turning confirmation off for this kind of change
		/// without running it.
		/// </summary>
		private void StateChangeCancelButton_Click(object sender, EventArgs e) {
			if (this._cmdDialog != null && !this._cmdDialog.IsDisposed) {
				if (this._cmdDialog.RememberResponse) {
					this.DisableStateChangeConfirmation();
				}
				this._cmdDialog.Close();
			}
			base.PromptPending = false;
		}

		/// <summary>
		/// Delete has no Confirm flag, so a remembered answer to a delete prompt changes nothing.
		/// </summary>
		private void DisableStateChangeConfirmation() {
			switch (_lastDesiredState) {
				case DriverState.Disabled:
					this.ConfirmDisable = false;
					break;
				case DriverState.Enabled:
					this.ConfirmEnable = false;
					break;
				default:
					return;
			}
		}

		/// <summary>
		/// Closes the dialog before running the change, so an error dialog opened by
		/// ContinueStateChange becomes the new _cmdDialog.
		/// </summary>
		private void StateChangeOkButton_Click(object sender, EventArgs e) {
			if (this._cmdDialog != null && !this._cmdDialog.IsDisposed) {
				if (this._cmdDialog.RememberResponse) {
					this.DisableStateChangeConfirmation();
				}
				this._cmdDialog.Close();
				
				this.ContinueStateChange();
			}
			base.PromptPending = false;
		}
		
		/// <summary>
		/// The worker checks cancellation only before each driver, so the driver in progress still
		/// finishes, including its waits of up to 30 seconds.
		/// </summary>
		public void CancelDriverChange(object sender, EventArgs e) {
			this._driverWorker.CancelAsync();
			this._progress.ProgressMessage = SystemNucleusResource.cancelWaitMsg;
		}

		/// <summary>
		/// Uses the first selected row only.
		/// </summary>
		public void BrowseSelectedDriverExecutablePath() {
			if (mainDataGrid.SelectedRows.Count > 0) {
				string path = ((ServiceControllerEx)mainDataGrid.SelectedRows[0].DataBoundItem).Path;
				// Opens the folder part of the path, up to the last backslash or slash. For example,
				// "C:\dir\file.sys" opens "C:\dir". Paths without either are ignored.
				int folderEnd = path.LastIndexOfAny(new[] { '\\', '/' });
				if (folderEnd >= 0) {
					MainForm.BrowseSelectedPath(path.Substring(0, folderEnd), LogEntryCategory.Drivers);
				}
			}
		}
		
		/// <summary>
		/// While a batch is still running, only a notice is shown. Otherwise a change is queued for
		/// each selected driver that is not disabled; start and stop skip drivers already in the
		/// target status, while restart queues every one. For example, starting a running, a
		/// stopped and a disabled driver queues only the stopped one. An empty queue does nothing;
		/// otherwise the batch runs after confirmation, or at once when the matching Confirm flag
		/// is off.
		/// </summary>
		private void SelectedDriversStatusChange(ServiceControllerStatus desiredStatus) {
			if (this._driverWorker != null && this._driverWorker.IsBusy) {
				this.PromptPending = true;
				_cmdDialog = CommandDialog.Create(SystemNucleusResource.changesMsg, SystemNucleusResource.changesTitle, 
					CommandDialogButtons.OK, CommandDialogIcon.Question_Blue, this, true);
				_cmdDialog.OkButton.Click += new EventHandler(OkButton_Click);
				_cmdDialog.ShowOptimized();
			} else {
				DataGridViewSelectedRowCollection selectedRows = this.mainDataGrid.SelectedRows;

				if (_pendingDriverChanges == null) {
					this._pendingDriverChanges = new List<DriverChange>();
				} else {
					this._pendingDriverChanges.Clear();
				}
				string driverNames = "";
				foreach (DataGridViewRow row in selectedRows) {
					DriverControllerEx driver = (DriverControllerEx)row.DataBoundItem;
					if (driver.StartupMode != DriverStartupType.Disabled) {
						if (desiredStatus != ServiceControllerStatus.ContinuePending) {
							if (driver.Status != desiredStatus) {
								this._pendingDriverChanges.Add(new DriverChange(driver, desiredStatus));
								driverNames += driver.DisplayName + Environment.NewLine;
							}
						} else {
							this._pendingDriverChanges.Add(new DriverChange(driver, desiredStatus));
							driverNames += driver.DisplayName + Environment.NewLine;
						}
					}
				}

				if (_pendingDriverChanges.Count > 0) {
					this._action = "";
					bool confirm = true;
					switch (desiredStatus) {
						case ServiceControllerStatus.Running:
							this._action = SystemNucleusResource.confirmStartMsg;
							this._actionProgress = SystemNucleusResource.progressStart;
							confirm = this.ConfirmStart;
							break;
						case ServiceControllerStatus.Stopped:
							this._action = SystemNucleusResource.confirmStopMsg;
							this._actionProgress = SystemNucleusResource.progressStop;
							confirm = this.ConfirmStop;
							break;
						case ServiceControllerStatus.ContinuePending:
							this._action = SystemNucleusResource.confirmRestartMsg;
							this._actionProgress = SystemNucleusResource.progressRestart;
							confirm = this.ConfirmRestart;
							break;
					}
					_lastDesiredStatus = desiredStatus;
					driverNames = driverNames.Substring(0, driverNames.LastIndexOf(Environment.NewLine));
					if (confirm) {
						_cmdDialog = CommandDialog.Create(_action, SystemNucleusResource.confirmActionTitle,
							CommandDialogButtons.OK_Cancel, CommandDialogIcon.Question_Blue, true, this, true,
							driverNames);
						_cmdDialog.UseRememberResponseMessage = true;
						_cmdDialog.CancelButton.Click += new EventHandler(StatusChangeCancelButton_Click);
						_cmdDialog.OkButton.Click += new EventHandler(StatusChangeOkButton_Click);
						_cmdDialog.ShowOptimized();
					} else {
						DriverStatusChangeConfirmed();
					}
				}
			}
		}

		/// <summary>
		/// Cancelling drops the batch without running it; the queue is rebuilt on the next request.
		/// </summary>
		private void StatusChangeCancelButton_Click(object sender, EventArgs e) {
			if (this._cmdDialog != null && !this._cmdDialog.IsDisposed) {
				if (this._cmdDialog.RememberResponse) {
					this.DisableStatusChangeConfirmation();
				}
				this._cmdDialog.Close();
			}
			base.PromptPending = false;
		}

		/// <summary>
		/// Maps the confirmed status back to ConfirmStart, ConfirmStop or ConfirmRestart; other
		/// statuses change nothing.
		/// </summary>
		private void DisableStatusChangeConfirmation() {
			switch (_lastDesiredStatus) {
				case ServiceControllerStatus.Running:
					this.ConfirmStart = false;
					break;
				case ServiceControllerStatus.Stopped:
					this.ConfirmStop = false;
					break;
				case ServiceControllerStatus.ContinuePending:
					this.ConfirmRestart = false;
					break;
				default:
					return;
			}
		}

		/// <summary>
		/// Closes the dialog, then hands the queued batch to the worker.
		/// </summary>
		private void StatusChangeOkButton_Click(object sender, EventArgs e) {
			if (this._cmdDialog != null && !this._cmdDialog.IsDisposed) {
				if (this._cmdDialog.RememberResponse) {
					this.DisableStatusChangeConfirmation();
				}
				this._cmdDialog.Close();
				this.DriverStatusChangeConfirmed();
			}
			base.PromptPending = false;
		}

		/// <summary>
		/// The worker is created once and reused. _pendingDriverChanges is passed in and cleared only
		/// in driverWorker_RunWorkerCompleted, after the loop over it has ended.
		/// </summary>
		private void DriverStatusChangeConfirmed() {
			if (_driverWorker == null) {
				_driverWorker = new BackgroundWorker();
				_driverWorker.WorkerReportsProgress = true;
				_driverWorker.WorkerSupportsCancellation = true;
				_driverWorker.DoWork += new DoWorkEventHandler(driverWorker_DoWork);
				_driverWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(driverWorker_RunWorkerCompleted);
			}
			// Shows or reuses the docked progress panel with the action's text and hooks its
			// Cancel button to CancelDriverChange.
			ShowProgressPanel(_actionProgress);
			this._progress.CancelButton.Click += new EventHandler(CancelDriverChange);

			this._driverWorker.RunWorkerAsync(_pendingDriverChanges);
		}

		/// <summary>
		/// Runs on a worker thread over the list passed as its argument. For each change it picks
		/// log and error texts by desired status, then performs it, waiting up to 30 seconds
		/// whenever DriverStatusChange does not report the target status at once. Results go to
		/// _logEntryList as information, warning or error entries, and an exception for one driver
		/// is logged before the loop moves on.
		/// </summary>
		private void driverWorker_DoWork(object sender, DoWorkEventArgs e) {
			List<DriverChange> pendingChanges = (List<DriverChange>)e.Argument;
			if (this._logEntryList == null) {
				this._logEntryList = new List<SystemNucleusLogEntry>();
			} else {
				this._logEntryList.Clear();
			}

			string logMsg, errLogMsg, errMsg;
			
			foreach (DriverChange change in pendingChanges) {
				
				if (this._driverWorker.CancellationPending) {
					return;
				}

				logMsg = "";
				errLogMsg = "";
				errMsg = "";
				switch (change.DesiredStatus) {
					case ServiceControllerStatus.Running:
						logMsg = SystemNucleusResource.logStart;
						errLogMsg = SystemNucleusResource.errStartTimeout30;
						errMsg = SystemNucleusResource.errStart;
						break;
					case ServiceControllerStatus.Paused: 
						logMsg = SystemNucleusResource.logPause;
						errLogMsg = SystemNucleusResource.errPauseTimeout30;
						errMsg = SystemNucleusResource.errPause;
						break;
					case ServiceControllerStatus.Stopped:
						logMsg = SystemNucleusResource.logStop;
						errLogMsg = SystemNucleusResource.errStopTimeout30;
						errMsg = SystemNucleusResource.errStop;
						break;
					case ServiceControllerStatus.ContinuePending:
						errMsg = SystemNucleusResource.errRestart;
						break;
				}
				
				try {
					// Restart: each running or paused dependent is stopped through a new
					// controller made from its name, then the driver is stopped and started, then
					// every collected dependent is started again in the order found. A dependent
					// that fails to stop is logged but does not halt the restart.
					if (change.DesiredStatus == ServiceControllerStatus.ContinuePending) {
						List<DriverControllerEx> deps = new List<DriverControllerEx>();
						foreach (ServiceController dependant in change.Service.DependentServices) {
							DriverControllerEx svc = (DriverControllerEx)dependant;
							if (svc.Status == ServiceControllerStatus.Running || svc.Status == ServiceControllerStatus.Paused) {
								DriverControllerEx depSvc = new DriverControllerEx(svc.ServiceName);
								deps.Add(depSvc);
								if (!this.DriverStatusChange(depSvc, ServiceControllerStatus.Stopped)) {
									depSvc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
								}
								if (depSvc.Status == ServiceControllerStatus.Stopped) {
									this._logEntryList.Add(new SystemNucleusLogEntry(System.DateTime.Now, LogEntryCategory.Drivers, LogEntryType.Information, string.Format(SystemNucleusResource.logStopDependent, depSvc.ServiceName, change.Service.ServiceName), SystemNucleusResource.logSrcDependent));
								} else {
									this._logEntryList.Add(new SystemNucleusLogEntry(System.DateTime.Now, LogEntryCategory.Drivers, LogEntryType.Error, string.Format(SystemNucleusResource.errStopDependent, depSvc.ServiceName, change.Service.ServiceName), SystemNucleusResource.logSrcDependent));
								}
							}
						}
						// Skips the stop request when the driver already reads Stopped.
						if (change.Service.Status != ServiceControllerStatus.Stopped) {
							if (!this.DriverStatusChange(change.Service, ServiceControllerStatus.Stopped)) {
								change.Service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
							}
						}
						if (change.Service.Status == ServiceControllerStatus.Stopped) {
							this._logEntryList.Add(new SystemNucleusLogEntry(System.DateTime.Now, LogEntryCategory.Drivers, LogEntryType.Information, string.Format(SystemNucleusResource.logStop, change.Service.ServiceName), SystemNucleusResource.Status));
						} else {
							this._logEntryList.Add(new SystemNucleusLogEntry(System.DateTime.Now, LogEntryCategory.Drivers, LogEntryType.Warning, string.Format(SystemNucleusResource.errStopTimeout30, change.Service.ServiceName), SystemNucleusResource.Status));
						}
						if (!this.DriverStatusChange(change.Service, ServiceControllerStatus.Running)) {
							change.Service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
						}
						if (change.Service.Status == ServiceControllerStatus.Running) {
							this._logEntryList.Add(new SystemNucleusLogEntry(System.DateTime.Now, LogEntryCategory.Drivers, LogEntryType.Information, string.Format(SystemNucleusResource.logStart, change.Service.ServiceName), SystemNucleusResource.Status));
						} else {
							this._logEntryList.Add(new SystemNucleusLogEntry(System.DateTime.Now, LogEntryCategory.Drivers, LogEntryType.Warning, string.Format(SystemNucleusResource.errStartTimeout30, change.Service.ServiceName), SystemNucleusResource.Status));
						}
						foreach (DriverControllerEx svc in deps) {
							if (!this.DriverStatusChange(svc, ServiceControllerStatus.Running)) {
								svc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
							}
							if (svc.Status == ServiceControllerStatus.Running) {
								this._logEntryList.Add(new SystemNucleusLogEntry(System.DateTime.Now, LogEntryCategory.Drivers, LogEntryType.Information, string.Format(SystemNucleusResource.logStartDependent, svc.ServiceName, change.Service.ServiceName), SystemNucleusResource.logSrcDependent));
							} else {
								this._logEntryList.Add(new SystemNucleusLogEntry(System.DateTime.Now, LogEntryCategory.Drivers, LogEntryType.Error, string.Format(SystemNucleusResource.errStartDependent, svc.ServiceName, change.Service.ServiceName), SystemNucleusResource.logSrcDependent));
							}
						}
					} else {
						// Plain start or stop: one request, an optional wait, then a log entry
						// chosen by the final status.
						if (!this.DriverStatusChange(change.Service, change.DesiredStatus)) {
							change.Service.WaitForStatus(change.DesiredStatus, TimeSpan.FromSeconds(30));
						}
						if (change.Service.Status == change.DesiredStatus) {
							this._logEntryList.Add(new SystemNucleusLogEntry(System.DateTime.Now, LogEntryCategory.Drivers, LogEntryType.Information, string.Format(logMsg, change.Service.ServiceName), SystemNucleusResource.Status));
						} else {
							this._logEntryList.Add(new SystemNucleusLogEntry(System.DateTime.Now, LogEntryCategory.Drivers, LogEntryType.Warning, string.Format(errLogMsg, change.Service.ServiceName), SystemNucleusResource.Status));
						}
					}
				} catch (Exception ex) {
					// Builds a lowercase status word for the error message; restart uses the
					// Restart resource text instead of the enum name.
					string status = change.DesiredStatus.ToString().ToLowerInvariant();
					if (change.DesiredStatus == ServiceControllerStatus.ContinuePending) {
						status = SystemNucleusResource.Restart.ToLowerInvariant();
					} else {
						status = status.Substring(0, status.Length - 4);
					}					
					this._logEntryList.Add(new SystemNucleusLogEntry(System.DateTime.Now, LogEntryCategory.Drivers, LogEntryType.Error, string.Format(errMsg + ": {1}", change.Service.ServiceName, status, ex.Message), SystemNucleusResource.Status));					
				}
			}
		}

		/// <summary>
		/// Runs on the UI thread after the batch ends or is cancelled: clears the queued changes,
		/// writes the collected log entries to the main form, then reloads so the grid shows the
		/// new statuses.
		/// </summary>
		private void driverWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			if (this._pendingDriverChanges != null) {
				this._pendingDriverChanges.Clear();
			}
			if (this._logEntryList != null && this._logEntryList.Count > 0) {
				foreach (SystemNucleusLogEntry entry in _logEntryList) {
					this.MainForm.WriteLogEntry(entry);
				}
				this._logEntryList.Clear();
				
			}
			LoadData(false);
		}
		#endregion
		
		#region Settings

		/// <summary>
		/// Starts from defaults, namely toolbar shown, image-and-text style, 5000 ms refresh and
		/// quick filter 0, then overrides them from drvrSet, a comma-separated string of
		/// visibility, panel, style, interval and filter index. For example "True,2,1,10000,1"
		/// docks the bar in the bottom panel, shows text only, refreshes every 10 seconds and
		/// selects Running only. A bad field stops parsing there and keeps what was read before it.
		/// SettingsLoaded stays false meanwhile so visibility changes are not counted as unsaved.
		/// </summary>
		public override void LoadSettings() {
			SettingsLoaded = false;
			base.Grid.RowTemplate.Height = base.RowHeight;
			base.LoadColumnSettings(Drarorix.SystemNucleus.Properties.Settings.Default.drvrCols);
			// Fixes the icon column at 20 pixels after the saved column settings are applied.
			this.StatusIcon.Width = 20;
			_refreshInterval = 5000;



			base.ShowMainToolStrip = true;
			toolbarStyle = ToolStripItemDisplayStyle.ImageAndText;
			_filterIndex = 0;
			string setting = Drarorix.SystemNucleus.Properties.Settings.Default.drvrSet;

			if (!string.IsNullOrEmpty(setting)) {
				try {
					string[] settings = setting.Split(new char[] { ',' });
					this.ShowMainToolStrip = bool.Parse(settings[0]);
					// Panel index: 0 top, 1 right, 2 bottom, 3 left; any other value leaves the
					// bar where it is.
					switch (int.Parse(settings[1])) {
						case 0:
							this.mainToolStripContainer.TopToolStripPanel.Controls.Add(this.filterToolStrip);
							this.filterStripParent = this.mainToolStripContainer.TopToolStripPanel;
							break;
						case 1:
							this.mainToolStripContainer.RightToolStripPanel.Controls.Add(this.filterToolStrip);
							this.filterStripParent = this.mainToolStripContainer.RightToolStripPanel;
							break;
						case 2:
							this.mainToolStripContainer.BottomToolStripPanel.Controls.Add(this.filterToolStrip);
							this.filterStripParent = this.mainToolStripContainer.BottomToolStripPanel;
							break;
						case 3:
							this.mainToolStripContainer.LeftToolStripPanel.Controls.Add(this.filterToolStrip);
							this.filterStripParent = this.mainToolStripContainer.LeftToolStripPanel;
							break;
					}
					this.toolbarStyle = (ToolStripItemDisplayStyle)short.Parse(settings[2]);
					this._refreshInterval = int.Parse(settings[3]);
					this._filterIndex = int.Parse(settings[4]);
				} catch {
				}
			}

			MainForm.SetToolStripButtonDisplayStyle(filterToolStrip, toolbarStyle);
			filterToolStrip.Visible = base.ShowMainToolStrip;
			this.showHideFilterBarToolStripMenuItem.Checked = base.ShowMainToolStrip;


			
			UpdateFilterContextMenu();
			SettingsLoaded = true;
		}

		/// <summary>
		/// Writes the column layout and the five drvrSet fields in the order LoadSettings reads
		/// them. A bar in the top panel or in none of the side panels is stored as 0.
		/// </summary>
		public override void SaveSettings() {
			Drarorix.SystemNucleus.Properties.Settings.Default.drvrCols = base.GetCurrentColumnSettings();
			int intToolBarLocation = 0;
			if (this.filterToolStrip.Parent == this.mainToolStripContainer.RightToolStripPanel) {
				intToolBarLocation = 1;
			} else if (this.filterToolStrip.Parent == this.mainToolStripContainer.BottomToolStripPanel) {
				intToolBarLocation = 2;
			} else if (this.filterToolStrip.Parent == this.mainToolStripContainer.LeftToolStripPanel) {
				intToolBarLocation = 3;
			}
			Drarorix.SystemNucleus.Properties.Settings.Default.drvrSet = string.Format("{0},{1},{2},{3},{4}", base.ShowMainToolStrip, 
				intToolBarLocation, (int)toolbarStyle, this._refreshInterval, this._filterIndex);
			Drarorix.SystemNucleus.Properties.Settings.Default.Save();
		}
		
		#endregion
		
		#region Filters

		/// <summary>
		/// _operator1 combines the startup and status filters; the two lists hold the start modes
		/// and statuses that pass and start with every enum value in DriverView_Shown.
		/// </summary>
		private FilterOperator _operator1 = FilterOperator.And;
		private List<ServiceControllerStatus> _statusFilter;
		private List<DriverStartupType> _startupFilter;
		/// <summary>
		/// Reapplies the filter to the loaded list: drivers with an empty Path never pass and are
		/// gathered into missingDrivers, the rest pass when start mode and status are both listed
		/// under And, or either under Or. It then resets the bindings, rebuilds the active-filter
		/// tooltip text and the counts on the Startup and Status buttons, such as "Startup (3)",
		/// and updates the status label. Does nothing before the first list exists.
		/// </summary>
		private void UpdateFilter() {
			if (dataItemList != null) {
				int startupCount, statusCount;
				// Cleared before filtering so the predicate rebuilds it from scratch.
				missingDrivers = null;
				switch (this._operator1) {
					case FilterOperator.And:
						dataItemList.ApplyAdvancedFilter((DriverControllerEx entry) => {
							if (!string.IsNullOrEmpty(entry.Path)) {								
								return (_startupFilter.Contains(entry.StartupMode) && _statusFilter.Contains(entry.Status));
							} else {
								if (missingDrivers == null) {
									missingDrivers = new List<DriverControllerEx>();
								}
								missingDrivers.Add(entry);
								return false;
							}							
						});
						break;
					case FilterOperator.Or:
						dataItemList.ApplyAdvancedFilter((DriverControllerEx entry) => {
							if (!string.IsNullOrEmpty(entry.Path)) {
								return _startupFilter.Contains(entry.StartupMode) || _statusFilter.Contains(entry.Status);
							} else {
								if (missingDrivers == null) {
									missingDrivers = new List<DriverControllerEx>();
								}
								missingDrivers.Add(entry);
								return false;
							}	
						});
						break;
				}
				dataItemList.ResetBindings();
				dataBindingSource.ResetBindings(false);
				startupCount = 0; statusCount = 0;
				// Tooltip text lists the checked startup items, then the operator, then the
				// checked status items, each block under its own heading.
				this._activeFilterMsg = string.Format("{1}:{0}{0}{2} = ({3}):{0}", Environment.NewLine, SystemNucleusResource.filterIntro, SystemNucleusResource.Startup.ToUpperInvariant(), SystemNucleusResource.filterAnyValueLbl);
				foreach (ToolStripMenuItem mnu in startupFilterMenu.DropDownItems) {
					if (mnu.Checked) {
						this._activeFilterMsg += string.Format("{0}{1}", mnu.Text, Environment.NewLine);
						startupCount++;
					}
				}
				this._activeFilterMsg += string.Format("{0}{1}{0}{0}{2} = ({3}):{0}", Environment.NewLine, this._operator1.ToString().ToUpperInvariant(),
					 SystemNucleusResource.Status.ToUpperInvariant(), SystemNucleusResource.filterAnyValueLbl);
				foreach (ToolStripMenuItem mnu in statusFilterMenu.DropDownItems) {
					if (mnu.Checked) {
						this._activeFilterMsg += string.Format("{0}{1}", mnu.Text, Environment.NewLine);
						statusCount++;
					}
				}

				startupFilterMenu.Text = string.Format("{1} ({0})", startupCount, SystemNucleusResource.Startup);
				statusFilterMenu.Text = string.Format("{1} ({0})", statusCount, SystemNucleusResource.Status);
				UpdateStatusLabel();
				// Created once and reused by the hover handlers.
				if (this._activeFilterToolTip == null) {
					this._activeFilterToolTip = new ToolTip();
					this._activeFilterToolTip.ToolTipTitle = SystemNucleusResource.filterActiveLbl;
					this._activeFilterToolTip.AutoPopDelay = 7000;
					this._activeFilterToolTip.InitialDelay = 500;
					this._activeFilterToolTip.UseFading = true;
					this._activeFilterToolTip.ShowAlways = true;
				}
			}
		}

		/// <summary>
		/// The operator and both filter menus are shown only for the custom quick filter.
		/// </summary>
		private void ShowAdvancedFilters(bool show) {
			customFilterArrow.Visible = show;
			operatorBtn1.Visible = show;
			startupFilterMenu.Visible = show;
			statusFilterMenu.Visible = show;
		}

		/// <summary>
		/// Checking or unchecking each item raises its CheckedChanged handler, which updates the
		/// filter lists only once DataLoaded is true.
		/// </summary>
		private void ResetFilterSelection(ToolStripSplitButton menu) {
			foreach (ToolStripMenuItem button in menu.DropDownItems) {
				button.Checked = true;
			}
		}

		private void ClearFilterSelection(ToolStripSplitButton menu) {
			foreach (ToolStripMenuItem button in menu.DropDownItems) {
				button.Checked = false;
			}
		}

		private void ShowAll() {
			ResetFilterSelection(startupFilterMenu);
			ResetFilterSelection(statusFilterMenu);
		}
		

		/// <summary>
		/// Ignored until a load has finished. Otherwise converts the item's Tag to a
		/// DriverStartupType and adds it to or removes it from _startupFilter, refiltering only
		/// when the list actually changes.
		/// </summary>
		private void startupFilterBtn_CheckedChanged(object sender, EventArgs e) {
			if (this.DataLoaded && sender.GetType() == typeof(ToolStripMenuItem)) {
				ToolStripMenuItem menu = (ToolStripMenuItem)sender;
				DriverStartupType tag = (DriverStartupType)Convert.ToInt32(menu.Tag);
				if (menu.Checked) {
					if (!_startupFilter.Contains(tag)) {
						this._startupFilter.Add(tag);
						UpdateFilter();
					}
				} else {
					if (_startupFilter.Contains(tag)) {
						this._startupFilter.Remove(tag);
						UpdateFilter();
					}
				}
			}
		}

		/// <summary>
		/// Same rule for statuses, ignored until a load has finished and refiltering only on a real
		/// change.
		/// </summary>
		private void statusFilterBtn_CheckedChanged(object sender, EventArgs e) {
			if (this.DataLoaded && sender.GetType() == typeof(ToolStripMenuItem)) {
				ToolStripMenuItem menu = (ToolStripMenuItem)sender;
				// Tag holds the numeric ServiceControllerStatus value: Running is 4 and Stopped is
				// 1. An item without a Tag adds or removes all four pending states in
				// _pendingStatuses together, then filters once.
				if (menu.Tag != null) {
					ServiceControllerStatus tag = (ServiceControllerStatus)Convert.ToInt32(menu.Tag);
					if (menu.Checked) {
						if (!_statusFilter.Contains(tag)) {
							this._statusFilter.Add(tag);
							UpdateFilter();
						}
					} else {
						if (_statusFilter.Contains(tag)) {
							this._statusFilter.Remove(tag);
							UpdateFilter();
						}
					}
				} else {
					if (menu.Checked) {
						foreach (ServiceControllerStatus status in _pendingStatuses) {
							if (!_statusFilter.Contains(status)) {
								this._statusFilter.Add(status);
							}
						}
					} else {
						foreach (ServiceControllerStatus status in _pendingStatuses) {
							if (_statusFilter.Contains(status)) {
								this._statusFilter.Remove(status);
							}
						}
					}
					UpdateFilter();
				}
			}
		}

		#endregion

		#region Events
		
		private void DriverView_Load(object sender, EventArgs e) {
		}

		/// <summary>
		/// Runs when the form is first shown: it pumps pending messages so the form paints, shows
		/// the loading panel, then creates the state every handler relies on, namely selection
		/// lists, the pending-status array, the And operator and filter lists holding every status
		/// and start mode, before LoadSettings and the first LoadData. DataShown is set last, so
		/// column changes made while settings load do not mark the view unsaved.
		/// </summary>
		private void DriverView_Shown(object sender, EventArgs e) {
			Application.DoEvents();
			ShowProgressPanel();

			this.DetailShowWebLinks = true;
			this._action = "";

			this.DataSortDirection = ListSortDirection.Ascending;
			this.DefaultSortPropertyName = "DisplayName";
			this._selectedDrivers = new List<DriverControllerEx>();
			this._selectedDriverNames = new List<string>();
			this._pendingStatuses = new ServiceControllerStatus[] {ServiceControllerStatus.ContinuePending, ServiceControllerStatus.PausePending,
				ServiceControllerStatus.StartPending, ServiceControllerStatus.StopPending};
			this._operator1 = FilterOperator.And;
			base.RowHeight = Drarorix.SystemNucleus.Properties.Settings.Default.rowHeight;
			_statusFilter = new List<ServiceControllerStatus>((ServiceControllerStatus[])Enum.GetValues(typeof(ServiceControllerStatus)));
			_startupFilter = new List<DriverStartupType>((DriverStartupType[])Enum.GetValues(typeof(DriverStartupType)));

			LoadSettings();

			LoadData(false);
			base.DataShown = true;
		}

		/// <summary>
		/// Skipped when the main form is closing as a whole; otherwise saves the confirmation flags
		/// and, if anything changed, the view settings.
		/// </summary>
		private void DriversView_FormClosing(object sender, FormClosingEventArgs e) {
			if (!MainForm.IsClosing) {
				MainForm.SaveConfirmationSettings(SystemNucleus.DataCategory.Drivers);
				if (base.UnsavedChanges) {
					SaveSettings();
				}
			}
		}
		
		#endregion

		#region Control Updates
		
		/// <summary>
		/// Uses the driver-loading message.
		/// </summary>
		private void ShowProgressPanel() {
			ShowProgressPanel(SystemNucleusResource.progressDriverLoad);
		}

		/// <summary>
		/// Creates a panel docked over the whole view, with its Cancel button hidden, when none
		/// exists or the last one was disposed; otherwise reuses it and only changes the message
		/// and brings it to the front.
		/// </summary>
		private void ShowProgressPanel(string progressMessage) {
			if (this._progress == null || this._progress.IsDisposed) {
				this._progress = new ProgressPanel();
				this._progress.CancelButton.Visible = false;
				this._progress.BackColor = Color.MintCream;
				this.Controls.Add(this._progress);
				this._progress.Dock = DockStyle.Fill;
			}
			this._progress.ProgressMessage = progressMessage;
			this._progress.BringToFront();
		}
		
		/// <summary>
		/// Rebuilds _selectedDrivers from the grid's selected rows and refreshes the details pane.
		/// </summary>
		private void UpdateSelectedDrivers() {
			this._selectedDrivers.Clear();
			foreach (DataGridViewRow row in mainDataGrid.SelectedRows) {
				_selectedDrivers.Add((DriverControllerEx)row.DataBoundItem);
			}
			UpdateDetails();
		}
		
		/// <summary>
		/// Titles the details pane with the first selected driver's display name, or null when
		/// nothing is selected, and asks the main form to update it.
		/// </summary>
		private void UpdateDetails() {
			if (_selectedDrivers != null && _selectedDrivers.Count > 0) {
				this.DetailTitle = _selectedDrivers[0].DisplayName;
			} else {
				this.DetailTitle = null;
			}
			MainForm.UpdateDetailObject(this);
		}

		/// <summary>
		/// Builds the status text as the view title, then the total and shown counts and the
		/// running, automatic, boot and system counts, each after its resource label. For example,
		/// with 150 drivers loaded and 120 passing the filter, 150 follows the total label and 120
		/// the shown label. The main form's label is updated only while this view is active.
		/// </summary>
		private void UpdateStatusLabel() {
			this.StatusText = string.Format("{12} - {6}: {5}  |  {7}: {0}  |  {8}: {1}  |  {9}: {2}  |  {10}: {3}  |  {11}: {4}", this.dataItemList.Count, _runningCount, this._autoCount, this._bootCount, this._sysCount, 
				this.dataItemList.DataSource.Count, SystemNucleusResource.labelTotal, SystemNucleusResource.labelShown, SystemNucleusResource.lblRunning, SystemNucleusResource.lblAuto, SystemNucleusResource.lblBoot, SystemNucleusResource.lblSystem, this.Text);
			if (this.MainForm.ActiveMainView == this) {
				this.MainForm.StatusLabel = this.StatusText;
			}
		}

		#endregion		
		
		#region Control Events
		
		#region Menu events
		private void detailsContextMenuItem_Click(object sender, EventArgs e) {
			MainForm.ShowDetails();
		}

		private void selectColumnsContextMenuItem_Click(object sender, EventArgs e) {
			MainForm.SelectColumns(this.ViewType);
		}

		private void refreshContextMenuItem_Click(object sender, EventArgs e) {
			LoadData(false);
		}

		private void stopContextMenuItem_Click(object sender, EventArgs e) {
			this.StopSelectedItems();
		}

		private void startContextMenuItem_Click(object sender, EventArgs e) {
			this.StartSelectedItems();
		}

		private void restartContextMenuItem_Click(object sender, EventArgs e) {
			this.RestartSelectedItems();
		}

		private void deleteContextMenuItem_Click(object sender, EventArgs e) {
			this.DeleteSelectedItems();
		}

		private void browseContextMenuItem_Click(object sender, EventArgs e) {
			this.BrowseSelectedDriverExecutablePath();
		}

		private void disableContextMenuItem_Click(object sender, EventArgs e) {
			this.ChangeSelectedDriverState(DriverState.Disabled);
		}

		private void enableContextMenuItem_Click(object sender, EventArgs e) {
			this.ChangeSelectedDriverState(DriverState.Enabled);
		}
		#endregion

		#region dataGrid Events
		/// <summary>
		/// Ignored while a load is in progress, since RestoreViewState sets the selection itself.
		/// </summary>
		private void driverDataGrid_SelectionChanged(object sender, EventArgs e) {
			if (this.DataLoaded) {
				this.UpdateSelectedDrivers();
			}
		}

		/// <summary>
		/// Column order, width, add and remove changes after the first display mark settings
		/// unsaved; changes during setup do not.
		/// </summary>
		private void driverDataGrid_ColumnSettingChanged(object sender, DataGridViewColumnEventArgs e) {
			if (this.DataShown) {
				this.UnsavedChanges = true;
			}
		}

		/// <summary>
		/// Only visibility changes count; other column state changes are ignored.
		/// </summary>
		private void driverDataGrid_ColumnStateChanged(object sender, DataGridViewColumnStateChangedEventArgs e) {
			if (this.DataShown && e.StateChanged == DataGridViewElementStates.Visible) {
				this.UnsavedChanges = true;
			}
		}

		/// <summary>
		/// A letter or digit jumps to the first row whose value in the sorted column, or Display
		/// Name when unsorted, starts with that character regardless of case, scrolls to it and
		/// makes it the only selection. For example, pressing n selects the first row starting with
		/// N.
		/// </summary>
		private void driverDataGrid_KeyPress(object sender, KeyPressEventArgs e) {
			if (char.IsLetterOrDigit(e.KeyChar)) {
				int sortIndex = base.Grid.Columns["displayNameDataGridViewTextBoxColumn"].Index;
				if (base.Grid.SortedColumn != null) {
					sortIndex = base.Grid.SortedColumn.Index;
				}
				foreach (DataGridViewRow row in mainDataGrid.Rows) {
					if (row.Cells[sortIndex].Value != null && row.Cells[sortIndex].Value.ToString().ToUpperInvariant().StartsWith(e.KeyChar.ToString().ToUpperInvariant())) {
						mainDataGrid.FirstDisplayedScrollingRowIndex = row.Index;
						base.Grid.ClearSelection();
						base.Grid.Rows[row.Index].Selected = true;
						break;
					}
				}
			}
		}		

		/// <summary>
		/// Right-click selection follows the main form's setting: leave the selection, replace it
		/// with the clicked row, or add the row. Header clicks, with row index -1, are ignored.
		/// </summary>
		private void driverDataGrid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e) {
			if (e.Button == MouseButtons.Right && e.RowIndex >= 0) {
				switch (this.MainForm.RightClick) {
					case RightClickAction.Nothing:
						break;
					case RightClickAction.ClearSelectionAndSelect:
						this.mainDataGrid.ClearSelection();
						this.mainDataGrid.Rows[e.RowIndex].Selected = true;
						break;
					case RightClickAction.AddToSelection:
						this.mainDataGrid.Rows[e.RowIndex].Selected = true;
						break;
				}
			}
		}

		/// <summary>
		/// Supplies the icon column's image from the same row's status cell; start and continue
		/// pending share one hourglass, stop and pause pending another. A null status fails the
		/// unboxing cast with NullReferenceException, which is caught so the cell stays empty.
		/// </summary>
		private void driverDataGrid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e) {
			if (e.ColumnIndex == this.mainDataGrid.Columns.IndexOf(this.StatusIcon)) {
				try {
					ServiceControllerStatus status = (ServiceControllerStatus)mainDataGrid.Rows[e.RowIndex].Cells["statusDataGridViewTextBoxColumn"].Value;
					switch (status) {
						case ServiceControllerStatus.Running:
							e.Value = Properties.Resources.accept;
							break;
						case ServiceControllerStatus.Stopped:
							e.Value = Properties.Resources.cross_circle;
							break;
						case ServiceControllerStatus.Paused:
							e.Value = Properties.Resources.control_pause1;
							break;
						case ServiceControllerStatus.StartPending:
						case ServiceControllerStatus.ContinuePending:
							e.Value = Properties.Resources.hourglass_go;
							break;
						case ServiceControllerStatus.StopPending:
						case ServiceControllerStatus.PausePending:
							e.Value = Properties.Resources.hourglass_delete;
							break;
					}
				} catch (NullReferenceException) { }
			}
		}
		#endregion

		#region Filter Events
		/// <summary>
		/// Clicking the main part of a split button opens its drop-down, so both parts behave the
		/// same.
		/// </summary>
		private void filterMenu_ButtonClick(object sender, EventArgs e) {
			if (sender.GetType() == typeof(ToolStripSplitButton)) {
				((ToolStripSplitButton)sender).ShowDropDown();
			}
		}
		#endregion

		#region MainToolStrip Events
		/// <summary>
		/// Asks the main form whether the bar's move is a real change; if so records the new panel
		/// and marks settings unsaved.
		/// </summary>
		private void filterToolStrip_ParentChanged(object sender, EventArgs e) {
			if (MainForm.ToolStripParentChanged(filterToolStrip, mainToolStripContainer, filterStripParent)) {
				filterStripParent = this.filterToolStrip.Parent;
				UnsavedChanges = true;
			}
		}
		#endregion

		#region FilterBar context menu events		
		/// <summary>
		/// Wired to Click. These items do not check on click, so an unchecked item means a new
		/// choice: its Tag becomes the display style (1 text, 2 image, 3 both), applied to the bar
		/// and filter label and marked for saving. Clicking the checked item does nothing.
		/// </summary>
		private void toolbarDisplayToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
			if (this.DataLoaded && sender.GetType() == typeof(ToolStripMenuItem)) {
				ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
				if (!menuItem.Checked) {
					this.toolbarStyle = (ToolStripItemDisplayStyle)Convert.ToInt32(menuItem.Tag);
					MainForm.SetToolStripButtonDisplayStyle(this.filterToolStrip, this.toolbarStyle);
					this.filterLbl.DisplayStyle = this.toolbarStyle;
					this.UnsavedChanges = true;
					UpdateFilterContextMenu();
				}
			}
		}

		/// <summary>
		/// Reads the style back from the startup filter button and checks the matching menu item;
		/// any other style leaves the checks as they are.
		/// </summary>
		private void UpdateFilterContextMenu() {
			switch (startupFilterMenu.DisplayStyle) {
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
		/// Hides the bar; filterToolStrip_VisibleChanged then records it in ShowMainToolStrip.
		/// </summary>
		private void showToolbarContextMenuItem_Click(object sender, EventArgs e) {
			this.UnsavedChanges = true;
			this.filterToolStrip.Hide();
		}

		/// <summary>
		/// Acts only after settings are loaded, so the show or hide done by LoadSettings is not
		/// counted as a change.
		/// </summary>
		private void filterToolStrip_VisibleChanged(object sender, EventArgs e) {
			if (SettingsLoaded) {
				this.ShowMainToolStrip = filterToolStrip.Visible;
				this.UnsavedChanges = true;
			}

		}

		private void showHideFilterBarToolStripMenuItem_Click(object sender, EventArgs e) {
			
		}
		
		private void showAllBtn_Click(object sender, EventArgs e) {
			foreach (ToolStripMenuItem mnu in startupFilterMenu.DropDownItems) {
				if (!mnu.Checked) {
					mnu.Checked = true;
				}
			}
			foreach (ToolStripMenuItem mnu in statusFilterMenu.DropDownItems) {
				if (!mnu.Checked) {
					mnu.Checked = true;
				}
			}
		}

		/// <summary>
		/// Switches between And and Or, updating the button caption and refiltering only when the
		/// operator actually changes.
		/// </summary>
		private void operator1_Click(object sender, EventArgs e) {
			if (sender == operatorAnd1 && _operator1 != FilterOperator.And) {
				this._operator1 = FilterOperator.And;
				operatorBtn1.Text = SystemNucleusResource.And.ToUpperInvariant();
				UpdateFilter();
			} else if (sender == operatorOr1 && _operator1 != FilterOperator.Or) {
				this._operator1 = FilterOperator.Or;
				operatorBtn1.Text = SystemNucleusResource.Or.ToUpperInvariant();
				UpdateFilter();
			}
		}

		/// <summary>
		/// Shows the active-filter text near the right end of the bar: x is the bar width minus the
		/// label width minus 300. For a bar 800 wide and a label 100 wide, the tip opens at x 400,
		/// y 0.
		/// </summary>
		private void filterAppliedMsgLbl_MouseHover(object sender, EventArgs e) {
			if (this._activeFilterToolTip != null) {
				this._activeFilterToolTip.Show(this._activeFilterMsg, (IWin32Window)this, filterToolStrip.Width - filterAppliedMsgLbl.Width - 300, 0);
			}			
		}		
		
		private void filterAppliedMsgLbl_MouseLeave(object sender, EventArgs e) {
			if (this._activeFilterToolTip != null) {
				this._activeFilterToolTip.Hide(this);
			}			
		}

		/// <summary>
		/// Opens the first selected driver's registry key on the view's machine.
		/// </summary>
		private void browseRegistryConfigurationToolStripMenuItem_Click(object sender, EventArgs e) {
			if (this._selectedDrivers != null && this._selectedDrivers.Count > 0) {
				MainForm.BrowseRegistryKey(this.MachineName, this._selectedDrivers[0].DriverRegistryKey);
			}
		}

		/// <summary>
		/// Header cells carry row index -1, so only data rows open the details pane.
		/// </summary>
		private void driverDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
			if (e.RowIndex >= 0 && e.RowIndex != this.mainDataGrid.Columns[e.ColumnIndex].HeaderCell.RowIndex) {
				MainForm.ShowDetails();
			}
		}

		#endregion

		#endregion		

		/// <summary>
		/// Applies a preset: each resets the operator to And and hides the custom controls, then
		/// sets the menu checks. Once data is loaded, each check change updates the filter lists
		/// and refilters through the CheckedChanged handlers, so one preset can refilter several
		/// times. Before that those handlers do nothing and the relevant list is set here directly.
		/// Index 6 only shows the custom controls and keeps the current checks.
		/// </summary>
		private void quickFilterBox_SelectedIndexChanged(object sender, EventArgs e) {
			this._filterIndex = quickFilterBox.SelectedIndex;
			this._operator1 = FilterOperator.And;
			operatorBtn1.Text = SystemNucleusResource.And.ToUpperInvariant();
			ShowAdvancedFilters(false);
			switch (this._filterIndex) {
				case 0: //All
					ShowAll();
					break;
				case 1: //Running only
					ResetFilterSelection(startupFilterMenu);
					ClearFilterSelection(statusFilterMenu);
					// Clearing then checking leaves Running as the only status item checked.
					this.runningFilterItem.Checked = true;
					if (!this.DataLoaded) {
						this._statusFilter.Clear();
						this._statusFilter.Add(ServiceControllerStatus.Running);
					}
					break;
				case 2: //Stopped only
					ResetFilterSelection(startupFilterMenu);
					ClearFilterSelection(statusFilterMenu);
					this.stoppedFilterItem.Checked = true;
					if (!this.DataLoaded) {
						this._statusFilter.Clear();
						this._statusFilter.Add(ServiceControllerStatus.Stopped);
					}
					break;
				case 3: //Automatic, boot and system start
					ResetFilterSelection(statusFilterMenu);
					ClearFilterSelection(startupFilterMenu);
					this.autoFilterItem.Checked = true;
					this.bootFilterItem.Checked = true;
					this.systemFilterItem.Checked = true;
					if (!this.DataLoaded) {
						this._startupFilter.Clear();
						this._startupFilter.Add(DriverStartupType.AutomaticStart);
						this._startupFilter.Add(DriverStartupType.BootStart);
						this._startupFilter.Add(DriverStartupType.SystemStart);
					}
					break;
				case 4: //Disabled only
					ResetFilterSelection(statusFilterMenu);
					ClearFilterSelection(startupFilterMenu);
					this.disabledFilterItem.Checked = true;
					if (!this.DataLoaded) {
						this._startupFilter.Clear();
						this._startupFilter.Add(DriverStartupType.Disabled);
					}
					break;
				case 5: //Manual only
					ResetFilterSelection(statusFilterMenu);
					ClearFilterSelection(startupFilterMenu);
					this.manualFilterItem.Checked = true;
					if (!this.DataLoaded) {
						this._startupFilter.Clear();
						this._startupFilter.Add(DriverStartupType.DemandStart);
					}
					break;
				case 6: //Custom
					ShowAdvancedFilters(true);
					break;
			}
		}

		/// <summary>
		/// Lets the context menu's checkmark drive the bar's visibility; the VisibleChanged handler
		/// stores the result.
		/// </summary>
		private void showHideFilterBarToolStripMenuItem_CheckedChanged(object sender, EventArgs e) {
			this.filterToolStrip.Visible = this.showHideFilterBarToolStripMenuItem.Checked;
		}

		/// <summary>
		/// Clicking the sorted column's header flips the direction; another column sorts in the
		/// current direction, and a column without a DataPropertyName, such as the icon column,
		/// falls back to the default property. Selection and scroll are saved before and restored
		/// after, so the same drivers stay selected. For example, from DisplayName ascending,
		/// clicking Status sorts Status ascending and a second click makes it descending.
		/// </summary>
		private void mainDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
			string sortCol = this.mainDataGrid.Columns[e.ColumnIndex].DataPropertyName;
			if (this.DataSortPropertyName == sortCol) {
				if (this.DataSortDirection == ListSortDirection.Ascending) {
					this.DataSortDirection = ListSortDirection.Descending;
				} else {
					this.DataSortDirection = ListSortDirection.Ascending;
				}
			} else {
				DataSortPropertyName = string.IsNullOrEmpty(sortCol) ? DefaultSortPropertyName :
					sortCol;
			}
			SaveCurrentViewState(false);
			this.dataItemList.ApplySort(this.DataSortPropertyName, this.DataSortDirection);
			this.dataBindingSource.ResetBindings(false);
			base.ApplySortToGrid();
			RestoreViewState();
		}

		/// <summary>
		/// Repeats the missing-driver prompt if the last filter pass found any; otherwise shows an
		/// information dialog.
		/// </summary>
		private void missingDrvrBtn_Click(object sender, EventArgs e) {
			if (missingDrivers != null && missingDrivers.Count > 0) {
				this.PromptOnMissingDriver();
			} else {
				this.PromptPending = true;
				_cmdDialog = CommandDialog.Create(SystemNucleusResource.msgAllDriversFound, SystemNucleusResource.msgNoneMissingTitle, 
					CommandDialogButtons.OK, CommandDialogIcon.Info, false, this, true);
				this._cmdDialog.OkButton.Click += new EventHandler(this.OkButton_Click);
				
				_cmdDialog.ShowOptimized();
			}
		}

		/// <summary>
		/// Switches the main form to its configuration backup panel; the toolbar button and the
		/// context menu item share this handler.
		/// </summary>
		private void backupBtn_Click(object sender, EventArgs e) {
			this.MainForm.ActivatePanelById(SystemNucleus.DataCategory.ConfigurationBackup);
		}
		
	}
}
