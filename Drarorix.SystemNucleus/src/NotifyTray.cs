/*
 * Runs as a hidden, minimized form whose tray icon carries a context menu. That menu can show or
 * hide the main window, open its settings panel, exit, or open submenus of tool launchers and
 * system power and state actions. The parameterless constructor fills those submenus from
 * WindowsApplications, tagging each item with its data object so the shared click handlers can
 * read it back. The main form is held in MainForm and may be created on demand. The _formClosing
 * flag, read through ClosePending, links the tray's Exit path to the main form's closing code.
 */
#region
using Drarorix.Configuration;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Drarorix.SystemNucleus.Properties;
#endregion


namespace Drarorix.SystemNucleus
{
    public partial class NotifyTray : Form
    {
        #region Variables
        /// <summary>
        /// Set to true only in exitToolStripMenuItem1_Click and never reset in this class.
        /// </summary>
        private bool _formClosing; // for understanding exit
        private bool _saveRunCommands;
        /// <summary>
        /// Used as the run box's MaxDropDownItems; LoadRunSettings may replace it with the second
        /// field of the saved setting.
        /// </summary>
        private int _runCommandDisplayMax;
        /// <summary>
        /// Supplies the application lists and the power and system state entries that build every
        /// generated submenu.
        /// </summary>
        readonly WindowsApplications windowsApps = new WindowsApplications(true);
        readonly SystemConfiguration sysConfig = new SystemConfiguration(false);
        #endregion

        /// <summary>
        /// Menu loading must come after InitializeComponent, because the context menus it fills are
        /// created there; LoadSystemStateMenu would otherwise dereference a null strip.
        /// </summary>
        public NotifyTray()
        {
            _formClosing = false;
            _saveRunCommands = true;
            _runCommandDisplayMax = 16;
            InitializeComponent();

            // Each call fills a different strip, so the order of these calls only affects nothing
            // beyond readability; every strip starts empty from the designer.
            LoadSystemStateMenu();
            LoadToolMenu(ApplicationType.SystemTool);
            LoadToolMenu(ApplicationType.SecurityTool);
            LoadToolMenu(ApplicationType.NetworkTool);
            LoadToolMenu(ApplicationType.DiagnosticTool);
            LoadToolMenu(ApplicationType.ControlPanelTool);
            LoadToolMenu(ApplicationType.AdminTool);
        }

        /// <summary>
        /// Loads no menus and gives _runCommandDisplayMax the same default as the other constructor
        /// until LoadRunSettings runs. The
        /// field swaps must follow InitializeComponent, which would otherwise overwrite them. They
        /// change only the fields and the accessor properties, not the DropDown each tray item was
        /// given in InitializeComponent.
        /// </summary>
        public NotifyTray(taskManMain mainForm)
        {
            _runCommandDisplayMax = 16;
            InitializeComponent();
            // Must be set before the swaps below, which read its properties; a null mainForm makes
            // the next line throw a NullReferenceException.
            MainForm = mainForm;
            adminToolsContextMenu = MainForm.AdminToolMenu;
            controlPanelContextMenu = MainForm.ControlPanelMenu;
            secToolsContextMenu = MainForm.SecurityToolMenu;
            netToolsContextMenu = MainForm.NetworkToolMenu;
            sysToolsContextMenu = MainForm.SystemToolMenu;
            systemStateContextMenu = MainForm.SystemStateMenu;
            diagToolsContextMenu = MainForm.DiagnosticToolMenu;
        }

        /// <summary>
        /// True once Exit has been chosen from the tray menu, so the main form's closing code can
        /// tell a real exit apart from a close that only sends the window to the tray.
        /// </summary>
        public bool ClosePending {
            get { return _formClosing; }
        }

        /// <summary>
        /// May be null or refer to a disposed form; the click handlers check both cases and create
        /// a new taskManMain when needed.
        /// </summary>
        public taskManMain MainForm { get; set; }
      
        #region Notify Run Commands
        /// <summary>
        /// Reads the saved setting as "bool,int", so "true,10" gives _saveRunCommands true and a
        /// drop-down maximum of 10. A null or empty setting keeps the current field values. Only a
        /// NullReferenceException is caught, so a malformed bool, number or missing second field
        /// reaches the caller.
        /// </summary>
        public void LoadRunSettings()
        {
            string settings = Settings.Default.runSet;
            if (!string.IsNullOrEmpty(settings))
            {
                try
                {
                    string[] parts = settings.Split(',');
                    _saveRunCommands = bool.Parse(parts[0]);
                    _runCommandDisplayMax = int.Parse(parts[1]);
                }
                catch (NullReferenceException exception)
                {
                    Debug.WriteLine("Exception: " + exception);
                }
            }
            // Runs whether or not a setting was parsed, so the box always gets the current
            // maximum.
            LoadRunCommands();
        }

