/*
 * Loads the main window's settings from the application settings store and writes them back, and
 * runs commands typed into the run box or the tray menu's run box. LoadSettings restores the form
 * and dock layout and fills the menus, and it ends by calling LoadRunSettings, which loads the
 * command history and the run-as user list. SaveSettings gathers the layout and each open panel's
 * confirmation flags and persists them. The confirmation flags live in promptCollection, a list of
 * 25 "True"/"False" strings. Each panel owns a fixed range of slots in that list, and
 * SaveConfirmationSettings and LoadConfirmationSettings copy between those slots and the panels.
 * RunProcess resolves a typed command through the alias table or ParseCommandLine and starts it,
 * optionally under other credentials.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Security;
using System.Security.Principal;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
//Drarorix Toolkit
using Drarorix;
using Drarorix.Toolkit;
//Drarorix System Utils
//Drarorix System Utils - Interop
//Drarorix System Utils - Network
//Drarorix System Utils - Process
//Drarorix System Utils - Service
//Drarorix System Utils - Startup
//Drarorix Controls
//Drarorix System Nucleus
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Resource;
//WeifenLuo - Docking
using WeifenLuo.WinFormsUI.Docking;

namespace Drarorix.SystemNucleus
{
    public partial class taskManMain : Form
    {
        /// <summary>
        /// Restores the form from stored settings. Any exception ends the load early and goes to
        /// UnhandledErrorHandler, so _settingsLoaded becomes true only when every step succeeds.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                this.UpdateConfiguration();
                // This must be 25 to match the highest slot, 24, that SaveConfirmationSettings and
                // LoadConfirmationSettings use. It has to be set before LoadPromptCollection,
                // which pads the list to this length.
                this.confirmationCount = 25;
                this.MinimizeToTray = Drarorix.SystemNucleus.Properties.Settings.Default.minimizeToTray;
                if (Drarorix.SystemNucleus.Properties.Settings.Default.minimizeOnStart)
                {
                    this.WindowState = FormWindowState.Minimized;
                }
                // The taskbar button is forced on unless showInTray, minimizeToTray and
                // minimizeOnStart are all true, which is the only case where the window starts
                // hidden in the tray.
                if (!Drarorix.SystemNucleus.Properties.Settings.Default.showInTray || !this.MinimizeToTray || !Drarorix.SystemNucleus.Properties.Settings.Default.minimizeOnStart)
                {
                    this.ShowInTaskbar = true;
                }
                this.CloseToTray = Drarorix.SystemNucleus.Properties.Settings.Default.closeToTray;
                this.LoadPromptCollection();
                // Row heights from 12 to 32 inclusive are accepted. Any other value, such as 40,
                // is replaced by 18, and the 18 is also written back to the setting.
                if (Drarorix.SystemNucleus.Properties.Settings.Default.rowHeight >= 12 && Drarorix.SystemNucleus.Properties.Settings.Default.rowHeight <= 32)
                {
                    this._rowHeight = Drarorix.SystemNucleus.Properties.Settings.Default.rowHeight;
                }
                else
                {
                    this._rowHeight = 18;
                    Drarorix.SystemNucleus.Properties.Settings.Default.rowHeight = 18;
                }
                // Interval in milliseconds, with 0 meaning refresh is disabled. A stored value not
                // listed in the switch below leaves every interval item unchecked.
                this.refreshInterval = Drarorix.SystemNucleus.Properties.Settings.Default.refreshInterval;
                // While this flag is set, refreshMenuItem_Click ignores calls, so checking a menu
                // item here does not write the interval back or reach the panels.
                this.IsRefreshIntervalUpdate = true;
                switch (this.refreshInterval)
                {
                    case 1000:
                        this.refreshMenuItem1.Checked = true;
                        break;
                    case 2000:
                        this.refreshMenuItem2.Checked = true;
                        break;
                    case 3000:
                        this.refreshMenuItem3.Checked = true;
                        break;
                    case 5000:
                        this.refreshMenuItem5.Checked = true;
                        break;
                    case 10000:
                        this.refreshMenuItem10.Checked = true;
                        break;
                    case 0:
                        this.refreshMenuItemDisabled.Checked = true;
                        break;
                }
                this.IsRefreshIntervalUpdate = false;
                this.ShowGrid(Drarorix.SystemNucleus.Properties.Settings.Default.showGrid);
                // The stored dock settings are cast directly to DockState for the details,
                // columns and log panels below. A stored value outside these lists falls back to an
                // auto-hide state instead of being cast blindly.
                this.ValidSidePanelDockStates = new List<int>(new int[] {
                    (int)DockState.Float, (int)DockState.DockLeftAutoHide, (int)DockState.DockRightAutoHide,
                    (int)DockState.DockLeft, (int)DockState.DockRight });
                this.ValidLogPanelDockStates = new List<int>(new int[] {
                    (int)DockState.Float, (int)DockState.DockTopAutoHide, (int)DockState.DockLeftAutoHide,
                    (int)DockState.DockBottomAutoHide, (int)DockState.DockRightAutoHide, (int)DockState.DockTop,
                    (int)DockState.DockLeft, (int)DockState.DockBottom, (int)DockState.DockRight });
                // Each stored dock value is accepted only if it appears in the matching list
                // above. For example, the value of DockState.DockTop is in the log list but not
                // the side list, so for the details panel it becomes DockLeftAutoHide.
                int detailsDockValue = Drarorix.SystemNucleus.Properties.Settings.Default.dockDetails;
                if (this.ValidSidePanelDockStates.Contains(detailsDockValue))
                {
                    this._detailsDockState = (DockState)detailsDockValue;
                }
                else
                {
                    this._detailsDockState = DockState.DockLeftAutoHide;
                }
                int columnsDockValue = Drarorix.SystemNucleus.Properties.Settings.Default.dockColSelect;
                if (this.ValidSidePanelDockStates.Contains(columnsDockValue))
                {
                    this._columnsDockState = (DockState)columnsDockValue;
                }
                else
                {
                    this._columnsDockState = DockState.DockLeftAutoHide;
                }
                int logDockValue = Drarorix.SystemNucleus.Properties.Settings.Default.logDockPos;
                if (this.ValidLogPanelDockStates.Contains(logDockValue))
                {
                    this._logDockState = (DockState)logDockValue;
                }
                else
                {
                    this._logDockState = DockState.DockBottomAutoHide;
                }
                // This default stays in force when mainSet is empty or its first field fails to
                // parse.
                this._rightClick = RightClickAction.AddToSelection;
                string mainSettings = Drarorix.SystemNucleus.Properties.Settings.Default.mainSet;
                if (!string.IsNullOrEmpty(mainSettings))
                {
                    try
                    {
                        // The fields are the right-click action, the log write action, the log
                        // entry types to act on, and the initial view. SaveSettings writes a fifth
                        // field that is not read here. A parse failure keeps the fields already
                        // assigned and skips the rest, so "2,x" sets only _rightClick.
                        string[] settings = mainSettings.Split(new char[] { ',' });
                        this._rightClick = (RightClickAction)short.Parse(settings[0]);
                        this._logWriteAction = (PanelAction)short.Parse(settings[1]);
                        // Enum.ToObject lets the stored number be any combination of LogEntryType
                        // flags, not only a single named value.
                        this._writeActionEntryTypes = (LogEntryType)Enum.ToObject(typeof(LogEntryType), short.Parse(settings[2]));
                        this._initialView = short.Parse(settings[3]);
                    }
                    catch (Exception)
                    {
                    }
                }
                // These are the dock portions used when globalSet is empty. If globalSet fails
                // part way, the portions parsed before the failure still apply.
                this.dockPanel1.DockLeftPortion = 160.0;
                this.dockPanel1.DockRightPortion = 160.0;
                this.dockPanel1.DockBottomPortion = 160.0;
                this.dockPanel1.DockTopPortion = 160.0;
                // globalSet holds left, right, bottom and top dock portions, then the active
                // panel, in the order SaveSettings writes them, in the invariant culture, so a
                // decimal comma never splits a portion.
                string globalSettings = Drarorix.SystemNucleus.Properties.Settings.Default.globalSet;
                if (!string.IsNullOrEmpty(globalSettings))
                {
                    try
                    {
                        string[] settings = globalSettings.Split(new char[] { ',' });
                        this.dockPanel1.DockLeftPortion = double.Parse(settings[0], CultureInfo.InvariantCulture);
                        this.dockPanel1.DockRightPortion = double.Parse(settings[1], CultureInfo.InvariantCulture);
                        this.dockPanel1.DockBottomPortion = double.Parse(settings[2], CultureInfo.InvariantCulture);
                        this.dockPanel1.DockTopPortion = double.Parse(settings[3], CultureInfo.InvariantCulture);
                        this._activePanel = int.Parse(settings[4]);
                    }
                    catch (Exception)
                    {
                    }
                }
                this.showToolStripMenuItem.Checked = Drarorix.SystemNucleus.Properties.Settings.Default.toolbarVisible;
                if (Drarorix.SystemNucleus.Properties.Settings.Default.showTextLabels)
                {
                    this.showTextLabelsMenuItem.Checked = true;
                    this.ToolbarDisplayStyle(ToolStripItemDisplayStyle.ImageAndText);
                }
                // The stored size is applied directly. SaveSettings stores it only when the window
                // is not minimized and the size is not 0 by 0.
                this.Size = Drarorix.SystemNucleus.Properties.Settings.Default.winSize;

                this.activityLbl.Text = "";
                this.StatusLbl1.Text = "";
                this._style = new Drarorix.SystemNucleus.Controls.ControlStyle();
                // The menu text names the opposite of the current screensaver state, so it reads
                // "enable" while the screensaver is off.
                if (!this._sysConfig.DesktopSettings.ScreensaverActive)
                {
                    this.ScreensaverMenuItem.Text = SystemNucleusResource.ScreensaverEnable;
                }
                else
                {
                    this.ScreensaverMenuItem.Text = SystemNucleusResource.ScreensaverDisable;
                }
                // The change log item appears only when changelog.htm sits in the application's
                // start folder.
                this.changeLogToolStripMenuItem.Visible = File.Exists(Application.StartupPath + @"\changelog.htm");
                this.LoadResolutionList();
                this.LoadSystemInfo();
                this.LoadSystemStateMenu();
                this.LoadPowerSchemeMenu();
                this.LoadOnlineToolMenuItems();
                // One tool menu is built for each application type, in this order.
                this.LoadToolMenu(ApplicationType.KnownApplication);
                this.LoadToolMenu(ApplicationType.StartupApplication);
                this.LoadToolMenu(ApplicationType.InstalledApplication);
                this.LoadToolMenu(ApplicationType.ServiceApplication);
                this.LoadToolMenu(ApplicationType.Driver);
                this.LoadToolMenu(ApplicationType.Process);
                this.LoadToolMenu(ApplicationType.SystemComponent);
                // The style is applied before the run box colours are set, because the lines below
                // override it. The run box starts in the disabled colour, which marks its text as
                // placeholder text for btnRun_Click.
                this._style.SetStyle(this);
                runasUserComboBox.ForeColor = this._style.DisabledItemColor;
                runComboBox.ForeColor = this._style.DisabledItemColor;
                runComboBox.BackColor = this._style.DataBackColor;
                runasPanel.BackColor = this._style.MainMenuBackColor;
                runasLbl.ForeColor = this._style.MainMenuForeColor;
                // Run history and run-as users load last, after the run controls have their
                // colours.
                this.LoadRunSettings();
                this._settingsLoaded = true;
            }
            catch (Exception exc)
            {
                UnhandledErrorHandler(exc, this);
            }
        }

        /// <summary>
        /// Compares culture names case-insensitively, so "de-de" and "de-DE" count as the current
        /// culture and nothing is rebuilt. An unknown name makes the CultureInfo constructor throw,
        /// and the error is logged instead of changing anything.
        /// </summary>
        public void ChangeCultureInfo(String cultureName)
        {
            if(cultureName.ToUpperInvariant() != cultureInfoValue.Name.ToUpperInvariant())
            {
                try
                {
                    ChangeCultureInfo(new CultureInfo(cultureName));
                }
                catch (Exception ex)
                {
                    WriteLogEntry(DateTime.Now, LogEntryCategory.Application, LogEntryType.Error, String.Format("{0} {1}", Resource.SystemNucleusResource.errCultureChange, ex.Message), "System Nucleus");
                }
            }
        }
        /// <summary>
        /// Rebuilds the whole form in a new culture. The operator used here compares references,
        /// because CultureInfo does not overload it.
        /// </summary>
        public void ChangeCultureInfo(CultureInfo myCultureInfo)
        {
            if (cultureInfoValue != myCultureInfo)
            {
                // While _isClosing is true, UpdatePreferencesPanel skips reloading the options
                // panel. This covers the SaveConfirmationSettings calls made from SaveSettings and
                // the removal of the controls.
                _isClosing = true;
                // The cultures must be switched before InitializeComponent so that the rebuilt
                // controls take their text from the new culture's resources.
                System.Threading.Thread.CurrentThread.CurrentCulture = myCultureInfo;
                System.Threading.Thread.CurrentThread.CurrentUICulture = myCultureInfo;
                // Settings are saved before Controls.Clear so that the open panels can still
                // report their confirmation flags and unsaved changes.
                this.SaveSettings();
                this.Controls.Clear();
                _isClosing = false;
                this.InitializeComponent();
                this.ShowPanels();
                this.notifyIcon1.Visible = Drarorix.SystemNucleus.Properties.Settings.Default.showInTray;
                // The culture name is written and saved only after the rebuild has completed
                // without an exception.
                Drarorix.SystemNucleus.Properties.Settings.Default.culture = myCultureInfo.Name;
                Drarorix.SystemNucleus.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Ensures promptCollection exists and holds at least confirmationCount entries, filling
        /// any new entries with "True" so every new prompt starts enabled. It must run after
        /// confirmationCount is set, because with a count of 0 the loops add nothing.
        /// </summary>
        private void LoadPromptCollection()
        {
            try
            {
                this.promptCollection = Drarorix.SystemNucleus.Properties.Settings.Default.prompts;

                if (this.promptCollection == null)
                {

                    this.promptCollection = new System.Collections.Specialized.StringCollection();
                    for (int index = 0; index < this.confirmationCount; index++)
                    {
                        this.promptCollection.Add(true.ToString());
                    }
                }
                else if(this.promptCollection.Count < this.confirmationCount)
                {
                    // The loop starts at Count - 1, so padding a list of 20 entries adds six
                    // "True" entries, giving 26.
                    for (int index = this.promptCollection.Count - 1; index < this.confirmationCount; index++)
                    {
                        this.promptCollection.Add(true.ToString());
                    }
                }
            }
            catch (Exception exc)
            {
                UnhandledErrorHandler(exc, this);
            }
        }

        /// <summary>
        /// Persists the open document panels, the confirmation flags, the main and global layout
        /// strings, which side panels are open, and the window size, then saves the settings store.
        /// Every document in dockPanel1 must be a SystemNucleusViewBase, or the cast inside the
        /// loop throws.
        /// </summary>
        public void SaveSettings()
        {
            string setString = "";
            if (this.promptCollection == null)
            {
                this.LoadPromptCollection();
            }

            SystemNucleusViewBase panel;
            foreach (IDockContent content in this.dockPanel1.Documents)
            {
                panel = (SystemNucleusViewBase)content;
                // Records each document's view type in dock order. For example, three panels give
                // "0,3,5," and the trailing comma is trimmed after the loop.
                setString += string.Format("{0},", (int)panel.ViewType);
                this.SaveConfirmationSettings(panel.ViewType);

                // _activePanel keeps its previous value when no document is active, and that value
                // is then written to globalSet and selectedTab.
                if (this.dockPanel1.ActiveDocument == panel)
                {
                    this._activePanel = (int)panel.ViewType;
                }
                // A panel saves its own settings only when it reports unsaved changes.
                if (panel.UnsavedChanges)
                {
                    panel.SaveSettings();
                }
            }
            Drarorix.SystemNucleus.Properties.Settings.Default.docPanels = setString.Trim(new char[] { ',' });
            // The enum fields are written as Int16 numbers, matching the short.Parse calls in
            // LoadSettings. The fifth field is the culture.
            Drarorix.SystemNucleus.Properties.Settings.Default.mainSet = string.Format("{0},{1},{2},{3},{4}", new object[] { Convert.ToInt16(this._rightClick), Convert.ToInt16(this._logWriteAction), Convert.ToInt16(this._writeActionEntryTypes), this._initialView, this.cultureInfoValue });
            Drarorix.SystemNucleus.Properties.Settings.Default.globalSet = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4}", new object[] { this.dockPanel1.DockLeftPortion, this.dockPanel1.DockRightPortion, this.dockPanel1.DockBottomPortion, this.dockPanel1.DockTopPortion, this._activePanel });
            Drarorix.SystemNucleus.Properties.Settings.Default.selectedTab = this._activePanel;
            
            
            // A panel that has been closed and disposed counts as not shown, so it will not be
            // reopened as shown.
            if (this.columnPanel != null && !this.columnPanel.IsDisposed)
            {
                Drarorix.SystemNucleus.Properties.Settings.Default.showColSelect = true;
            }
            else
            {
                Drarorix.SystemNucleus.Properties.Settings.Default.showColSelect = false;
            }
            
            
            if (this.detailPanel != null && !this.detailPanel.IsDisposed)
            {
                Drarorix.SystemNucleus.Properties.Settings.Default.showDetails = true;
            }
            else
            {
                Drarorix.SystemNucleus.Properties.Settings.Default.showDetails = false;
            }

            // Skipping a minimized or empty size keeps the last normal window size for the next
            // start.
            if (this.Size != new Size(0, 0) && this.WindowState != FormWindowState.Minimized)
            {
                Drarorix.SystemNucleus.Properties.Settings.Default.winSize = this.Size;
            }
            // Nothing changed above reaches disk until this call.
            Drarorix.SystemNucleus.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Reloads and pads the prompt list, then pushes the stored flags into every open panel,
        /// once for each DataCategory value.
        /// </summary>
        public void UpdateAllConfirmationSettings()
        {
            this.LoadPromptCollection();
            foreach (DataCategory category in (DataCategory[])Enum.GetValues(typeof(DataCategory)))
            {
                this.LoadConfirmationSettings(category);
            }
        }

        /// <summary>
        /// Copies one panel's confirmation flags into its fixed slots: 0 to 4 for services, 5 to 7
        /// for startup, 8 to 13 for drivers, 14 to 16 for installed programs, 17 for processes, 18
        /// for the log, 19 to 23 for components, and 24 for events. Security, task and user panels
        /// have no slots. A closed or disposed panel leaves its slots unchanged. The slot layout
        /// must stay identical to the one in LoadConfirmationSettings.
        /// </summary>
        public void SaveConfirmationSettings(DataCategory panelType)
        {
            try
            {
                if (this.promptCollection == null)
                {
                    this.LoadPromptCollection();
                }
                switch (panelType)
                {
                    case DataCategory.Service:
                        if (this.servicePanel != null && !this.servicePanel.IsDisposed)
                        {
                            this.promptCollection[0] = this.servicePanel.ConfirmStop.ToString();
                            this.promptCollection[1] = this.servicePanel.ConfirmStart.ToString();
                            this.promptCollection[2] = this.servicePanel.ConfirmRestart.ToString();
                            this.promptCollection[3] = this.servicePanel.ConfirmPause.ToString();
                            this.promptCollection[4] = this.servicePanel.ConfirmMissing.ToString();
                        }
                        break;
                    case DataCategory.Startup:
                        if (this.startupPanel != null && !this.startupPanel.IsDisposed)
                        {
                            this.promptCollection[5] = this.startupPanel.ConfirmDisable.ToString();
                            this.promptCollection[6] = this.startupPanel.ConfirmDelete.ToString();
                            this.promptCollection[7] = this.startupPanel.ConfirmEnable.ToString();
                        }
                        break;
                    case DataCategory.Driver:
                        if (this.driverPanel != null && !this.driverPanel.IsDisposed)
                        {
                            this.promptCollection[8] = this.driverPanel.ConfirmStop.ToString();
                            this.promptCollection[9] = this.driverPanel.ConfirmStart.ToString();
                            this.promptCollection[10] = this.driverPanel.ConfirmDisable.ToString();
                            this.promptCollection[11] = this.driverPanel.ConfirmEnable.ToString();
                            this.promptCollection[12] = this.driverPanel.ConfirmMissing.ToString();
                            this.promptCollection[13] = this.driverPanel.ConfirmRestart.ToString();
                        }
                        break;

                    case DataCategory.Installed:
                        if (this.installPanel != null && !this.installPanel.IsDisposed)
                        {
                            this.promptCollection[14] = this.installPanel.ConfirmModify.ToString();
                            this.promptCollection[15] = this.installPanel.ConfirmUninstall.ToString();
                            this.promptCollection[16] = this.installPanel.ConfirmDelete.ToString();
                        }
                        break;
                    case DataCategory.Process:
                        if (this.processPanel != null && !this.processPanel.IsDisposed)
                        {
                            this.promptCollection[17] = this.processPanel.ConfirmStop.ToString();
                        }
                        break;
                    case DataCategory.Log:
                        if (this.logPanel != null && !this.logPanel.IsDisposed)
                        {
                            this.promptCollection[18] = this.logPanel.ConfirmClear.ToString();
                        }
                        break;
                    case DataCategory.Component:
                        if (this.comPanel != null && !this.comPanel.IsDisposed)
                        {
                            this.promptCollection[19] = this.comPanel.ConfirmStop.ToString();
                            this.promptCollection[20] = this.comPanel.ConfirmStart.ToString();
                            this.promptCollection[21] = this.comPanel.ConfirmRestart.ToString();
                            this.promptCollection[22] = this.comPanel.ConfirmDelete.ToString();
                            this.promptCollection[23] = this.comPanel.ConfirmIdentityChange.ToString();
                        }
                        break;
                    case DataCategory.Event:
                        if (this.eventPanel != null && !this.eventPanel.IsDisposed)
                        {
                            this.promptCollection[24] = this.eventPanel.ConfirmClear.ToString();
                        }
                        break;
                    case DataCategory.Security:
                        break;
                    case DataCategory.Task:
                        break;
                    case DataCategory.User:
                        break;
                }
                // This updates only the in-memory settings. SaveSettings writes them to disk.
                Drarorix.SystemNucleus.Properties.Settings.Default.prompts = this.promptCollection;
                // Refreshes the options panel so it shows the flags just stored, unless a culture
                // change is in progress.
                this.UpdatePreferencesPanel();
            }
            catch (Exception exc)
            {
                this.UnhandledErrorHandler(exc, this);
            }
        }

        /// <summary>
        /// Mirrors SaveConfirmationSettings, reading the same slots into the panel. bool.Parse
        /// accepts only "True" or "False", in any letter case. Any other text throws, the flags
        /// after it in that category are left unchanged, and the error goes to
        /// UnhandledErrorHandler.
        /// </summary>
        public void LoadConfirmationSettings(DataCategory panelType)
        {
            try
            {
                if (this.promptCollection == null)
                {
                    this.LoadPromptCollection();
                }
                switch (panelType)
                {
                    case DataCategory.Service:
                        if (this.servicePanel != null && !this.servicePanel.IsDisposed)
                        {
                            this.servicePanel.ConfirmStop = bool.Parse(this.promptCollection[0]);
                            this.servicePanel.ConfirmStart = bool.Parse(this.promptCollection[1]);
                            this.servicePanel.ConfirmRestart = bool.Parse(this.promptCollection[2]);
                            this.servicePanel.ConfirmPause = bool.Parse(this.promptCollection[3]);
                            this.servicePanel.ConfirmMissing = bool.Parse(this.promptCollection[4]);
                        }
                        break;
                    case DataCategory.Startup:
                        if (this.startupPanel != null && !this.startupPanel.IsDisposed)
                        {
                            this.startupPanel.ConfirmDisable = bool.Parse(this.promptCollection[5]);
                            this.startupPanel.ConfirmDelete = bool.Parse(this.promptCollection[6]);
                            this.startupPanel.ConfirmEnable = bool.Parse(this.promptCollection[7]);
                        }
                        break;
                    case DataCategory.Driver:
                        if (this.driverPanel != null && !this.driverPanel.IsDisposed)
                        {
                            this.driverPanel.ConfirmStop = bool.Parse(this.promptCollection[8]);
                            this.driverPanel.ConfirmStart = bool.Parse(this.promptCollection[9]);
                            this.driverPanel.ConfirmDisable = bool.Parse(this.promptCollection[10]);
                            this.driverPanel.ConfirmEnable = bool.Parse(this.promptCollection[11]);
                            this.driverPanel.ConfirmMissing = bool.Parse(this.promptCollection[12]);
                            this.driverPanel.ConfirmRestart = bool.Parse(this.promptCollection[13]);
                        }
                        break;

                    case DataCategory.Installed:
                        if (this.installPanel != null && !this.installPanel.IsDisposed)
                        {
                            this.installPanel.ConfirmModify = bool.Parse(this.promptCollection[14]);
                            this.installPanel.ConfirmUninstall = bool.Parse(this.promptCollection[15]);
                            this.installPanel.ConfirmDelete = bool.Parse(this.promptCollection[16]);
                        }
                        break;
                    case DataCategory.Process:
                        if (this.processPanel != null && !this.processPanel.IsDisposed)
                        {
                            this.processPanel.ConfirmStop = bool.Parse(this.promptCollection[17]);
                        }
                        break;
                    case DataCategory.Log:
                        if (this.logPanel != null && !this.logPanel.IsDisposed)
                        {
                            this.logPanel.ConfirmClear = bool.Parse(this.promptCollection[18]);
                        }
                        break;
                    case DataCategory.Component:
                        if (this.comPanel != null && !this.comPanel.IsDisposed)
                        {
                            this.comPanel.ConfirmStop = bool.Parse(this.promptCollection[19]);
                            this.comPanel.ConfirmStart = bool.Parse(this.promptCollection[20]);
                            this.comPanel.ConfirmRestart = bool.Parse(this.promptCollection[21]);
                            this.comPanel.ConfirmDelete = bool.Parse(this.promptCollection[22]);
                            this.comPanel.ConfirmIdentityChange = bool.Parse(this.promptCollection[23]);
                        }
                        break;
                    case DataCategory.Event:
                        if (this.eventPanel != null && !this.eventPanel.IsDisposed)
                        {
                            this.eventPanel.ConfirmClear = bool.Parse(this.promptCollection[24]);
                        }
                        break;
                    case DataCategory.Security:
                        break;
                    case DataCategory.Task:
                        break;
                    case DataCategory.User:
                        break;
                }
            }
            catch (Exception exc)
            {
                this.UnhandledErrorHandler(exc, this);
            }
        }

        public void UpdatePreferencesPanel()
        {
            try
            {
                // The options panel is reloaded only when it is open and no culture rebuild is
                // running.
                if (!_isClosing && this.optionPanel != null && !this.optionPanel.IsDisposed)
                {
                    this.optionPanel.LoadSettings();
                }
            }
            catch (Exception exc)
            {
                this.UnhandledErrorHandler(exc, this);
            }
        }

        /// <summary>
        /// Handles a refresh interval menu item. The interval comes from the item's Tag; a Tag of
        /// "5000", for example, gives 5000 ms.
        /// </summary>
        private void refreshMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.IsRefreshIntervalUpdate)
            {
                // The type check is exact, so only a plain ToolStripMenuItem is accepted.
                if (sender.GetType() == typeof(ToolStripMenuItem)) 
                {
                    this.IsRefreshIntervalUpdate = true;
                    int refreshValue = Convert.ToInt32(((ToolStripItem)sender).Tag);
                    // The stored setting always changes, but only the active document gets the new
                    // interval, and only if it is the process or service panel.
                    Drarorix.SystemNucleus.Properties.Settings.Default.refreshInterval = refreshValue;
                    if (this.processPanel != null && this.dockPanel1.ActiveDocument == this.processPanel)
                    {
                        this.processPanel.RefreshInterval = refreshValue;
                    }
                    else if (this.servicePanel != null && this.dockPanel1.ActiveDocument == this.servicePanel)
                    {
                        this.servicePanel.RefreshInterval = refreshValue;
                    }
                    // Checks only the clicked item, so the intervals behave like radio buttons.
                    // The guard flag stays set until this loop finishes.
                    foreach (ToolStripMenuItem menuItem in this.refreshIntervalToolStripMenuItem.DropDownItems)
                    {
                        if (menuItem == sender)
                        {
                            menuItem.Checked = true;
                        }
                        else
                        {
                            menuItem.Checked = false;
                        }
                    }
                    this.IsRefreshIntervalUpdate = false;
                }
            }          
         }

        /// <summary>
        /// Reads runSet as "saveCommands,displayMax". For example, "True,10" keeps history and
        /// shows 10 entries. An empty setting keeps the defaults of true and 16.
        /// </summary>
        public void LoadRunSettings()
        {
            this._saveRunCommands = true;
            this._runCommandDisplayMax = 16;
            string runSettings = Drarorix.SystemNucleus.Properties.Settings.Default.runSet;
            if (!string.IsNullOrEmpty(runSettings))
            {
                try
                {
                    string[] settings = runSettings.Split(new char[] { ',' });
                    this._saveRunCommands = bool.Parse(settings[0]);
                    this._runCommandDisplayMax = int.Parse(settings[1]);
                }
                catch (NullReferenceException) { }
            }
            // The history and user list load after the two values above, because LoadRunCommands
            // uses both of them.
            this.LoadRunCommands();
            this.LoadRunAsUserList();
        }

        /// <summary>
        /// Rebuilds the run-as user list from the stored users, then makes sure the current user is
        /// in it.
        /// </summary>
        public void LoadRunAsUserList()
        {
            if(this.runasUserComboBox.Items != null && this.runasUserComboBox.Items.Count > 0)
            {
                this.runasUserComboBox.Items.Clear();
            }
            System.Collections.Specialized.StringCollection runAsUsers = this._dataStore.GetRunAsUsers();
            if (runAsUsers != null)
            {
                foreach (string user in runAsUsers)
                {
                    this.runasUserComboBox.Items.Add(user);
                }
            }
            string currentUser = Environment.UserName;
            if (Environment.UserDomainName != Environment.MachineName)
            {
                currentUser = Environment.UserDomainName + @"\" + currentUser;
            }

            // The Contains check keeps the current user from being listed twice when that user is
            // already stored.
            if (!this.runasUserComboBox.Items.Contains(currentUser))
            {
                this.runasUserComboBox.Items.Add(currentUser);
            }
        }

        /// <summary>
        /// Fills both run boxes with the most recent stored commands and rebuilds the shortcut
        /// table from those same commands.
        /// </summary>
        public void LoadRunCommands()
        {
            this.runComboBox.Items.Clear();
            this.notifyRunCmdBox.Items.Clear();
            this.runComboBox.MaxDropDownItems = this._runCommandDisplayMax;
            this.notifyRunCmdBox.MaxDropDownItems = this._runCommandDisplayMax;
            
            // The alias table is rebuilt from scratch each time, so removed shortcuts do not
            // linger.
            if (this._runAliases == null)
            {
                this._runAliases = new Dictionary<string, RunCommand>();
            }
            else
            {
                this._runAliases.Clear();
            }

            // When history is off, both boxes stay empty and no aliases exist.
            if (this._saveRunCommands)
            {
                Collection<RunCommand> runMRU = this._dataStore.GetRunCommands();
                RunCommand[] runMRUArray = new RunCommand[runMRU.Count];
                // Only the newest entries are kept, taken from the end of the stored list. For
                // example, 20 stored commands with a maximum of 16 give an offset of 4, which
                // copies entries 4 to 19.
                if (runMRU.Count > this._runCommandDisplayMax)
                {
                    runMRUArray = new RunCommand[_runCommandDisplayMax];
                    int offset = runMRU.Count - this._runCommandDisplayMax;
                    for (int index = 0; index < this._runCommandDisplayMax; index++)
                    {
                        runMRUArray[index] = runMRU[offset + index];
                    }
                }
                else
                {
                    runMRU.CopyTo(runMRUArray, 0); 
                }
                foreach (RunCommand runCmd in runMRUArray)
                {
                    // Each entry is shown as file name, a space, and arguments.
                    string cmd = string.Format("{0} {1}", runCmd.FileName, runCmd.Arguments);
                    this.runComboBox.Items.Add(cmd);
                    this.notifyRunCmdBox.Items.Add(cmd);
                    // Shortcuts must be unique among the loaded commands, because Dictionary.Add
                    // throws on a repeated key.
                    if (!string.IsNullOrEmpty(runCmd.Shortcut))
                    {
                        this._runAliases.Add(runCmd.Shortcut, runCmd); 
                    }
                }
            }
        }

        /// <summary>
        /// Starts a typed command. RunProcess reports every failure in a message box and does not
        /// throw. An empty or unparsable command leaves FileName empty, so nothing starts.
        /// </summary>
        private void RunProcess(string processName, bool runAs)
        {
            try
            {
                Process process = new Process();
                bool isAlias = false;
                RunCommand runCmd;
                // An alias matches only the whole typed text exactly, with case-sensitive keys.
                // For example, a stored shortcut "np" runs its saved file and arguments.
                if (this._runAliases != null && this._runAliases.ContainsKey(processName) && this._runAliases.TryGetValue(processName, out runCmd))
                {
                        process.StartInfo.FileName = runCmd.FileName;
                        process.StartInfo.Arguments = runCmd.Arguments;
                        isAlias = true;
                }
                if (!isAlias)
                {
                    // Text that is not an alias is split by ParseCommandLine. A command without a
                    // "filename" entry leaves StartInfo untouched.
                    Dictionary<string, string> cmdLine = ParseCommandLine(processName);
                    string fileName;
                    string arguments;

                    if (cmdLine.TryGetValue("filename", out fileName))
                    {
                        process.StartInfo.FileName = fileName;
                        if (cmdLine.TryGetValue("arguments", out arguments))
                        {
                            process.StartInfo.Arguments = arguments;
                        }
                    }

                }
                if (!string.IsNullOrEmpty(process.StartInfo.FileName))
                {
                    // The run-as branch is also used for aliases, with the user name taken from
                    // the run-as box.
                    if (runAs)
                    {
                        SecureString password;
                        string userName = this.runasUserComboBox.Text;
                        if (userName.Contains(@"\"))
                        {
                            process.StartInfo.UserName = userName.Substring(userName.IndexOf(@"\") + 1);
                            process.StartInfo.Domain = userName.Substring(0, userName.IndexOf(@"\"));
                        }
                        else if (userName.Contains("@"))
                        {
                            process.StartInfo.UserName = userName.Substring(0, userName.IndexOf("@"));
                            process.StartInfo.Domain = userName.Substring(userName.IndexOf("@") + 1);
                        }
                        else
                        {
                            process.StartInfo.UserName = this.runasUserComboBox.Text;
                        }

                        unsafe
                        {
                            // The password's characters are pinned so the SecureString constructor
                            // can copy them from a fixed address.
                            fixed (char* passwordPtr = this.runasPasswordBox.Text.ToCharArray())
                            {
                                password = new SecureString(passwordPtr, this.runasPasswordBox.Text.Length);
                            }
                        }
                        process.StartInfo.Password = password;
                        // ProcessStartInfo credentials work only with UseShellExecute off. The
                        // branch without run-as credentials keeps the shell execute default.
                        process.StartInfo.UseShellExecute = false;
                        process.Start();
                        // A successful run under a new name adds that name to the list only when
                        // auto-save is on. The list is not persisted here.
                        if (Drarorix.SystemNucleus.Properties.Settings.Default.runasUserAutoSave && !this.runasUserComboBox.Items.Contains(userName))
                        {
                            this.runasUserComboBox.Items.Add(userName);
                        }
                    }
                    else
                    {
                        process.Start();
                    }
                    // Only commands typed as text are saved, with no shortcut. Running an alias
                    // never stores it again.
                    if (this._saveRunCommands && !isAlias)
                    {
                        this._dataStore.SaveRunCommand(new RunCommand(process.StartInfo.FileName, process.StartInfo.Arguments, null));
                        // The raw typed text is what appears in both boxes, not the parsed file
                        // name and arguments.
                        if (!this.runComboBox.Items.Contains(processName))
                        {
                            this.runComboBox.Items.Add(processName);
                            this.notifyRunCmdBox.Items.Add(processName);
                        }
                    }
                    // Close releases this Process component's resources. The started program keeps
                    // running.
                    process.Close();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(string.Format(SystemNucleusResource.RunProcessErrMsg, Environment.NewLine, exc.Message), SystemNucleusResource.RunProcessErrTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Lets the user pick a file starting in Program Files. On OK the path goes into the run
        /// box, which still has to be run with the Run button.
        /// </summary>
        private void btnRunBrowse_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog fileBrowser = new OpenFileDialog();
            fileBrowser.CheckFileExists = true;
            fileBrowser.CheckPathExists = true;
            fileBrowser.DefaultExt = "exe";
            fileBrowser.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            fileBrowser.Multiselect = false;
            fileBrowser.Title = Resource.SystemNucleusResource.RunFileSelect;
            DialogResult result = fileBrowser.ShowDialog();
            if (result == DialogResult.OK)
            {
                // Switching to the data colour marks the text as real input, so btnRun_Click will
                // accept it.
                runComboBox.ForeColor = _style.DataFontColor;
                runComboBox.Text = fileBrowser.FileName;
            }
        }

        /// <summary>
        /// Runs the run box text unless the box still shows its placeholder, which is recognised by
        /// the disabled fore colour. Afterwards the placeholder is restored.
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            if (runComboBox.ForeColor != this._style.DisabledItemColor)
            {
                string runCmd = runComboBox.Text;
                this.RunProcess(runCmd, this.runasMenuItem.Checked);
                runComboBox.Text = Resource.SystemNucleusResource.Run;
                runComboBox.ForeColor = this._style.DisabledItemColor;
            }
            // This is called whether or not a command ran, and it undoes the pause that
            // runasPanel_VisibleChanged may have started.
            this.ResumeMainContentActivity();
        }

        /// <summary>
        /// Shows the run-as fields only while run-as is checked.
        /// </summary>
        private void runasMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            this.runasPanel.Visible = this.runasMenuItem.Checked;
            if (!this.runasPanel.Visible)
            {
                // Hiding the panel does not raise Leave on the password box, so its focus-loss
                // handling is triggered here instead.
                IdentityFieldFocusChanged(this.runasPasswordBox, false);
            }
        }

        /// <summary>
        /// This Enter handler and the three below forward focus changes of the user and password
        /// fields to IdentityFieldFocusChanged.
        /// </summary>
        private void runasUserComboBox_Enter(object sender, EventArgs e)
        {
            IdentityFieldFocusChanged(this.runasUserComboBox, true);
        }

        private void runasUserComboBox_Leave(object sender, EventArgs e)
        {
            IdentityFieldFocusChanged(this.runasUserComboBox, false);
        }

        private void runasPasswordBox_Leave(object sender, EventArgs e)
        {
            IdentityFieldFocusChanged(this.runasPasswordBox, false);
        }

        private void runasPasswordBox_Enter(object sender, EventArgs e)
        {
            IdentityFieldFocusChanged(this.runasPasswordBox, true);
        }

        /// <summary>
        /// The tray run box uses the word "Run" in gray as its placeholder. Clicking clears it and
        /// switches to black text.
        /// </summary>
        private void notifyRunCmdBox_Click(object sender, EventArgs e)
        {
            if (this.notifyRunCmdBox.Text == Resource.SystemNucleusResource.Run)
            {
                this.notifyRunCmdBox.ForeColor = Color.Black;
                this.notifyRunCmdBox.Text = "";
            }
        }

        /// <summary>
        /// Leaving the box discards whatever was typed and restores the gray placeholder.
        /// </summary>
        private void notifyRunCmdBox_Leave(object sender, EventArgs e)
        {
            this.notifyRunCmdBox.Text = Resource.SystemNucleusResource.Run;
            this.notifyRunCmdBox.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Enter runs the text without run-as, resets the placeholder and closes the tray menu.
        /// </summary>
        private void notifyRunCmdBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                try
                {
                    // RunProcess shows its own error messages, so the catch below handles failures
                    // from the rest of this block.
                    this.RunProcess(this.notifyRunCmdBox.Text, false);
                    this.notifyRunCmdBox.Text = Resource.SystemNucleusResource.Run;
                    this.notifyRunCmdBox.ForeColor = Color.Gray;
                    this.notifyContextMenu.Hide();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(String.Format("{0}: {1}", Resource.SystemNucleusResource.InvalidCommand, ex.Message), Resource.SystemNucleusResource.RunProcessErrTitle, MessageBoxButtons.OK);
                }
            }
        }

        private void notifyRunCmdBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The colour check keeps a word "Run" that the user has typed in black from being
            // cleared again.
            if (this.notifyRunCmdBox.Text == Resource.SystemNucleusResource.Run && this.notifyRunCmdBox.ForeColor != Color.Black)
            {
                this.notifyRunCmdBox.ForeColor = Color.Black;
                this.notifyRunCmdBox.Text = "";
            }
        }

        /// <summary>
        /// Showing the run-as panel while the process panel is active pauses that panel's activity.
        /// btnRun_Click resumes it.
        /// </summary>
        private void runasPanel_VisibleChanged(object sender, EventArgs e)
        {
            if (this.runasPanel.Visible && (this.dockPanel1.ActiveDocument == this.processPanel))
            {
                this.PauseMainContentActivity();
            }
        }

        /// <summary>
        /// Splits a command into "filename" and an optional "arguments" entry, without the blanks
        /// between them. For example, "cmd /c dir" gives filename "cmd" and arguments "/c dir". A
        /// quoted path such as "\"C:\\a b\\x.exe\" -v" keeps its quotes in filename, with arguments
        /// "-v".
        /// </summary>
        internal static Dictionary<string, string> ParseCommandLine(string command)
        {
            Dictionary<string, string> commandParts = new Dictionary<string, string>();
            string fileName = "";
            string arguments = "";
            // Alternatives are tried in order: an unquoted text up to its first dot and the rest of
            // that word, a quoted string, and otherwise the first run of non-space characters.
            Regex matchExpr = new Regex(@"(^[^\""].*?\.[^\s]*)|(^\""[^\""]*\"")|([^\s]*)");
            // Trimming first means the match starts at the first non-blank character and the
            // blanks between the parts are dropped.
            command = command.Trim();
            Match cmd = matchExpr.Match(command);
            // An empty or all-blank command matches an empty string, so "filename" is added as "".
            // RunProcess treats that as nothing to run.
            fileName = cmd.Value;
            // Because the first alternative may span spaces up to the first dot, "C:\Program
            // Files\x.exe -v" gives the file name "C:\Program Files\x.exe" and the arguments "-v".
            command = command.Substring(fileName.Length).Trim();
            if(command.Length > 0)
            {
                arguments = command;
            }
            // "filename" is always present, and "arguments" is added only when text remains after
            // the file name.
            commandParts.Add("filename", fileName);
            if (!string.IsNullOrEmpty(arguments))
            {
                commandParts.Add("arguments", arguments);
            }

            return commandParts;
        }
    }
}
