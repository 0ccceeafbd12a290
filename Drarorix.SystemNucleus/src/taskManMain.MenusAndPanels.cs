/*
 * Builds and drives the main window's menus and dockable panels. It fills the system-state,
 * power-scheme, tool and online-tool menus from data sources, and each menu item's Tag carries the
 * object its Click handler later acts on. ShowPanelById creates a new view for most categories,
 * while ActivatePanelById first looks for an open document of the category and creates one only
 * when none matches. At startup ShowPanels reopens the saved document list, then the detail and
 * column side panels, whose loaded flags keep their dock-state handlers quiet during setup. Many
 * panel creators end by asking a live Columns panel to load the new view's columns.
 */
namespace Drarorix.SystemNucleus
{
    #region "References"
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Data.Odbc;
    using System.Diagnostics;
    using System.Drawing;
    using System.ServiceProcess;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;
    using Drarorix.SystemNucleus.Controls;
    using Drarorix.SystemNucleus.Resource;
    using Drarorix.SystemNucleus.Database;
    using Drarorix.SystemNucleus.Views;
    using Drarorix.Configuration.Machine;
    #endregion
    public partial class taskManMain : Form
    {

        #region UI Event Handlers
        /// <summary>
        /// Event handler for when the text of the Run combobox changes.
        /// </summary>
        private void runComboBox_TextChanged(object sender, EventArgs e)
        {
            // Clears the watermark only while it is showing, which is recognised by the resource
            // text together with the silver colour, so a user who types that same text in the
            // normal colour keeps it.
            if (runComboBox.Text == SystemNucleusResource.Run & runComboBox.ForeColor == Color.Silver)
            {
                runComboBox.Text = "";
                runComboBox.ForeColor = this._style.DataFontColor;
            }
            runGoMenuItem.Select();
        }

        /// <summary>
        /// Event handler when input focus is placed on the Run combobox.
        /// </summary>
        private void runComboBox_Enter(object sender, EventArgs e)
        {
            // Only the Processes document is paused while the user types into Run; any other
            // active document keeps running.
            if ((dockPanel1.ActiveDocument == processPanel))
            {
                PauseMainContentActivity();
            }
            // Same watermark test as on a text change, but matched against the style's disabled
            // colour.
            if ((runComboBox.Text == SystemNucleusResource.Run & runComboBox.ForeColor == this._style.DisabledItemColor))
            {
                runComboBox.Text = "";
                runComboBox.ForeColor = this._style.DataFontColor;
            }
            runGoMenuItem.Select();
        }

        /// <summary>
        /// Event handler for when input focus is removed from the Run combobox.
        /// </summary>
        private void runComboBox_Leave(object sender, EventArgs e)
        {
            // Resumes unconditionally, because no record is kept of whether Enter actually paused
            // anything.
            this.ResumeMainContentActivity();
            // An empty box gets the watermark back in the disabled colour, which is the state that
            // Enter and TextChanged look for to clear it again.
            if (string.IsNullOrEmpty(runComboBox.Text))
            {
                runComboBox.Text = SystemNucleusResource.Run;
                runComboBox.ForeColor = this._style.DisabledItemColor;
            }
        }

        /// <summary>
        /// Event handler for when input focus is on or removed from an identity field. Displays watermark text when field loses focus and has no data.
        /// </summary>
        /// <param name="field">The identity field that receives or loses focus.</param>
        /// <param name="hasFocus">Indicates whether the field has input focus.</param>
        private void IdentityFieldFocusChanged(Control field, bool hasFocus)
        {
            // The field's Tag holds its watermark text, so Tag must be set before this runs. For
            // example, a field tagged "Password" shows that word in grey, clears to empty on
            // focus, and gets the word back on leaving only if nothing was typed.
            if (hasFocus)
            {
                if ((field.Text == field.Tag.ToString()))
                {
                    field.ForeColor = this._style.DataFontColor;
                    // Tag already equals Text at this point, so this keeps the watermark available
                    // for restoring on leave.
                    field.Tag = field.Text;
                    field.Text = "";
                    // The exact-type check means that only a plain MaskedTextBox, not a subclass,
                    // masks its input while it is being edited.
                    if (field.GetType() == typeof(MaskedTextBox))
                        ((MaskedTextBox)field).UseSystemPasswordChar = true;
                }
            }
            else
            {
                // Text the user typed is kept on leaving; only an empty field reverts to the
                // watermark.
                if (string.IsNullOrEmpty(field.Text))
                {
                    field.ForeColor = this._style.DisabledItemColor;
                    field.Text = field.Tag.ToString();
                    // Masking is turned off so the watermark itself is readable instead of being
                    // shown as password characters.
                    if (field.GetType() == typeof(MaskedTextBox))
                        ((MaskedTextBox)field).UseSystemPasswordChar = false;
                }
            }
        }
        #endregion