        /// <summary>
        /// Leaves the run box empty and only applies the stored row limit to it.
        /// </summary>
        void LoadRunCommands() 
        {
            
            notifyRunCmdBox.Items.Clear();
            notifyRunCmdBox.MaxDropDownItems = _runCommandDisplayMax;
        }
        #endregion
        #region Form Access Properties
        /// <summary>
        /// Each accessor returns whatever strip its field currently holds: the designer's own
        /// strip, or the main form's after the second constructor's swaps.
        /// </summary>
        public ContextMenuStrip ControlPanelMenu
        {
            get { return controlPanelContextMenu; }
        }
        public ContextMenuStrip SystemStateMenu
        {
            get { return systemStateContextMenu; }
        }

        public ContextMenuStrip AdminToolMenu
        {
            get { return adminToolsContextMenu; }
        }
        public ContextMenuStrip SystemToolMenu
        {
            get { return sysToolsContextMenu; }
        }
        public ContextMenuStrip NetworkToolMenu
        {
            get { return netToolsContextMenu; }
        }
        public ContextMenuStrip SecurityToolMenu
        {
            get { return secToolsContextMenu; }
        }
        public ContextMenuStrip DiagnosticToolMenu
        {
            get { return diagToolsContextMenu; }
        }
        #endregion
        
        #region NotifyMenuItems
        /// <summary>
        /// Toggles the main window. With no live main form, it creates one bound to this tray and
        /// shows it normally. A minimized or hidden form is restored, and any other form is
        /// minimized. The tray icon's double-click uses this same handler.
        /// </summary>
        private void showHideMainWindowMenuItem_Click(object sender, EventArgs e)
        {
            if (MainForm == null || MainForm.IsDisposed)
            {
                MainForm = new taskManMain(this);
                MainForm.WindowState = FormWindowState.Normal;
                MainForm.Show();
            }
            else
            {
                if (MainForm.WindowState == FormWindowState.Minimized || MainForm.Visible == false)
                {
                    // need to call show
                    MainForm.Show();
                    MainForm.WindowState = FormWindowState.Normal;
                    // Enforces a minimum restored size of 400 wide by 300 high; for example,
                    // 350x250 becomes 400x300 while 500x320 is left as is. Size is only reassigned
                    // when a dimension changed.
                    int currentHeight = MainForm.Size.Height, currentWidth = MainForm.Size.Width;
                    bool sizeChange = false;
                    if (MainForm.Size.Height < 300)
                    {
                        currentHeight = 300;
                        sizeChange = true;
                    }
                    if (MainForm.Size.Width < 400)
                    {
                        currentWidth = 400;
                        sizeChange = true;
                    }
                    if (sizeChange) MainForm.Size = new Size(currentWidth,currentHeight);
                }
                else
                {
                    // need to call minimize
                    MainForm.WindowState = FormWindowState.Minimized;
                }
            }
        }

        /// <summary>
        /// The flag is set before MainForm.Close so the main form's closing code sees ClosePending
        /// as true.
        /// </summary>
        private void exitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Hide();
            _formClosing = true;
            if(MainForm != null && !MainForm.IsDisposed)
                MainForm.Close();
            // If closing disposed the main form, the tray closes too; if the main form survived
            // the close, the tray is shown again.
            if (MainForm == null || MainForm.IsDisposed)
                Close();
            else
                Show();
        } // exitToolStripMenuItem1_Click 

