#pragma warning disable 1591

namespace Drarorix.SystemNucleus
{
    partial class WelcomeView
    {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeView));
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.detailsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.categoryFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.backupBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.comBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.diskBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.drvrBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.evtLogBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.procBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.instBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.svcBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.startupBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.auditBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.sysEditBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.volumeBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mainFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.adminLbl = new System.Windows.Forms.Label();
            this.appInfoFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.logBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.optionBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.aboutBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.websiteBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.infoGrp = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.viewInfoTxt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.bannerImg = new System.Windows.Forms.PictureBox();
            this.gridContextMenu.SuspendLayout();
            this.categoryFlowLayoutPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.mainFlowLayoutPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.appInfoFlowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.infoGrp.Panel)).BeginInit();
            this.infoGrp.Panel.SuspendLayout();
            this.infoGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bannerImg)).BeginInit();
            this.SuspendLayout();
            // 
            // gridContextMenu
            // 
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshContextMenuItem,
            this.toolStripSeparator1,
            this.detailsContextMenuItem});
            resources.ApplyResources(this.gridContextMenu, "gridContextMenu");
            this.gridContextMenu.Name = "processContextMenu";
            // 
            // refreshContextMenuItem
            // 
            this.refreshContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.refresh;
            resources.ApplyResources(this.refreshContextMenuItem, "refreshContextMenuItem");
            this.refreshContextMenuItem.Name = "refreshContextMenuItem";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // detailsContextMenuItem
            // 
            this.detailsContextMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.page_magnify;
            resources.ApplyResources(this.detailsContextMenuItem, "detailsContextMenuItem");
            this.detailsContextMenuItem.Name = "detailsContextMenuItem";
            this.detailsContextMenuItem.Click += new System.EventHandler(this.detailsContextMenuItem_Click);
            // 
            // categoryFlowLayoutPanel
            // 
            resources.ApplyResources(this.categoryFlowLayoutPanel, "categoryFlowLayoutPanel");
            this.categoryFlowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.categoryFlowLayoutPanel.Controls.Add(this.backupBtn);
            this.categoryFlowLayoutPanel.Controls.Add(this.comBtn);
            this.categoryFlowLayoutPanel.Controls.Add(this.diskBtn);
            this.categoryFlowLayoutPanel.Controls.Add(this.drvrBtn);
            this.categoryFlowLayoutPanel.Controls.Add(this.evtLogBtn);
            this.categoryFlowLayoutPanel.Controls.Add(this.auditBtn);
            this.categoryFlowLayoutPanel.Controls.Add(this.procBtn);
            this.categoryFlowLayoutPanel.Controls.Add(this.instBtn);
            this.categoryFlowLayoutPanel.Controls.Add(this.svcBtn);
            this.categoryFlowLayoutPanel.Controls.Add(this.startupBtn);
            this.categoryFlowLayoutPanel.Controls.Add(this.sysEditBtn);
            this.categoryFlowLayoutPanel.Controls.Add(this.volumeBtn);
            this.categoryFlowLayoutPanel.MaximumSize = new System.Drawing.Size(817, 0);
            this.categoryFlowLayoutPanel.MinimumSize = new System.Drawing.Size(490, 0);
            this.categoryFlowLayoutPanel.Name = "categoryFlowLayoutPanel";
            this.categoryFlowLayoutPanel.Tag = "ignore";
            // 
            // backupBtn
            // 
            this.backupBtn.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            resources.ApplyResources(this.backupBtn, "backupBtn");
            this.backupBtn.Name = "backupBtn";
            this.backupBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.backupBtn.Tag = "8";
            this.backupBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.welcome_backup;
            this.backupBtn.Values.Text = resources.GetString("backupBtn.Values.Text");
            this.backupBtn.Click += new System.EventHandler(this.backupBtn_Click);
            // 
            // comBtn
            // 
            this.comBtn.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.comBtn.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.comBtn, "comBtn");
            this.comBtn.Name = "comBtn";
            this.comBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.comBtn.Tag = "15";
            this.comBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.welcome_com48;
            this.comBtn.Values.Text = resources.GetString("comBtn.Values.Text");
            this.comBtn.MouseLeave += new System.EventHandler(this.welcomeBtn_MouseLeave);
            this.comBtn.Click += new System.EventHandler(this.comBtn_Click);
            this.comBtn.MouseEnter += new System.EventHandler(this.welcomeBtn_MouseEnter);
            // 
            // diskBtn
            // 
            this.diskBtn.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            resources.ApplyResources(this.diskBtn, "diskBtn");
            this.diskBtn.Name = "diskBtn";
            this.diskBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.diskBtn.Tag = "7";
            this.diskBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.welcome_disks48;
            this.diskBtn.Values.Text = resources.GetString("diskBtn.Values.Text");
            this.diskBtn.MouseLeave += new System.EventHandler(this.welcomeBtn_MouseLeave);
            this.diskBtn.Click += new System.EventHandler(this.diskBtn_Click);
            this.diskBtn.MouseEnter += new System.EventHandler(this.welcomeBtn_MouseEnter);
            // 
            // drvrBtn
            // 
            this.drvrBtn.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            resources.ApplyResources(this.drvrBtn, "drvrBtn");
            this.drvrBtn.Name = "drvrBtn";
            this.drvrBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.drvrBtn.Tag = "3";
            this.drvrBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.welcome_drivers48;
            this.drvrBtn.Values.Text = resources.GetString("drvrBtn.Values.Text");
            this.drvrBtn.MouseLeave += new System.EventHandler(this.welcomeBtn_MouseLeave);
            this.drvrBtn.Click += new System.EventHandler(this.drvrBtn_Click);
            this.drvrBtn.MouseEnter += new System.EventHandler(this.welcomeBtn_MouseEnter);
            // 
            // evtLogBtn
            // 
            this.evtLogBtn.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            resources.ApplyResources(this.evtLogBtn, "evtLogBtn");
            this.evtLogBtn.Name = "evtLogBtn";
            this.evtLogBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.evtLogBtn.Tag = "16";
            this.evtLogBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.welcome_eventLog48;
            this.evtLogBtn.Values.Text = resources.GetString("evtLogBtn.Values.Text");
            this.evtLogBtn.MouseLeave += new System.EventHandler(this.welcomeBtn_MouseLeave);
            this.evtLogBtn.Click += new System.EventHandler(this.evtLogBtn_Click);
            this.evtLogBtn.MouseEnter += new System.EventHandler(this.welcomeBtn_MouseEnter);
            // 
            // procBtn
            // 
            this.procBtn.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            resources.ApplyResources(this.procBtn, "procBtn");
            this.procBtn.Name = "procBtn";
            this.procBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.procBtn.Tag = "1";
            this.procBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.welcome_processes48;
            this.procBtn.Values.Text = resources.GetString("procBtn.Values.Text");
            this.procBtn.MouseLeave += new System.EventHandler(this.welcomeBtn_MouseLeave);
            this.procBtn.Click += new System.EventHandler(this.procBtn_Click);
            this.procBtn.MouseEnter += new System.EventHandler(this.welcomeBtn_MouseEnter);
            // 
            // instBtn
            // 
            this.instBtn.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            resources.ApplyResources(this.instBtn, "instBtn");
            this.instBtn.Name = "instBtn";
            this.instBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.instBtn.Tag = "4";
            this.instBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.welcome_installs48;
            this.instBtn.Values.Text = resources.GetString("instBtn.Values.Text");
            this.instBtn.MouseLeave += new System.EventHandler(this.welcomeBtn_MouseLeave);
            this.instBtn.Click += new System.EventHandler(this.instBtn_Click);
            this.instBtn.MouseEnter += new System.EventHandler(this.welcomeBtn_MouseEnter);
            // 
            // svcBtn
            // 
            this.svcBtn.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            resources.ApplyResources(this.svcBtn, "svcBtn");
            this.svcBtn.Name = "svcBtn";
            this.svcBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.svcBtn.Tag = "2";
            this.svcBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.welcome_services48;
            this.svcBtn.Values.Text = resources.GetString("svcBtn.Values.Text");
            this.svcBtn.MouseLeave += new System.EventHandler(this.welcomeBtn_MouseLeave);
            this.svcBtn.Click += new System.EventHandler(this.svcBtn_Click);
            this.svcBtn.MouseEnter += new System.EventHandler(this.welcomeBtn_MouseEnter);
            // 
            // startupBtn
            // 
            this.startupBtn.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            resources.ApplyResources(this.startupBtn, "startupBtn");
            this.startupBtn.Name = "startupBtn";
            this.startupBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.startupBtn.Tag = "5";
            this.startupBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.welcome_startups48;
            this.startupBtn.Values.Text = resources.GetString("startupBtn.Values.Text");
            this.startupBtn.MouseLeave += new System.EventHandler(this.welcomeBtn_MouseLeave);
            this.startupBtn.Click += new System.EventHandler(this.startupBtn_Click);
            this.startupBtn.MouseEnter += new System.EventHandler(this.welcomeBtn_MouseEnter);
            // 
            // auditBtn
            // 
            this.auditBtn.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            resources.ApplyResources(this.auditBtn, "auditBtn");
            this.auditBtn.Name = "auditBtn";
            this.auditBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.auditBtn.Tag = "6";
            this.auditBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.welcome_audit48;
            this.auditBtn.Values.Text = resources.GetString("auditBtn.Values.Text");
            this.auditBtn.MouseLeave += new System.EventHandler(this.welcomeBtn_MouseLeave);
            this.auditBtn.Click += new System.EventHandler(this.auditBtn_Click);
            this.auditBtn.MouseEnter += new System.EventHandler(this.welcomeBtn_MouseEnter);
            // 
            // sysEditBtn
            // 
            this.sysEditBtn.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            resources.ApplyResources(this.sysEditBtn, "sysEditBtn");
            this.sysEditBtn.Name = "sysEditBtn";
            this.sysEditBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.sysEditBtn.Tag = "11";
            this.sysEditBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.welcome_edit48;
            this.sysEditBtn.Values.Text = resources.GetString("sysEditBtn.Values.Text");
            this.sysEditBtn.MouseLeave += new System.EventHandler(this.welcomeBtn_MouseLeave);
            this.sysEditBtn.Click += new System.EventHandler(this.sysEditBtn_Click);
            this.sysEditBtn.MouseEnter += new System.EventHandler(this.welcomeBtn_MouseEnter);
            // 
            // volumeBtn
            // 
            this.volumeBtn.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            resources.ApplyResources(this.volumeBtn, "volumeBtn");
            this.volumeBtn.Name = "volumeBtn";
            this.volumeBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.volumeBtn.Tag = "8";
            this.volumeBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.welcome_volumes48;
            this.volumeBtn.Values.Text = resources.GetString("volumeBtn.Values.Text");
            this.volumeBtn.MouseLeave += new System.EventHandler(this.welcomeBtn_MouseLeave);
            this.volumeBtn.Click += new System.EventHandler(this.volumeBtn_Click);
            this.volumeBtn.MouseEnter += new System.EventHandler(this.welcomeBtn_MouseEnter);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.mainFlowLayoutPanel);
            this.panel1.Controls.Add(this.bannerImg);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // mainFlowLayoutPanel
            // 
            resources.ApplyResources(this.mainFlowLayoutPanel, "mainFlowLayoutPanel");
            this.mainFlowLayoutPanel.Controls.Add(this.categoryFlowLayoutPanel);
            this.mainFlowLayoutPanel.Controls.Add(this.panel2);
            this.mainFlowLayoutPanel.Controls.Add(this.infoGrp);
            this.mainFlowLayoutPanel.Name = "mainFlowLayoutPanel";
            this.mainFlowLayoutPanel.Tag = "ignore";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.adminLbl);
            this.panel2.Controls.Add(this.appInfoFlowLayoutPanel);
            this.panel2.Name = "panel2";
            // 
            // adminLbl
            // 
            resources.ApplyResources(this.adminLbl, "adminLbl");
            this.adminLbl.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.adminLbl.Name = "adminLbl";
            // 
            // appInfoFlowLayoutPanel
            // 
            resources.ApplyResources(this.appInfoFlowLayoutPanel, "appInfoFlowLayoutPanel");
            this.appInfoFlowLayoutPanel.Controls.Add(this.logBtn);
            this.appInfoFlowLayoutPanel.Controls.Add(this.optionBtn);
            this.appInfoFlowLayoutPanel.Controls.Add(this.aboutBtn);
            this.appInfoFlowLayoutPanel.Controls.Add(this.websiteBtn);
            this.appInfoFlowLayoutPanel.Name = "appInfoFlowLayoutPanel";
            this.appInfoFlowLayoutPanel.Tag = "ignore";
            // 
            // logBtn
            // 
            resources.ApplyResources(this.logBtn, "logBtn");
            this.logBtn.Name = "logBtn";
            this.logBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.logBtn.Tag = "9";
            this.logBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.welcome_log36;
            this.logBtn.Values.Text = resources.GetString("logBtn.Values.Text");
            this.logBtn.MouseLeave += new System.EventHandler(this.welcomeBtn_MouseLeave);
            this.logBtn.Click += new System.EventHandler(this.logBtn_Click);
            this.logBtn.MouseEnter += new System.EventHandler(this.welcomeBtn_MouseEnter);
            // 
            // optionBtn
            // 
            resources.ApplyResources(this.optionBtn, "optionBtn");
            this.optionBtn.Name = "optionBtn";
            this.optionBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.optionBtn.Tag = "12";
            this.optionBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.welcome_options36;
            this.optionBtn.Values.Text = resources.GetString("optionBtn.Values.Text");
            this.optionBtn.MouseLeave += new System.EventHandler(this.welcomeBtn_MouseLeave);
            this.optionBtn.Click += new System.EventHandler(this.optionBtn_Click);
            this.optionBtn.MouseEnter += new System.EventHandler(this.welcomeBtn_MouseEnter);
            // 
            // aboutBtn
            // 
            resources.ApplyResources(this.aboutBtn, "aboutBtn");
            this.aboutBtn.Name = "aboutBtn";
            this.aboutBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.aboutBtn.Tag = "13";
            this.aboutBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.welcome_about36;
            this.aboutBtn.Values.Text = resources.GetString("aboutBtn.Values.Text");
            this.aboutBtn.MouseLeave += new System.EventHandler(this.welcomeBtn_MouseLeave);
            this.aboutBtn.Click += new System.EventHandler(this.aboutBtn_Click);
            this.aboutBtn.MouseEnter += new System.EventHandler(this.welcomeBtn_MouseEnter);
            // 
            // websiteBtn
            // 
            resources.ApplyResources(this.websiteBtn, "websiteBtn");
            this.websiteBtn.Name = "websiteBtn";
            this.websiteBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.websiteBtn.Tag = "14";
            this.websiteBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.welcome_website36;
            this.websiteBtn.Values.Text = resources.GetString("websiteBtn.Values.Text");
            this.websiteBtn.MouseLeave += new System.EventHandler(this.welcomeBtn_MouseLeave);
            this.websiteBtn.Click += new System.EventHandler(this.websiteBtn_Click);
            this.websiteBtn.MouseEnter += new System.EventHandler(this.welcomeBtn_MouseEnter);
            // 
            // infoGrp
            // 
            resources.ApplyResources(this.infoGrp, "infoGrp");
            this.infoGrp.Name = "infoGrp";
            // 
            // infoGrp.Panel
            // 
            this.infoGrp.Panel.Controls.Add(this.viewInfoTxt);
            this.infoGrp.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.infoGrp.Values.Heading = resources.GetString("infoGrp.Values.Heading");
            this.infoGrp.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.information;
            // 
            // viewInfoTxt
            // 
            resources.ApplyResources(this.viewInfoTxt, "viewInfoTxt");
            this.viewInfoTxt.Name = "viewInfoTxt";
            this.viewInfoTxt.ReadOnly = true;
            this.viewInfoTxt.StateCommon.Border.Draw = ComponentFactory.Krypton.Toolkit.InheritBool.False;
            this.viewInfoTxt.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            // 
            // bannerImg
            // 
            this.bannerImg.Image = global::Drarorix.SystemNucleus.Properties.Resources.sn_welcome_banner1;
            resources.ApplyResources(this.bannerImg, "bannerImg");
            this.bannerImg.Name = "bannerImg";
            this.bannerImg.TabStop = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WelcomeView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.WelcomeView_Activated);
            this.gridContextMenu.ResumeLayout(false);
            this.categoryFlowLayoutPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.mainFlowLayoutPanel.ResumeLayout(false);
            this.mainFlowLayoutPanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.appInfoFlowLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.infoGrp.Panel)).EndInit();
            this.infoGrp.Panel.ResumeLayout(false);
            this.infoGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.infoGrp)).EndInit();
            this.infoGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bannerImg)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem refreshContextMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem detailsContextMenuItem;
        private System.Windows.Forms.FlowLayoutPanel categoryFlowLayoutPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox bannerImg;
        private System.Windows.Forms.FlowLayoutPanel appInfoFlowLayoutPanel;
        private System.Windows.Forms.FlowLayoutPanel mainFlowLayoutPanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label adminLbl;
        private ComponentFactory.Krypton.Toolkit.KryptonButton diskBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton comBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton drvrBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton procBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton instBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton svcBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton startupBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton auditBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton sysEditBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton volumeBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton logBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton optionBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton aboutBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton websiteBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton evtLogBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonGroupBox infoGrp;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox viewInfoTxt;
        private ComponentFactory.Krypton.Toolkit.KryptonButton backupBtn;
    }
}

#pragma warning restore 1591