        #region Tool Menus
        //windows-native state (restart, shutdown, etc)
        private void LoadSystemStateMenu()
        {
            // Power-state items are added before the other system states, so they appear first in
            // the menu; each item's Tag holds its state for the click handlers.
            try
            {
                List<SystemState> iStates = new List<SystemState>(windowsApps.SystemStates);
                List<SystemPowerState> iPwrStates = new List<SystemPowerState>(windowsApps.SystemPowerStates);

                foreach (SystemPowerState ps in iPwrStates)
                {
                    ToolStripMenuItem pwrItem = new ToolStripMenuItem(ps.Name, ps.Icon);
                    pwrItem.Tag = ps;
                    pwrItem.Click += this.systemPowerState_Click;
                    systemStateContextMenu.Items.Add(pwrItem);
                }

                foreach (SystemState s in iStates)
                {
                    ToolStripMenuItem sItem = new ToolStripMenuItem(s.Name, s.Icon);
                    sItem.Tag = s;
                    sItem.Click += this.systemState_Click;
                    systemStateContextMenu.Items.Add(sItem);
                }

                iStates = null;
                iPwrStates = null;
            }
            catch (Exception ex)
            {
                // Items added before a failure stay in the menu, and the error goes to the shared
                // handler.
                this.UnhandledErrorHandler(ex, this);
            }
        }