        #endregion

        
        /// <summary>
        /// A main form created here uses the parameterless constructor, unlike the show/hide path,
        /// which passes this tray. Either way, the Settings panel is shown on the existing or new
        /// form.
        /// </summary>
        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MainForm == null || MainForm.IsDisposed)
            {
                MainForm = new taskManMain();
                MainForm.Show();
            }
            MainForm.ShowPanelById(DataCategory.Settings);
        } // preferencesToolStripMenuItem_Click        

        #region System State Methods

        /// <summary>
        /// Power states are added first and system states after them. Each item is tagged with its
        /// state object and given a handler matching its type.
        /// </summary>
        void LoadSystemStateMenu()
        {
            List<SystemState> systemStates = new List<SystemState>(windowsApps.SystemStates);
            List<SystemPowerState> powerStates = new List<SystemPowerState>(windowsApps.SystemPowerStates);

            ToolStripMenuItem item;

            foreach (var powerState in powerStates)
            {
                item = new ToolStripMenuItem(powerState.Name, powerState.Icon) { Tag = powerState };
                item.Click += systemPowerState_Click;
                systemStateContextMenu.Items.Add(item);
            }
            foreach (var systemState in systemStates)
            {
                item = new ToolStripMenuItem(systemState.Name, systemState.Icon) { Tag = systemState };
                item.Click += systemState_Click;
                systemStateContextMenu.Items.Add(item);
            }
        }
        /// <summary>
        /// The exact type test skips senders derived from ToolStripMenuItem. Lock goes to
        /// LockWorkStation, and every other flag value is passed to WindowsStateChange.
        /// </summary>
        void systemState_Click(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(ToolStripMenuItem))
            {
                ToolStripMenuItem item = (ToolStripMenuItem) sender;
                SystemState systemState = (SystemState) item.Tag;
                switch (systemState.StateFlags)
                {
                    case ExitWindows.Lock:
                        // call lockworkstation
                        WindowsApplications.LockWorkStation();
                        break;
                    default:
                        WindowsApplications.WindowsStateChange(systemState.StateFlags);
                        break;
                }
            }
        } // systemState_Click
        /// <summary>
        /// The tagged power state's flags go straight to SetSystemState; the cast throws if the tag
        /// is not a SystemPowerState.
        /// </summary>
        void systemPowerState_Click(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(ToolStripMenuItem))
            {
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                SystemPowerState powerState = (SystemPowerState)item.Tag;
                WindowsApplications.SetSystemState(powerState.StateFlags);                
            }
        } // systemPowerState_Click
        #endregion
        #region Load/Create ToolMenus
        
        /// <summary>
        /// Fetches the applications of one type, sorts them with CompareAppNames, and appends one
        /// item per application to the matching strip. A type outside the switch leaves menuStrip
        /// null, and nothing is added.
        /// </summary>
        void LoadToolMenu(ApplicationType menuType)
        {

            List<ApplicationInfo> appList = new List<ApplicationInfo>(windowsApps.GetApplicationsByType(menuType));
            appList.Sort(WindowsApplications.CompareAppNames);

            ContextMenuStrip menuStrip = null;

            
            ToolStripMenuItem item;
            switch (menuType)
            {
                case ApplicationType.SystemTool:
                    menuStrip = sysToolsContextMenu;
                    break;
                case ApplicationType.SecurityTool:
                    menuStrip = secToolsContextMenu;
                    break;                   
                case ApplicationType.NetworkTool:
                    menuStrip = netToolsContextMenu;
                    break;
                case ApplicationType.DiagnosticTool:
                    menuStrip = diagToolsContextMenu;
                    break;
                case ApplicationType.ControlPanelTool:
                    menuStrip = controlPanelContextMenu;
                    break;
                case ApplicationType.AdminTool:
                    menuStrip = adminToolsContextMenu;
                    break;
            }
            if (menuStrip != null)
            {
                foreach (var app in appList)
                {
                    item = new ToolStripMenuItem {Text = app.Name, Image = app.Icon, Tag = app};
                    item.Click += LaunchApp;
                    menuStrip.Items.Add(item);
                }
            }
        } // LoadToolMenu
        /// <summary>
        /// Only items whose Tag is exactly an ApplicationInfo start a process. Any exception from
        /// the checks or the start is shown in a message box rather than propagated.
        /// </summary>
        void LaunchApp(object sender, EventArgs e)
        {
            try
            {
                if (sender is ToolStripMenuItem)
                {
                    ToolStripMenuItem item = (ToolStripMenuItem)sender;
                    if(item.Tag != null && item.Tag.GetType() == typeof(ApplicationInfo))
                    {
                        ApplicationInfo app = (ApplicationInfo)item.Tag;
                        Process process = new Process();
                        process.StartInfo.FileName = app.ExecutablePath;
                        process.StartInfo.Arguments = app.Arguments;
                        process.Start();
                        // Close frees this Process object's resources without ending the launched
                        // program.
                        process.Close();
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("Unable to launch program, Message: " + exception.Message, "Error",
                                MessageBoxButtons.OK);
            }
        }
        #endregion
    }
}
