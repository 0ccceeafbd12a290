/*
 * Manages the main form's docked document views and the toolbar and menus that act on them. Menu
 * handlers and the Open methods reuse a live panel when there is one and otherwise create it
 * through an Initialize method. The Initialize methods shown here restrict the panel to the
 * document area, route its Disposed event to mainPanel_Disposed and show it in dockPanel1. When
 * the active document changes, auto-refresh is turned off for the other views, and the toolbar,
 * status text, refresh-interval menu and detail panel are rebuilt from the active view's
 * DataCategory and selection. Toolbar clicks are forwarded to the active document or its matching
 * panel field, and the flags _panelsLoaded, _isClosing and _settingsLoaded decide when these
 * updates run.
 */
namespace Drarorix.SystemNucleus
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.ServiceProcess;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using WeifenLuo.WinFormsUI.Docking;
    using ComponentFactory.Krypton.Toolkit;
    using Microsoft.Win32;
    using Drarorix;
    using Drarorix.Configuration;
    using Drarorix.Configuration.Software;
    using Drarorix.Configuration.Machine;
    using Drarorix.SystemNucleus.Properties;
    using Drarorix.SystemNucleus.Controls;
    using Drarorix.SystemNucleus.Resource;
    using System.Security.Principal;


	public partial class taskManMain : Form
	{
		/// <summary>
		/// Builds a new web info document for an installed application and overwrites webInfoPanel
		/// with it. The callers below only reach this when the field is null or disposed, so a live
		/// panel is never replaced through them.
		/// </summary>
		public void InitializeWebInfoPanel(InstallInfo app)
		{
			webInfoPanel = new WebInfoView(this, app);
			webInfoPanel.DockAreas = DockAreas.Document;
            // Routing disposal to the shared mainPanel_Disposed handler is what lets later calls
            // see IsDisposed and rebuild the panel on demand.
            webInfoPanel.Disposed += new EventHandler(this.mainPanel_Disposed);
			webInfoPanel.Show(dockPanel1, DockState.Document);
		}

        /// <summary>
        /// Same as the InstallInfo overload, except the new view starts from a link and the
        /// collection it belongs to.
        /// </summary>
        public void InitializeWebInfoPanel(WebInfoLink infoLink, WebInfoLinkCollection infoLinkCollection)
        {
            webInfoPanel = new WebInfoView(this, infoLinkCollection, infoLink);
            webInfoPanel.DockAreas = DockAreas.Document;
            webInfoPanel.Disposed += new EventHandler(this.mainPanel_Disposed);
            webInfoPanel.Show(dockPanel1, DockState.Document);
        }

        /// <summary>
        /// Creates the online tool document. OpenUrlInOnlineToolView calls this only when
        /// onlineToolPanel is null or disposed, then sets the URL and activates it.
        /// </summary>
        public void InitializeOnlineToolPanel()
		{
			onlineToolPanel = new OnlineToolView(this);
			onlineToolPanel.DockAreas = DockAreas.Document;
            onlineToolPanel.Disposed += new EventHandler(this.mainPanel_Disposed);
			onlineToolPanel.Show(dockPanel1, DockState.Document);
		}

		/// <summary>
		/// Creates the installed-software document. Confirmation settings for the Software category
		/// are loaded and the style is applied before Show, so the view is displayed already
		/// configured.
		/// </summary>
		public void InitializeInstallPanel()
		{
			installPanel = new InstallView(this);
			installPanel.DockAreas = DockAreas.Document;
            installPanel.Disposed += new EventHandler(this.mainPanel_Disposed);
			LoadConfirmationSettings(DataCategory.Software);
            SetStyle(installPanel);
			installPanel.Show(dockPanel1, DockState.Document);
            // If the column chooser is open, it is switched to the Software columns so that it
            // matches the document just opened.
            if (columnPanel != null && !columnPanel.IsDisposed)
            {
                columnPanel.LoadColumns(DataCategory.Software);
            }
		}
        /// <summary>
        /// Writes the column panel's new dock position to settings, but only after
        /// columnPanelLoaded is set and only for states listed in ValidSidePanelDockStates. Changes
        /// raised during setup, or to any other dock state, are not persisted.
        /// </summary>
        private void columnPanel_DockStateChanged(object sender, EventArgs e)
        {
            if (columnPanelLoaded && columnPanel != null && !columnPanel.IsDisposed && ValidSidePanelDockStates.Contains((int)columnPanel.DockState))
            {
                _columnsDockState = columnPanel.DockState;
                // The state is saved as its integer value because ValidSidePanelDockStates is
                // compared against (int)DockState and the setting holds an int.
                Settings.Default.dockColSelect = (int) _columnsDockState;
                _saveProperties();
            }
        }

        /// <summary>
        /// Does nothing until _panelsLoaded is set, so the document activations that happen while
        /// panels are first created do not trigger refreshes or toolbar rebuilds.
        /// </summary>
        private void dockPanel1_ActiveDocumentChanged(object sender, EventArgs e)
        {
            if (_panelsLoaded)
            {
                if (dockPanel1.ActiveDocument != null)
                {
                    // Records the document that was active before this change, as reported by the
                    // dock handler of the newly active document. With no active document there is
                    // no previous one to record.
                    lastActiveDocument = dockPanel1.ActiveDocument.DockHandler.PreviousActive;
                }
                else
                {
                    lastActiveDocument = null;
                }
                // The order matters. Refresh is moved to the new active view first, then the
                // toolbar and status are rebuilt, and only then is the detail panel pointed at the
                // new selection.
                DisableAutoRefreshForInactive(true);
                UpdateDetailsControls();
                UpdateDetailObject(ActiveMainView);
            }
        }

        /// <summary>
        /// Opens the column chooser, creating it if needed, and leaves only the given category's
        /// node expanded. For example, SelectColumns(DataCategory.Services) collapses every node
        /// and then expands Services.
        /// </summary>
        public void SelectColumns(DataCategory category)
		{
            if (columnPanel == null || columnPanel.IsDisposed)
            {
                InitializeColumnPanel();
            }
            columnPanel.Activate();
            // An auto-hidden panel stays collapsed at the edge even when activated. Setting
            // ActiveAutoHideContent slides it out so it can be seen.
            if (DockHelper.IsDockStateAutoHide(columnPanel.DockState)) { dockPanel1.ActiveAutoHideContent = columnPanel; }
            columnPanel.CollapseAllNodes();
            columnPanel.ExpandNode(category);
		}

        /// <summary>
        /// Brings the detail panel forward. A new panel is left to InitializeDetailPanel; an
        /// existing one is activated and slid out if it is auto-hidden.
        /// </summary>
        public void ShowDetails()
		{
            if (detailPanel == null || detailPanel.IsDisposed)
			{
				InitializeDetailPanel();
			}
			else
			{
				detailPanel.Activate();
				if (DockHelper.IsDockStateAutoHide(detailPanel.DockState)) { dockPanel1.ActiveAutoHideContent = detailPanel; }
			}
		}

        /// <summary>
        /// Updates the detail panel only when the given view is the active document and the detail
        /// panel is alive, so calls for background views are ignored. The null branch is reached
        /// only when view is null and there is no active document, and it clears both the object
        /// and the title.
        /// </summary>
        public void UpdateDetailObject(SystemNucleusViewBase view)
        {
            if (MainDockPanel.ActiveDocument == view && detailPanel != null && !detailPanel.IsDisposed)
            {
                if(view != null)
                {
                    detailPanel.SelectedObject = view.SelectedItem;
                    detailPanel.Title = view.DetailTitle;
                }
                else 
                {
                    detailPanel.SelectedObject = null;
                    detailPanel.Title = null;
                }
            }
        }

        /// <summary>
        /// Opens Windows Explorer with the path as its command-line argument. Close releases this
        /// Process object's resources after the start and does not end the Explorer window.
        /// </summary>
        public void BrowseDirectory(string directoryPath)
        {
            Process windowsExplorer = new Process();
            windowsExplorer.StartInfo.FileName = "explorer.exe";
            windowsExplorer.StartInfo.Arguments = directoryPath;
            windowsExplorer.Start();
            windowsExplorer.Close();
        }

        /// <summary>
        /// Creates the online tool document if needed, then points it at webLink and brings it
        /// forward.
        /// </summary>
        public void OpenUrlInOnlineToolView(Uri webLink)
        {
            if (this.onlineToolPanel == null || this.onlineToolPanel.IsDisposed)
            {
                this.InitializeOnlineToolPanel();
            }
            this.onlineToolPanel.CurrentUrl = webLink;
            onlineToolPanel.Activate();
        }

        /// <summary>
        /// infoLink must not be null, because its LinkUri and FullName are read on both paths.
        /// </summary>
        public void OpenLinkInWebInfoView(WebInfoLink infoLink, WebInfoLinkCollection linkCollection)
        {
            if (webInfoPanel == null || webInfoPanel.IsDisposed)
            {
                // A new panel receives the link and collection through its constructor, while an
                // existing panel receives them through properties. In both cases the URL and site
                // name are then set the same way.
                InitializeWebInfoPanel(infoLink, linkCollection);
            }
            else
            {
                webInfoPanel.LinkCollection = linkCollection;
                webInfoPanel.ActiveLink = infoLink;
            }
            webInfoPanel.WebUrl = infoLink.LinkUri;
            webInfoPanel.SiteName = infoLink.FullName;
            webInfoPanel.Activate();
        }

        /// <summary>
        /// Shows selectedUrl in the web info document for installInfo. The panel is created with
        /// the application or, if it is already alive, its Application property is replaced, and
        /// then the URL and site name are set and the panel activated.
        /// </summary>
        public void OpenUrlInWebInfoView(InstallInfo installInfo, Uri selectedUrl, string siteName)
        {
            if (this.webInfoPanel == null || this.webInfoPanel.IsDisposed)
            {
                this.InitializeWebInfoPanel(installInfo);
            }
            else
            {
                this.webInfoPanel.Application = installInfo;
            }
            this.webInfoPanel.WebUrl = selectedUrl;
            this.webInfoPanel.SiteName = siteName;
            webInfoPanel.Activate();
        }

        /// <summary>
        /// Skipped entirely while _isClosing is set. Every document in dockPanel1 must derive from
        /// SystemNucleusViewBase, or the cast throws InvalidCastException. With enableActive true,
        /// only the active view keeps RefreshEnabled; with false, every view is disabled.
        /// </summary>
        private void DisableAutoRefreshForInactive(bool enableActive)
        {
            SystemNucleusViewBase sysNuView;
            if (_isClosing == false)
            {
                foreach (IDockContent mainView in this.dockPanel1.Documents)
                {
                    sysNuView = (SystemNucleusViewBase)mainView;
                    if (enableActive == true && sysNuView == dockPanel1.ActiveDocument)
                    {
                        sysNuView.RefreshEnabled = true;
                        // An immediate reload happens only for views that refresh on a timer
                        // (RefreshInterval above zero), so switching back to such a view shows
                        // current data right away instead of waiting for the next tick.
                        if (sysNuView.RefreshInterval > 0)
                        {
                            ((SystemNucleusViewBase)this.dockPanel1.ActiveDocument).LoadData(false);
                        }
                    }
                    else
                    {
                        sysNuView.RefreshEnabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Sets RefreshEnabled to enable on every document, or on every document except the active
        /// one when includeActive is false. Unlike DisableAutoRefreshForInactive, this does not
        /// check _isClosing and does not load data.
        /// </summary>
        private void EnableAutoRefresh(bool enable, bool includeActive)
        {
            SystemNucleusViewBase sysNuView;
            foreach (IDockContent mainView in this.dockPanel1.Documents)
            {
                sysNuView = (SystemNucleusViewBase)mainView;
                if (includeActive == true || sysNuView != dockPanel1.ActiveDocument)
                {
                    sysNuView.RefreshEnabled = enable;
                }
            }
        }

        /// <summary>
        /// Applies one display style to the first six toolbar buttons and the browse button.
        /// mainToolstripViewProcessBtn is not changed here.
        /// </summary>
        private void ToolbarDisplayStyle(ToolStripItemDisplayStyle displayStyle)
        {
            mainToolStripButton1.DisplayStyle = displayStyle;
            mainToolStripButton2.DisplayStyle = displayStyle;
            mainToolStripButton3.DisplayStyle = displayStyle;
            mainToolStripButton4.DisplayStyle = displayStyle;
            mainToolStripButton5.DisplayStyle = displayStyle;
            mainToolStripButton6.DisplayStyle = displayStyle;
            maintoolStripBrowseBtn.DisplayStyle = displayStyle;
        }

        /// <summary>
        /// Rebuilds the toolbar, status bar, refresh-interval menu and detail selection from the
        /// active document. Nothing happens while _isClosing is set.
        /// </summary>
        public void UpdateDetailsControls()
        {
            object selectedItem = null;
            if (_isClosing == false)
            {
                if (this.dockPanel1.ActiveDocument != null)
                {
                    // The menu is disabled first and UpdateRefreshIntervalMenu re-enables it only
                    // for categories that support refresh intervals, so any other category leaves
                    // it disabled.
                    this.refreshIntervalToolStripMenuItem.Enabled = false;
                    this.StatusLbl1.Text = "";
                    SystemNucleusViewBase activeView = (SystemNucleusViewBase)this.dockPanel1.ActiveDocument;
                    UpdateAllMainToolStripButtons(activeView.ViewType);
                    this.StatusLbl1.Text = activeView.StatusText;
                    UpdateRefreshIntervalMenu(activeView.RefreshInterval, activeView.ViewType);
                    // Re-enables refresh on the active view, which may have been turned off while
                    // it was in the background.
                    activeView.RefreshEnabled = true;
                    selectedItem = activeView.SelectedItem;
                }
                else
                {
                    // DataCategory.None matches no case in any UpdateMainToolStrip method, so
                    // every category-specific button is hidden. The refresh-interval menu is left
                    // as it was in this branch.
                    UpdateAllMainToolStripButtons(DataCategory.None);
                    this.StatusLbl1.Text = SystemNucleusResource.StatusSelectItem;
                }
                if (detailPanel != null && !detailPanel.IsDisposed)
                {
                    // With no active document, selectedItem is still null here, so the detail
                    // panel is cleared.
                    detailPanel.SelectedObject = selectedItem;
                }
                selectedItem = null;
            }
        }

        /// <summary>
        /// Runs each category-specific button update. mainToolStripButton1, which reloads the
        /// active view, is not changed by any of them.
        /// </summary>
        private void UpdateAllMainToolStripButtons(DataCategory viewType)
        {
            this.UpdateMainToolStripButton2(viewType);
            this.UpdateMainToolStripButton3(viewType);
            this.UpdateMainToolStripButton4(viewType);
            this.UpdateMainToolStripButton5(viewType);
            this.UpdateMainToolStripButton6(viewType);
            this.UpdateMainToolStripBrowseButton(viewType);
            this.UpdateMainToolStripProcessButton(viewType);
        }

        /// <summary>
        /// Sets the label and icon of the second button for the category. Its click handler always
        /// calls StartSelectedItems on the active view, whatever the label says. For example,
        /// LogicalDrives shows Check Disk, and Software shows Modify. Any category without a case
        /// falls out of the switch and the button is hidden.
        /// </summary>
        private void UpdateMainToolStripButton2(DataCategory viewType)
        {
            switch (viewType)
            {
                case DataCategory.Software:
                    this.mainToolStripButton2.Image = Resources.application_edit;
                    mainToolStripButton2.Text = SystemNucleusResource.Modify;
                    mainToolStripButton2.ToolTipText = SystemNucleusResource.Modify;
                    mainToolStripButton2.Visible = true;
                    return;

                case DataCategory.Reports:
                    this.mainToolStripButton2.Image = Resources.report_start;
                    mainToolStripButton2.Text = SystemNucleusResource.GenerateReport;
                    mainToolStripButton2.ToolTipText = SystemNucleusResource.GenerateReport;
                    mainToolStripButton2.Visible = true;
                    return;

                case DataCategory.Storage:
                case DataCategory.LogicalDrives:
                    this.mainToolStripButton2.Image = Resources.drive_magnify;
                    mainToolStripButton2.Text = SystemNucleusResource.CheckDisk;
                    mainToolStripButton2.ToolTipText = SystemNucleusResource.CheckDisk;
                    mainToolStripButton2.Visible = true;
                    return;

                case DataCategory.Services:
                case DataCategory.Drivers:
                case DataCategory.ComApplications:
                    this.mainToolStripButton2.Image = Resources.control_play;
                    mainToolStripButton2.Text = SystemNucleusResource.Start;
                    mainToolStripButton2.ToolTipText = SystemNucleusResource.Start;
                    mainToolStripButton2.Visible = true;
                    return;
            }
            mainToolStripButton2.Visible = false;
        }

        /// <summary>
        /// The third button shows Uninstall for Software and Stop for services, processes, drivers
        /// and COM applications. Its click handler always calls StopSelectedItems on the active
        /// view. Other categories hide it.
        /// </summary>
        private void UpdateMainToolStripButton3(DataCategory viewType)
        {
            switch (viewType)
            {
                case DataCategory.Software:
                    this.mainToolStripButton3.Image = Resources.application_delete;
                    mainToolStripButton3.Text = SystemNucleusResource.Uninstall;
                    mainToolStripButton3.ToolTipText = SystemNucleusResource.Uninstall;
                    mainToolStripButton3.Visible = true;
                    return;

                case DataCategory.Services:
                case DataCategory.Processes:
                case DataCategory.Drivers:
                case DataCategory.ComApplications:
                    this.mainToolStripButton3.Image = Resources.control_stop;
                    mainToolStripButton3.Text = SystemNucleusResource.Stop;
                    mainToolStripButton3.ToolTipText = SystemNucleusResource.Stop;
                    mainToolStripButton3.Visible = true;
                    return;
            }
            mainToolStripButton3.Visible = false;
        }

        /// <summary>
        /// The fourth button shows Pause for Software and Services and Enable for Drivers and
        /// Startup. All other categories hide it.
        /// </summary>
        private void UpdateMainToolStripButton4(DataCategory viewType)
        {
            switch (viewType)
            {
                case DataCategory.Software:
                    this.mainToolStripButton4.Image = Resources.control_pause;
                    mainToolStripButton4.Text = SystemNucleusResource.Pause;
                    mainToolStripButton4.ToolTipText = SystemNucleusResource.Pause;
                    mainToolStripButton4.Visible = true;
                    return;

                case DataCategory.Services:
                    this.mainToolStripButton4.Image = Resources.control_pause;
                    mainToolStripButton4.Text = SystemNucleusResource.Pause;
                    mainToolStripButton4.ToolTipText = SystemNucleusResource.Pause;
                    mainToolStripButton4.Visible = true;
                    return;

                case DataCategory.Drivers:
                case DataCategory.Startup:
                    this.mainToolStripButton4.Image = Resources.accept;
                    mainToolStripButton4.Text = SystemNucleusResource.Enable;
                    mainToolStripButton4.ToolTipText = SystemNucleusResource.Enable;
                    mainToolStripButton4.Visible = true;
                    return;
            }
            mainToolStripButton4.Visible = false;
        }

        /// <summary>
        /// The fifth button shows Disable for Drivers and Startup and Restart for Services and
        /// ComApplications. Its click handler sends each case to the matching panel's method.
        /// </summary>
        private void UpdateMainToolStripButton5(DataCategory viewType)
        {
            switch (viewType)
            {
                case DataCategory.Drivers:
                case DataCategory.Startup:
                    this.mainToolStripButton5.Image = Resources.slash;
                    mainToolStripButton5.Text = SystemNucleusResource.Disable;
                    mainToolStripButton5.ToolTipText = SystemNucleusResource.Disable;
                    mainToolStripButton5.Visible = true;
                    return;

                case DataCategory.Services:
                case DataCategory.ComApplications:
                    this.mainToolStripButton5.Image = Resources.control_repeat;
                    mainToolStripButton5.Text = SystemNucleusResource.Restart;
                    mainToolStripButton5.ToolTipText = SystemNucleusResource.Restart;
                    mainToolStripButton5.Visible = true;
                    return;

                default:
                    mainToolStripButton5.Visible = false;
                    return;
            }
        }

        /// <summary>
        /// Only visibility changes here. The button's image and text are not set in this method,
        /// and its click handler calls DeleteSelectedItems.
        /// </summary>
        private void UpdateMainToolStripButton6(DataCategory viewType)
        {
            switch (viewType)
            {
                case DataCategory.Services:
                case DataCategory.Software:
                case DataCategory.Startup:
                    mainToolStripButton6.Visible = true;
                    return;

                default:
                    mainToolStripButton6.Visible = false;
                    return;
            }
        }

        /// <summary>
        /// The browse button is shown for the seven categories whose views the click handler below
        /// either delegates or maps to a path.
        /// </summary>
        private void UpdateMainToolStripBrowseButton(DataCategory viewType)
        {
            switch (viewType)
            {
                case DataCategory.Services:
                case DataCategory.Processes:
                case DataCategory.Drivers:
                case DataCategory.Startup:
                case DataCategory.Software:
                case DataCategory.LogicalDrives:
                case DataCategory.Storage:
                    this.maintoolStripBrowseBtn.Visible = true;
                    return;

                default:
                    this.maintoolStripBrowseBtn.Visible = false;
                    return;
            }
        }

        /// <summary>
        /// The button that jumps to the hosting process is shown only for Services, Drivers and
        /// ComApplications.
        /// </summary>
        private void UpdateMainToolStripProcessButton(DataCategory viewType)
        {
            switch (viewType)
            {
                case DataCategory.Services:
                case DataCategory.Drivers:
                case DataCategory.ComApplications:
                    this.mainToolstripViewProcessBtn.Visible = true;
                    return;
            }
            this.mainToolstripViewProcessBtn.Visible = false;
        }

        /// <summary>
        /// First marks the current interval. Each drop-down item with a Tag is checked exactly when
        /// its Tag converts to an int equal to interval, so at most the matching items are checked,
        /// and none is checked if nothing matches. Items without a Tag are skipped. Any Tag that is
        /// set must be convertible by Convert.ToInt32.
        /// </summary>
        public void UpdateRefreshIntervalMenu(int interval, DataCategory viewType)
        {
            foreach (ToolStripItem menuItem in refreshIntervalToolStripMenuItem.DropDownItems)
            {
                if (menuItem.Tag != null)
                {
                    if (Convert.ToInt32(menuItem.Tag) == interval)
                    {
                        ((ToolStripMenuItem)menuItem).Checked = true;
                    }
                    else
                    {
                        ((ToolStripMenuItem)menuItem).Checked = false;
                    }
                }
            }
            // Then picks the choices by category. Processes shows every item. Services, Drivers
            // and ComApplications hide the first two items and show the third. Software hides all
            // three. Items other than these three keep their earlier visibility in those cases.
            // Every other category disables the menu.
            switch (viewType)
            {
                case DataCategory.Processes:
                    refreshIntervalToolStripMenuItem.Enabled = true;
                    foreach (ToolStripItem menuItem in refreshIntervalToolStripMenuItem.DropDownItems)
                    {
                        menuItem.Visible = true;
                    }
                    return;

                case DataCategory.Services:
                case DataCategory.Drivers:
                case DataCategory.ComApplications:
                    refreshIntervalToolStripMenuItem.Enabled = true;
                    refreshMenuItem1.Visible = false;
                    refreshMenuItem2.Visible = false;
                    refreshMenuItem3.Visible = true;
                    return;

                case DataCategory.Software:
                    refreshIntervalToolStripMenuItem.Enabled = true;
                    refreshMenuItem1.Visible = false;
                    refreshMenuItem2.Visible = false;
                    refreshMenuItem3.Visible = false;
                    return;
            }
            refreshIntervalToolStripMenuItem.Enabled = false;
        }

        #region Button Event Handlers

        /// <summary>
        /// Reloads the active view. Like the other action buttons, it does nothing while that view
        /// reports a pending prompt.
        /// </summary>
        private void mainToolStripButton1_Click(object sender, EventArgs e)
		{
            if (this.dockPanel1.ActiveDocument != null && ((SystemNucleusViewBase)this.dockPanel1.ActiveDocument).PromptPending == false)
            {
                ((SystemNucleusViewBase)this.dockPanel1.ActiveDocument).LoadData(false);
            }
        }

        /// <summary>
        /// The active view decides what starting means for its category, which is why one handler
        /// serves the Modify, Generate Report, Check Disk and Start labels.
        /// </summary>
        private void mainToolStripButton2_Click(object sender, EventArgs e)
        {
            if (this.dockPanel1.ActiveDocument != null && ((SystemNucleusViewBase)this.dockPanel1.ActiveDocument).PromptPending == false)
            {
                ((SystemNucleusViewBase)this.dockPanel1.ActiveDocument).StartSelectedItems();
            }
        }

        private void mainToolStripButton3_Click(object sender, EventArgs e)
        {
            if (this.dockPanel1.ActiveDocument != null && ((SystemNucleusViewBase)this.dockPanel1.ActiveDocument).PromptPending == false)
            {
                ((SystemNucleusViewBase)this.dockPanel1.ActiveDocument).StopSelectedItems();
            }
        }        

        private void mainToolStripButton4_Click(object sender, EventArgs e)
        {
            if (this.dockPanel1.ActiveDocument != null && ((SystemNucleusViewBase)this.dockPanel1.ActiveDocument).PromptPending == false)
            {
                // The checks compare exact runtime types, so a subclass of these views would match
                // no branch. The action goes to the panel field, which must be non-null, rather
                // than to ActiveDocument itself.
                if (this.dockPanel1.ActiveDocument.GetType() == typeof(ServicesView) && servicePanel != null)
                {
                    // In the Services view, this button asks for the selected services to be
                    // paused.
                    servicePanel.SelectedServicesStateChange(ServiceControllerStatus.Paused);
                }
                else if (this.dockPanel1.ActiveDocument.GetType() == typeof(DriverView) && driverPanel != null)
                {
                    driverPanel.EnableSelectedItems();
                }
                else if (this.dockPanel1.ActiveDocument.GetType() == typeof(StartupView) && startupPanel != null)
                {
                    startupPanel.EnableSelectedItems();
                }
            }
        }

        /// <summary>
        /// Sends the fifth button to Restart for services and COM applications, and to Disable for
        /// drivers and startup items, in line with the labels set by UpdateMainToolStripButton5.
        /// </summary>
        private void mainToolStripButton5_Click(object sender, EventArgs e)
        {
            if (this.dockPanel1.ActiveDocument != null && ((SystemNucleusViewBase)this.dockPanel1.ActiveDocument).PromptPending == false)
            {
                if (this.dockPanel1.ActiveDocument.GetType() == typeof(ServicesView) && servicePanel != null)
                {
                    servicePanel.RestartSelectedItems();
                }
                else if (this.dockPanel1.ActiveDocument.GetType() == typeof(DriverView) && driverPanel != null)
                {
                    driverPanel.DisableSelectedItems();
                }
                else if (this.dockPanel1.ActiveDocument.GetType() == typeof(StartupView) && startupPanel != null)
                {
                    startupPanel.DisableSelectedItems();
                }
                else if (this.dockPanel1.ActiveDocument.GetType() == typeof(COMView) && comPanel != null)
                {
                    comPanel.RestartSelectedItems();
                }
            }
        }

        /// <summary>
        /// Deletes the selected items in the active view, unless a prompt is pending.
        /// </summary>
        private void mainToolStripButton6_Click(object sender, EventArgs e)
        {
            if (this.dockPanel1.ActiveDocument != null && ((SystemNucleusViewBase)this.dockPanel1.ActiveDocument).PromptPending == false)
            {
                ((SystemNucleusViewBase)this.dockPanel1.ActiveDocument).DeleteSelectedItems();
            }
        }

        /// <summary>
        /// Unlike the action buttons, this one does not check PromptPending. Services and processes
        /// are handed to their panels. Every other view builds one Explorer process whose argument
        /// comes from the selected item.
        /// </summary>
        private void maintoolStripBrowseBtn_Click(object sender, EventArgs e)
        {
            if (this.dockPanel1.ActiveDocument != null)
            {
                if (this.dockPanel1.ActiveDocument.GetType() == typeof(ServicesView) && servicePanel != null)
                {
                    servicePanel.BrowseSelectedServiceExecutablePath();
                }
                else if(this.dockPanel1.ActiveDocument.GetType() == typeof(ProcessesView) && processPanel != null)
                {
                    processPanel.BrowseSelectedProcessExecutablePath();
                }
                else
                {
                    Process windowsExplorer = new Process();
                    windowsExplorer.StartInfo.FileName = "explorer.exe";

                    if (this.dockPanel1.ActiveDocument.GetType() == typeof(DriverView) && driverPanel != null)
                    {
                        // A driver with no selection or an empty Path leaves Arguments empty, and
                        // the check at the end then skips starting Explorer.
                        if (driverPanel.SelectedItem != null && string.IsNullOrEmpty(((DriverControllerEx)driverPanel.SelectedItem).Path) == false)
                        {
                            windowsExplorer.StartInfo.Arguments = ((DriverControllerEx)driverPanel.SelectedItem).Path;
                        }
                    }
                    else if (this.dockPanel1.ActiveDocument.GetType() == typeof(StartupView) && startupPanel != null)
                    {
                        if (startupPanel.SelectedItem != null)
                        {
                            windowsExplorer.StartInfo.Arguments = ((StartupItem)startupPanel.SelectedItem).ExecutablePath;
                        }
                    }
                    else if (this.dockPanel1.ActiveDocument.GetType() == typeof(InstallView) && installPanel != null)
                    {
                        if (installPanel.SelectedItem != null && string.IsNullOrEmpty(((InstallInfo)installPanel.SelectedItem).InstallPath) == false)
                        {
                            windowsExplorer.StartInfo.Arguments = ((InstallInfo)installPanel.SelectedItem).InstallPath;
                        }
                    }
                    else if (this.dockPanel1.ActiveDocument.GetType() == typeof(DiskStorageView) && diskPanel != null)
                    {
                        if (diskPanel.SelectedItem != null)
                        {
                            // For logical drives, the drive's Name is passed as the folder to
                            // open.
                            windowsExplorer.StartInfo.Arguments = ((LogicalDriveInfo)diskPanel.SelectedItem).Name;
                        }
                    }
                    // Arguments stays empty when nothing was selected, the path was empty, or the
                    // view matched no branch. In that case Explorer is not started at all.
                    if (string.IsNullOrEmpty(windowsExplorer.StartInfo.Arguments) == false)
                    {
                        windowsExplorer.Start();
                        windowsExplorer.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Jumps to the process that hosts the selected service or COM application through
        /// GoToProcess. A service ProcessId of 0 is skipped. A COM ProcessId is a string, so an
        /// empty one is skipped and any other value must be numeric for Convert.ToInt32.
        /// </summary>
        private void mainToolstripViewProcessBtn_Click(object sender, EventArgs e)
        {
            if (this.dockPanel1.ActiveDocument != null)
            {
                if (this.dockPanel1.ActiveDocument.GetType() == typeof(ServicesView) && servicePanel != null)
                {
                    if (servicePanel.SelectedItem != null && ((ServiceControllerEx)servicePanel.SelectedItem).ProcessId != 0)
                    {
                        GoToProcess(((ServiceControllerEx)servicePanel.SelectedItem).ProcessId);
                    }
                }
                else if (this.dockPanel1.ActiveDocument.GetType() == typeof(COMView) && comPanel != null)
                {
                    if (comPanel.SelectedItem != null && string.IsNullOrEmpty(((ComApplication)comPanel.SelectedItem).ProcessId) == false)
                    {
                        GoToProcess(Convert.ToInt32(((ComApplication)comPanel.SelectedItem).ProcessId));
                    }
                }
            }
        }

        /// <summary>
        /// Calls ResumeMainContentActivity whenever the mouse enters the toolbar container's
        /// content area.
        /// </summary>
        private void toolStripContainer1_ContentPanel_MouseEnter(object sender, EventArgs e)
        {
            ResumeMainContentActivity();
        }

        /// <summary>
        /// Shows the elevation shield on a Win32 button by sending it the BCM_SETSHIELD message
        /// with lParam 1. A null button is ignored.
        /// </summary>
        private void EnableElevateIcon_BCM_SETSHIELD(Button ThisButton)
        {
            if (ThisButton == null) return;
            uint BCM_SETSHIELD = 5644;
            // The shield is drawn only on system-drawn buttons, so FlatStyle must be System before
            // the message is sent. Reading Handle also creates the button's window if it does not
            // yet exist.
            ThisButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            SendMessage(new HandleRef(ThisButton, ThisButton.Handle), BCM_SETSHIELD, new IntPtr(0), new IntPtr(1));
        }

        #endregion


        #region Main Menu Event Handlers
        /// <summary>
        /// Settings are saved before Application.Exit so the current layout and options are written
        /// out first.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SaveSettings();
            Application.Exit();
        }

        /// <summary>
        /// Settings are saved before Application.Restart, so the new instance starts from the
        /// current settings.
        /// </summary>
        private void restartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SaveSettings();
            Application.Restart();
        }

        /// <summary>
        /// Shows the processes document, reusing a live panel or creating one.
        /// UpdateDetailsControls then refreshes the toolbar at once instead of relying only on
        /// ActiveDocumentChanged.
        /// </summary>
        private void processesViewMenuItem_Click(object sender, EventArgs e)
        {
            if (processPanel != null && !processPanel.IsDisposed)
            {
                processPanel.Activate();
            }
            else
            {
                InitializeProcessPanel();
            }
            this.UpdateDetailsControls();
        }

        private void servicesViewMenuItem_Click(object sender, EventArgs e)
        {
            if (servicePanel != null && !servicePanel.IsDisposed)
            {
                servicePanel.Activate();
            }
            else
            {
                InitializeServicePanel();
            }
            this.UpdateDetailsControls();
        }

        /// <summary>
        /// The detail panel is a side panel, so this handler does not rebuild the toolbar. An
        /// existing auto-hidden panel is slid out as well as activated.
        /// </summary>
        private void detailsViewMenuItem_Click(object sender, EventArgs e)
        {
            if (detailPanel != null && !detailPanel.IsDisposed)
            {
                detailPanel.Activate();
                if (DockHelper.IsDockStateAutoHide(detailPanel.DockState)) { dockPanel1.ActiveAutoHideContent = detailPanel; }
            }
            else
            {
                InitializeDetailPanel();
            }
        }

        /// <summary>
        /// Same as the details handler, but for the column chooser. It does not select a category
        /// node the way SelectColumns does.
        /// </summary>
        private void columnSelectionViewMenuItem_Click(object sender, EventArgs e)
        {
            if (columnPanel != null && !columnPanel.IsDisposed)
            {
                columnPanel.Activate();
                if (DockHelper.IsDockStateAutoHide(columnPanel.DockState)) { dockPanel1.ActiveAutoHideContent = columnPanel; }
            }
            else
            {
                InitializeColumnPanel();
            }
        }

        /// <summary>
        /// Shows or hides the whole toolbar and records the choice in
        /// Settings.Default.toolbarVisible. This handler does not save the settings itself.
        /// </summary>
        private void showToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.toolbarVisible = showToolStripMenuItem.Checked;
            mainToolStrip.Visible = showToolStripMenuItem.Checked;
        }
        #endregion

        #region Tools Menu Event Handlers

        private void driversViewMenuItem_Click(object sender, EventArgs e)
        {
            if (driverPanel != null && !driverPanel.IsDisposed)
            {
                driverPanel.Activate();
            }
            else
            {
                InitializeDriverPanel();
            }
            this.UpdateDetailsControls();
        }

        private void drivesMenuItem_Click(object sender, EventArgs e)
        {
            if (diskPanel != null && !diskPanel.IsDisposed)
            {
                diskPanel.Activate();
            }
            else
            {
                // When the disk panel has to be created, it opens on the LogicalDrives category.
                InitializeDiskPanel(DataCategory.LogicalDrives);
            }
            this.UpdateDetailsControls();
        }

        private void startupsViewMenuItem_Click(object sender, EventArgs e)
        {
            if (startupPanel != null && !startupPanel.IsDisposed)
            {
                startupPanel.Activate();
            }
            else
            {
                InitializeStartupPanel();
            }
            this.UpdateDetailsControls();
        }

        private void installViewMenuItem_Click(object sender, EventArgs e)
        {
            if (installPanel != null && !installPanel.IsDisposed)
            {
                installPanel.Activate();
            }
            else
            {
                InitializeInstallPanel();
            }
            this.UpdateDetailsControls();
        }

        private void systemConfigurationMenuItem_Click(object sender, EventArgs e)
        {
            if (systemPanel != null && !systemPanel.IsDisposed)
            {
                systemPanel.Activate();
            }
            else
            {
                InitializeSystemPanel(false);
            }
            UpdateDetailsControls();
        }
        #endregion

        #region Window Menu Event Handlers
        /// <summary>
        /// Unlike the other window handlers, this one activates the welcome panel after creating it
        /// and does not call UpdateDetailsControls.
        /// </summary>
        private void welcomeCenterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (welcomePanel == null || welcomePanel.IsDisposed)
            {
                InitializeWelcomePanel();
            }
            welcomePanel.Activate();
        }
        /// <summary>
        /// Shows the COM applications document, reusing a live panel or creating one, then
        /// refreshes the toolbar for it.
        /// </summary>
        private void comApplicationsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (comPanel != null && !comPanel.IsDisposed)
            {
                comPanel.Activate();
            }
            else
            {
                InitializeComPanel();
            }
            this.UpdateDetailsControls();
        }
        
        #endregion

        #region View Menu Event Handlers
        /// <summary>
        /// The choice is always stored in the setting, but the toolbar is restyled only once
        /// _settingsLoaded is set. A change raised while the settings are first applied only
        /// records the value.
        /// </summary>
        private void showTextLabelsMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.showTextLabels = showTextLabelsMenuItem.Checked;
            if (_settingsLoaded)
            {
                if (showTextLabelsMenuItem.Checked == true)
                {
                    // Checked shows icons with labels and unchecked shows icons only, on the
                    // buttons that ToolbarDisplayStyle covers.
                    this.ToolbarDisplayStyle(ToolStripItemDisplayStyle.ImageAndText);
                }
                else
                {
                    this.ToolbarDisplayStyle(ToolStripItemDisplayStyle.Image);
                }
            }
        }
        #endregion
    }
}
