/*
 * Sets up and runs the main window. The constructor's Initialize picks the thread culture from the
 * saved setting, shows the splash screen, builds the database path and DataStore, and loads
 * settings. The Load handler then shows the panels, Shown records the window state and keeps the
 * window on screen, and SizeChanged pauses view refreshes while minimized and resizes the run box.
 * FormClosing either sends the window to the tray or saves settings and may wait for a running
 * report. The flags _isMinimized, formLoaded, _firstShown and _appShown carry state between these
 * handlers, which run in the order Initialize, Load, Shown, then SizeChanged and FormClosing as
 * events arrive.
 */
#pragma warning disable 1591
namespace Drarorix.SystemNucleus
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Diagnostics;
	using System.Windows.Forms;
	using System.Threading;
	using System.Timers;
	using System.ComponentModel;
	using System.Collections.Specialized;
	using System.Security;
	using System.Runtime.InteropServices;
	using System.Resources;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using Microsoft.Win32;

	using Drarorix;
    using Drarorix.Toolkit;
	using Drarorix.SystemNucleus.Database;
	using Drarorix.Configuration.Machine;
	using Drarorix.Configuration.Network;
	using Drarorix.Configuration.Explorer;
	using Drarorix.SystemNucleus.Controls;
	using Drarorix.Configuration;
	using Drarorix.SystemNucleus.Properties;
    using Drarorix.SystemNucleus.SystemAudit;
	using Drarorix.SystemNucleus.Resource;

	using System.Globalization;
    using Drarorix.SystemNucleus.Views;
	using DockState = WeifenLuo.WinFormsUI.Docking.DockState;

	public partial class taskManMain : System.Windows.Forms.Form
	{
		private Drarorix.SystemNucleus.Controls.ControlStyle _style;
		private frmSplash _splashScreen;
		/// <summary>
		/// Wraps Properties.Settings.Default.Save so settings can be saved through a plain
		/// MethodInvoker; Initialize assigns it right after InitializeComponent.
		/// </summary>
		private System.Windows.Forms.MethodInvoker _saveProperties;
		private string _machineName;
		private int _processorCount;
		private int _rowHeight;
		private bool _settingsLoaded;
		private bool _panelsLoaded;
		/// <summary>
		/// Set to false in Initialize and to true by the first CheckPosition call, so the
		/// shrink-to-working-area step runs only once per form instance.
		/// </summary>
		private bool _appShown;
		/// <summary>
		/// Set when SizeChanged sees the window minimized, and cleared on the first non-minimized
		/// size change after that, so the active view's refresh is resumed once per restore.
		/// </summary>
		private bool _isMinimized;
		private bool _showChanging;
		/// <summary>
		/// True from Initialize until the first non-minimized SizeChanged after Shown, which runs
		/// CheckPosition one more time and then clears it.
		/// </summary>
		private bool _firstShown;
		/// <summary>
		/// Set to true only in the Shown handler; until then SizeChanged leaves ShowInTaskbar and
		/// the position check alone.
		/// </summary>
		private bool formLoaded;
		private bool cultureChanging;
		private PanelAction _logWriteAction;
		private LogEntryType _writeActionEntryTypes;
		private string _lastSavePath;
		private Drarorix.SystemNucleus.Database.DataStore _dataStore;
		private string _dbPath;
		private bool _saveRunCommands;
		private int _runCommandDisplayMax;
		private System.Collections.Generic.IDictionary<string, RunCommand> _runAliases;
		private RightClickAction _rightClick;
		/// <summary>
		/// Set to DateTime.Now in Initialize, after the splash screen is shown.
		/// </summary>
		private System.DateTime _startTime;
		private int _initialView;
		private int _activePanel;
		/// <summary>
		/// Set in FormClosing when the user chooses to wait for a busy report worker and the close
		/// is cancelled.
		/// </summary>
		private bool _closePending;
		private System.ComponentModel.BackgroundWorker _reportWorker;
		private System.Collections.Specialized.StringCollection promptCollection;
		/// <summary>
		/// Set at the start of a real close, before SaveSettings, and exposed through IsClosing; a
		/// close redirected to the tray leaves it false.
		/// </summary>
		private bool _isClosing;
		private string regedit;
		private System.Diagnostics.Process regeditProcess;
		private bool IsRefreshIntervalUpdate;
		private int refreshInterval;
		private int confirmationCount;
		private System.Collections.ObjectModel.Collection<Drarorix.Configuration.Machine.DisplayMode> modes;
		private Drarorix.Configuration.Machine.DisplayMode currentMode;
		private Drarorix.Configuration.Explorer.Desktop _desktop;
		private Drarorix.Configuration.SystemConfiguration _sysConfig;
		/// <summary>
		/// Recorded in the Shown handler; a window shown minimized stores Normal instead, so the
		/// stored state is never Minimized.
		/// </summary>
		private System.Windows.Forms.FormWindowState _lastWindowState;
		/// <summary>
		/// Backing field for ApplicationCultureInfo. Initialize fills it directly, without the
		/// property setter, and then applies it to the thread itself.
		/// </summary>
		private System.Globalization.CultureInfo cultureInfoValue;
		private bool wmiErrorOccurred;
		private bool wmiErrorResolved;
		private Columns columnPanel;
		private Details detailPanel;
		private SysConfigView systemPanel;
		private WelcomeView welcomePanel;
		private OptionsView optionPanel;
		private Drarorix.SystemNucleus.Views.BackupRecoveryView backupPanel;
		private DriverView driverPanel;
		private ProcessesView processPanel;
		private ServicesView servicePanel;
		private StartupView startupPanel;
		private InstallView installPanel;
		private DiskStorageView diskPanel;
		private NucleusLogView logPanel;
		private COMView comPanel;
		private EventLogView eventPanel;
		private OnlineToolView onlineToolPanel;
		private WebInfoView webInfoPanel;
		private Drarorix.SystemNucleus.Views.SystemEditorView sysEditPanel;
		private WeifenLuo.WinFormsUI.Docking.DockState _detailsDockState;
		private WeifenLuo.WinFormsUI.Docking.DockState _columnsDockState;
		private WeifenLuo.WinFormsUI.Docking.DockState _logDockState;
		private WeifenLuo.WinFormsUI.Docking.IDockContent lastActiveDocument;
		private bool detailPanelLoaded;
		private bool columnPanelLoaded;
		private System.Collections.Generic.List<int> ValidSidePanelDockStates;
		private System.Collections.Generic.List<int> ValidLogPanelDockStates;
		private Drarorix.SystemNucleus.Controls.CommandDialog errHandlerDialog;
		private System.Collections.Generic.Dictionary<Drarorix.SystemNucleus.Controls.SystemNucleusViewBase, bool> refreshStates;
		private System.Windows.Forms.SaveFileDialog saveForm;
		private System.Collections.Generic.List<Drarorix.SystemNucleus.Classes.SystemNucleusLogEntry> _logEntryList;
		private Drarorix.SystemNucleus.SystemAudit.ReportBuilder rptBuilder;
		private string _sectionTitle;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripContainer toolStripContainer1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.MenuStrip mainMenu;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem websiteToolStripMenuItem;
		private System.Windows.Forms.ToolStrip mainToolStrip;
		private System.Windows.Forms.ToolStripButton mainToolStripButton2;
		private System.Windows.Forms.ToolStripButton mainToolStripButton3;
		private System.Windows.Forms.ToolStripButton mainToolStripButton4;
		private System.Windows.Forms.ToolStripButton mainToolStripButton5;
		private System.Windows.Forms.ToolStripButton mainToolStripButton1;
		private System.Windows.Forms.ToolStripButton mainToolStripButton6;
		private System.Windows.Forms.ToolStripButton maintoolStripBrowseBtn;
		private System.Windows.Forms.ToolStripStatusLabel StatusLbl1;
		private System.Windows.Forms.ToolStripStatusLabel activityLbl;
		private System.Windows.Forms.ToolStripComboBox runComboBox;
		private System.Windows.Forms.ToolStripMenuItem runBrowseMenuItem;
		private System.Windows.Forms.ToolStripMenuItem runGoMenuItem;
		private System.Windows.Forms.Panel runasPanel;
		private System.Windows.Forms.MaskedTextBox runasPasswordBox;
		private System.Windows.Forms.Label runasLbl;
		private System.Windows.Forms.ToolStripMenuItem runasMenuItem;
		private System.Windows.Forms.ComboBox runasUserComboBox;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem systemToolsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem networkToolsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem securityToolsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem diagnosticToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem controlPanelsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem systemStateMenuItem;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.ContextMenuStrip notifyContextMenu;
		private System.Windows.Forms.ToolStripMenuItem systemStateNotifyMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem systemNotifyMenuItem;
		private System.Windows.Forms.ToolStripMenuItem networkNotifyMenuItem;
		private System.Windows.Forms.ToolStripMenuItem diagnosticNotifyMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem securityNotifyMenuItem;
		private System.Windows.Forms.ToolStripMenuItem controlPanelNotifyMenuItem;
		private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel1;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem processesViewMenuItem;
		private System.Windows.Forms.ToolStripMenuItem servicesViewMenuItem;
		private System.Windows.Forms.ToolStripMenuItem detailsViewMenuItem;
		private System.Windows.Forms.ToolStripMenuItem columnSelectionViewMenuItem;
		private System.Windows.Forms.ToolStripMenuItem powerSchemesMenuItem;
		private System.Windows.Forms.ToolStripMenuItem toolbarsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showTextLabelsMenuItem;
		private System.Windows.Forms.ToolStripMenuItem driversViewMenuItem;
		private System.Windows.Forms.ToolStripMenuItem startupsViewMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem showHideMainWindowMenuItem;
		private System.Windows.Forms.ContextMenuStrip systemStateContextMenu;
		private System.Windows.Forms.ContextMenuStrip sysToolsContextMenu;
		private System.Windows.Forms.ContextMenuStrip netToolsContextMenu;
		private System.Windows.Forms.ContextMenuStrip diagToolsContextMenu;
		private System.Windows.Forms.ContextMenuStrip secToolsContextMenu;
		private System.Windows.Forms.ContextMenuStrip controlPanelContextMenu;
		private System.Windows.Forms.ToolStripMenuItem installViewMenuItem;
		private System.Windows.Forms.ToolStripMenuItem inventoryMenuItem;
		private System.Windows.Forms.ToolStripMenuItem administrativeToolsToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip adminToolsContextMenu;
		private System.Windows.Forms.ToolStripMenuItem adminToolsNotifyMenuItem;
		private System.Windows.Forms.ToolStripMenuItem drivesMenuItem;
		private System.Windows.Forms.ToolStripSplitButton saveToolStripSplitBtn;
		private System.Windows.Forms.ToolStripMenuItem saveCurrentViewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveMultiViewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveAuditReportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveCurrentViewToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem saveMultiViewReportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem saveAuditReportToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem messageLogToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem refreshIntervalToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem refreshMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem refreshMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem refreshMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem refreshMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem refreshMenuItem10;
		private System.Windows.Forms.ToolStripMenuItem refreshMenuItemDisabled;
		private System.Windows.Forms.ToolStripMenuItem refreshNowToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem rowHeightMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rowHeightIncreaseMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rowHeightDecreaseMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rowHeightDefaultMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showGridMenuItem;
		private System.Windows.Forms.ToolStripMenuItem alwaysOnTopMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem preferencesMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem showFilterBarsToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip dockContextMenu;
		private System.Windows.Forms.ToolStripMenuItem clToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem welcomeCenterToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem restoreHiddenFIlterBarsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem closeAllOtherTabsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem closeAllToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem comApplicationsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem eventViewMenuItem;
		private ComponentFactory.Krypton.Toolkit.KryptonPalette mainPalette;
		private System.Windows.Forms.ToolStripButton mainToolstripViewProcessBtn;
		private System.Windows.Forms.ToolStripComboBox notifyRunCmdBox;
		private System.Windows.Forms.ToolStripMenuItem resetDatabaseToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		private System.Windows.Forms.ToolStripMenuItem restartToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem backupRecoveryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem desktopDisplayToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem resolutionMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem systemInformationToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		private System.Windows.Forms.ToolStripMenuItem moreSystemInformationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem recycleBinToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem browseRecycleBinToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem emptyRecycleBinToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearClipboardToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ScreensaverMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StartScreensaverMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		private System.Windows.Forms.ToolStripMenuItem blankScreenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem closeAllGoToWelcomeCenterToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		private System.Windows.Forms.ToolStripMenuItem featureRequestToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem requestSupportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem submitBugReportToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		private System.Windows.Forms.ToolStripMenuItem changeLogToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem systemEditorToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private ComponentFactory.Krypton.Toolkit.KryptonManager mainKryptonManager;
		private System.Windows.Forms.ContextMenuStrip winAppsContextMenu;
		private System.Windows.Forms.ToolStripMenuItem accessoriesToolStripMenuItem;

		private string supportEmail = "support@helpdesk.example";
		private Drarorix.WindowsApplications windowsApps = new Drarorix.WindowsApplications(true);
		/// <summary>
		/// A second SystemConfiguration instance, separate from _sysConfig; this one is the one
		/// exposed through SystemConfigurationObject, and it does not get LiveUpdate set here.
		/// </summary>
		private Drarorix.Configuration.SystemConfiguration sysConfig = new Drarorix.Configuration.SystemConfiguration(false);
		/// <summary>
		/// Default grid colours: alternate rows are a pale blue, selected rows are drawn as white
		/// text on CadetBlue or SteelBlue, and the property grid uses PowderBlue.
		/// </summary>
		private System.Drawing.Color _altRowBackColor = System.Drawing.Color.FromArgb(210, 236, 248);
		private System.Drawing.Color _altRowSelectBackColor = System.Drawing.Color.CadetBlue;
		private System.Drawing.Color _altRowSelectForeColor = System.Drawing.Color.White;
		private System.Drawing.Color _rowBackColor = System.Drawing.Color.White;
		private System.Drawing.Color _rowSelectBackColor = System.Drawing.Color.SteelBlue;
		private System.Drawing.Color _rowSelectForeColor = System.Drawing.Color.White;
		private System.Drawing.Color _propGridColor = System.Drawing.Color.PowderBlue;

		public bool SafeMode { get; set; }

        /// <summary>
        /// The setter applies the culture only to the thread that runs it, setting both the
        /// formatting culture and the UI resource culture; other threads keep their own.
        /// </summary>
        public System.Globalization.CultureInfo ApplicationCultureInfo 
        {
            get { return cultureInfoValue; }
            set 
            {
                cultureInfoValue = value;
                System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfoValue;
                System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfoValue;
            }
        }

		/// <summary>
		/// Win32 SendMessage; HandleRef keeps the owning object alive for the length of the native
		/// call.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		private static extern IntPtr SendMessage(HandleRef hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Shell call that empties the Recycle Bin for a root path; RecycleFlags is passed straight
		/// through as dwFlags, and the HRESULT comes back as a uint.
		/// </summary>
		[DllImport("shell32.dll", CharSet = CharSet.Unicode)]
		private static extern uint SHEmptyRecycleBin(IntPtr hwnd, string pszRootPath, RecycleFlags dwFlags);

		public bool IsRestoring { get; set; }

		/// <summary>
		/// Read by SizeChanged to hide the taskbar button on minimize; set from the saved
		/// preferences in UpdateSettings.
		/// </summary>
		public bool MinimizeToTray { get; set; }
		/// <summary>
		/// Read by FormClosing; it only takes effect while the tray icon is visible and the close
		/// comes from the user.
		/// </summary>
		public bool CloseToTray { get; set; }
		/// <summary>
		/// There is no backing field; it reads and writes notifyIcon1.Visible, so it reflects
		/// whichever of Load, UpdateSettings or FormClosing set the icon last.
		/// </summary>
		public bool ShowInTray
		{
			get { return notifyIcon1.Visible; }
			set { notifyIcon1.Visible = value; }
		}
		public bool IsClosing { get { return _isClosing; } }
		/// <summary>
		/// Reads through _dataStore, which Initialize creates after InitializeComponent; before
		/// that point the field is null.
		/// </summary>
		public string DatabasePath { get { return _dataStore.MainDatabasePath; } }
		#region Public Members

		/// <summary>
		/// Loaded lazily: the first read while promptCollection is null calls LoadPromptCollection,
		/// and later reads return the same collection.
		/// </summary>
		public System.Collections.Specialized.StringCollection Confirmations {
			get { 
				if(promptCollection == null)
				{ 
					LoadPromptCollection();
				}

				return promptCollection; 
			 }
		}
		public ContextMenuStrip ControlPanelMenu { get { return controlPanelContextMenu; } }
		public ContextMenuStrip SystemStateMenu { get { return systemStateContextMenu; } }
		public ContextMenuStrip AdminToolMenu { get { return adminToolsContextMenu; } }
		public ContextMenuStrip SystemToolMenu { get { return sysToolsContextMenu; } }
		public ContextMenuStrip NetworkToolMenu { get { return netToolsContextMenu; } }
		public ContextMenuStrip SecurityToolMenu { get { return secToolsContextMenu; } }
		public ContextMenuStrip DiagnosticToolMenu { get { return diagToolsContextMenu; } }
		public PanelAction LogWriteAction { get { return _logWriteAction; } set { _logWriteAction = value; } }
		public LogEntryType LogWriteActionEntryTypes { get { return _writeActionEntryTypes; } set { _writeActionEntryTypes = value; } }
        public ComponentFactory.Krypton.Toolkit.KryptonPalette Palette { get { return mainPalette; } }
		public WeifenLuo.WinFormsUI.Docking.DockPanel MainDockPanel { get { return dockPanel1; } }
		public DataStore DataAccess { get { return _dataStore; } }
		/// <summary>
		/// The setter stores the name and then pushes it to every open document that is a
		/// SystemNucleusViewBase. Each document is first cast to DockContent, so every entry in
		/// dockPanel1.Documents has to be one.
		/// </summary>
		public string SelectedMachine
		{ 
			get { return _machineName; } 
			set
			{
				_machineName = value;
				WeifenLuo.WinFormsUI.Docking.DockContent dc;
				foreach(WeifenLuo.WinFormsUI.Docking.IDockContent c in dockPanel1.Documents)
				{
					dc = (WeifenLuo.WinFormsUI.Docking.DockContent)c;
					
					if(dc is SystemNucleusViewBase)
					{
						((SystemNucleusViewBase)dc).MachineName = _machineName;
					}
				}
			}
		}
		/// <summary>
		/// Height of the status strip, in pixels, along the bottom of the form.
		/// </summary>
		public int BottomOffset { get { return statusStrip1.Height; } }
		public string StatusLabel { get { return StatusLbl1.Text; } set { StatusLbl1.Text = value; } }
		public string ActivityLabel { get { return activityLbl.Text; } set { activityLbl.Text = value; } }
		/// <summary>
		/// Returns null when there is no active document. The catch also turns a failed cast into
		/// null, so an active document that is not a SystemNucleusViewBase looks the same as none.
		/// </summary>
		public SystemNucleusViewBase ActiveMainView 
		{ 
			get { 
				try 
				{ 
					if(dockPanel1.ActiveDocument != null)
					{
						return (SystemNucleusViewBase)dockPanel1.ActiveDocument; 
					}
					else
					{
						return null;
					}
				} 
				catch 
				{ 
					return null; 
				} 
			} 
		}
		public Drarorix.SystemNucleus.Controls.ControlStyle StyleSetter { get { return _style; } }

		public RightClickAction RightClick { get { return _rightClick; } set { _rightClick = value; } }

		public Drarorix.Configuration.SystemConfiguration SystemConfigurationObject { get { return sysConfig; } }

		public int InitialView { get { return _initialView; } set { _initialView = value; } }

		#endregion

		#region Form Initialization

		/// <summary>
		/// Both constructors run the same Initialize, which calls InitializeComponent itself.
		/// </summary>
		public taskManMain()
		{
			Initialize();
		}

		public taskManMain(NotifyTray systemTrayApp)
		{
			Initialize();
		}

		/// <summary>
		/// Everything runs inside one try, so an exception at any step goes to
		/// UnhandledErrorHandler and skips the steps after it, including creating _dataStore and
		/// calling LoadSettings.
		/// </summary>
		private void Initialize()
		{
			try
			{
				_appShown = false;
				formLoaded = false;
				
				// A saved name that CultureInfo rejects, or an empty setting, falls back to en-US
				// and overwrites the setting, so the next start reads a valid name.
				if(!string.IsNullOrEmpty(Properties.Settings.Default.culture))
				{
					
					try
					{
						cultureInfoValue = new System.Globalization.CultureInfo(Properties.Settings.Default.culture);
					}
					catch
					{
						cultureInfoValue = new System.Globalization.CultureInfo("en-US");
						Properties.Settings.Default.culture = "en-US";
					}
				}
				else
				{
					cultureInfoValue = new System.Globalization.CultureInfo("en-US");
					Properties.Settings.Default.culture = "en-US";
				}

				// The culture is applied before the splash screen and InitializeComponent run, so
				// any culture-dependent lookup they do on this thread uses it.
				System.Threading.Thread.CurrentThread.CurrentCulture = cultureInfoValue;
				System.Threading.Thread.CurrentThread.CurrentUICulture = cultureInfoValue;

				// The splash form is created whether or not it is shown, so the later null checks
				// always pass and status text goes to the form even when it stays hidden.
				_splashScreen = new frmSplash(frmSplash.FormMode.SplashScreen);
				// Refresh paints the splash at once, because the message loop is not running yet
				// during construction.
				if(Properties.Settings.Default.showSplashScreen)
				{
					_splashScreen.Show();
					_splashScreen.Refresh();
				}
				_startTime = DateTime.Now;
				_settingsLoaded = false;
				_panelsLoaded = false;
				_firstShown = true;
				// Defaults to the local machine; the SelectedMachine setter can change it later
				// and pass it to the open views.
				_machineName = Environment.MachineName;
				_processorCount = Environment.ProcessorCount;
				// This instance is created with LiveUpdate switched on, unlike the sysConfig
				// field.
				_sysConfig = new Drarorix.Configuration.SystemConfiguration(false);
				_sysConfig.LiveUpdate = true;
				_desktop = new Drarorix.Configuration.Explorer.Desktop();
				
				// Mono's ToolStripPanel leaves the toolbar where the saved Location puts it instead of in its row.
				Properties.Settings.Default.toolbarLocation = new Point(Properties.Settings.Default.toolbarLocation.X, 0);
				InitializeComponent();
				// Created after InitializeComponent and before the database is opened.
				_saveProperties = new MethodInvoker(Properties.Settings.Default.Save);
				if(_splashScreen != null) { _splashScreen.StatusText = SystemNucleusResource.SplashMsg2 + "..."; _splashScreen.Refresh(); }
				// The database lives under the per-user roaming application data folder, or in the
				// custom folder chosen in the preferences while that folder exists.
				_dbPath = (Properties.Settings.Default.dbCustomPath && System.IO.Directory.Exists(Properties.Settings.Default.dbPath)) ? Properties.Settings.Default.dbPath + "\\systemNucleus.db" : Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\SystemNucleus\\systemNucleus.db";
				// For example, with dbCustomPath on and dbPath D:\Data present, the store opens
				// D:\Data\systemNucleus.db. If D:\Data is missing, it opens
				// SystemNucleus\systemNucleus.db under the roaming ApplicationData folder.
				_dataStore = new DataStore(_dbPath);
				if(_splashScreen != null) { _splashScreen.StatusText = SystemNucleusResource.SplashMsg3 + "..."; _splashScreen.Refresh(); }
				// Runs last, after _dataStore exists, with the splash showing its third status
				// message.
				LoadSettings();
			}
			catch(Exception ex) { UnhandledErrorHandler(ex, this); }
		}

		/// <summary>
		/// Runs after construction and before the form is first shown: panels first, then tray icon
		/// visibility from settings, then the splash is closed.
		/// </summary>
		private void taskManMain_Load(object sender, System.EventArgs e)
		{
			try
			{
				if(_splashScreen != null) { _splashScreen.StatusText = SystemNucleusResource.SplashMsg4 + "..."; _splashScreen.Refresh(); }
				ShowPanels();
				notifyIcon1.Visible = Properties.Settings.Default.showInTray;
				if(_splashScreen != null) { _splashScreen.Close(); }
			}
			catch(Exception ex) { UnhandledErrorHandler(ex, this); }
		}

		#endregion

		#region Form Behavior

		/// <summary>
		/// Runs once, after Load, when the form first becomes visible.
		/// </summary>
		private void taskManMain_Shown(object sender, System.EventArgs e)
		{
			try
			{
				// A form first shown minimized stores Normal, so the stored state always names a
				// visible window state.
				if(this.WindowState != FormWindowState.Minimized)
				{
					_lastWindowState = this.WindowState;
				}
				
				else
				{
					_lastWindowState = FormWindowState.Normal;
				}
				// Only from this point does SizeChanged manage ShowInTaskbar and the deferred
				// position check.
				formLoaded = true;
				CheckPosition();
			}
			catch(Exception ex) { UnhandledErrorHandler(ex, this); }
		}

		/// <summary>
		/// Either turns a user close into a minimize to the tray, or carries out the real close:
		/// hide, save settings, then deal with a running report.
		/// </summary>
		private void taskManMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			try
			{
				// Only a user-initiated close is redirected. Closes from Windows shutdown, Task
				// Manager or Application.Exit skip this branch even when CloseToTray is set.
				if(ShowInTray && CloseToTray && e.CloseReason == CloseReason.UserClosing)
				{
					e.Cancel = true;
					// Minimizing raises SizeChanged, which switches off refresh on every document
					// and, with MinimizeToTray, hides the taskbar button.
					WindowState = FormWindowState.Minimized;
				}
				else
				{
					// The form is hidden before settings are saved, so the window disappears while
					// the save and any report prompt run.
					_isClosing = true;
					Hide();
					SaveSettings();
					if (CheckReportWorkerIsBusy())
					{
						DialogResult dr = MessageBox.Show(string.Format(SystemNucleusResource.NoticeReportProcessing, Environment.NewLine), SystemNucleusResource.NoticeReportProcessingTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Information);

						// The worker is checked again after the dialog because the report can
						// finish while the prompt is open. In that case the close goes ahead even
						// on Yes.
						if (dr == DialogResult.Yes && CheckReportWorkerIsBusy())
						{
							// Cancelling here keeps the hidden form alive with the flag set until
							// the report finishes; the tray icon is not hidden on this path.
							e.Cancel = true;
							_closePending = true;
							return;
						}
					}
					// The tray icon is hidden only on a completed close; on the tray-redirect path
					// it stays visible.
					notifyIcon1.Visible = false;
				}
			}
			catch(Exception ex) { UnhandledErrorHandler(ex, this); }
		}

		/// <summary>
		/// Handles minimize and restore transitions and keeps the run combo box sized to the space
		/// left in the main menu.
		/// </summary>
		private void taskManMain_SizeChanged(object sender, System.EventArgs e)
		{
			try
			{
				int offsetLeft;
				int offsetRight;
				SystemNucleusViewBase vd;
				// Every document is cast to SystemNucleusViewBase and has refresh switched off
				// while the window is minimized.
				if(this.WindowState == FormWindowState.Minimized)
				{
					_isMinimized = true;
					foreach(WeifenLuo.WinFormsUI.Docking.IDockContent ic in dockPanel1.Documents) 
					{
						vd = (SystemNucleusViewBase)ic;
						vd.RefreshEnabled = false;
					}
						
					// The taskbar button is hidden only when MinimizeToTray is set; otherwise the
					// window stays in the taskbar.
					if(MinimizeToTray) { ShowInTaskbar = false; }
				}
				else
				{
					// On restore only the active document gets refresh back; other documents keep
					// RefreshEnabled false here.
					if(_isMinimized)
					{
						if(dockPanel1.ActiveDocument != null)
						{
							((SystemNucleusViewBase)dockPanel1.ActiveDocument).RefreshEnabled = true;
							// The immediate LoadData(false) happens only when the view's
							// RefreshInterval is positive.
							if(((SystemNucleusViewBase)dockPanel1.ActiveDocument).RefreshInterval > 0)
							{
								((SystemNucleusViewBase)dockPanel1.ActiveDocument).LoadData(false);
							}
						}
						_isMinimized = false;
					}
					// Before Shown has set formLoaded, size changes during layout leave
					// ShowInTaskbar and the position check alone.
					if(formLoaded) { ShowInTaskbar = true;
						if(_firstShown)
						{
							CheckPosition();
							_firstShown = false;
						}
					}

					// For example, if the listed menu items add up to 500 px in an 800 px menu,
					// offsetRight is 800 - 500 - 64 = 236 and the box is capped at 220. In a 700
					// px menu it gets 136.
					offsetLeft = this.fileToolStripMenuItem.Width + this.editToolStripMenuItem.Width +  
									this.toolsToolStripMenuItem.Width + this.systemStateMenuItem.Width + 
									this.helpToolStripMenuItem.Width + this.runasMenuItem.Width +
									this.runBrowseMenuItem.Width + this.runGoMenuItem.Width;
					offsetRight = this.mainMenu.Width - offsetLeft - 64;

					if(offsetRight<220)
					{
						this.runComboBox.Width = offsetRight;
					}
					else
					{
						this.runComboBox.Width = 220;
					}
				}
			}
			catch(Exception ex) { UnhandledErrorHandler(ex, this); }
		}
		/// <summary>
		/// Pulls the window back onto the primary screen if it is fully off it, and on the first
		/// call also shrinks it to fit the working area.
		/// </summary>
		private void CheckPosition()
		{
			try
			{
				bool saveSettings = false;
				int x = Location.X;
				int y = Location.Y;
				// For example, an 800 px wide window at x = -900 is wholly off the left edge and
				// moves to x = 10. Only the primary screen's bounds are tested.
				if(x < 0 - this.Width || x > Screen.PrimaryScreen.Bounds.Right)
				{
					x = 10; 
					saveSettings = true;
				}
				if(y < 0 - this.Height || y > Screen.PrimaryScreen.Bounds.Bottom)
				{
					y = 10; 
					saveSettings = true;
				}

				// Despite the flag's name, this step only moves the window; it does not save
				// settings.
				if(saveSettings) { this.Location = new Point(x, y); }

				// For example, with a 1920x1040 working area and the window at (1200, 100), w is
				// 720, so a 900 px wide window is narrowed to 720.
				if(!_appShown)
				{
					int w = Screen.PrimaryScreen.WorkingArea.Width - Location.X;
					int h = Screen.PrimaryScreen.WorkingArea.Height - Location.Y;
		
					if(this.Width > w) this.Width = w;
					if(this.Height > h) this.Height = h;
					_appShown = true;
				}
			}
			catch(Exception ex) { UnhandledErrorHandler(ex, this); }
		}

        #endregion

		#region Helpers
		/// <summary>
		/// Re-reads the tray options from the saved settings. With the tray icon hidden, the
		/// taskbar button is always shown so the window stays reachable; with the icon visible, a
		/// minimized window drops out of the taskbar.
		/// </summary>
		public void UpdateSettings()
		{
			MinimizeToTray = Properties.Settings.Default.minimizeToTray;
			CloseToTray = Properties.Settings.Default.closeToTray;
			notifyIcon1.Visible = Properties.Settings.Default.showInTray;
			if(!notifyIcon1.Visible) { ShowInTaskbar = true; }
			else 
			{
				if(WindowState == FormWindowState.Minimized) { ShowInTaskbar = false; }
			}
		}
		#endregion
	}
}
#pragma warning restore 1591
