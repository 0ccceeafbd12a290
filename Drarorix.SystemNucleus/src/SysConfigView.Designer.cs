using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Drarorix.Configuration;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.SystemAudit;

namespace Drarorix.SystemNucleus
{
    partial class SysConfigView
    {
        private System.ComponentModel.IContainer components;

        private SystemConfiguration systemConfig;
        private Dictionary<string, ListViewGroup> listGrpDictionary;
        private List<ListViewGroup> groups;
        private ColumnHeader[] defaultColumns;
        private ProgressPanel progress;
        private BackgroundWorker configWorker;
        private BackgroundWorker auditWorker;

        private AuditSection _auditData;
        private AuditSection _recoveryAuditData;
        private AuditSection _hwAuditData;
        private AuditSection _mediaAuditData;
        private AuditSection _netAuditData;
        private AuditSection _sysAuditData;
        private AuditSection _winAuditData;
        private AuditSection _softwareAuditData;

        private string _reportHtml;
        private bool _saveReportOnInitialize;
        private bool _reportGenerated;
        private SelectedMode _mode;
        private AuditCategory selectedCategory;

        private TabControl sysConfigTabControl;
        private TabPage auditTab;
        private TabPage browseTab;
        // The report tab and its browser are made by GenerateReport on first use.
        private TabPage reportTab;
        private WebBrowser reportBrowser;
        private SplitContainer auditSplitContainer;
        private TreeView auditTreeView;
        private ListView auditListView;
        private Panel buttonPanel;
        private Button expandAllBtn;
        private Button collapseAllBtn;
        private Button reportBtn;
        private ContextMenuStrip treeContextMenu;
        private ToolStripMenuItem refreshContextMenuItem;
        private ContextMenuStrip listContextMenu;
        private ToolStripMenuItem copyToolStripMenuItem;

        /// <summary>
        /// Opens the inventory of the machine the main window shows. With save set, the audit
        /// report is saved as soon as the inventory is loaded.
        /// </summary>
        public SysConfigView(taskManMain mainForm, bool save)
        {
            ViewType = DataCategory.Configuration;
            MachineName = mainForm.SelectedMachine;
            MainForm = mainForm;
            _saveReportOnInitialize = save;
            // The data is loaded by SysConfigView_Load.
            InitializeComponent();
        }

        public taskManMain MainForm { get; set; }

        /// <summary>The audit sections of the last completed load; null before the first.</summary>
        public AuditSection AuditData
        {
            get { return _auditData; }
        }

        /// <summary>Whether GenerateReport has built the HTML report.</summary>
        public bool ReportGenerated
        {
            get { return _reportGenerated; }
        }

