namespace Drarorix.SystemNucleus
{
    using System.ComponentModel;

    using System.Windows.Forms;

    using ComponentFactory.Krypton.Toolkit;

    partial class taskManMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Drarorix.SystemNucleus.taskManMain));
            WeifenLuo.WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient1 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient2 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient3 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient4 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            WeifenLuo.WinFormsUI.Docking.TabGradient tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            this.toolStripContainer1 = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.StatusLbl1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.activityLbl = new System.Windows.Forms.ToolStripStatusLabel();
            this.dockPanel1 = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.dockContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllOtherTabsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.closeAllGoToWelcomeCenterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.saveToolStripSplitBtn = new System.Windows.Forms.ToolStripSplitButton();
            this.saveCurrentViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMultiViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAuditReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainToolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.mainToolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.mainToolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.mainToolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.mainToolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.mainToolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.maintoolStripBrowseBtn = new System.Windows.Forms.ToolStripButton();
            this.mainToolstripViewProcessBtn = new System.Windows.Forms.ToolStripButton();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCurrentViewToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMultiViewReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAuditReportToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.restartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshIntervalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshMenuItemDisabled = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshNowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.rowHeightMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rowHeightIncreaseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rowHeightDecreaseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rowHeightDefaultMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showGridMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alwaysOnTopMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.preferencesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backupRecoveryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.comApplicationsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.drivesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.driversViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inventoryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processesViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.installViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.servicesViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startupsViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.welcomeCenterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbarsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showTextLabelsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.restoreHiddenFIlterBarsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showFilterBarsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.columnSelectionViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsViewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.messageLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.administrativeToolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adminToolsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.controlPanelsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlPanelContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.diagnosticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagToolsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.networkToolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.netToolsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.securityToolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secToolsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.systemToolsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysToolsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.systemStateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemStateContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.websiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.featureRequestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.submitBugReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.requestSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.changeLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runGoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runasMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runBrowseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.adminToolsNotifyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlPanelNotifyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagnosticNotifyMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.networkNotifyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.securityNotifyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemNotifyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemStateNotifyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerSchemesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runasPanel = new System.Windows.Forms.Panel();
            this.runasUserComboBox = new System.Windows.Forms.ComboBox();
            this.runasPasswordBox = new System.Windows.Forms.MaskedTextBox();
            this.runasLbl = new System.Windows.Forms.Label();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.notifyRunCmdBox = new System.Windows.Forms.ToolStripComboBox();
            this.accessoriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.winAppsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.desktopDisplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ScreensaverMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StartScreensaverMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blankScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.clearClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resolutionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recycleBinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.browseRecycleBinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.emptyRecycleBinToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.moreSystemInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.showHideMainWindowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mainPalette = new ComponentFactory.Krypton.Toolkit.KryptonPalette(this.components);
            this.mainKryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
            this.toolStripContainer1.BottomToolStripPanel.SuspendLayout();
            this.toolStripContainer1.ContentPanel.SuspendLayout();
            this.toolStripContainer1.TopToolStripPanel.SuspendLayout();
            this.toolStripContainer1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.dockContextMenu.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            this.mainMenu.SuspendLayout();
            this.runasPanel.SuspendLayout();
            this.notifyContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripContainer1
            // 
            resources.ApplyResources(this.toolStripContainer1, "toolStripContainer1");
            // 
            // toolStripContainer1.BottomToolStripPanel
            // 
            this.toolStripContainer1.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            this.toolStripContainer1.BottomToolStripPanel.MinimumSize = new System.Drawing.Size(0, 38);
            // 
            // toolStripContainer1.ContentPanel
            // 
            this.toolStripContainer1.ContentPanel.Controls.Add(this.dockPanel1);
            resources.ApplyResources(this.toolStripContainer1.ContentPanel, "toolStripContainer1.ContentPanel");
            this.toolStripContainer1.ContentPanel.MouseEnter += new System.EventHandler(this.toolStripContainer1_ContentPanel_MouseEnter);
            this.toolStripContainer1.Name = "toolStripContainer1";
            // 
            // toolStripContainer1.TopToolStripPanel
            // 
            this.toolStripContainer1.TopToolStripPanel.Controls.Add(this.mainToolStrip);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.MintCream;
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StatusLbl1,
            this.activityLbl});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.ShowItemToolTips = true;
            // 
            // StatusLbl1
            // 
            this.StatusLbl1.AutoToolTip = true;
            this.StatusLbl1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.StatusLbl1, "StatusLbl1");
            this.StatusLbl1.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.StatusLbl1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.StatusLbl1.Name = "StatusLbl1";
            this.StatusLbl1.Spring = true;
            this.StatusLbl1.Tag = "ignore";
            // 
            // activityLbl
            // 
            this.activityLbl.BackColor = System.Drawing.Color.Transparent;
            this.activityLbl.DoubleClickEnabled = true;
            resources.ApplyResources(this.activityLbl, "activityLbl");
            this.activityLbl.ForeColor = System.Drawing.Color.DarkCyan;
            this.activityLbl.IsLink = true;
            this.activityLbl.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.activityLbl.LinkColor = System.Drawing.Color.SlateBlue;
            this.activityLbl.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.activityLbl.Name = "activityLbl";
            this.activityLbl.Tag = "ignore";
            this.activityLbl.Click += new System.EventHandler(this.activityLbl_DoubleClick);
            // 
            // dockPanel1
            // 
            this.dockPanel1.ActiveAutoHideContent = null;
            this.dockPanel1.BackColor = System.Drawing.Color.MintCream;
            this.dockPanel1.ContextMenuStrip = this.dockContextMenu;
            resources.ApplyResources(this.dockPanel1, "dockPanel1");
            this.dockPanel1.DockBackColor = System.Drawing.SystemColors.Control;
            this.dockPanel1.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
            this.dockPanel1.Name = "dockPanel1";
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.dockPanel1.Theme = new WeifenLuo.WinFormsUI.Docking.PlainTheme(dockPanelSkin1);
            this.dockPanel1.ActiveDocumentChanged += new System.EventHandler(this.dockPanel1_ActiveDocumentChanged);
            this.dockPanel1.MouseEnter += new System.EventHandler(this.dockPanel1_MouseEnter);
            // 
            // dockContextMenu
            // 
            resources.ApplyResources(this.dockContextMenu, "dockContextMenu");
            this.dockContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clToolStripMenuItem,
            this.closeAllOtherTabsToolStripMenuItem,
            this.closeAllToolStripMenuItem,
            this.toolStripSeparator13,
            this.closeAllGoToWelcomeCenterToolStripMenuItem});
            this.dockContextMenu.Name = "dockContextMenu";
            // 
            // clToolStripMenuItem
            // 
            this.clToolStripMenuItem.Name = "clToolStripMenuItem";
            resources.ApplyResources(this.clToolStripMenuItem, "clToolStripMenuItem");
            this.clToolStripMenuItem.Click += new System.EventHandler(this.closeCurrentTabToolStripMenuItem_Click);
            // 
            // closeAllOtherTabsToolStripMenuItem
            // 
            this.closeAllOtherTabsToolStripMenuItem.Name = "closeAllOtherTabsToolStripMenuItem";
            resources.ApplyResources(this.closeAllOtherTabsToolStripMenuItem, "closeAllOtherTabsToolStripMenuItem");
            this.closeAllOtherTabsToolStripMenuItem.Click += new System.EventHandler(this.closeAllOtherTabsToolStripMenuItem_Click);
            // 
            // closeAllToolStripMenuItem
            // 
            this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
            resources.ApplyResources(this.closeAllToolStripMenuItem, "closeAllToolStripMenuItem");
            this.closeAllToolStripMenuItem.Click += new System.EventHandler(this.closeAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // closeAllGoToWelcomeCenterToolStripMenuItem
            // 
            this.closeAllGoToWelcomeCenterToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.systemNucleus16;
            this.closeAllGoToWelcomeCenterToolStripMenuItem.Name = "closeAllGoToWelcomeCenterToolStripMenuItem";
            resources.ApplyResources(this.closeAllGoToWelcomeCenterToolStripMenuItem, "closeAllGoToWelcomeCenterToolStripMenuItem");
            this.closeAllGoToWelcomeCenterToolStripMenuItem.Click += new System.EventHandler(this.GoToWelcomeCenterToolStripMenuItem_Click);
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::Drarorix.SystemNucleus.Properties.Settings.Default, "toolbarLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mainToolStrip.DataBindings.Add(new System.Windows.Forms.Binding("Visible", global::Drarorix.SystemNucleus.Properties.Settings.Default, "toolbarVisible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mainToolStrip, "mainToolStrip");
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripSplitBtn,
            this.mainToolStripButton1,
            this.mainToolStripButton2,
            this.mainToolStripButton3,
            this.mainToolStripButton4,
            this.mainToolStripButton5,
            this.mainToolStripButton6,
            this.maintoolStripBrowseBtn,
            this.mainToolstripViewProcessBtn});
            this.mainToolStrip.Location = global::Drarorix.SystemNucleus.Properties.Settings.Default.toolbarLocation;
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Visible = Drarorix.SystemNucleus.Properties.Settings.Default.toolbarVisible;
            // 
            // saveToolStripSplitBtn
            // 
            this.saveToolStripSplitBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToolStripSplitBtn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveCurrentViewToolStripMenuItem,
            this.saveMultiViewToolStripMenuItem,
            this.saveAuditReportToolStripMenuItem});
            this.saveToolStripSplitBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.disk;
            resources.ApplyResources(this.saveToolStripSplitBtn, "saveToolStripSplitBtn");
            this.saveToolStripSplitBtn.Name = "saveToolStripSplitBtn";
            this.saveToolStripSplitBtn.ButtonClick += new System.EventHandler(this.saveCurrentViewToolStripMenuItem_Click);
            // 
            // saveCurrentViewToolStripMenuItem
            // 
            this.saveCurrentViewToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.disk;
            this.saveCurrentViewToolStripMenuItem.Name = "saveCurrentViewToolStripMenuItem";
            resources.ApplyResources(this.saveCurrentViewToolStripMenuItem, "saveCurrentViewToolStripMenuItem");
            this.saveCurrentViewToolStripMenuItem.Click += new System.EventHandler(this.saveCurrentViewToolStripMenuItem_Click);
            // 
            // saveMultiViewToolStripMenuItem
            // 
            this.saveMultiViewToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.disk_multiple;
            this.saveMultiViewToolStripMenuItem.Name = "saveMultiViewToolStripMenuItem";
            resources.ApplyResources(this.saveMultiViewToolStripMenuItem, "saveMultiViewToolStripMenuItem");
            this.saveMultiViewToolStripMenuItem.Click += new System.EventHandler(this.saveMultiViewToolStripMenuItem_Click);
            // 
            // saveAuditReportToolStripMenuItem
            // 
            this.saveAuditReportToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.report_disk;
            this.saveAuditReportToolStripMenuItem.Name = "saveAuditReportToolStripMenuItem";
            resources.ApplyResources(this.saveAuditReportToolStripMenuItem, "saveAuditReportToolStripMenuItem");
            this.saveAuditReportToolStripMenuItem.Click += new System.EventHandler(this.saveAuditReportToolStripMenuItem_Click);
            // 
            // mainToolStripButton1
            // 
            this.mainToolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mainToolStripButton1.Image = global::Drarorix.SystemNucleus.Properties.Resources.refresh;
            resources.ApplyResources(this.mainToolStripButton1, "mainToolStripButton1");
            this.mainToolStripButton1.Name = "mainToolStripButton1";
            this.mainToolStripButton1.Click += new System.EventHandler(this.mainToolStripButton1_Click);
            // 
            // mainToolStripButton2
            // 
            this.mainToolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mainToolStripButton2.Image = global::Drarorix.SystemNucleus.Properties.Resources.control_play;
            resources.ApplyResources(this.mainToolStripButton2, "mainToolStripButton2");
            this.mainToolStripButton2.Name = "mainToolStripButton2";
            this.mainToolStripButton2.Click += new System.EventHandler(this.mainToolStripButton2_Click);
            // 
            // mainToolStripButton3
            // 
            this.mainToolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mainToolStripButton3.Image = global::Drarorix.SystemNucleus.Properties.Resources.control_stop;
            resources.ApplyResources(this.mainToolStripButton3, "mainToolStripButton3");
            this.mainToolStripButton3.Name = "mainToolStripButton3";
            this.mainToolStripButton3.Click += new System.EventHandler(this.mainToolStripButton3_Click);
            // 
            // mainToolStripButton4
            // 
            this.mainToolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mainToolStripButton4.Image = global::Drarorix.SystemNucleus.Properties.Resources.control_pause;
            resources.ApplyResources(this.mainToolStripButton4, "mainToolStripButton4");
            this.mainToolStripButton4.Name = "mainToolStripButton4";
            this.mainToolStripButton4.Click += new System.EventHandler(this.mainToolStripButton4_Click);
            // 
            // mainToolStripButton5
            // 
            this.mainToolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mainToolStripButton5.Image = global::Drarorix.SystemNucleus.Properties.Resources.control_repeat;
            resources.ApplyResources(this.mainToolStripButton5, "mainToolStripButton5");
            this.mainToolStripButton5.Name = "mainToolStripButton5";
            this.mainToolStripButton5.Click += new System.EventHandler(this.mainToolStripButton5_Click);
            // 
            // mainToolStripButton6
            // 
            this.mainToolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mainToolStripButton6.Image = global::Drarorix.SystemNucleus.Properties.Resources.delete;
            resources.ApplyResources(this.mainToolStripButton6, "mainToolStripButton6");
            this.mainToolStripButton6.Name = "mainToolStripButton6";
            this.mainToolStripButton6.Click += new System.EventHandler(this.mainToolStripButton6_Click);
            // 
            // maintoolStripBrowseBtn
            // 
            this.maintoolStripBrowseBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.maintoolStripBrowseBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.folder_explore;
            resources.ApplyResources(this.maintoolStripBrowseBtn, "maintoolStripBrowseBtn");
            this.maintoolStripBrowseBtn.Name = "maintoolStripBrowseBtn";
            this.maintoolStripBrowseBtn.Click += new System.EventHandler(this.maintoolStripBrowseBtn_Click);
            // 
            // mainToolstripViewProcessBtn
            // 
            this.mainToolstripViewProcessBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.mainToolstripViewProcessBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.processes;
            resources.ApplyResources(this.mainToolstripViewProcessBtn, "mainToolstripViewProcessBtn");
            this.mainToolstripViewProcessBtn.Name = "mainToolstripViewProcessBtn";
            this.mainToolstripViewProcessBtn.Click += new System.EventHandler(this.mainToolstripViewProcessBtn_Click);
            // 
            // mainMenu
            // 
            resources.ApplyResources(this.mainMenu, "mainMenu");
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.systemStateMenuItem,
            this.helpToolStripMenuItem,
            this.runGoMenuItem,
            this.runasMenuItem,
            this.runBrowseMenuItem,
            this.runComboBox});
            this.mainMenu.Name = "mainMenu";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveCurrentViewToolStripMenuItem1,
            this.saveMultiViewReportToolStripMenuItem,
            this.saveAuditReportToolStripMenuItem1,
            this.toolStripSeparator1,
            this.restartToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // saveCurrentViewToolStripMenuItem1
            // 
            this.saveCurrentViewToolStripMenuItem1.Image = global::Drarorix.SystemNucleus.Properties.Resources.disk;
            this.saveCurrentViewToolStripMenuItem1.Name = "saveCurrentViewToolStripMenuItem1";
            resources.ApplyResources(this.saveCurrentViewToolStripMenuItem1, "saveCurrentViewToolStripMenuItem1");
            this.saveCurrentViewToolStripMenuItem1.Click += new System.EventHandler(this.saveCurrentViewToolStripMenuItem_Click);
            // 
            // saveMultiViewReportToolStripMenuItem
            // 
            this.saveMultiViewReportToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.disk_multiple;
            this.saveMultiViewReportToolStripMenuItem.Name = "saveMultiViewReportToolStripMenuItem";
            resources.ApplyResources(this.saveMultiViewReportToolStripMenuItem, "saveMultiViewReportToolStripMenuItem");
            this.saveMultiViewReportToolStripMenuItem.Click += new System.EventHandler(this.saveMultiViewToolStripMenuItem_Click);
            // 
            // saveAuditReportToolStripMenuItem1
            // 
            this.saveAuditReportToolStripMenuItem1.Image = global::Drarorix.SystemNucleus.Properties.Resources.report_disk;
            this.saveAuditReportToolStripMenuItem1.Name = "saveAuditReportToolStripMenuItem1";
            resources.ApplyResources(this.saveAuditReportToolStripMenuItem1, "saveAuditReportToolStripMenuItem1");
            this.saveAuditReportToolStripMenuItem1.Click += new System.EventHandler(this.saveAuditReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // restartToolStripMenuItem
            // 
            this.restartToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.view_refresh;
            this.restartToolStripMenuItem.Name = "restartToolStripMenuItem";
            resources.ApplyResources(this.restartToolStripMenuItem, "restartToolStripMenuItem");
            this.restartToolStripMenuItem.Click += new System.EventHandler(this.restartToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.cross_circle;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshIntervalToolStripMenuItem,
            this.refreshNowToolStripMenuItem,
            this.toolStripSeparator4,
            this.rowHeightMenuItem,
            this.showGridMenuItem,
            this.alwaysOnTopMenuItem,
            this.toolStripSeparator5,
            this.preferencesMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            // 
            // refreshIntervalToolStripMenuItem
            // 
            this.refreshIntervalToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshMenuItem1,
            this.refreshMenuItem2,
            this.refreshMenuItem3,
            this.refreshMenuItem5,
            this.refreshMenuItem10,
            this.refreshMenuItemDisabled});
            this.refreshIntervalToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.history;
            this.refreshIntervalToolStripMenuItem.Name = "refreshIntervalToolStripMenuItem";
            resources.ApplyResources(this.refreshIntervalToolStripMenuItem, "refreshIntervalToolStripMenuItem");
            // 
            // refreshMenuItem1
            // 
            this.refreshMenuItem1.Name = "refreshMenuItem1";
            resources.ApplyResources(this.refreshMenuItem1, "refreshMenuItem1");
            this.refreshMenuItem1.Tag = "1000";
            this.refreshMenuItem1.Click += new System.EventHandler(this.refreshMenuItem_Click);
            // 
            // refreshMenuItem2
            // 
            this.refreshMenuItem2.Name = "refreshMenuItem2";
            resources.ApplyResources(this.refreshMenuItem2, "refreshMenuItem2");
            this.refreshMenuItem2.Tag = "2000";
            this.refreshMenuItem2.Click += new System.EventHandler(this.refreshMenuItem_Click);
            // 
            // refreshMenuItem3
            // 
            this.refreshMenuItem3.Name = "refreshMenuItem3";
            resources.ApplyResources(this.refreshMenuItem3, "refreshMenuItem3");
            this.refreshMenuItem3.Tag = "3000";
            this.refreshMenuItem3.Click += new System.EventHandler(this.refreshMenuItem_Click);
            // 
            // refreshMenuItem5
            // 
            this.refreshMenuItem5.Name = "refreshMenuItem5";
            resources.ApplyResources(this.refreshMenuItem5, "refreshMenuItem5");
            this.refreshMenuItem5.Tag = "5000";
            this.refreshMenuItem5.Click += new System.EventHandler(this.refreshMenuItem_Click);
            // 
            // refreshMenuItem10
            // 
            this.refreshMenuItem10.Name = "refreshMenuItem10";
            resources.ApplyResources(this.refreshMenuItem10, "refreshMenuItem10");
            this.refreshMenuItem10.Tag = "10000";
            this.refreshMenuItem10.Click += new System.EventHandler(this.refreshMenuItem_Click);
            // 
            // refreshMenuItemDisabled
            // 
            this.refreshMenuItemDisabled.Name = "refreshMenuItemDisabled";
            resources.ApplyResources(this.refreshMenuItemDisabled, "refreshMenuItemDisabled");
            this.refreshMenuItemDisabled.Tag = "0";
            this.refreshMenuItemDisabled.Click += new System.EventHandler(this.refreshMenuItem_Click);
            // 
            // refreshNowToolStripMenuItem
            // 
            this.refreshNowToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.refreshNowToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.refresh;
            this.refreshNowToolStripMenuItem.Name = "refreshNowToolStripMenuItem";
            resources.ApplyResources(this.refreshNowToolStripMenuItem, "refreshNowToolStripMenuItem");
            this.refreshNowToolStripMenuItem.Click += new System.EventHandler(this.mainToolStripButton1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // rowHeightMenuItem
            // 
            this.rowHeightMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rowHeightIncreaseMenuItem,
            this.rowHeightDecreaseMenuItem,
            this.rowHeightDefaultMenuItem});
            this.rowHeightMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.row_height;
            this.rowHeightMenuItem.Name = "rowHeightMenuItem";
            resources.ApplyResources(this.rowHeightMenuItem, "rowHeightMenuItem");
            // 
            // rowHeightIncreaseMenuItem
            // 
            this.rowHeightIncreaseMenuItem.Name = "rowHeightIncreaseMenuItem";
            resources.ApplyResources(this.rowHeightIncreaseMenuItem, "rowHeightIncreaseMenuItem");
            this.rowHeightIncreaseMenuItem.Click += new System.EventHandler(this.rowHeightIncreaseMenuItem_Click);
            // 
            // rowHeightDecreaseMenuItem
            // 
            this.rowHeightDecreaseMenuItem.Name = "rowHeightDecreaseMenuItem";
            resources.ApplyResources(this.rowHeightDecreaseMenuItem, "rowHeightDecreaseMenuItem");
            this.rowHeightDecreaseMenuItem.Click += new System.EventHandler(this.rowHeightDecreaseMenuItem_Click);
            // 
            // rowHeightDefaultMenuItem
            // 
            this.rowHeightDefaultMenuItem.Name = "rowHeightDefaultMenuItem";
            resources.ApplyResources(this.rowHeightDefaultMenuItem, "rowHeightDefaultMenuItem");
            this.rowHeightDefaultMenuItem.Click += new System.EventHandler(this.rowHeightDefaultMenuItem_Click);
            // 
            // showGridMenuItem
            // 
            this.showGridMenuItem.Checked = global::Drarorix.SystemNucleus.Properties.Settings.Default.showGrid;
            this.showGridMenuItem.CheckOnClick = true;
            this.showGridMenuItem.Name = "showGridMenuItem";
            resources.ApplyResources(this.showGridMenuItem, "showGridMenuItem");
            this.showGridMenuItem.CheckedChanged += new System.EventHandler(this.showGridMenuItem_CheckedChanged);
            // 
            // alwaysOnTopMenuItem
            // 
            this.alwaysOnTopMenuItem.Checked = global::Drarorix.SystemNucleus.Properties.Settings.Default.onTop;
            this.alwaysOnTopMenuItem.CheckOnClick = true;
            this.alwaysOnTopMenuItem.Name = "alwaysOnTopMenuItem";
            resources.ApplyResources(this.alwaysOnTopMenuItem, "alwaysOnTopMenuItem");
            this.alwaysOnTopMenuItem.CheckedChanged += new System.EventHandler(this.alwaysOnTopMenuItem_CheckedChanged);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // preferencesMenuItem
            // 
            this.preferencesMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.preferences16;
            this.preferencesMenuItem.Name = "preferencesMenuItem";
            resources.ApplyResources(this.preferencesMenuItem, "preferencesMenuItem");
            this.preferencesMenuItem.Click += new System.EventHandler(this.preferencesMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.backupRecoveryToolStripMenuItem,
            this.comApplicationsToolStripMenuItem,
            this.drivesMenuItem,
            this.driversViewMenuItem,
            this.eventViewMenuItem,
            this.inventoryMenuItem,
            this.processesViewMenuItem,
            this.installViewMenuItem,
            this.servicesViewMenuItem,
            this.startupsViewMenuItem,
            this.systemEditorToolStripMenuItem,
            this.toolStripSeparator8,
            this.welcomeCenterToolStripMenuItem,
            this.toolStripSeparator6,
            this.toolbarsToolStripMenuItem,
            this.columnSelectionViewMenuItem,
            this.detailsViewMenuItem,
            this.messageLogToolStripMenuItem});
            this.viewToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            // 
            // backupRecoveryToolStripMenuItem
            // 
            this.backupRecoveryToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.backup16;
            this.backupRecoveryToolStripMenuItem.Name = "backupRecoveryToolStripMenuItem";
            resources.ApplyResources(this.backupRecoveryToolStripMenuItem, "backupRecoveryToolStripMenuItem");
            this.backupRecoveryToolStripMenuItem.Click += new System.EventHandler(this.backupRecoveryToolStripMenuItem_Click);
            // 
            // comApplicationsToolStripMenuItem
            // 
            this.comApplicationsToolStripMenuItem.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.comApplicationsToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.com_apps16;
            this.comApplicationsToolStripMenuItem.Name = "comApplicationsToolStripMenuItem";
            resources.ApplyResources(this.comApplicationsToolStripMenuItem, "comApplicationsToolStripMenuItem");
            this.comApplicationsToolStripMenuItem.Click += new System.EventHandler(this.comApplicationsToolStripMenuItem_Click);
            // 
            // drivesMenuItem
            // 
            this.drivesMenuItem.AutoToolTip = true;
            this.drivesMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.disk16;
            this.drivesMenuItem.Name = "drivesMenuItem";
            resources.ApplyResources(this.drivesMenuItem, "drivesMenuItem");
            this.drivesMenuItem.Click += new System.EventHandler(this.drivesMenuItem_Click);
            // 
            // driversViewMenuItem
            // 
            this.driversViewMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.driver;
            this.driversViewMenuItem.Name = "driversViewMenuItem";
            resources.ApplyResources(this.driversViewMenuItem, "driversViewMenuItem");
            this.driversViewMenuItem.Click += new System.EventHandler(this.driversViewMenuItem_Click);
            // 
            // eventViewMenuItem
            // 
            this.eventViewMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.eventLog16;
            this.eventViewMenuItem.Name = "eventViewMenuItem";
            resources.ApplyResources(this.eventViewMenuItem, "eventViewMenuItem");
            this.eventViewMenuItem.Click += new System.EventHandler(this.eventViewMenuItem_Click);
            // 
            // inventoryMenuItem
            // 
            this.inventoryMenuItem.AutoToolTip = true;
            this.inventoryMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.hwinfo;
            this.inventoryMenuItem.Name = "inventoryMenuItem";
            resources.ApplyResources(this.inventoryMenuItem, "inventoryMenuItem");
            this.inventoryMenuItem.Click += new System.EventHandler(this.systemConfigurationMenuItem_Click);
            // 
            // processesViewMenuItem
            // 
            this.processesViewMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.processes;
            this.processesViewMenuItem.Name = "processesViewMenuItem";
            resources.ApplyResources(this.processesViewMenuItem, "processesViewMenuItem");
            this.processesViewMenuItem.Click += new System.EventHandler(this.processesViewMenuItem_Click);
            // 
            // installViewMenuItem
            // 
            this.installViewMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.install;
            this.installViewMenuItem.Name = "installViewMenuItem";
            resources.ApplyResources(this.installViewMenuItem, "installViewMenuItem");
            this.installViewMenuItem.Click += new System.EventHandler(this.installViewMenuItem_Click);
            // 
            // servicesViewMenuItem
            // 
            this.servicesViewMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.services16;
            this.servicesViewMenuItem.Name = "servicesViewMenuItem";
            resources.ApplyResources(this.servicesViewMenuItem, "servicesViewMenuItem");
            this.servicesViewMenuItem.Click += new System.EventHandler(this.servicesViewMenuItem_Click);
            // 
            // startupsViewMenuItem
            // 
            this.startupsViewMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.startup162;
            this.startupsViewMenuItem.Name = "startupsViewMenuItem";
            resources.ApplyResources(this.startupsViewMenuItem, "startupsViewMenuItem");
            this.startupsViewMenuItem.Click += new System.EventHandler(this.startupsViewMenuItem_Click);
            // 
            // systemEditorToolStripMenuItem
            // 
            this.systemEditorToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.smserver;
            this.systemEditorToolStripMenuItem.Name = "systemEditorToolStripMenuItem";
            resources.ApplyResources(this.systemEditorToolStripMenuItem, "systemEditorToolStripMenuItem");
            this.systemEditorToolStripMenuItem.Click += new System.EventHandler(this.systemEditorToolStripMenuItem_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // welcomeCenterToolStripMenuItem
            // 
            this.welcomeCenterToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.nucleus7_16;
            this.welcomeCenterToolStripMenuItem.Name = "welcomeCenterToolStripMenuItem";
            resources.ApplyResources(this.welcomeCenterToolStripMenuItem, "welcomeCenterToolStripMenuItem");
            this.welcomeCenterToolStripMenuItem.Click += new System.EventHandler(this.welcomeCenterToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // toolbarsToolStripMenuItem
            // 
            this.toolbarsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showToolStripMenuItem,
            this.showTextLabelsMenuItem,
            this.toolStripSeparator3,
            this.restoreHiddenFIlterBarsToolStripMenuItem,
            this.showFilterBarsToolStripMenuItem});
            this.toolbarsToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.wrench;
            this.toolbarsToolStripMenuItem.Name = "toolbarsToolStripMenuItem";
            resources.ApplyResources(this.toolbarsToolStripMenuItem, "toolbarsToolStripMenuItem");
            // 
            // showToolStripMenuItem
            // 
            this.showToolStripMenuItem.Checked = global::Drarorix.SystemNucleus.Properties.Settings.Default.toolbarVisible;
            this.showToolStripMenuItem.CheckOnClick = true;
            this.showToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showToolStripMenuItem.Name = "showToolStripMenuItem";
            resources.ApplyResources(this.showToolStripMenuItem, "showToolStripMenuItem");
            this.showToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showToolStripMenuItem_CheckedChanged);
            // 
            // showTextLabelsMenuItem
            // 
            this.showTextLabelsMenuItem.Checked = global::Drarorix.SystemNucleus.Properties.Settings.Default.showTextLabels;
            this.showTextLabelsMenuItem.CheckOnClick = true;
            this.showTextLabelsMenuItem.Name = "showTextLabelsMenuItem";
            resources.ApplyResources(this.showTextLabelsMenuItem, "showTextLabelsMenuItem");
            this.showTextLabelsMenuItem.CheckedChanged += new System.EventHandler(this.showTextLabelsMenuItem_CheckedChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // restoreHiddenFIlterBarsToolStripMenuItem
            // 
            this.restoreHiddenFIlterBarsToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.filter_show;
            this.restoreHiddenFIlterBarsToolStripMenuItem.Name = "restoreHiddenFIlterBarsToolStripMenuItem";
            resources.ApplyResources(this.restoreHiddenFIlterBarsToolStripMenuItem, "restoreHiddenFIlterBarsToolStripMenuItem");
            this.restoreHiddenFIlterBarsToolStripMenuItem.Click += new System.EventHandler(this.showFilterBarsToolStripMenuItem_Click);
            // 
            // showFilterBarsToolStripMenuItem
            // 
            this.showFilterBarsToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.filter_hide;
            this.showFilterBarsToolStripMenuItem.Name = "showFilterBarsToolStripMenuItem";
            resources.ApplyResources(this.showFilterBarsToolStripMenuItem, "showFilterBarsToolStripMenuItem");
            this.showFilterBarsToolStripMenuItem.Click += new System.EventHandler(this.hideFilterBarsToolStripMenuItem_Click);
            // 
            // columnSelectionViewMenuItem
            // 
            this.columnSelectionViewMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.columns;
            this.columnSelectionViewMenuItem.Name = "columnSelectionViewMenuItem";
            resources.ApplyResources(this.columnSelectionViewMenuItem, "columnSelectionViewMenuItem");
            this.columnSelectionViewMenuItem.Click += new System.EventHandler(this.columnSelectionViewMenuItem_Click);
            // 
            // detailsViewMenuItem
            // 
            this.detailsViewMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.page_magnify;
            this.detailsViewMenuItem.Name = "detailsViewMenuItem";
            resources.ApplyResources(this.detailsViewMenuItem, "detailsViewMenuItem");
            this.detailsViewMenuItem.Click += new System.EventHandler(this.detailsViewMenuItem_Click);
            // 
            // messageLogToolStripMenuItem
            // 
            this.messageLogToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.table;
            this.messageLogToolStripMenuItem.Name = "messageLogToolStripMenuItem";
            resources.ApplyResources(this.messageLogToolStripMenuItem, "messageLogToolStripMenuItem");
            this.messageLogToolStripMenuItem.Click += new System.EventHandler(this.messageLogToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.administrativeToolsToolStripMenuItem,
            this.controlPanelsMenuItem,
            this.diagnosticToolStripMenuItem,
            this.networkToolsMenuItem,
            this.securityToolsMenuItem,
            this.systemToolsMenuItem,
            this.toolStripSeparator7,
            this.toolStripMenuItem1});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            resources.ApplyResources(this.toolsToolStripMenuItem, "toolsToolStripMenuItem");
            // 
            // administrativeToolsToolStripMenuItem
            // 
            this.administrativeToolsToolStripMenuItem.DropDown = this.adminToolsContextMenu;
            this.administrativeToolsToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.Service_Manager;
            this.administrativeToolsToolStripMenuItem.Name = "administrativeToolsToolStripMenuItem";
            resources.ApplyResources(this.administrativeToolsToolStripMenuItem, "administrativeToolsToolStripMenuItem");
            // 
            // adminToolsContextMenu
            // 
            resources.ApplyResources(this.adminToolsContextMenu, "adminToolsContextMenu");
            this.adminToolsContextMenu.Name = "controlPanelContextMenuStrip";
            this.adminToolsContextMenu.OwnerItem = this.adminToolsNotifyMenuItem;
            // 
            // controlPanelsMenuItem
            // 
            this.controlPanelsMenuItem.DropDown = this.controlPanelContextMenu;
            this.controlPanelsMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.control_panel;
            this.controlPanelsMenuItem.Name = "controlPanelsMenuItem";
            resources.ApplyResources(this.controlPanelsMenuItem, "controlPanelsMenuItem");
            // 
            // controlPanelContextMenu
            // 
            resources.ApplyResources(this.controlPanelContextMenu, "controlPanelContextMenu");
            this.controlPanelContextMenu.Name = "controlPanelContextMenuStrip";
            this.controlPanelContextMenu.OwnerItem = this.controlPanelNotifyMenuItem;
            // 
            // diagnosticToolStripMenuItem
            // 
            this.diagnosticToolStripMenuItem.DropDown = this.diagToolsContextMenu;
            this.diagnosticToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.lifebuoy;
            this.diagnosticToolStripMenuItem.Name = "diagnosticToolStripMenuItem";
            resources.ApplyResources(this.diagnosticToolStripMenuItem, "diagnosticToolStripMenuItem");
            // 
            // diagToolsContextMenu
            // 
            resources.ApplyResources(this.diagToolsContextMenu, "diagToolsContextMenu");
            this.diagToolsContextMenu.Name = "diagToolsContextMenuStrip";
            this.diagToolsContextMenu.OwnerItem = this.diagnosticNotifyMenuItem1;
            // 
            // networkToolsMenuItem
            // 
            this.networkToolsMenuItem.DropDown = this.netToolsContextMenu;
            this.networkToolsMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.net_tools;
            this.networkToolsMenuItem.Name = "networkToolsMenuItem";
            resources.ApplyResources(this.networkToolsMenuItem, "networkToolsMenuItem");
            // 
            // netToolsContextMenu
            // 
            this.netToolsContextMenu.AllowMerge = false;
            resources.ApplyResources(this.netToolsContextMenu, "netToolsContextMenu");
            this.netToolsContextMenu.Name = "netToolsContextMenuStrip";
            this.netToolsContextMenu.OwnerItem = this.networkNotifyMenuItem;
            // 
            // securityToolsMenuItem
            // 
            this.securityToolsMenuItem.DropDown = this.secToolsContextMenu;
            this.securityToolsMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.shield;
            this.securityToolsMenuItem.Name = "securityToolsMenuItem";
            resources.ApplyResources(this.securityToolsMenuItem, "securityToolsMenuItem");
            // 
            // secToolsContextMenu
            // 
            resources.ApplyResources(this.secToolsContextMenu, "secToolsContextMenu");
            this.secToolsContextMenu.Name = "secToolsContextMenuStrip";
            this.secToolsContextMenu.OwnerItem = this.securityNotifyMenuItem;
            // 
            // systemToolsMenuItem
            // 
            this.systemToolsMenuItem.DropDown = this.sysToolsContextMenu;
            this.systemToolsMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.systemtray;
            this.systemToolsMenuItem.Name = "systemToolsMenuItem";
            resources.ApplyResources(this.systemToolsMenuItem, "systemToolsMenuItem");
            // 
            // sysToolsContextMenu
            // 
            resources.ApplyResources(this.sysToolsContextMenu, "sysToolsContextMenu");
            this.sysToolsContextMenu.Name = "sysToolsContextMenuStrip";
            this.sysToolsContextMenu.OwnerItem = this.systemNotifyMenuItem;
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // toolStripMenuItem1
            // 
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // systemStateMenuItem
            // 
            this.systemStateMenuItem.DropDown = this.systemStateContextMenu;
            this.systemStateMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.systemStateMenuItem.Name = "systemStateMenuItem";
            resources.ApplyResources(this.systemStateMenuItem, "systemStateMenuItem");
            // 
            // systemStateContextMenu
            // 
            resources.ApplyResources(this.systemStateContextMenu, "systemStateContextMenu");
            this.systemStateContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.powerSchemesMenuItem});
            this.systemStateContextMenu.Name = "systemStateContextMenuStrip";
            this.systemStateContextMenu.OwnerItem = this.systemStateNotifyMenuItem;
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.websiteToolStripMenuItem,
            this.featureRequestToolStripMenuItem,
            this.submitBugReportToolStripMenuItem,
            this.toolStripSeparator9,
            this.requestSupportToolStripMenuItem,
            this.resetDatabaseToolStripMenuItem,
            this.toolStripSeparator14,
            this.changeLogToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // websiteToolStripMenuItem
            // 
            this.websiteToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.website16;
            this.websiteToolStripMenuItem.Name = "websiteToolStripMenuItem";
            resources.ApplyResources(this.websiteToolStripMenuItem, "websiteToolStripMenuItem");
            this.websiteToolStripMenuItem.Click += new System.EventHandler(this.websiteToolStripMenuItem_Click);
            // 
            // featureRequestToolStripMenuItem
            // 
            this.featureRequestToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.light_bulb;
            this.featureRequestToolStripMenuItem.Name = "featureRequestToolStripMenuItem";
            resources.ApplyResources(this.featureRequestToolStripMenuItem, "featureRequestToolStripMenuItem");
            this.featureRequestToolStripMenuItem.Click += new System.EventHandler(this.featureRequestToolStripMenuItem_Click);
            // 
            // submitBugReportToolStripMenuItem
            // 
            this.submitBugReportToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.bug;
            this.submitBugReportToolStripMenuItem.Name = "submitBugReportToolStripMenuItem";
            resources.ApplyResources(this.submitBugReportToolStripMenuItem, "submitBugReportToolStripMenuItem");
            this.submitBugReportToolStripMenuItem.Click += new System.EventHandler(this.submitBugReportToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // requestSupportToolStripMenuItem
            // 
            this.requestSupportToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.question_mail;
            this.requestSupportToolStripMenuItem.Name = "requestSupportToolStripMenuItem";
            resources.ApplyResources(this.requestSupportToolStripMenuItem, "requestSupportToolStripMenuItem");
            this.requestSupportToolStripMenuItem.Click += new System.EventHandler(this.requestSupportToolStripMenuItem_Click);
            // 
            // resetDatabaseToolStripMenuItem
            // 
            this.resetDatabaseToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.database_refresh;
            this.resetDatabaseToolStripMenuItem.Name = "resetDatabaseToolStripMenuItem";
            resources.ApplyResources(this.resetDatabaseToolStripMenuItem, "resetDatabaseToolStripMenuItem");
            this.resetDatabaseToolStripMenuItem.Click += new System.EventHandler(this.resetDatabaseToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // changeLogToolStripMenuItem
            // 
            this.changeLogToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.table_edit;
            this.changeLogToolStripMenuItem.Name = "changeLogToolStripMenuItem";
            resources.ApplyResources(this.changeLogToolStripMenuItem, "changeLogToolStripMenuItem");
            this.changeLogToolStripMenuItem.Click += new System.EventHandler(this.changeLogToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.information;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // runGoMenuItem
            // 
            this.runGoMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.runGoMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.runGoMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.action_go;
            this.runGoMenuItem.Name = "runGoMenuItem";
            resources.ApplyResources(this.runGoMenuItem, "runGoMenuItem");
            this.runGoMenuItem.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // runasMenuItem
            // 
            this.runasMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.runasMenuItem.CheckOnClick = true;
            this.runasMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.runasMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.runas;
            this.runasMenuItem.Name = "runasMenuItem";
            resources.ApplyResources(this.runasMenuItem, "runasMenuItem");
            this.runasMenuItem.CheckedChanged += new System.EventHandler(this.runasMenuItem_CheckedChanged);
            // 
            // runBrowseMenuItem
            // 
            this.runBrowseMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.runBrowseMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.runBrowseMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.folder_explore;
            this.runBrowseMenuItem.Name = "runBrowseMenuItem";
            resources.ApplyResources(this.runBrowseMenuItem, "runBrowseMenuItem");
            this.runBrowseMenuItem.Click += new System.EventHandler(this.btnRunBrowse_Click);
            // 
            // runComboBox
            // 
            this.runComboBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.runComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.runComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.RecentlyUsedList;
            resources.ApplyResources(this.runComboBox, "runComboBox");
            this.runComboBox.AutoToolTip = true;
            this.runComboBox.ForeColor = System.Drawing.Color.Silver;
            this.runComboBox.Name = "runComboBox";
            this.runComboBox.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.runComboBox.Leave += new System.EventHandler(this.runComboBox_Leave);
            this.runComboBox.Enter += new System.EventHandler(this.runComboBox_Enter);
            // 
            // adminToolsNotifyMenuItem
            // 
            this.adminToolsNotifyMenuItem.DropDown = this.adminToolsContextMenu;
            this.adminToolsNotifyMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.Service_Manager;
            this.adminToolsNotifyMenuItem.Name = "adminToolsNotifyMenuItem";
            resources.ApplyResources(this.adminToolsNotifyMenuItem, "adminToolsNotifyMenuItem");
            // 
            // controlPanelNotifyMenuItem
            // 
            this.controlPanelNotifyMenuItem.DropDown = this.controlPanelContextMenu;
            this.controlPanelNotifyMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.control_panel;
            this.controlPanelNotifyMenuItem.Name = "controlPanelNotifyMenuItem";
            resources.ApplyResources(this.controlPanelNotifyMenuItem, "controlPanelNotifyMenuItem");
            // 
            // diagnosticNotifyMenuItem1
            // 
            this.diagnosticNotifyMenuItem1.DropDown = this.diagToolsContextMenu;
            this.diagnosticNotifyMenuItem1.Image = global::Drarorix.SystemNucleus.Properties.Resources.lifebuoy;
            this.diagnosticNotifyMenuItem1.Name = "diagnosticNotifyMenuItem1";
            resources.ApplyResources(this.diagnosticNotifyMenuItem1, "diagnosticNotifyMenuItem1");
            // 
            // networkNotifyMenuItem
            // 
            this.networkNotifyMenuItem.DropDown = this.netToolsContextMenu;
            this.networkNotifyMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.net_tools;
            this.networkNotifyMenuItem.Name = "networkNotifyMenuItem";
            resources.ApplyResources(this.networkNotifyMenuItem, "networkNotifyMenuItem");
            // 
            // securityNotifyMenuItem
            // 
            this.securityNotifyMenuItem.DropDown = this.secToolsContextMenu;
            this.securityNotifyMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.shield;
            this.securityNotifyMenuItem.Name = "securityNotifyMenuItem";
            resources.ApplyResources(this.securityNotifyMenuItem, "securityNotifyMenuItem");
            // 
            // systemNotifyMenuItem
            // 
            this.systemNotifyMenuItem.DropDown = this.sysToolsContextMenu;
            this.systemNotifyMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.systemtray;
            this.systemNotifyMenuItem.Name = "systemNotifyMenuItem";
            resources.ApplyResources(this.systemNotifyMenuItem, "systemNotifyMenuItem");
            // 
            // systemStateNotifyMenuItem
            // 
            this.systemStateNotifyMenuItem.DropDown = this.systemStateContextMenu;
            this.systemStateNotifyMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.control_power_blue;
            this.systemStateNotifyMenuItem.Name = "systemStateNotifyMenuItem";
            resources.ApplyResources(this.systemStateNotifyMenuItem, "systemStateNotifyMenuItem");
            // 
            // powerSchemesMenuItem
            // 
            this.powerSchemesMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.power;
            this.powerSchemesMenuItem.Name = "powerSchemesMenuItem";
            resources.ApplyResources(this.powerSchemesMenuItem, "powerSchemesMenuItem");
            // 
            // runasPanel
            // 
            resources.ApplyResources(this.runasPanel, "runasPanel");
            this.runasPanel.BackColor = System.Drawing.Color.Transparent;
            this.runasPanel.Controls.Add(this.runasUserComboBox);
            this.runasPanel.Controls.Add(this.runasPasswordBox);
            this.runasPanel.Controls.Add(this.runasLbl);
            this.runasPanel.Name = "runasPanel";
            this.runasPanel.VisibleChanged += new System.EventHandler(this.runasPanel_VisibleChanged);
            this.runasPanel.Enter += new System.EventHandler(this.runasPanel_VisibleChanged);
            // 
            // runasUserComboBox
            // 
            this.runasUserComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.runasUserComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            resources.ApplyResources(this.runasUserComboBox, "runasUserComboBox");
            this.runasUserComboBox.ForeColor = System.Drawing.Color.DarkGray;
            this.runasUserComboBox.FormattingEnabled = true;
            this.runasUserComboBox.Name = "runasUserComboBox";
            this.runasUserComboBox.Sorted = true;
            this.runasUserComboBox.Tag = "username";
            this.runasUserComboBox.Leave += new System.EventHandler(this.runasUserComboBox_Leave);
            this.runasUserComboBox.Enter += new System.EventHandler(this.runasUserComboBox_Enter);
            // 
            // runasPasswordBox
            // 
            this.runasPasswordBox.ForeColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.runasPasswordBox, "runasPasswordBox");
            this.runasPasswordBox.Name = "runasPasswordBox";
            this.runasPasswordBox.Tag = "password";
            this.runasPasswordBox.Leave += new System.EventHandler(this.runasPasswordBox_Leave);
            this.runasPasswordBox.Enter += new System.EventHandler(this.runasPasswordBox_Enter);
            // 
            // runasLbl
            // 
            resources.ApplyResources(this.runasLbl, "runasLbl");
            this.runasLbl.ForeColor = System.Drawing.Color.Azure;
            this.runasLbl.Name = "runasLbl";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.ContextMenuStrip = this.notifyContextMenu;
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.showHideMainWindowMenuItem_Click);
            // 
            // notifyContextMenu
            // 
            resources.ApplyResources(this.notifyContextMenu, "notifyContextMenu");
            this.notifyContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.adminToolsNotifyMenuItem,
            this.controlPanelNotifyMenuItem,
            this.diagnosticNotifyMenuItem1,
            this.networkNotifyMenuItem,
            this.securityNotifyMenuItem,
            this.systemNotifyMenuItem,
            this.toolStripSeparator10,
            this.notifyRunCmdBox,
            this.accessoriesToolStripMenuItem,
            this.desktopDisplayToolStripMenuItem,
            this.recycleBinToolStripMenuItem,
            this.systemInformationToolStripMenuItem,
            this.systemStateNotifyMenuItem,
            this.toolStripSeparator2,
            this.showHideMainWindowMenuItem,
            this.preferencesToolStripMenuItem,
            this.exitToolStripMenuItem1});
            this.notifyContextMenu.Name = "notifyContextMenu";
            this.notifyContextMenu.VisibleChanged += new System.EventHandler(this.notifyContextMenu_VisibleChanged);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // notifyRunCmdBox
            // 
            this.notifyRunCmdBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.notifyRunCmdBox, "notifyRunCmdBox");
            this.notifyRunCmdBox.ForeColor = System.Drawing.Color.Silver;
            this.notifyRunCmdBox.Name = "notifyRunCmdBox";
            this.notifyRunCmdBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.notifyRunCmdBox_KeyUp);
            this.notifyRunCmdBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.notifyRunCmdBox_KeyDown);
            this.notifyRunCmdBox.Leave += new System.EventHandler(this.notifyRunCmdBox_Leave);
            this.notifyRunCmdBox.Click += new System.EventHandler(this.notifyRunCmdBox_Click);
            // 
            // accessoriesToolStripMenuItem
            // 
            this.accessoriesToolStripMenuItem.DropDown = this.winAppsContextMenu;
            this.accessoriesToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.folder_open_image;
            this.accessoriesToolStripMenuItem.Name = "accessoriesToolStripMenuItem";
            resources.ApplyResources(this.accessoriesToolStripMenuItem, "accessoriesToolStripMenuItem");
            // 
            // winAppsContextMenu
            // 
            resources.ApplyResources(this.winAppsContextMenu, "winAppsContextMenu");
            this.winAppsContextMenu.Name = "winAppsContextMenu";
            this.winAppsContextMenu.OwnerItem = this.accessoriesToolStripMenuItem;
            // 
            // desktopDisplayToolStripMenuItem
            // 
            this.desktopDisplayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ScreensaverMenuItem,
            this.StartScreensaverMenuItem,
            this.blankScreenToolStripMenuItem,
            this.toolStripSeparator12,
            this.clearClipboardToolStripMenuItem,
            this.resolutionMenuItem});
            this.desktopDisplayToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.looknfeel;
            this.desktopDisplayToolStripMenuItem.Name = "desktopDisplayToolStripMenuItem";
            resources.ApplyResources(this.desktopDisplayToolStripMenuItem, "desktopDisplayToolStripMenuItem");
            // 
            // ScreensaverMenuItem
            // 
            this.ScreensaverMenuItem.Name = "ScreensaverMenuItem";
            resources.ApplyResources(this.ScreensaverMenuItem, "ScreensaverMenuItem");
            this.ScreensaverMenuItem.Click += new System.EventHandler(this.ScreensaverMenuItem_Click);
            // 
            // StartScreensaverMenuItem
            // 
            this.StartScreensaverMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.control_play;
            this.StartScreensaverMenuItem.Name = "StartScreensaverMenuItem";
            resources.ApplyResources(this.StartScreensaverMenuItem, "StartScreensaverMenuItem");
            this.StartScreensaverMenuItem.Click += new System.EventHandler(this.StartScreensaverMenuItem_Click);
            // 
            // blankScreenToolStripMenuItem
            // 
            this.blankScreenToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.desktop_screensaver;
            this.blankScreenToolStripMenuItem.Name = "blankScreenToolStripMenuItem";
            resources.ApplyResources(this.blankScreenToolStripMenuItem, "blankScreenToolStripMenuItem");
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // clearClipboardToolStripMenuItem
            // 
            this.clearClipboardToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.clipboard__minus;
            this.clearClipboardToolStripMenuItem.Name = "clearClipboardToolStripMenuItem";
            resources.ApplyResources(this.clearClipboardToolStripMenuItem, "clearClipboardToolStripMenuItem");
            this.clearClipboardToolStripMenuItem.Click += new System.EventHandler(this.clearClipboardToolStripMenuItem_Click);
            // 
            // resolutionMenuItem
            // 
            this.resolutionMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.image_resize;
            this.resolutionMenuItem.Name = "resolutionMenuItem";
            resources.ApplyResources(this.resolutionMenuItem, "resolutionMenuItem");
            // 
            // recycleBinToolStripMenuItem
            // 
            this.recycleBinToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.browseRecycleBinToolStripMenuItem,
            this.emptyRecycleBinToolStripMenuItem});
            this.recycleBinToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.bin1;
            this.recycleBinToolStripMenuItem.Name = "recycleBinToolStripMenuItem";
            resources.ApplyResources(this.recycleBinToolStripMenuItem, "recycleBinToolStripMenuItem");
            // 
            // browseRecycleBinToolStripMenuItem
            // 
            this.browseRecycleBinToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.bin__arrow;
            this.browseRecycleBinToolStripMenuItem.Name = "browseRecycleBinToolStripMenuItem";
            resources.ApplyResources(this.browseRecycleBinToolStripMenuItem, "browseRecycleBinToolStripMenuItem");
            this.browseRecycleBinToolStripMenuItem.Click += new System.EventHandler(this.browseRecycleBinToolStripMenuItem_Click);
            // 
            // emptyRecycleBinToolStripMenuItem
            // 
            this.emptyRecycleBinToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.bin__minus;
            this.emptyRecycleBinToolStripMenuItem.Name = "emptyRecycleBinToolStripMenuItem";
            resources.ApplyResources(this.emptyRecycleBinToolStripMenuItem, "emptyRecycleBinToolStripMenuItem");
            this.emptyRecycleBinToolStripMenuItem.Click += new System.EventHandler(this.emptyRecycleBinToolStripMenuItem_Click);
            // 
            // systemInformationToolStripMenuItem
            // 
            this.systemInformationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator11,
            this.moreSystemInformationToolStripMenuItem});
            this.systemInformationToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.hwinfo;
            this.systemInformationToolStripMenuItem.Name = "systemInformationToolStripMenuItem";
            resources.ApplyResources(this.systemInformationToolStripMenuItem, "systemInformationToolStripMenuItem");
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // moreSystemInformationToolStripMenuItem
            // 
            this.moreSystemInformationToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.hwinfo;
            this.moreSystemInformationToolStripMenuItem.Name = "moreSystemInformationToolStripMenuItem";
            resources.ApplyResources(this.moreSystemInformationToolStripMenuItem, "moreSystemInformationToolStripMenuItem");
            this.moreSystemInformationToolStripMenuItem.Click += new System.EventHandler(this.moreSystemInformationToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // showHideMainWindowMenuItem
            // 
            resources.ApplyResources(this.showHideMainWindowMenuItem, "showHideMainWindowMenuItem");
            this.showHideMainWindowMenuItem.Name = "showHideMainWindowMenuItem";
            this.showHideMainWindowMenuItem.Click += new System.EventHandler(this.showHideMainWindowMenuItem_Click);
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.galternatives;
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            resources.ApplyResources(this.preferencesToolStripMenuItem, "preferencesToolStripMenuItem");
            this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesMenuItem_Click);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Image = global::Drarorix.SystemNucleus.Properties.Resources.cross_circle;
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            resources.ApplyResources(this.exitToolStripMenuItem1, "exitToolStripMenuItem1");
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // mainPalette
            // 
            this.mainPalette.ButtonStyles.ButtonAlternate.StateCommon.Content.LongText.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainPalette.ButtonStyles.ButtonAlternate.StateCommon.Content.LongText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipY;
            this.mainPalette.ButtonStyles.ButtonAlternate.StateCommon.Content.LongText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.mainPalette.ButtonStyles.ButtonAlternate.StateCommon.Content.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.mainPalette.ButtonStyles.ButtonAlternate.StateCommon.Content.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.mainPalette.ButtonStyles.ButtonAlternate.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainPalette.ButtonStyles.ButtonAlternate.StateCommon.Content.ShortText.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipY;
            this.mainPalette.ButtonStyles.ButtonCommon.StateNormal.Back.Color1 = System.Drawing.Color.Azure;
            this.mainPalette.ButtonStyles.ButtonCommon.StateNormal.Back.Color2 = System.Drawing.Color.PowderBlue;
            this.mainPalette.ButtonStyles.ButtonCommon.StateNormal.Border.Color1 = System.Drawing.Color.SteelBlue;
            this.mainPalette.ButtonStyles.ButtonCommon.StateNormal.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.mainPalette.ButtonStyles.ButtonCommon.StateNormal.Content.Padding = new System.Windows.Forms.Padding(4, -1, -1, -1);
            this.mainPalette.ButtonStyles.ButtonCommon.StateTracking.Border.Color1 = System.Drawing.Color.LightSteelBlue;
            this.mainPalette.ButtonStyles.ButtonCommon.StateTracking.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.mainPalette.ButtonStyles.ButtonStandalone.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.mainPalette.Common.StateCommon.Border.Color1 = System.Drawing.Color.SteelBlue;
            this.mainPalette.Common.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.mainPalette.Common.StateCommon.Content.LongText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainPalette.ControlStyles.ControlGroupBox.StateCommon.Back.Color1 = System.Drawing.Color.MintCream;
            this.mainPalette.GridStyles.GridCommon.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.mainPalette.GridStyles.GridCommon.StateCommon.HeaderColumn.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainPalette.GridStyles.GridList.StateCommon.Background.Color1 = System.Drawing.Color.MintCream;
            this.mainPalette.GridStyles.GridList.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.mainPalette.GridStyles.GridList.StateCommon.DataCell.Border.Color1 = System.Drawing.Color.LightSteelBlue;
            this.mainPalette.GridStyles.GridList.StateCommon.DataCell.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.mainPalette.GridStyles.GridList.StateCommon.DataCell.Content.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainPalette.GridStyles.GridList.StateCommon.DataCell.Content.Padding = new System.Windows.Forms.Padding(-2);
            this.mainPalette.GridStyles.GridList.StateCommon.HeaderColumn.Content.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.mainPalette.GridStyles.GridList.StateDisabled.Background.Color1 = System.Drawing.Color.Gainsboro;
            this.mainPalette.GridStyles.GridList.StateDisabled.Background.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.mainPalette.GridStyles.GridList.StateDisabled.DataCell.Back.Color1 = System.Drawing.Color.Gainsboro;
            this.mainPalette.GridStyles.GridList.StateDisabled.DataCell.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.mainPalette.GridStyles.GridList.StateDisabled.DataCell.Content.Color1 = System.Drawing.Color.SlateGray;
            this.mainPalette.GridStyles.GridList.StateDisabled.DataCell.Content.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.mainPalette.GridStyles.GridList.StateDisabled.HeaderColumn.Content.Color1 = System.Drawing.Color.SlateGray;
            this.mainPalette.GridStyles.GridList.StateDisabled.HeaderColumn.Content.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.mainPalette.GridStyles.GridList.StateDisabled.HeaderRow.Content.Color1 = System.Drawing.Color.SlateGray;
            this.mainPalette.GridStyles.GridList.StateDisabled.HeaderRow.Content.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.mainPalette.HeaderStyles.HeaderDockActive.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainPalette.HeaderStyles.HeaderPrimary.StateCommon.Back.Color1 = System.Drawing.Color.SteelBlue;
            this.mainPalette.HeaderStyles.HeaderPrimary.StateCommon.Back.Color2 = System.Drawing.Color.DarkSlateBlue;
            this.mainPalette.HeaderStyles.HeaderPrimary.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.Azure;
            this.mainPalette.InputControlStyles.InputControlCommon.StateCommon.Content.LongText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainPalette.InputControlStyles.InputControlCommon.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainPalette.InputControlStyles.InputControlCustom1.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.DarkSlateGray;
            this.mainPalette.LabelStyles.LabelCustom1.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.mainPalette.LabelStyles.LabelCustom1.StateCommon.ShortText.Color1 = System.Drawing.Color.Azure;
            this.mainPalette.LabelStyles.LabelCustom1.StateCommon.ShortText.Color2 = System.Drawing.Color.SteelBlue;
            this.mainPalette.LabelStyles.LabelCustom1.StateCommon.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainPalette.LabelStyles.LabelCustom2.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.mainPalette.LabelStyles.LabelCustom2.StateCommon.ShortText.Color1 = System.Drawing.Color.Azure;
            this.mainPalette.LabelStyles.LabelCustom2.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainPalette.LabelStyles.LabelNormalControl.StateCommon.LongText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainPalette.LabelStyles.LabelNormalControl.StateCommon.ShortText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mainPalette.PanelStyles.PanelAlternate.StateCommon.Color1 = System.Drawing.Color.MintCream;
            this.mainPalette.PanelStyles.PanelAlternate.StateCommon.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.mainPalette.PanelStyles.PanelClient.StateCommon.Color1 = System.Drawing.Color.MintCream;
            this.mainPalette.PanelStyles.PanelCustom1.StateCommon.Color1 = System.Drawing.Color.LightSteelBlue;
            this.mainPalette.SeparatorStyles.SeparatorHighProfile.StateCommon.Back.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.mainPalette.SeparatorStyles.SeparatorHighProfile.StateCommon.Back.Image = global::Drarorix.SystemNucleus.Properties.Resources.ToggleSeparator;
            this.mainPalette.SeparatorStyles.SeparatorHighProfile.StateCommon.Back.ImageStyle = ComponentFactory.Krypton.Toolkit.PaletteImageStyle.TileFlipXY;
            // 
            // mainKryptonManager
            // 
            this.mainKryptonManager.GlobalPalette = this.mainPalette;
            this.mainKryptonManager.GlobalPaletteMode = ComponentFactory.Krypton.Toolkit.PaletteModeManager.Custom;
            // 
            // taskManMain
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MintCream;
            this.Controls.Add(this.runasPanel);
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.toolStripContainer1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::Drarorix.SystemNucleus.Properties.Settings.Default, "winPosition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DataBindings.Add(new System.Windows.Forms.Binding("TopMost", global::Drarorix.SystemNucleus.Properties.Settings.Default, "onTop", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Location = global::Drarorix.SystemNucleus.Properties.Settings.Default.winPosition;
            this.MainMenuStrip = this.mainMenu;
            this.Name = "taskManMain";
            this.ShowInTaskbar = false;
            this.TopMost = Drarorix.SystemNucleus.Properties.Settings.Default.onTop;
            this.Load += new System.EventHandler(this.taskManMain_Load);
            this.SizeChanged += new System.EventHandler(this.taskManMain_SizeChanged);
            this.Shown += new System.EventHandler(this.taskManMain_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.taskManMain_FormClosing);
            this.toolStripContainer1.BottomToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.BottomToolStripPanel.PerformLayout();
            this.toolStripContainer1.ContentPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.ResumeLayout(false);
            this.toolStripContainer1.TopToolStripPanel.PerformLayout();
            this.toolStripContainer1.ResumeLayout(false);
            this.toolStripContainer1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.dockContextMenu.ResumeLayout(false);
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.runasPanel.ResumeLayout(false);
            this.runasPanel.PerformLayout();
            this.notifyContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
