/*
 * Collects a machine's configuration in two background stages and shows it as a category tree, a
 * grouped list view and an HTML report. SysConfigView_Load builds the default columns and the
 * category-to-group map, then LoadData starts configWorker, which reads a SystemConfiguration for
 * MachineName into systemConfig. When that finishes, auditWorker runs the Load* methods, which
 * turn systemConfig into ReportEntry lists on tree node Tags and an AuditSection tree rooted at
 * _auditData. Its completion handler registers the extra groups, sets DataLoaded and picks a tab.
 * After that, selecting a node fills the list view, and GenerateReport renders _auditData as HTML.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Principal;
using System.ServiceProcess;
using System.IO.Compression;
using System.Net.NetworkInformation;
using System.Security.AccessControl;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Data.SQLite;
using ComponentFactory.Krypton.Toolkit;
using Drarorix;
using Drarorix.Configuration;
using Drarorix.Configuration.Hardware;
using Drarorix.Configuration.Network;
using Drarorix.SystemNucleus;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.SystemAudit;
using Drarorix.SystemNucleus.Resource;
using Drarorix.Toolkit;

namespace Drarorix.SystemNucleus
{
    public partial class SysConfigView : SystemNucleusViewBase
    {
        /// <summary>
        /// Fills auditListView from one category's entries, rebuilding its columns and rows from
        /// scratch on every call. The first entry decides the layout: if it has a Values map, each
        /// key becomes a column; otherwise the shared Name/Value columns are used.
        /// </summary>
        private void ShowEntries(List<ReportEntry> selectedEntries)
        {
            auditListView.Items.Clear();
            auditListView.Columns.Clear();

            // An empty list takes the placeholder branch at the end, so the view is never left
            // without columns.
            if (selectedEntries.Count > 0)
            {
                // Only the first entry is checked. A category is assumed to be either all tabular
                // or all name/value.
                if (selectedEntries[0].Values != null && selectedEntries[0].Values.Count > 0)
                {

                    // Column headers take their text and name from the first entry's keys, in that
                    // dictionary's order. Keys that appear only on later entries get no column.
                    List<ColumnHeader> lvc = new List<ColumnHeader>();
                    foreach (string colKey in selectedEntries[0].Values.Keys)
                    {
                        ColumnHeader column = new ColumnHeader();
                        column.Text = colKey;
                        column.Name = colKey;
                        lvc.Add(column);
                    }

                    auditListView.Columns.AddRange(lvc.ToArray());

                    foreach (ReportEntry entry in selectedEntries)
                    {
                        List<string> subItems = new List<string>();
                        // Sub-items are placed by the order of each entry's Values, not by key;
                        // the entries of a category carry the same keys in the same order.
                        foreach (string cellText in entry.Values.Values)
                        {
                            subItems.Add(cellText);
                        }
                        ListViewItem item = new ListViewItem(subItems.ToArray());

                        // An entry is grouped only when its Category matches a key in
                        // listGrpDictionary. Any other category, or an empty one, leaves the row
                        // ungrouped rather than failing.
                        if (!String.IsNullOrEmpty(entry.Category))
                        {
                            ListViewGroup grp;
                            bool foundGrp = listGrpDictionary.TryGetValue(entry.Category, out grp);
                            if (foundGrp)
                            {
                                item.Group = grp;
                            }
                        }

                        auditListView.Items.Add(item);
                        
                    }

                }
                else
                {
                    // The same two ColumnHeader objects from SysConfigView_Load are added again
                    // after each Columns.Clear, so their names stay nameCol and valueCol.
                    auditListView.Columns.AddRange(defaultColumns);
                    foreach (ReportEntry entry in selectedEntries)
                    {
                        // Entries with a null or empty Value are dropped from this layout. For
                        // example, a processor voltage entry whose text stayed empty never appears
                        // as a row.
                        if (!String.IsNullOrEmpty(entry.Value))
                        {
                            string[] item = { entry.Name, entry.Value };
                            ListViewItem lvItem = new ListViewItem(item);

                            if (!String.IsNullOrEmpty(entry.Category))
                            {
                                ListViewGroup grp;
                                bool foundGrp = listGrpDictionary.TryGetValue(entry.Category, out grp);
                                if (foundGrp)
                                {
                                    lvItem.Group = grp;
                                }
                            }

                            // The image key is set only when the entry supplies one, so rows
                            // without a key keep the default image.
                            if (entry.SmallImageKey != null)
                            {
                                lvItem.ImageKey = entry.SmallImageKey;
                            }
                            auditListView.Items.Add(lvItem);
                        }
                    }
                }
            }
            else
            {
                // An empty category shows a single placeholder row, under the Name/Value columns
                // so that a details view can show it.
                auditListView.Columns.AddRange(defaultColumns);
                ListViewItem placeholderItem = new ListViewItem("No entries in the selected category.");
                auditListView.Items.Add(placeholderItem);
                
            }

            // Every column is sized to its widest cell, so the widths follow whichever category
            // was shown last.
            foreach (ColumnHeader lvCol in auditListView.Columns)
            {
                lvCol.AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
        }

        /// <summary>
        /// Reloads only after a load has finished. While a load is running DataLoaded is false, so
        /// this does nothing.
        /// </summary>
        public void RefreshData()
        {
            if (DataLoaded == true)
            {
                LoadData();
            }
        }

        /// <summary>
        /// The machineChange flag is ignored. Every call runs the same full reload against the
        /// current MachineName.
        /// </summary>
        public override void LoadData(bool machineChange)
        {
            LoadData();
        }

        /// <summary>
        /// Starts the first stage, but only if configWorker is idle. A second call during a load is
        /// ignored.
        /// </summary>
        public void LoadData()
        {
                InitializeConfigWorker();
                if (configWorker.IsBusy == false)
                {
                    // Cleared before the worker starts, so RefreshData and GenerateReport do
                    // nothing until auditWorker completes and sets it again.
                    DataLoaded = false;
                    MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Inventory,
                        LogEntryType.Information, "Performing system inventory,",
                        this.MachineName);

                    ShowProgressPanel();
                    // The machine name goes in as the worker argument, so DoWork uses the name as
                    // it stood when the load started.
                    configWorker.RunWorkerAsync(this.MachineName);
                }
        }

        /// <summary>
        /// Creates configWorker once and wires its handlers once. Later loads reuse the same
        /// worker, so the handlers are never attached twice.
        /// </summary>
        private void InitializeConfigWorker()
        {
            if (configWorker == null)
            {
                configWorker = new BackgroundWorker();
                configWorker.WorkerReportsProgress = true;
                configWorker.WorkerSupportsCancellation = true;
                configWorker.DoWork += configWorker_DoWork;
                configWorker.RunWorkerCompleted += configWorker_RunWorkerCompleted;
            }
        }

        /// <summary>
        /// Maps each category string used by ReportEntry.Category to a group defined in the
        /// designer. Dictionary.Add throws on a duplicate key, so this must run only once per
        /// dictionary; SysConfigView_Load creates a fresh dictionary just before calling it.
        /// </summary>
        private void LoadGroupDictionary()
        {
            listGrpDictionary.Add("Overview", auditListView.Groups["overviewGrp"]);
            listGrpDictionary.Add("Processors", auditListView.Groups["processorGrp"]);
            listGrpDictionary.Add("BIOS", auditListView.Groups["biosGrp"]);
            listGrpDictionary.Add("DisksAndDrives", auditListView.Groups["diskDrvGrp"]);
            listGrpDictionary.Add("DriveList", auditListView.Groups["drvListGrp"]);
            listGrpDictionary.Add("Memory", auditListView.Groups["memoryGrp"]);
            listGrpDictionary.Add("Internet", auditListView.Groups["internetGrp"]);
            listGrpDictionary.Add("Network Connections", auditListView.Groups["connectionGrp"]);
            listGrpDictionary.Add("tcp", auditListView.Groups["tcpGrp"]);
            listGrpDictionary.Add("afdPerformance", auditListView.Groups["afdPerfGrp"]);
            listGrpDictionary.Add("Performance", auditListView.Groups["performanceGrp"]);
            listGrpDictionary.Add("Motherboard", auditListView.Groups["motherboardGrp"]);
            listGrpDictionary.Add("Windows", auditListView.Groups["winGrp"]);
            listGrpDictionary.Add("DrWatson", auditListView.Groups["drWatsonGrp"]);
            listGrpDictionary.Add("Users", auditListView.Groups["userGrp"]);
            listGrpDictionary.Add("Groups", auditListView.Groups["groupGrp"]);
            listGrpDictionary.Add("Multimedia", auditListView.Groups["mediaGrp"]);
            listGrpDictionary.Add("Processes", auditListView.Groups["processGrp"]);
            listGrpDictionary.Add("Patches", auditListView.Groups["patchGrp"]);
            listGrpDictionary.Add("BootConfig", auditListView.Groups["bootGrp"]);
            listGrpDictionary.Add("Sessions", auditListView.Groups["sessionGrp"]);
            listGrpDictionary.Add("Software", auditListView.Groups["swGrp"]);
            listGrpDictionary.Add("IP4Routes", auditListView.Groups["routeGrp"]);
            listGrpDictionary.Add("IP4PersistedRoutes", auditListView.Groups["persistRouteGrp"]);
            listGrpDictionary.Add("Recovery", auditListView.Groups["recoverGrp"]);
            listGrpDictionary.Add("Explorer", auditListView.Groups["explorerGrp"]);
            listGrpDictionary.Add("StartMenu", auditListView.Groups["startMenuGrp"]);
            listGrpDictionary.Add("Taskbar", auditListView.Groups["taskbarGrp"]);
            listGrpDictionary.Add("Desktop", auditListView.Groups["desktopGrp"]);
            listGrpDictionary.Add("Screensaver", auditListView.Groups["scrsvrGrp"]);
            listGrpDictionary.Add("SysRestore", auditListView.Groups["restoreGrp"]);
            listGrpDictionary.Add("AddRemove", auditListView.Groups["addRemoveGrp"]);
            listGrpDictionary.Add("ControlPanel", auditListView.Groups["controlPanelGrp"]);
            listGrpDictionary.Add("Security", auditListView.Groups["secGrp"]);
            listGrpDictionary.Add("LogOffShutdown", auditListView.Groups["logOffShutdownGrp"]);
            listGrpDictionary.Add("StartLogOn", auditListView.Groups["startLogOnGrp"]);
            listGrpDictionary.Add("Privacy", auditListView.Groups["privGrp"]);
            listGrpDictionary.Add("DLLs", auditListView.Groups["dllGrp"]);
            listGrpDictionary.Add("COMApps", auditListView.Groups["COMGrp"]);
            listGrpDictionary.Add("Startups", auditListView.Groups["startupGrp"]);
            listGrpDictionary.Add("Programs", auditListView.Groups["appGrp"]);
            listGrpDictionary.Add("ConfigFile", auditListView.Groups["configGrp"]);
            listGrpDictionary.Add("Registry", auditListView.Groups["regGrp"]);
            listGrpDictionary.Add("Tasks", auditListView.Groups["taskGrp"]);
            listGrpDictionary.Add("Components", auditListView.Groups["swComGrp"]);
        }

        /// <summary>
        /// Registers the per-item groups built during auditWorker_DoWork, such as one per
        /// processor. This runs on the UI thread after the work completes, because list view groups
        /// cannot be added from the worker thread. A name already present is skipped.
        /// </summary>
        private void LoadListViewGroups()
        {
            foreach (ListViewGroup grp in groups)
            {
                if (!listGrpDictionary.ContainsKey(grp.Name))
                {
                    auditListView.Groups.Add(grp);
                    listGrpDictionary.Add(grp.Name, auditListView.Groups[grp.Name]);
                }
            }
        }


        /// <summary>
        /// Ends the first stage and chains the second. auditWorker starts only after systemConfig
        /// has been built, because every Load* method reads it.
        /// </summary>
        void configWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If reading the configuration failed, the progress panel is removed and the error
            // text becomes the status. DataLoaded stays false, so refresh and report requests do
            // nothing until a later load succeeds.
            if (e.Error != null)
            {
                if (progress != null && progress.IsDisposed == false)
                {
                    progress.Dispose();
                }
                StatusText = e.Error.Message;
                MainForm.StatusLabel = StatusText;
                return;
            }
            InitializeAuditWorker();
            if (this != null && this.IsDisposed == false && !auditWorker.IsBusy)
            {
                progress.ProgressMessage = "Preparing inventory results,";
                progress.ProgressWaitMessage = "please wait...";
                progress.Refresh();

                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Inventory,
                    LogEntryType.Information, "Finished collecting inventory data, preparing results...",
                    this.MachineName);

                // If auditWorker is already busy, this run is skipped and the earlier build
                // finishes with whatever data it read.
                auditWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Runs on a pool thread and does the slow read of the target machine. The result is kept
        /// in the shared systemConfig field for auditWorker to use.
        /// </summary>
        void configWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string machineName = (string)e.Argument;
            systemConfig = new SystemConfiguration(machineName, true);
        }

        /// <summary>
        /// Like InitializeConfigWorker, this creates the second worker and wires its handlers only
        /// once.
        /// </summary>
        private void InitializeAuditWorker()
        {
            if (auditWorker == null)
            {
                auditWorker = new BackgroundWorker();
                auditWorker.WorkerReportsProgress = true;
                auditWorker.WorkerSupportsCancellation = true;
                auditWorker.DoWork += auditWorker_DoWork;
                auditWorker.RunWorkerCompleted += auditWorker_RunWorkerCompleted;
            }
        }

        /// <summary>
        /// Runs on the UI thread after all the Load* methods have finished. It publishes the
        /// results and sets DataLoaded, which is what enables refreshing and reports.
        /// </summary>
        void auditWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                if (progress != null && progress.IsDisposed == false)
                {
                    progress.Dispose();
                }
                StatusText = e.Error.Message;
                MainForm.StatusLabel = StatusText;
                return;
            }
            // Groups collected in the groups list are attached here, before any node is shown.
            // This lets ShowEntries find the per-processor groups when it looks up DeviceId
            // categories.
            LoadListViewGroups();
            auditTreeView.ExpandAll();
            CurrentView = SystemConfigurationViewType.Browser;
            DataLoaded = true;

            if (progress != null && progress.IsDisposed == false)
            {
                progress.Dispose();
            }

            // _mode picks the tab shown first: Browse opens the audit tree and Report the report
            // tab. Any other mode leaves the selected tab unchanged.
            switch (_mode)
            {
                    
                case SelectedMode.Browse:
                    sysConfigTabControl.SelectedTab = auditTab; break;
                case SelectedMode.Report:
                    sysConfigTabControl.SelectedTab = reportTab; break;
            }

            // If no node is selected yet, the first node is selected so that a category is active
            // as soon as the data appears.
            if (auditTreeView.SelectedNode == null)
            {
                auditTreeView.SelectedNode = auditTreeView.Nodes[0];
            }
            reportBtn.BringToFront();

            auditTab.Focus();
            MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Inventory,
                LogEntryType.Information, "System inventory loaded.",
                this.MachineName);
            StatusText = String.Format("System Inventory for {0}", MachineName);
            MainForm.StatusLabel = StatusText;

            // A one-shot request: the report is saved after this one load and the flag is cleared,
            // so later refreshes do not save again.
            if (_saveReportOnInitialize)
            {
                MainForm.SaveAuditReport();
                _saveReportOnInitialize = false;
            }

        }

        /// <summary>
        /// Rebuilds every audit section from systemConfig. The root _auditData carries the overview
        /// entries, and each named section becomes one of its subsections.
        /// </summary>
        void auditWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (this != null && this.IsDisposed == false)
            {
                // New section objects are created on every run, so a refresh replaces the earlier
                // results instead of adding to them.
                _auditData = new AuditSection();
                _recoveryAuditData = new AuditSection("Backup & Recovery");
                _hwAuditData = new AuditSection("Hardware");
                _mediaAuditData = new AuditSection("Multimedia");
                _netAuditData = new AuditSection("Network");
                _sysAuditData = new AuditSection("System Settings");
                _winAuditData = new AuditSection("Windows");
                _softwareAuditData = new AuditSection("Software");

                // This only collects groups; they are added to the list view later, on the UI
                // thread, in LoadListViewGroups.
                groups = new List<ListViewGroup>();

                LoadOverview();
                LoadBackupAndRecovery();
                LoadProcessors();
                LoadHardwareInfo();
                LoadCodecs();
                LoadNetConnections();
                LoadNetInfo();
                LoadMemory();
                LoadPhysicalDrives();
                LoadUsersAndGroups();
                LoadWindowsInfo();
                LoadDevices();
                LoadHardwareControllers();
                LoadPrinters();
                LoadVideoControllers();
                LoadEnvironmentVariables();
                LoadMotherboard();
                LoadNetProtocols();
                LoadIPRouteTables();
                LoadControlPanels();
                LoadSystemPerformance();
                LoadSystemSecurity();
                LoadShares();
                LoadSpecialFolders();
                LoadSoftwareInfo();
                LoadSharedDlls();
                // Sections are appended to the root in the order of these Add calls. Each one is
                // added after the Load* methods that write to it have run.
                _auditData.SubSections.Add(_recoveryAuditData);
                LoadDesktop();
                _auditData.SubSections.Add(_hwAuditData);
                _auditData.SubSections.Add(_mediaAuditData);
                _auditData.SubSections.Add(_netAuditData);
                LoadPower();
                _auditData.SubSections.Add(_softwareAuditData);
                LoadStorageVolumes();
                _auditData.SubSections.Add(_sysAuditData);
                _auditData.SubSections.Add(_winAuditData);
            }
        }

        private void reportBtn_Click(object sender, EventArgs e)
        {
            GenerateReport();
            
        }

        public override void StartSelectedItems()
        {
            GenerateReport();
        }

        /// <summary>
        /// Renders the current _auditData as HTML in a WebBrowser on the report tab. It does
        /// nothing until a load has finished, and it rebuilds the HTML on every call.
        /// </summary>
        public void GenerateReport()
        {
            if (DataLoaded == true)
            {
                // The report tab and its browser are created on first use, and again if the tab
                // has been disposed. Otherwise the existing browser is reused and only its
                // document text changes.
                if (reportTab == null || reportTab.IsDisposed)
                {
                    reportTab = new TabPage("Report");
                    reportTab.Margin = new Padding(0);
                    reportTab.Padding = new Padding(0);
                    reportTab.Font = auditTab.Font;

                    reportBrowser = new WebBrowser();
                    reportBrowser.Margin = new Padding(0);
                    reportTab.Controls.Add(reportBrowser);
                    
                    sysConfigTabControl.TabPages.Add(reportTab);

                }

                ReportBuilder reportBuilder = new ReportBuilder(MainForm);
                // The report title includes MachineName, so reports for different machines can be
                // told apart.
                _reportHtml = reportBuilder.BuildAuditReport(_auditData, ReportFormat.Html, "System Audit Report for " + MachineName);
                reportBrowser.DocumentText = _reportHtml;
                _reportGenerated = true;
                reportBrowser.Dock = DockStyle.Fill;
                reportTab.Show();
                sysConfigTabControl.SelectedTab = reportTab;
                
            } 
        }

        /// <summary>
        /// Sets up the shared state that later steps depend on, then starts the first load. The
        /// group map must exist before LoadData, because auditWorker_DoWork and ShowEntries read
        /// it.
        /// </summary>
        private void SysConfigView_Load(object sender, EventArgs e)
        {
            ShowProgressPanel();

            listGrpDictionary = new Dictionary<string, ListViewGroup>();
            selectedCategory = AuditCategory.Overview;
            // The browse tab is taken out of the tab control as soon as the view loads.
            sysConfigTabControl.TabPages.Remove(browseTab);

            ColumnHeader column1 = new ColumnHeader();
            column1.Name = "nameCol";
            column1.Text = "Name";
            ColumnHeader column2 = new ColumnHeader();
            column2.Name = "valueCol";
            column2.Text = "Value";
            // These two headers are kept and reused for every name/value category and for the
            // empty-category placeholder.
            defaultColumns = new ColumnHeader[] { column1, column2 };

            LoadGroupDictionary();
            LoadData();
        }

        private void SysConfigView_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Settings are saved only when this view closes by itself, not when the main form is
        /// shutting down.
        /// </summary>
        private void SysConfigView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MainForm.IsClosing == false)
            {
                SaveSettings();
            }
        }

        /// <summary>
        /// Shows the loading overlay, filling the view and brought to the front. A panel is reused
        /// until it has been disposed; worker completion and errors dispose it, so the next load
        /// creates a new one.
        /// </summary>
        private void ShowProgressPanel()
        {
            if (progress == null || progress.IsDisposed)
            {
                progress = new ProgressPanel();
                // The cancel button is hidden, so a load cannot be stopped from this panel once it
                // has started.
                progress.ShowCancelButton = false;
                progress.BackColor = Color.MintCream;
                Controls.Add(progress);
                progress.Dock = DockStyle.Fill;
            }
            progress.ProgressMessage = String.Format("Loading current configuration for {0}.", MachineName);
            progress.ProgressWaitMessage = "Please wait, this may take a few minutes...";
            progress.BringToFront();
        }

        private void refreshContextMenuItem_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Writes this view's status text to the main form only when this view is the active one,
        /// so a background view cannot overwrite another view's status.
        /// </summary>
        private void UpdateStatusLabel()
        {
            if (MainForm.ActiveMainView == this)
            {
                MainForm.StatusLabel = StatusText;
            }
        }

        /// <summary>
        /// Shows the entries attached to the selected node. Only nodes whose Tag is exactly a
        /// List&lt;ReportEntry&gt; fill the list; other nodes leave the list as it was.
        /// </summary>
        private void reportTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
           // An exact type comparison, so the handler acts only when the sender's runtime type is
           // TreeView itself.
           if (sender.GetType() == typeof(TreeView))
            {
                TreeNode selectedNode = ((TreeView)sender).SelectedNode;
                if (selectedNode.Tag != null)
                {
                    if(selectedNode.Tag.GetType() == typeof(List<ReportEntry>))
                    {
                        ShowEntries((List<ReportEntry>)selectedNode.Tag);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the summary rows from systemConfig. It stores them on the overview node and as
        /// the root section's own entries and title. If systemConfig is null, nothing is set.
        /// </summary>
        public void LoadOverview()
        {
            List<ReportEntry> overviewEntries = new List<ReportEntry>();
            if (this.systemConfig != null)
            {
                overviewEntries.Add(new ReportEntry("User", systemConfig.UserName, "Overview"));
                overviewEntries.Add(new ReportEntry("Machine", systemConfig.MachineName, "Overview"));
                overviewEntries.Add(new ReportEntry("Machine Domain", systemConfig.SystemInformation.MachineDomain, "Overview"));
                overviewEntries.Add(new ReportEntry("Machine Domain Role", systemConfig.SystemInformation.DomainRole.ToString(), "Overview"));
                overviewEntries.Add(new ReportEntry("Manufacturer", systemConfig.SystemInformation.SystemManufacturer, "Overview"));
                overviewEntries.Add(new ReportEntry("Model", systemConfig.SystemInformation.Model, "Overview"));
                overviewEntries.Add(new ReportEntry("Operating System", String.Format("{0} {1}", systemConfig.OS.WindowsProductName, systemConfig.OS.WindowsServicePack), "Overview"));
                // The byte total is divided by 1,000,000, not 1,048,576, and then formatted with
                // thousands separators. For example, 4,000,000,000 is shown as 4,000 MB RAM.
                overviewEntries.Add(new ReportEntry("Physical Memory", String.Format("{0:N0} MB RAM", (systemConfig.SystemInformation.PhysicalMemoryTotal / 1000000)), "Overview"));
                // This reads only the first processor, and adds nothing when no processor is
                // present.
                if (systemConfig.Processors.Count > 0)
                    overviewEntries.Add(new ReportEntry("Processor", String.Format("{0} {1}", systemConfig.Processors[0].Name, systemConfig.Processors[0].Architecture), "Overview"));
                overviewEntries.Add(new ReportEntry("System Type", systemConfig.SystemInformation.ComputerSystemType.ToString(), "Overview"));
                overviewEntries.Add(new ReportEntry("Last Boot Up Time", String.Format("{0} {1}", systemConfig.OS.LastBootUpTime.ToShortDateString(), systemConfig.OS.LastBootUpTime.ToShortTimeString()), "Overview"));
                overviewEntries.Add(new ReportEntry("Local Date & Time", String.Format("{0} {1}", systemConfig.Region.CurrentDateTime.ToShortDateString(), systemConfig.Region.CurrentDateTime.ToShortTimeString()), "Overview"));
                overviewEntries.Add(new ReportEntry("Time Zone", systemConfig.Region.TimeZoneDescription, "Overview"));
                // Storing the list in the node Tag is what lets the AfterSelect handler display
                // this category.
                auditTreeView.Nodes["overviewNode"].Tag = overviewEntries;
                _auditData.SectionEntries = overviewEntries;
                _auditData.SectionTitle = "Overview";
            }
        }

        /// <summary>
        /// Builds one group and one report subsection for each processor. All processor rows also
        /// go into one flat list on processorNode, where the DeviceId category splits them into
        /// groups in the list view.
        /// </summary>
        public void LoadProcessors()
        {
            List<ReportEntry> cpuEntries = new List<ReportEntry>();
            AuditSection cpuAudit = new AuditSection("Processors");

            if (this.systemConfig != null)
            {
                foreach (Processor proc in this.systemConfig.Processors)
                {
                    // The header text is Processor plus the DeviceId. The group's Name is the bare
                    // DeviceId, which is the Category used by this processor's entries.
                    String groupName = String.Format("Processor {0}", proc.DeviceId);
                    if (!listGrpDictionary.ContainsKey(groupName))
                    {
                        ListViewGroup procGroup = new ListViewGroup();
                        procGroup.Name = proc.DeviceId;
                        procGroup.Header = groupName;
                        groups.Add(procGroup);
                    }

                    List<ReportEntry> procEntries = new List<ReportEntry>();
                    // Every entry uses proc.DeviceId as its category. With two processors whose
                    // ids differ, their rows fall into two separate groups.
                    procEntries.Add(new ReportEntry("Name", proc.Name, proc.DeviceId));
                    procEntries.Add(new ReportEntry("Device ID", proc.DeviceId, proc.DeviceId));
                    procEntries.Add(new ReportEntry("Processor ID", proc.ProcessorId, proc.DeviceId));
                    procEntries.Add(new ReportEntry(SystemNucleusResource.Status, proc.CpuStatus.ToString(), proc.DeviceId));
                    procEntries.Add(new ReportEntry("Vendor", proc.Vendor, proc.DeviceId));
                    procEntries.Add(new ReportEntry("Type", String.Format("{0} processor", proc.Type.ToString()), proc.DeviceId));
                    procEntries.Add(new ReportEntry("Family", proc.Family.ToString(), proc.DeviceId));
                    procEntries.Add(new ReportEntry("Revision", proc.Revision.ToString(), proc.DeviceId));
                    procEntries.Add(new ReportEntry("Level", proc.Level.ToString(), proc.DeviceId));
                    procEntries.Add(new ReportEntry("Stepping", proc.Stepping, proc.DeviceId));
                    procEntries.Add(new ReportEntry("Description", proc.Description, proc.DeviceId));
                    procEntries.Add(new ReportEntry("Socket Type", proc.SocketType, proc.DeviceId));
                    // The voltage row is skipped for None. A value not listed in the switch leaves
                    // vCap empty, and ShowEntries then drops that row.
                    if (proc.VoltageCapabilities != ProcessorVoltageCapabilities.None)
                    {
                        string vCap = "";
                        switch (proc.VoltageCapabilities)
                        {
                            case ProcessorVoltageCapabilities.FiveVolts: vCap = "5 volts"; break;
                            case ProcessorVoltageCapabilities.OtherVoltage: vCap = "2.9 volts"; break;
                            case ProcessorVoltageCapabilities.ThreeDotThreeVolts: vCap = "3.3 volts"; break;
                        }
                        procEntries.Add(new ReportEntry("Voltage Capabilities", vCap, proc.DeviceId));
                    }
                    procEntries.Add(new ReportEntry("Data Width", String.Format("{0}-bit", proc.DataWidth.ToString()), proc.DeviceId));
                    procEntries.Add(new ReportEntry("Load Percentage", String.Format("{0}%", proc.LoadPercentage.ToString()), proc.DeviceId));
                    procEntries.Add(new ReportEntry(SystemNucleusResource.Status, proc.Status, proc.DeviceId));
                    procEntries.Add(new ReportEntry("CPU Status", proc.CpuStatus.ToString(), proc.DeviceId));
                    procEntries.Add(new ReportEntry("Current Speed", String.Format("{0} MHz", proc.CurrentSpeed.ToString()), proc.DeviceId));
                    procEntries.Add(new ReportEntry("Maximum Speed", String.Format("{0} MHz", proc.MaximumSpeed.ToString()), proc.DeviceId));
                    procEntries.Add(new ReportEntry("L2 Cache Size", String.Format("{0} KB", proc.L2CacheSize.ToString()), proc.DeviceId));
                    procEntries.Add(new ReportEntry("L2 Cache Speed", String.Format("{0} MHz", proc.L2CacheSpeed.ToString()), proc.DeviceId));
                    procEntries.Add(new ReportEntry("L3 Cache Size", String.Format("{0} KB", proc.L3CacheSize.ToString()), proc.DeviceId));
                    procEntries.Add(new ReportEntry("L3 Cache Speed", String.Format("{0} MHz", proc.L3CacheSpeed.ToString()), proc.DeviceId));
                    procEntries.Add(new ReportEntry("Cores", proc.CoreCount.ToString(), proc.DeviceId));
                    procEntries.Add(new ReportEntry("Logical Processors", proc.LogicalProcessorCount.ToString(), proc.DeviceId));
                    procEntries.Add(new ReportEntry("Power Management Supported", proc.PowerManagementSupported.ToString(), proc.DeviceId));
                    procEntries.Add(new ReportEntry("Upgrade Method", proc.UpgradeMethod.ToString(), proc.DeviceId));

                    // The same entry objects feed both the flat list shown in the tree and the
                    // per-processor subsection used by the report.
                    cpuEntries.AddRange(procEntries);
                    cpuAudit.SubSections.Add(new AuditSection(groupName, procEntries));
                }
                // With no processors, one entry is added with an empty name and a message as its
                // value, under the Processors category. It shows as a single row in the Processors
                // group and as that section's only entry in the report.
                if (cpuEntries.Count == 0)
                {
                    ReportEntry noCpu = new ReportEntry("", "No processor information found.", "Processors");
                    cpuEntries.Add(noCpu);
                    cpuAudit.SectionEntries.Add(noCpu);
                }
                // The flat list is attached to processorNode under hwNode, and cpuAudit becomes a
                // subsection of the Hardware section.
                auditTreeView.Nodes["hwNode"].Nodes["processorNode"].Tag = cpuEntries;
                _hwAuditData.SubSections.Add(cpuAudit);
            }
        }
    }
}