        /// <summary>
        /// Handles only a sender of exactly ToolStripMenuItem and reads the state object back from
        /// the Tag set in LoadSystemStateMenu.
        /// </summary>
        private void systemState_Click(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(ToolStripMenuItem))
            {
                SystemState state = (SystemState)((ToolStripMenuItem)sender).Tag;
                // The lock state goes through LockWorkStation; the flags of every other state go
                // through WindowsStateChange.
                if (state.StateFlags == ExitWindows.Lock)
                {
                    WindowsApplications.LockWorkStation();
                }
                else
                {
                    WindowsApplications.WindowsStateChange(state.StateFlags);
                }
            }
        }
        /// <summary>
        /// Passes the power state's flags from the Tag to SetSystemState; any other sender type is
        /// ignored.
        /// </summary>
        private void systemPowerState_Click(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(ToolStripMenuItem))
            {
                SystemPowerState state = (SystemPowerState)((ToolStripMenuItem)sender).Tag;
                WindowsApplications.SetSystemState(state.StateFlags);
            }
        }
        /// <summary>
        /// Fills one tool context menu with the applications of the given type, sorted with
        /// CompareAppNames, and each item launches through LaunchApp.
        /// </summary>
        private void LoadToolMenu(ApplicationType menuType)
        {
            try
            {
                List<ApplicationInfo> tools = new List<ApplicationInfo>(windowsApps.GetApplicationsByType(menuType));
                ContextMenuStrip iMenu = null;
                tools.Sort(WindowsApplications.CompareAppNames);

                // A type with no case here leaves iMenu null, so nothing is added for it.
                switch (menuType)
                {
                    case ApplicationType.SystemProgram:
                        iMenu = sysToolsContextMenu;
                        break;
                    case ApplicationType.Administrative:
                        iMenu = secToolsContextMenu;
                        break;
                    case ApplicationType.Network:
                        iMenu = netToolsContextMenu;
                        break;
                    case ApplicationType.Diagnostics:
                        iMenu = diagToolsContextMenu;
                        break;
                    case ApplicationType.ControlPanel:
                        iMenu = controlPanelContextMenu;
                        break;
                    case ApplicationType.AdminTool:
                        iMenu = adminToolsContextMenu;
                        break;
                    case ApplicationType.DesktopApplication:
                        iMenu = winAppsContextMenu;
                        break;
                }
                if (iMenu != null)
                {
                    foreach (ApplicationInfo tool in tools)
                    {
                        ToolStripMenuItem mItem = new ToolStripMenuItem();
                        mItem.Text = tool.Name;
                        mItem.Image = tool.Icon;
                        mItem.Tag = tool;
                        mItem.Click += this.LaunchApp;
                        iMenu.Items.Add(mItem);
                    }
                }
                iMenu = null;
                tools = null;
            }
            catch (Exception ex)
            {
                this.UnhandledErrorHandler(ex, this);
            }
        }
        /// <summary>
        /// Adds one item per scheme to the Power Schemes drop-down, checked when that scheme
        /// reports IsActive.
        /// </summary>
        private void LoadPowerSchemeMenu()
        {
            try
            {
                List<PowerScheme> schemes = new List<PowerScheme>(sysConfig.PowerSchemes);
                foreach (PowerScheme s in schemes)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(s.Name);
                    item.Tag = s;
                    item.Checked = s.IsActive;
                    item.Click += this.powerSchemeItem_Click;
                    this.powerSchemesMenuItem.DropDownItems.Add(item);
                }
                schemes = null;
            }
            catch (Exception ex)
            {
                // The menu is hidden only when the failure came before any scheme was added; a
                // partial list stays visible, and the error is logged instead of being shown.
                if (powerSchemesMenuItem.DropDownItems.Count == 0) { powerSchemesMenuItem.Visible = false; }
                this.WriteLogEntry(System.DateTime.Now, LogEntryCategory.Application, LogEntryType.Error, string.Format("{0}: {1}", SystemNucleusResource.errPwrSchemes, ex.Message), SystemNucleusResource.logSrcPwrSchemes);
            }
        }
        /// <summary>
        /// Clicking the scheme that is already checked does nothing. Otherwise the scheme in the
        /// Tag is set active and the check mark moves to that item alone.
        /// </summary>
        private void powerSchemeItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (!item.Checked)
            {
                ((PowerScheme)((ToolStripMenuItem)sender).Tag).IsActive = true;
                // Every drop-down item is cast to ToolStripMenuItem, so this list must hold only
                // those.
                foreach (ToolStripMenuItem i in powerSchemesMenuItem.DropDownItems)
                {
                    i.Checked = false;
                }
                item.Checked = true;
            }
        }
        /// <summary>
        /// Starts the program named by the item's ApplicationInfo Tag, with its arguments; a Tag of
        /// any other type is ignored.
        /// </summary>
        private void LaunchApp(object sender, EventArgs e)
        {
            try
            {
                if (sender is ToolStripMenuItem)
                {
                    ToolStripMenuItem menuItem = (ToolStripMenuItem)sender;
                    if (menuItem.Tag != null && menuItem.Tag.GetType() == typeof(ApplicationInfo))
                    {
                        ApplicationInfo item = (ApplicationInfo)menuItem.Tag;

                        Process iProc = new Process();
                        iProc.StartInfo.FileName = item.ExecutablePath;
                        iProc.StartInfo.Arguments = item.Arguments;
                        iProc.Start();
                        // Close frees this Process object's resources without ending the program
                        // that was started.
                        iProc.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Launch failures, such as a missing executable, are reported in a message box
                // instead of going to the shared error handler.
                MessageBox.Show(string.Format("{0}: {1}", SystemNucleusResource.RunProgramErrMsg, ex.Message), SystemNucleusResource.Error, MessageBoxButtons.OK);
            }
        }
        #region "Online Tools"
        /// <summary>
        /// Reads the online tool tree from the data store and hangs it under the Tools menu.
        /// </summary>
        private void LoadOnlineToolMenuItems()
        {
            ToolMenuItemCollection onlineTools = _dataStore.GetOnlineTools();
            this.LoadToolSubMenu(this.toolsToolStripMenuItem, onlineTools);
        }
        /// <summary>
        /// Walks the tree recursively. An entry with a WebLink becomes a clickable leaf that
        /// carries the link, an entry with a non-empty SubMenu becomes a submenu with an icon
        /// chosen by its TypeId, and an entry with neither is skipped.
        /// </summary>
        private void LoadToolSubMenu(ToolStripMenuItem parentMenuItem, ToolMenuItemCollection subTools)
        {
            ToolStripMenuItem subItem;
            foreach (ToolItem i in subTools)
            {
                subItem = new ToolStripMenuItem();
                subItem.Text = i.Name;
                // A WebLink takes priority over a SubMenu, so an entry with both becomes a plain
                // link and its children are not shown.
                if ((i.WebLink != null))
                {
                    //self-contained web-link tool
                    subItem.Tag = i.WebLink;
                    subItem.Click += this.toolMenu_Click;
                    parentMenuItem.DropDownItems.Add(subItem);
                }
                else if (i.SubMenu != null && i.SubMenu.Count > 0)
                {
                    // Ids that GetOnlineToolMenuIcon does not know give no image.
                    subItem.Image = GetOnlineToolMenuIcon(i.TypeId);
                    parentMenuItem.DropDownItems.Add(subItem);
                    // The recursion stops at entries that have a link or no sub-entries.
                    this.LoadToolSubMenu(subItem, i.SubMenu);
                }
            }
        }
        private void toolMenu_Click(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(ToolStripMenuItem))
            {
                object iLink = ((ToolStripMenuItem)sender).Tag;
                // Only Uri tags are opened. The online tool panel is created again if it was never
                // made or has been disposed, and it is activated before the address is set.
                if (iLink != null && iLink.GetType() == typeof(Uri))
                {
                    Uri url = (Uri)iLink;
                    if (onlineToolPanel == null || onlineToolPanel.IsDisposed) { this.InitializeOnlineToolPanel(); }
                    onlineToolPanel.Activate();
                    onlineToolPanel.CurrentUrl = url;
                }
            }
        }
        /// <summary>
        /// Maps a menu type id to its icon. Ids outside 1 to 17 return null, so that item has no
        /// image, and several ids share one image.
        /// </summary>
        private Image GetOnlineToolMenuIcon(int menuId)
        {
            switch (menuId)
            {
                case 1: //(search)
                    return Properties.Resources.document_magnify;
                case 2: //process(search)
                    return Properties.Resources.computer_magnify;
                case 3: //lookup
                    return Properties.Resources.document__arrow;
                case 4: //XML
                    return Properties.Resources.table_magnify;
                case 5: //bios
                    return Properties.Resources.computer_magnify;
                case 6: //driver
                    return Properties.Resources.agt_update_drivers;
                case 7: //service
                    return Properties.Resources.computer_magnify;
                case 8: //web-link
                    return Properties.Resources.link_magnify;
                case 9: //network
                    return Properties.Resources.net_magnify;
                case 10: //background daemons
                    return Properties.Resources.daemons;
                case 11: //security
                    return Properties.Resources.shield;
                case 12: //applications
                    return Properties.Resources.net_tools;
                case 13: //system information
                    return Properties.Resources.information;
                case 14: //network query
                    return Properties.Resources.net_question;
                case 15: //web query
                    return Properties.Resources.link_question;
                case 16: //port-related
                    return Properties.Resources.mail_magnify;
                case 17: //driver related
                    return Properties.Resources.driver;
                default:
                    return null;
            }
        }
        #endregion
        #endregion
        #region Dockable Panels

        /// <summary>
        /// Creates and displays the panel that shows the specified resources.
        /// </summary>
        /// <param name="category">The resources displayed by the panel.</param>
        public void ShowPanelById(DataCategory category)
        {
            // Creates a new view for the category. Volume and DiskPartition both create the disk
            // view with that starting view, and categories with no case here, such as Dynamic or
            // WebInfo, do nothing.
            switch (category)
            {
                case DataCategory.DiskPartition:
                    this.InitializeDiskPanel(DataCategory.DiskPartition);
                    break;
                case DataCategory.Driver:
                    this.InitializeDriverPanel();
                    break;
                case DataCategory.Installation:
                    this.InitializeInstallPanel();
                    break;
                case DataCategory.Log:
                    // The log panel lives outside the documents, so a live one is reused here.
                    this.messageLogToolStripMenuItem_Click(this, EventArgs.Empty);
                    break;
                case DataCategory.Service:
                    this.InitializeServicePanel();
                    break;
                case DataCategory.Process:
                    this.InitializeProcessPanel();
                    break;
                case DataCategory.Startup:
                    this.InitializeStartupPanel();
                    break;
                case DataCategory.Configuration:
                    this.InitializeSystemPanel(false);
                    break;
                case DataCategory.ConfigurationEditor:
                    this.InitializeSystemEditorPanel();
                    break;
                case DataCategory.Volume:
                    this.InitializeDiskPanel(DataCategory.Volume);
                    break;
                case DataCategory.Welcome:
                    this.InitializeWelcomePanel();
                    break;
                case DataCategory.ComPlus:
                    this.InitializeComPanel();
                    break;
                case DataCategory.Event:
                    this.InitializeEventPanel();
                    break;
                case DataCategory.Options:
                    this.InitializeOptionPanel();
                    break;
                case DataCategory.Backup:
                    this.InitializeBackupPanel();
                    break;
                case DataCategory.Details:
                    // Details goes to ShowDetails instead of a document creator.
                    this.ShowDetails();
                    break;
            }
        }

        /// <summary>
        /// Displays the requested panel of the specified type if it is already open (or the open panel with which it shares a category).
        /// </summary>
        public void ActivatePanelById(DataCategory category)
        {
            // A Volume request also matches an open DiskPartition panel, since both use the disk
            // view. Matching disk requests then switch its tab: Volume selects DiskMode.Volume and
            // DiskPartition selects DiskMode.Logical.
            var panelOpen = false;
            foreach (IDockContent d in this.dockPanel1.Documents)
            {
                // The unchecked cast assumes that every document is a SystemNucleusViewBase.
                SystemNucleusViewBase panel = (SystemNucleusViewBase)d;
                if ((panel.ViewType == category) || (category == DataCategory.Volume && panel.ViewType == DataCategory.DiskPartition))
                {
                    // The loop does not stop at the first match, so when several documents match,
                    // each is activated in turn and the last one stays in front.
                    panel.Activate();
                    if (category == DataCategory.Volume)
                    {
                        // Uses the diskPanel field, not the matched panel, so it relies on
                        // diskPanel holding the open disk view.
                        this.diskPanel.ActiveTab = DiskMode.Volume;
                    }
                    else if (category == DataCategory.DiskPartition)
                    {
                        this.diskPanel.ActiveTab = DiskMode.Logical;
                    }
                    panelOpen = true;
                }
            }
            // With no match a new panel is created; for example, a Volume request with no disk
            // view open creates one that starts on Volume.
            if (!panelOpen)
            {
                this.ShowPanelById(category);
            }
        }

        /// <summary>
        /// Restores main content panels (processes, services, etc)
        /// </summary>
        private void ShowPanels()
        {
            // Kept false during the restore so that InitializeDetailPanel, if it is called
            // meanwhile, does not read the active view's selection.
            _panelsLoaded = false;
            if (!string.IsNullOrEmpty(Properties.Settings.Default.docPanels))
            {
                // The setting holds comma-separated enum numbers; for example, "4,2,4" opens
                // category 4, then 2, and skips the second 4.
                var panelIds = Properties.Settings.Default.docPanels.Split(',');
                List<DataCategory> panels = new List<DataCategory>();
                try
                {
                    for (var i = 0; i < panelIds.Length; i++)
                    {
                        // A non-numeric entry throws here and jumps to the catch, and the panels
                        // opened before it stay open.
                        var category = (DataCategory)Convert.ToInt32(panelIds[i]);
                        if (!panels.Contains(category))
                        {
                            panels.Add(category);
                            this.ShowPanelById(category);
                        }
                    }
                    // The saved tab is activated, or opened if it is not among the restored
                    // panels; the Welcome Center instead when it is the chosen initial view.
                    this.ActivatePanelById(_initialView == 1 ? DataCategory.Welcome : (DataCategory)Properties.Settings.Default.selectedTab);
                }
                catch
                {
                    // Welcome is opened only when no live Welcome panel exists, so one that was
                    // already restored is not opened twice.
                    if (welcomePanel == null || welcomePanel.IsDisposed) { this.ShowPanelById(DataCategory.Welcome); }
                }
                panelIds = null;
            }
            // Also covers an empty setting or a restore that opened nothing, so the window never
            // starts with no documents.
            if (this.dockPanel1.DocumentsCount < 1) { this.ShowPanelById(DataCategory.Welcome); }
            _panelsLoaded = true;
            this.UpdateDetailsControls();
            // The side panels come after the documents, so the Columns panel loads columns for
            // every restored view when it is created.
            if (Properties.Settings.Default.showDetails) { this.InitializeDetailPanel(); }
            if (Properties.Settings.Default.showColSelect) { this.InitializeColumnPanel(); }
        }
        #region "Dock State Changes"
        /// <summary>
        /// Saves the detail panel's dock state only after the panel is fully set up, and only for
        /// states in ValidSidePanelDockStates; other states are ignored, which leaves the saved
        /// value unchanged.
        /// </summary>
        private void detailPanel_DockStateChanged(object sender, EventArgs e)
        {
            if (detailPanelLoaded && detailPanel != null && !detailPanel.IsDisposed)
            {
                if (ValidSidePanelDockStates.Contains((int)detailPanel.DockState))
                {
                    this._detailsDockState = detailPanel.DockState;
                    Properties.Settings.Default.dockDetails = (int)this._detailsDockState;
                    this._saveProperties();
                }
            }
        }
        /// <summary>
        /// Runs when a document panel is disposed: the last active document is brought forward, and
        /// the Columns panel reloads the columns for the closed view's type.
        /// </summary>
        private void mainPanel_Disposed(object sender, EventArgs e)
        {
            if (lastActiveDocument != null) { lastActiveDocument.DockHandler.Activate(); }
            //activate form behind after it disposes
            if ((this.columnPanel != null && !this.columnPanel.IsDisposed))
            {
                this.columnPanel.LoadColumns(((SystemNucleusViewBase)sender).ViewType);
            }
        }
        #endregion

        /// <summary>
        /// Populates the Columns panel with visibility options for the display columns of all open dockable panels.
        /// </summary>
        public void ShowColumnsForOpenPanels()
        {
            // Does nothing when no live Columns panel exists; otherwise it loads the columns of
            // each open document, which must be a SystemNucleusViewBase.
            if (this.columnPanel != null && !this.columnPanel.IsDisposed)
            {
                //Load columns for all open panels
                foreach (IDockContent d in this.dockPanel1.Documents)
                {
                    SystemNucleusViewBase panel = (SystemNucleusViewBase)d;
                    this.columnPanel.LoadColumns(panel.ViewType);
                }
            }
        }
        /// <summary>
        /// Several categories share one field: the three disk categories return diskPanel, and both
        /// configuration categories return systemPanel. Categories with no case here, such as
        /// Backup, give null, and so does any panel that was never created.
        /// </summary>
        public SystemNucleusViewBase GetPanelByType(DataCategory viewType)
        {
            switch (viewType)
            {
                case DataCategory.Process:
                    return this.processPanel;
                case DataCategory.Service:
                    return this.servicePanel;
                case DataCategory.Startup:
                    return this.startupPanel;
                case DataCategory.ComPlus:
                    return this.comPanel;
                case DataCategory.Driver:
                    return this.driverPanel;
                case DataCategory.Event:
                    return this.eventPanel;
                case DataCategory.Installation:
                    return this.installPanel;
                case DataCategory.Log:
                    return this.logPanel;
                case DataCategory.DiskPartition:
                case DataCategory.Volume:
                case DataCategory.DiskPhysical:
                    return this.diskPanel;
                case DataCategory.Options:
                    return this.optionPanel;
                case DataCategory.Welcome:
                    return this.welcomePanel;
                case DataCategory.Configuration:
                case DataCategory.ConfigurationEditor:
                    return this.systemPanel;
                case DataCategory.Dynamic:
                    return this.onlineToolPanel;
                case DataCategory.WebInfo:
                    return this.webInfoPanel;
            }

            return null;
        }

        /// <summary>
        /// Populates the Columns panel with visibility options for the display columns of the specified dockable panel type.
        /// </summary>
        public void UpdateColumnsByType(DataCategory viewType)
        {
            // Loads only the given type, unlike ShowColumnsForOpenPanels, and is skipped when the
            // Columns panel is absent or disposed.
            if (this.columnPanel != null && !this.columnPanel.IsDisposed)
            {
                this.columnPanel.LoadColumns(viewType);
            }
        }

        /// <summary>
        /// Creates and displays the Backup panel for viewing and performing system recovery operations.
        /// </summary>
        public void InitializeBackupPanel()
        {
            // Each call replaces backupPanel with a new view; the Disposed hook lets closing it
            // bring the last document forward.
            backupPanel = new BackupRecoveryView(this, _machineName);
            backupPanel.DockAreas = DockAreas.Document;
            backupPanel.Disposed += this.mainPanel_Disposed;
            SetStyle(backupPanel);
            backupPanel.Show(dockPanel1, DockState.Document);
        }

        /// <summary>
        /// Creates and displays the Processes panel for viewing system processes.
        /// </summary>
        public void InitializeProcessPanel()
        {
            processPanel = new ProcessesView(this, _machineName);
            processPanel.DockAreas = DockAreas.Document;
            processPanel.Disposed += this.mainPanel_Disposed;
            SetStyle(processPanel);
            // Confirmation settings for this category are loaded before the panel is shown.
            LoadConfirmationSettings(DataCategory.Process);
            processPanel.Show(dockPanel1, DockState.Document);
            // Skipped when no live Columns panel exists; InitializeColumnPanel later loads columns
            // for all open documents anyway.
            if (this.columnPanel != null && !this.columnPanel.IsDisposed)
            {
                this.columnPanel.LoadColumns(DataCategory.Process);
            }
        }
        /// <summary>
        /// Creates and displays the Processes panel for viewing system processes and selects the process with the specified identifier.
        /// </summary>
        /// <param name="selectedProcessId">The identifier of the process to select.</param>
        public void InitializeProcessPanel(int selectedProcessId)
        {
            // Same steps as the parameterless overload, except that the process id goes to the
            // view's constructor.
            processPanel = new ProcessesView(this, _machineName, selectedProcessId);
            processPanel.DockAreas = DockAreas.Document;
            processPanel.Disposed += this.mainPanel_Disposed;
            SetStyle(processPanel);
            LoadConfirmationSettings(DataCategory.Process);
            processPanel.Show(dockPanel1, DockState.Document);
            if (this.columnPanel != null && !this.columnPanel.IsDisposed)
            {
                this.columnPanel.LoadColumns(DataCategory.Process);
            }
        }

        /// <summary>
        /// Creates and displays the Events panel for viewing system events.
        /// </summary>
        public void InitializeEventPanel()
        {
            eventPanel = new EventLogView(this, _machineName);
            eventPanel.DockAreas = DockAreas.Document;
            eventPanel.Disposed += this.mainPanel_Disposed;
            LoadConfirmationSettings(DataCategory.Event);
            SetStyle(eventPanel);
            eventPanel.Show(dockPanel1, DockState.Document);
            if (this.columnPanel != null && !this.columnPanel.IsDisposed)
            {
                this.columnPanel.LoadColumns(DataCategory.Event);
            }
        }

        /// <summary>
        /// Creates and displays the options panel.
        /// </summary>
        public void InitializeOptionPanel()
        {
            // No confirmation settings or Columns update are made for this view.
            optionPanel = new OptionsView(this, _machineName);
            optionPanel.DockAreas = DockAreas.Document;
            optionPanel.Disposed += this.mainPanel_Disposed;
            SetStyle(optionPanel);
            optionPanel.Show(dockPanel1, DockState.Document);
        }
        /// <summary>
        /// Creates and displays the System Configuration panel for viewing environment variables and managing OS boot settings.
        /// </summary>
        public void InitializeSystemPanel(bool save)
        {
            // The save flag is passed straight to SysConfigView; ShowPanelById passes false.
            systemPanel = new SysConfigView(this, save);
            systemPanel.DockAreas = DockAreas.Document;
            systemPanel.Disposed += this.mainPanel_Disposed;
            SetStyle(systemPanel);
            systemPanel.Show(dockPanel1, DockState.Document);
        }

        /// <summary>
        /// Creates and displays the System Configuration editor for viewing environment variables and managing OS boot settings.
        /// </summary>
        public void InitializeSystemEditorPanel()
        {
            // Held in sysEditPanel, and no Columns update is made for the editor.
            sysEditPanel = new Views.SystemEditorView(this, _machineName);
            sysEditPanel.DockAreas = DockAreas.Document;
            sysEditPanel.Disposed += this.mainPanel_Disposed;
            SetStyle(sysEditPanel);
            sysEditPanel.Show(dockPanel1, DockState.Document);
        }

        /// <summary>
        /// Creates and displays the property window for viewing data values.
        /// </summary>
        public void InitializeDetailPanel()
        {
            // detailPanelLoaded stays false while the dock state is assigned, so
            // detailPanel_DockStateChanged does not write the setting back during setup.
            detailPanelLoaded = false;
            detailPanel = new Details(this._style, this);
            detailPanel.DockAreas = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockRight;
            detailPanel.DockStateChanged += this.detailPanel_DockStateChanged;
            // Setting DockPanel and then DockState places the panel without Show, using the saved
            // _detailsDockState; the panel can float or dock left or right, but cannot be a
            // document.
            detailPanel.DockPanel = dockPanel1;
            detailPanel.DockState = this._detailsDockState;
            SetStyle(detailPanel);
            // The selection is copied only after ShowPanels has finished restoring and only when
            // an active main view exists.
            if (this._panelsLoaded && (this.ActiveMainView != null))
            {
                detailPanel.SelectedObject = this.ActiveMainView.SelectedItem;
            }
            detailPanelLoaded = true;
        }

        /// <summary>
        /// Creates and displays the Services panel for viewing and managing system services.
        /// </summary>
        public void InitializeServicePanel()
        {
            servicePanel = new ServicesView(this);
            servicePanel.DockAreas = DockAreas.Document;
            // This is the only panel here whose Text is set by the creator.
            servicePanel.Text = "Services";
            servicePanel.Disposed += this.mainPanel_Disposed;
            LoadConfirmationSettings(DataCategory.Service);
            SetStyle(servicePanel);
            servicePanel.Show(dockPanel1, DockState.Document);
            if (this.columnPanel != null && !this.columnPanel.IsDisposed)
            {
                this.columnPanel.LoadColumns(DataCategory.Service);
            }
        }

        /// <summary>
        /// Creates and displays the Visible Columns panel for managing visible data columns.
        /// </summary>
        public void InitializeColumnPanel()
        {
            // columnPanelLoaded is false until the panel is docked and filled, and it becomes true
            // only at the end.
            columnPanelLoaded = false;
            columnPanel = new Columns(this);
            columnPanel.DockAreas = DockAreas.Float | DockAreas.DockLeft | DockAreas.DockRight;
            columnPanel.DockStateChanged += this.columnPanel_DockStateChanged;
            columnPanel.DockPanel = dockPanel1;
            columnPanel.DockState = this._columnsDockState;
            SetStyle(columnPanel);
            // Loads columns for every open document before every node is collapsed.
            this.ShowColumnsForOpenPanels();
            columnPanel.CollapseAllNodes();
            columnPanelLoaded = true;
        }

        #region Driver View
        /// <summary>
        /// Creates and displays the Drivers panel for viewing and managing device drivers.
        /// </summary>
        public void InitializeDriverPanel()
        {
            driverPanel = new DriverView(this);
            driverPanel.DockAreas = DockAreas.Document;
            driverPanel.Disposed += this.mainPanel_Disposed;
            LoadConfirmationSettings(DataCategory.Driver);
            SetStyle(driverPanel);
            driverPanel.Show(dockPanel1, DockState.Document);
            if (this.columnPanel != null && !this.columnPanel.IsDisposed)
            {
                this.columnPanel.LoadColumns(DataCategory.Driver);
            }
        }
        #endregion

        #region Disk And Volume View
        /// <summary>
        /// Creates and displays the Disk panel for viewing disks and volumes, starting with the specified view.
        /// </summary>
        public void InitializeDiskPanel(DataCategory initialView)
        {
            // The starting view goes to the constructor and decides which columns are loaded; for
            // example, Volume loads the Volume columns.
            diskPanel = new DiskStorageView(this, initialView);
            diskPanel.DockAreas = DockAreas.Document;
            diskPanel.Disposed += this.mainPanel_Disposed;
            SetStyle(diskPanel);
            diskPanel.Show(dockPanel1, DockState.Document);

            if (this.columnPanel != null && !this.columnPanel.IsDisposed)
            {
                this.columnPanel.LoadColumns(initialView);
            }
        }

        /// <summary>
        /// Creates and displays the Disk panel for viewing disks and volumes.
        /// </summary>
        public void InitializeDiskPanel()
        {
            // The view picks its own start here, and the DiskPartition columns are loaded.
            diskPanel = new DiskStorageView(this);
            diskPanel.DockAreas = DockAreas.Document;
            diskPanel.Disposed += this.mainPanel_Disposed;
            SetStyle(diskPanel);
            diskPanel.Show(dockPanel1, DockState.Document);

            if (this.columnPanel != null && !this.columnPanel.IsDisposed)
            {
                this.columnPanel.LoadColumns(DataCategory.DiskPartition);
            }
        }
        #endregion
        #region Welcome View
        /// <summary>
        /// Creates and displays the system information panel.
        /// </summary>
        public void InitializeWelcomePanel()
        {
            // No confirmation settings or Columns update are made for the Welcome view.
            welcomePanel = new WelcomeView(this);
            welcomePanel.DockAreas = DockAreas.Document;
            welcomePanel.Disposed += this.mainPanel_Disposed;
            SetStyle(welcomePanel);
            welcomePanel.Show(dockPanel1, DockState.Document);
        }
        #endregion
        #region COM Tool View
        /// <summary>
        /// Creates a COMView for the ComPlus category, loads its confirmation settings, shows it as
        /// a document and, when a Columns panel is live, loads its columns.
        /// </summary>
        public void InitializeComPanel()
        {
            comPanel = new COMView(this);
            comPanel.DockAreas = DockAreas.Document;
            comPanel.Disposed += this.mainPanel_Disposed;
            LoadConfirmationSettings(DataCategory.ComPlus);
            SetStyle(comPanel);
            comPanel.Show(dockPanel1, DockState.Document);
            if (this.columnPanel != null && !this.columnPanel.IsDisposed)
            {
                this.columnPanel.LoadColumns(DataCategory.ComPlus);
            }
        }
        #endregion
        /// <summary>
        /// Creates and displays the Log panel for viewing application log entries.
        /// </summary>
        public void InitializeLogPanel()
        {
            // Unlike the document panels, the log panel gets no Disposed hook and is placed
            // through DockPanel and the saved _logDockState instead of Show, so it can start
            // floating, docked on any side, or as a document.
            logPanel = new NucleusLogView(this, _startTime);
            logPanel.DockAreas = DockAreas.Float | DockAreas.Document | DockAreas.DockLeft | DockAreas.DockRight | DockAreas.DockTop | DockAreas.DockBottom;
            LoadConfirmationSettings(DataCategory.Log);
            SetStyle(logPanel);
            logPanel.DockPanel = dockPanel1;
            logPanel.DockState = this._logDockState;

            if (this.columnPanel != null && !this.columnPanel.IsDisposed)
            {
                this.columnPanel.LoadColumns(DataCategory.Log);
            }
        }

        /// <summary>
        /// Creates and displays the Startup panel for viewing and managing system startup processes.
        /// </summary>
        public void InitializeStartupPanel()
        {
            // Follows the same steps as the other document panels, for the Startup category.
            startupPanel = new StartupView(this);
            startupPanel.DockAreas = DockAreas.Document;
            startupPanel.Disposed += this.mainPanel_Disposed;
            LoadConfirmationSettings(DataCategory.Startup);
            SetStyle(startupPanel);
            startupPanel.Show(dockPanel1, DockState.Document);
            if (this.columnPanel != null && !this.columnPanel.IsDisposed)
            {
                this.columnPanel.LoadColumns(DataCategory.Startup);
            }
        }
        #endregion

    }
}