        public SystemConfigurationViewType CurrentView { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sysConfigTabControl = new System.Windows.Forms.TabControl();
            this.auditTab = new System.Windows.Forms.TabPage();
            this.browseTab = new System.Windows.Forms.TabPage();
            this.auditSplitContainer = new System.Windows.Forms.SplitContainer();
            this.auditTreeView = new System.Windows.Forms.TreeView();
            this.auditListView = new System.Windows.Forms.ListView();
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.expandAllBtn = new System.Windows.Forms.Button();
            this.collapseAllBtn = new System.Windows.Forms.Button();
            this.reportBtn = new System.Windows.Forms.Button();
            this.treeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysConfigTabControl.SuspendLayout();
            this.auditTab.SuspendLayout();
            this.auditSplitContainer.Panel1.SuspendLayout();
            this.auditSplitContainer.Panel2.SuspendLayout();
            this.auditSplitContainer.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            this.treeContextMenu.SuspendLayout();
            this.listContextMenu.SuspendLayout();
            this.SuspendLayout();
            //
            // sysConfigTabControl
            //
            this.sysConfigTabControl.Controls.Add(this.auditTab);
            this.sysConfigTabControl.Controls.Add(this.browseTab);
            this.sysConfigTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysConfigTabControl.Name = "sysConfigTabControl";
            this.sysConfigTabControl.SelectedIndex = 0;
            //
            // auditTab
            //
            this.auditTab.Controls.Add(this.auditSplitContainer);
            this.auditTab.Controls.Add(this.buttonPanel);
            this.auditTab.Name = "auditTab";
            this.auditTab.Text = "Inventory";
            this.auditTab.UseVisualStyleBackColor = true;
            //
            // browseTab
            //
            this.browseTab.Name = "browseTab";
            this.browseTab.Text = "Browse";
            this.browseTab.UseVisualStyleBackColor = true;
            //
            // auditSplitContainer
            //
            this.auditSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.auditSplitContainer.Name = "auditSplitContainer";
            this.auditSplitContainer.Panel1.Controls.Add(this.auditTreeView);
            this.auditSplitContainer.Panel2.Controls.Add(this.auditListView);
            this.auditSplitContainer.Size = new System.Drawing.Size(790, 436);
            this.auditSplitContainer.SplitterDistance = 220;
            //
            // auditTreeView
            //
            this.auditTreeView.ContextMenuStrip = this.treeContextMenu;
            this.auditTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.auditTreeView.HideSelection = false;
            this.auditTreeView.Name = "auditTreeView";
            this.auditTreeView.Nodes.Add("overviewNode", "Overview");
            TreeNode hwNode = this.auditTreeView.Nodes.Add("hwNode", "Hardware");
            hwNode.Nodes.Add("processorNode", "Processors");
            hwNode.Nodes.Add("diskNode", "Physical Drives");
            hwNode.Nodes.Add("memNode", "Memory");
            hwNode.Nodes.Add("printerNode", "Printers");
            hwNode.Nodes.Add("mbNode", "Motherboard");
            hwNode.Nodes.Add("videoNode", "Video Controllers");
            hwNode.Nodes.Add("floppyNode", "Floppy Controllers");
            hwNode.Nodes.Add("firewireNode", "FireWire Controllers");
            hwNode.Nodes.Add("ideNode", "IDE Controllers");
            hwNode.Nodes.Add("pcmciaNode", "PCMCIA Controllers");
            hwNode.Nodes.Add("storageNode", "Storage Controllers");
            hwNode.Nodes.Add("usbNode", "USB Controllers");
            hwNode.Nodes.Add("keyboardNode", "Keyboards");
            hwNode.Nodes.Add("infraredNode", "Infrared Devices");
            hwNode.Nodes.Add("pointingNode", "Pointing Devices");
            hwNode.Nodes.Add("portNode", "Ports");
            hwNode.Nodes.Add("monitorNode", "Monitors");
            hwNode.Nodes.Add("soundNode", "Sound Devices");
            hwNode.Nodes.Add("usbHubNode", "USB Hubs");
            hwNode.Nodes.Add("batteryNode", "Batteries");
            hwNode.Nodes.Add("fanNode", "Fans");
            hwNode.Nodes.Add("modemNode", "Modems");
            hwNode.Nodes.Add("upsNode", "Uninterruptible Power Supplies");
            this.auditTreeView.Nodes.Add("volumeNode", "Storage Volumes");
            TreeNode networkNode = this.auditTreeView.Nodes.Add("networkNode", "Network");
            networkNode.Nodes.Add("protocolNode", "Protocols");
            networkNode.Nodes.Add("ipRouteNode", "IP Routes");
            networkNode.Nodes.Add("netConnectNode", "Network Connections");
            networkNode.Nodes.Add("shareNode", "Shares");
            TreeNode swNode = this.auditTreeView.Nodes.Add("swNode", "Software");
            swNode.Nodes.Add("appNode", "Installed Programs");
            swNode.Nodes.Add("comNode", "COM+ Applications");
            swNode.Nodes.Add("startupNode", "Startup Items");
            swNode.Nodes.Add("driverNode", "Drivers");
            swNode.Nodes.Add("svcNode", "Services");
            swNode.Nodes.Add("dllNode", "Shared DLLs");
            TreeNode winNode = this.auditTreeView.Nodes.Add("winNode", "Windows");
            winNode.Nodes.Add("winMemNode", "Memory & Processes");
            winNode.Nodes.Add("patchNode", "Windows Updates");
            winNode.Nodes.Add("bootNode", "Boot Configuration");
            winNode.Nodes.Add("explorerNode", "Explorer");
            winNode.Nodes.Add("startMenuNode", "Start Menu & Taskbar");
            winNode.Nodes.Add("fontNode", "Fonts");
            winNode.Nodes.Add("envVarNode", "Environment Variables");
            winNode.Nodes.Add("folderNode", "Special Folders");
            TreeNode userGrpMainNode = this.auditTreeView.Nodes.Add("userGrpMainNode", "Users & Groups");
            userGrpMainNode.Nodes.Add("userNode", "Users");
            userGrpMainNode.Nodes.Add("groupNode", "Groups");
            userGrpMainNode.Nodes.Add("sessionNode", "Sessions");
            TreeNode recoverNode = this.auditTreeView.Nodes.Add("recoverNode", "Backup & Recovery");
            recoverNode.Nodes.Add("recycleNode", "Recycle Bins");
            TreeNode mediaNode = this.auditTreeView.Nodes.Add("mediaNode", "Multimedia");
            mediaNode.Nodes.Add("audioCodecNode", "Audio Codecs");
            mediaNode.Nodes.Add("videoCodecNode", "Video Codecs");
            TreeNode sysNode = this.auditTreeView.Nodes.Add("sysNode", "System Settings");
            sysNode.Nodes.Add("cpNode", "Control Panel");
            sysNode.Nodes.Add("sysPerfNode", "Performance");
            sysNode.Nodes.Add("sysSecNode", "Security");
            this.auditTreeView.Nodes.Add("powerNode", "Power");
            this.auditTreeView.Nodes.Add("desktopNode", "Desktop");
            this.auditTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.reportTreeView_AfterSelect);
            //
            // auditListView
            //
            this.auditListView.ContextMenuStrip = this.listContextMenu;
            this.auditListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.auditListView.FullRowSelect = true;
            this.auditListView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
                new System.Windows.Forms.ListViewGroup("overviewGrp", "Overview"),
                new System.Windows.Forms.ListViewGroup("processorGrp", "Processors"),
                new System.Windows.Forms.ListViewGroup("biosGrp", "BIOS"),
                new System.Windows.Forms.ListViewGroup("diskDrvGrp", "Disks and Drives"),
                new System.Windows.Forms.ListViewGroup("drvListGrp", "Drive List"),
                new System.Windows.Forms.ListViewGroup("memoryGrp", "Memory"),
                new System.Windows.Forms.ListViewGroup("internetGrp", "Internet"),
                new System.Windows.Forms.ListViewGroup("connectionGrp", "Network Connections"),
                new System.Windows.Forms.ListViewGroup("tcpGrp", "TCP/IP"),
                new System.Windows.Forms.ListViewGroup("afdPerfGrp", "Winsock Performance"),
                new System.Windows.Forms.ListViewGroup("performanceGrp", "Performance"),
                new System.Windows.Forms.ListViewGroup("motherboardGrp", "Motherboard"),
                new System.Windows.Forms.ListViewGroup("winGrp", "Windows"),
                new System.Windows.Forms.ListViewGroup("drWatsonGrp", "Dr. Watson"),
                new System.Windows.Forms.ListViewGroup("userGrp", "Users"),
                new System.Windows.Forms.ListViewGroup("groupGrp", "Groups"),
                new System.Windows.Forms.ListViewGroup("mediaGrp", "Multimedia"),
                new System.Windows.Forms.ListViewGroup("processGrp", "Processes"),
                new System.Windows.Forms.ListViewGroup("patchGrp", "Patches"),
                new System.Windows.Forms.ListViewGroup("bootGrp", "Boot Configuration"),
                new System.Windows.Forms.ListViewGroup("sessionGrp", "Sessions"),
                new System.Windows.Forms.ListViewGroup("swGrp", "Software"),
                new System.Windows.Forms.ListViewGroup("routeGrp", "IPv4 Routes"),
                new System.Windows.Forms.ListViewGroup("persistRouteGrp", "Persistent IPv4 Routes"),
                new System.Windows.Forms.ListViewGroup("recoverGrp", "Recovery"),
                new System.Windows.Forms.ListViewGroup("explorerGrp", "Explorer"),
                new System.Windows.Forms.ListViewGroup("startMenuGrp", "Start Menu"),
                new System.Windows.Forms.ListViewGroup("taskbarGrp", "Taskbar"),
                new System.Windows.Forms.ListViewGroup("desktopGrp", "Desktop"),
                new System.Windows.Forms.ListViewGroup("scrsvrGrp", "Screensaver"),
                new System.Windows.Forms.ListViewGroup("restoreGrp", "System Restore"),
                new System.Windows.Forms.ListViewGroup("addRemoveGrp", "Add or Remove Programs"),
                new System.Windows.Forms.ListViewGroup("controlPanelGrp", "Control Panel"),
                new System.Windows.Forms.ListViewGroup("secGrp", "Security"),
                new System.Windows.Forms.ListViewGroup("logOffShutdownGrp", "Log Off & Shutdown"),
                new System.Windows.Forms.ListViewGroup("startLogOnGrp", "Startup & Log On"),
                new System.Windows.Forms.ListViewGroup("privGrp", "Privacy"),
                new System.Windows.Forms.ListViewGroup("dllGrp", "Shared DLLs"),
                new System.Windows.Forms.ListViewGroup("COMGrp", "COM+ Applications"),
                new System.Windows.Forms.ListViewGroup("startupGrp", "Startup Items"),
                new System.Windows.Forms.ListViewGroup("appGrp", "Programs"),
                new System.Windows.Forms.ListViewGroup("configGrp", "Configuration Files"),
                new System.Windows.Forms.ListViewGroup("regGrp", "Registry"),
                new System.Windows.Forms.ListViewGroup("taskGrp", "Scheduled Tasks"),
                new System.Windows.Forms.ListViewGroup("swComGrp", "Components")});
            this.auditListView.Name = "auditListView";
            this.auditListView.UseCompatibleStateImageBehavior = false;
            this.auditListView.View = System.Windows.Forms.View.Details;
            //
            // buttonPanel
            //
            this.buttonPanel.Controls.Add(this.reportBtn);
            this.buttonPanel.Controls.Add(this.collapseAllBtn);
            this.buttonPanel.Controls.Add(this.expandAllBtn);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Padding = new System.Windows.Forms.Padding(3);
            this.buttonPanel.Size = new System.Drawing.Size(600, 32);
            //
            // expandAllBtn
            //
            this.expandAllBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandAllBtn.Name = "expandAllBtn";
            this.expandAllBtn.Size = new System.Drawing.Size(90, 26);
            this.expandAllBtn.Text = "Expand All";
            this.expandAllBtn.UseVisualStyleBackColor = true;
            this.expandAllBtn.Click += new System.EventHandler(this.expandAllBtn_Click);
            //
            // collapseAllBtn
            //
            this.collapseAllBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.collapseAllBtn.Name = "collapseAllBtn";
            this.collapseAllBtn.Size = new System.Drawing.Size(90, 26);
            this.collapseAllBtn.Text = "Collapse All";
            this.collapseAllBtn.UseVisualStyleBackColor = true;
            this.collapseAllBtn.Click += new System.EventHandler(this.collapseAllBtn_Click);
            //
            // reportBtn
            //
            this.reportBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.reportBtn.Name = "reportBtn";
            this.reportBtn.Size = new System.Drawing.Size(120, 26);
            this.reportBtn.Text = "Show Report";
            this.reportBtn.UseVisualStyleBackColor = true;
            this.reportBtn.Click += new System.EventHandler(this.reportBtn_Click);
            //
            // treeContextMenu
            //
            this.treeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.refreshContextMenuItem});
            this.treeContextMenu.Name = "treeContextMenu";
            //
            // refreshContextMenuItem
            //
            this.refreshContextMenuItem.Name = "refreshContextMenuItem";
            this.refreshContextMenuItem.Text = "Refresh";
            this.refreshContextMenuItem.Click += new System.EventHandler(this.refreshContextMenuItem_Click);
            //
            // listContextMenu
            //
            this.listContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.copyToolStripMenuItem});
            this.listContextMenu.Name = "listContextMenu";
            //
            // copyToolStripMenuItem
            //
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            //
            // SysConfigView
            //
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.sysConfigTabControl);
            this.Name = "SysConfigView";
            this.Text = "System Inventory";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SysConfigView_FormClosing);
            this.Load += new System.EventHandler(this.SysConfigView_Load);
            this.Shown += new System.EventHandler(this.SysConfigView_Shown);
            this.sysConfigTabControl.ResumeLayout(false);
            this.auditTab.ResumeLayout(false);
            this.auditSplitContainer.Panel1.ResumeLayout(false);
            this.auditSplitContainer.Panel2.ResumeLayout(false);
            this.auditSplitContainer.ResumeLayout(false);
            this.buttonPanel.ResumeLayout(false);
            this.treeContextMenu.ResumeLayout(false);
            this.listContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
