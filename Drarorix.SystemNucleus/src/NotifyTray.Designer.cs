namespace Drarorix.SystemNucleus {
    partial class NotifyTray {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotifyTray));
            this.notifyContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.adminToolsNotifyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.adminToolsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.controlPanelNotifyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlPanelContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.diagnosticNotifyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagToolsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.networkNotifyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.netToolsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.securityNotifyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secToolsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.systemNotifyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysToolsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.systemStateNotifyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.systemStateContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.notifyRunCmdBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.showHideMainWindowMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // notifyContextMenu
            // 
            resources.ApplyResources(this.notifyContextMenu, "notifyContextMenu");
            this.notifyContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.adminToolsNotifyMenuItem,
            this.controlPanelNotifyMenuItem,
            this.diagnosticNotifyMenuItem,
            this.networkNotifyMenuItem,
            this.securityNotifyMenuItem,
            this.systemNotifyMenuItem,
            this.systemStateNotifyMenuItem,
            this.notifyRunCmdBox,
            this.toolStripSeparator2,
            this.showHideMainWindowMenuItem,
            this.preferencesToolStripMenuItem,
            this.exitToolStripMenuItem1});
            this.notifyContextMenu.Name = "notifyContextMenu";
            // 
            // adminToolsNotifyMenuItem
            // 
            this.adminToolsNotifyMenuItem.DropDown = this.adminToolsContextMenu;
            this.adminToolsNotifyMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.Service_Manager;
            this.adminToolsNotifyMenuItem.Name = "adminToolsNotifyMenuItem";
            resources.ApplyResources(this.adminToolsNotifyMenuItem, "adminToolsNotifyMenuItem");
            // 
            // adminToolsContextMenu
            // 
            resources.ApplyResources(this.adminToolsContextMenu, "adminToolsContextMenu");
            this.adminToolsContextMenu.Name = "controlPanelContextMenuStrip";
            this.adminToolsContextMenu.OwnerItem = this.adminToolsNotifyMenuItem;
            // 
            // controlPanelNotifyMenuItem
            // 
            this.controlPanelNotifyMenuItem.DropDown = this.controlPanelContextMenu;
            this.controlPanelNotifyMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.control_panel;
            this.controlPanelNotifyMenuItem.Name = "controlPanelNotifyMenuItem";
            resources.ApplyResources(this.controlPanelNotifyMenuItem, "controlPanelNotifyMenuItem");
            // 
            // controlPanelContextMenu
            // 
            resources.ApplyResources(this.controlPanelContextMenu, "controlPanelContextMenu");
            this.controlPanelContextMenu.Name = "controlPanelContextMenuStrip";
            this.controlPanelContextMenu.OwnerItem = this.controlPanelNotifyMenuItem;
            // 
            // diagnosticNotifyMenuItem
            // 
            this.diagnosticNotifyMenuItem.DropDown = this.diagToolsContextMenu;
            this.diagnosticNotifyMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.lifebuoy;
            this.diagnosticNotifyMenuItem.Name = "diagnosticNotifyMenuItem";
            resources.ApplyResources(this.diagnosticNotifyMenuItem, "diagnosticNotifyMenuItem");
            // 
            // diagToolsContextMenu
            // 
            resources.ApplyResources(this.diagToolsContextMenu, "diagToolsContextMenu");
            this.diagToolsContextMenu.Name = "diagToolsContextMenuStrip";
            this.diagToolsContextMenu.OwnerItem = this.diagnosticNotifyMenuItem;
            // 
            // networkNotifyMenuItem
            // 
            this.networkNotifyMenuItem.DropDown = this.netToolsContextMenu;
            this.networkNotifyMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.net_tools;
            this.networkNotifyMenuItem.Name = "networkNotifyMenuItem";
            resources.ApplyResources(this.networkNotifyMenuItem, "networkNotifyMenuItem");
            // 
            // netToolsContextMenu
            // 
            this.netToolsContextMenu.AllowMerge = false;
            resources.ApplyResources(this.netToolsContextMenu, "netToolsContextMenu");
            this.netToolsContextMenu.Name = "netToolsContextMenuStrip";
            this.netToolsContextMenu.OwnerItem = this.networkNotifyMenuItem;
            // 
            // securityNotifyMenuItem
            // 
            this.securityNotifyMenuItem.DropDown = this.secToolsContextMenu;
            this.securityNotifyMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.shield;
            this.securityNotifyMenuItem.Name = "securityNotifyMenuItem";
            resources.ApplyResources(this.securityNotifyMenuItem, "securityNotifyMenuItem");
            // 
            // secToolsContextMenu
            // 
            resources.ApplyResources(this.secToolsContextMenu, "secToolsContextMenu");
            this.secToolsContextMenu.Name = "secToolsContextMenuStrip";
            this.secToolsContextMenu.OwnerItem = this.securityNotifyMenuItem;
            // 
            // systemNotifyMenuItem
            // 
            this.systemNotifyMenuItem.DropDown = this.sysToolsContextMenu;
            this.systemNotifyMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.systemtray;
            this.systemNotifyMenuItem.Name = "systemNotifyMenuItem";
            resources.ApplyResources(this.systemNotifyMenuItem, "systemNotifyMenuItem");
            // 
            // sysToolsContextMenu
            // 
            resources.ApplyResources(this.sysToolsContextMenu, "sysToolsContextMenu");
            this.sysToolsContextMenu.Name = "sysToolsContextMenuStrip";
            this.sysToolsContextMenu.OwnerItem = this.systemNotifyMenuItem;
            // 
            // systemStateNotifyMenuItem
            // 
            this.systemStateNotifyMenuItem.DropDown = this.systemStateContextMenu;
            this.systemStateNotifyMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.control_power_blue;
            this.systemStateNotifyMenuItem.Name = "systemStateNotifyMenuItem";
            resources.ApplyResources(this.systemStateNotifyMenuItem, "systemStateNotifyMenuItem");
            // 
            // systemStateContextMenu
            // 
            resources.ApplyResources(this.systemStateContextMenu, "systemStateContextMenu");
            this.systemStateContextMenu.Name = "systemStateContextMenuStrip";
            this.systemStateContextMenu.OwnerItem = this.systemStateNotifyMenuItem;
            // 
            // notifyRunCmdBox
            // 
            this.notifyRunCmdBox.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            resources.ApplyResources(this.notifyRunCmdBox, "notifyRunCmdBox");
            this.notifyRunCmdBox.ForeColor = System.Drawing.Color.Silver;
            this.notifyRunCmdBox.Name = "notifyRunCmdBox";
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
            this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Image = global::Drarorix.SystemNucleus.Properties.Resources.cross_circle;
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            resources.ApplyResources(this.exitToolStripMenuItem1, "exitToolStripMenuItem1");
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.ContextMenuStrip = this.notifyContextMenu;
            resources.ApplyResources(this.notifyIcon1, "notifyIcon1");
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.showHideMainWindowMenuItem_Click);
            // 
            // NotifyTray
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NotifyTray";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.notifyContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
       
        private System.Windows.Forms.ContextMenuStrip notifyContextMenu;
        private System.Windows.Forms.ToolStripMenuItem adminToolsNotifyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem controlPanelNotifyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem diagnosticNotifyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem networkNotifyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem securityNotifyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemNotifyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem systemStateNotifyMenuItem;
        private System.Windows.Forms.ToolStripComboBox notifyRunCmdBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem showHideMainWindowMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip adminToolsContextMenu;
        private System.Windows.Forms.ContextMenuStrip systemStateContextMenu;
        private System.Windows.Forms.ContextMenuStrip controlPanelContextMenu;
        private System.Windows.Forms.ContextMenuStrip diagToolsContextMenu;
        private System.Windows.Forms.ContextMenuStrip secToolsContextMenu;
        private System.Windows.Forms.ContextMenuStrip netToolsContextMenu;
        private System.Windows.Forms.ContextMenuStrip sysToolsContextMenu;
    }
}
