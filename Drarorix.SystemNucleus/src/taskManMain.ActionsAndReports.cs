/*
 * Adds the main window's actions for toolbars, pausing views, settings, launching the registry
 * editor and Explorer, switching machines, opening panels and saving reports. Saving runs in a
 * fixed order. A menu handler picks the data categories, and SaveReport or SaveAuditReport checks
 * that the needed panels are open and asks for a file. It then copies the grid data into a
 * ReportSaveInfo and hands it to a BackgroundWorker. The worker builds and writes the report and
 * only queues log entries in _logEntryList. The completion handler writes those entries back on
 * the form's thread and performs any close that was deferred. The save dialog, worker, last save
 * path and section title are form fields shared by these methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Configuration;
using System.ServiceProcess;
using System.Globalization;

using Drarorix.Toolkit;
using Drarorix.Configuration;
using System.Runtime.InteropServices;
using ComponentFactory.Krypton.Toolkit;
using System.Data.SQLite;
using Drarorix.SystemNucleus.SystemAudit;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Classes;

namespace Drarorix.SystemNucleus
{
	public partial class taskManMain : Form
	{
		#region Public Methods

        /// <summary>
        /// Sets the display style of the buttons on a tool strip. The types are compared exactly,
        /// so classes derived from ToolStripButton or ToolStripSplitButton are left alone, as are
        /// all other item types.
        /// </summary>
        public void SetToolStripButtonDisplayStyle(ToolStrip toolStripControl, ToolStripItemDisplayStyle displayStyle) 
		{
            foreach (ToolStripItem item in toolStripControl.Items)
            {
                if (item.GetType() == typeof(ToolStripButton))
                {
                    item.DisplayStyle = displayStyle;
                }
                else if (item.GetType() == typeof(ToolStripSplitButton))
                {
                    // Split buttons whose names start with OPERATOR, in any letter case (compared
                    // via the invariant upper-case form), keep their current display style.
                    if (!item.Name.ToUpper(CultureInfo.InvariantCulture).StartsWith("OPERATOR"))
                    {
                        item.DisplayStyle = displayStyle;
                    }
                }

            }
        }

        /// <summary>
        /// Freezes the docked views and the tool strips. Each document's RefreshEnabled flag is
        /// saved so ResumeMainContentActivity can put it back. A pause should be followed by a
        /// resume before the next pause, because the dictionary is cleared and refilled from the
        /// flags as they are at that moment.
        /// </summary>
        public void PauseMainContentActivity() 
        {
            if (refreshStates == null)
            {
                refreshStates = new Dictionary<SystemNucleusViewBase, bool>();
            }
            else // Clear out the Dictionary
            {
                refreshStates.Clear();
            }

            SystemNucleusViewBase sv;
            // Set status tag
            foreach (WeifenLuo.WinFormsUI.Docking.IDockContent content in dockPanel1.Documents)
            {
                // Every open document must derive from SystemNucleusViewBase, or this cast throws
                // InvalidCastException.
                sv = (SystemNucleusViewBase)content;

                refreshStates.Add(sv, sv.RefreshEnabled);
                sv.RefreshEnabled = false;
            }

            // The disabled tool strip container also marks the paused state: dockPanel1_MouseEnter
            // checks it to decide whether to resume.
            toolStripContainer1.Enabled = false;
        }

        /// <summary>
        /// Re-enables the tool strips and restores each saved view's refresh flag. The dictionary
        /// is then cleared, so a second call with no pause in between only re-enables the tool
        /// strips.
        /// </summary>
        public void ResumeMainContentActivity()
        {
            toolStripContainer1.Enabled = true;

            if (refreshStates != null && refreshStates.Count > 0)
            {
                foreach (KeyValuePair<SystemNucleusViewBase, bool> view in refreshStates)
                {
                    view.Key.RefreshEnabled = view.Value;
                }

                // Clear out the Dictionary
                refreshStates.Clear();
            }
        }

        /// <summary>
        /// Makes sure the user-scoped string setting editorSet exists at run time. It is searched
        /// for by exact name. If it is absent, it is added with an empty default, bound to the
        /// LocalFileSettingsProvider, then saved and reloaded so later reads see it. If it already
        /// exists, nothing is changed.
        /// </summary>
        public void UpdateConfiguration() 
        {
            bool found = false;
            foreach (SettingsProperty p in Drarorix.SystemNucleus.Properties.Settings.Default.Properties)
            {
                if (p.Name == "editorSet")
                {
                    found = true;
                    break;
                }
            }

            if (!found) 
            {
                SettingsProperty editorSetProperty = new SettingsProperty("editorSet");
                editorSetProperty.DefaultValue = "";
                editorSetProperty.IsReadOnly = false;
                editorSetProperty.PropertyType = typeof(String);
                editorSetProperty.Provider = Drarorix.SystemNucleus.Properties.Settings.Default.Providers["LocalFileSettingsProvider"];
                editorSetProperty.Attributes.Add(typeof(UserScopedSettingAttribute), new UserScopedSettingAttribute());
                Drarorix.SystemNucleus.Properties.Settings.Default.Properties.Add(editorSetProperty);
                Drarorix.SystemNucleus.Properties.Settings.Default.Save();
                Drarorix.SystemNucleus.Properties.Settings.Default.Reload();
            }
        }

        /// <summary>
        /// Starts a registry editor after recording machineName and registryKey through
        /// RegistryAccess.SetLastRegistryKey. The editor name is cached in the regedit field and is
        /// looked up only while that field is empty.
        /// </summary>
        public void BrowseRegistryKey(string machineName, string registryKey)
        {
            // Mono gives no system directory (it is empty): the editor is then found on the
            // search path.
            if (String.IsNullOrEmpty(System.Environment.SystemDirectory))
            {
                regedit = "regedit.exe";
            }
            // The search order is regedit.exe in the system directory, then in its parent
            // directory, then regedt32.exe in the parent, then regedt32.exe in the system
            // directory. If none exists, regedit is left empty and the error box below is shown.
            if (String.IsNullOrEmpty(regedit))
            {
                regedit = "regedit.exe";
                string Win32Directory = System.Environment.SystemDirectory;
                if (!File.Exists(Win32Directory + @"\" + regedit))
                {
                    Win32Directory = Directory.GetParent(System.Environment.SystemDirectory).FullName;
                    if (!File.Exists(Win32Directory + @"\" + regedit))
                    {
                        regedit = "regedt32.exe";
                        if (!File.Exists(Win32Directory + @"\" + regedit))
                        {
                            Win32Directory = Environment.SystemDirectory;
                            if (!File.Exists(Win32Directory + @"\" + regedit))
                            {
                                regedit = "";
                            }
                        }
                    }
                }
            }

            if (!String.IsNullOrEmpty(regedit)) // Found a regedit utility
            {
                // If the editor this form started is still running, only that process is ended.
                // Otherwise every process with the editor's name is ended, so the editor started
                // below is the only one running when the key has just been recorded.
                if (regeditProcess != null && !regeditProcess.HasExited)
                {
                    // Only let one version of the application run at a time;
                    regeditProcess.Kill();
                    regeditProcess.Close();
                }
                else
                {
                    // GetProcessesByName takes a name without its extension. For example,
                    // regedit.exe is cut at the first dot to give regedit.
                    Process[] runningEditors = Process.GetProcessesByName(regedit.Substring(0, regedit.IndexOf(".")));
                    if (runningEditors != null && runningEditors.GetLength(0) > 0)
                    {
                        foreach (Process p in runningEditors)
                        {
                            p.Kill();
                            p.Close();
                        }
                    }
                }

                // The key is recorded before the new process starts, after any older editor has
                // been ended.
                Drarorix.Configuration.RegistryAccess.SetLastRegistryKey(machineName, registryKey);

                regeditProcess = new System.Diagnostics.Process();

                regeditProcess.StartInfo.FileName = regedit;
                regeditProcess.Start();
            }
            else // Didn't find a usable registry editor
            {
                MessageBox.Show(Resource.SystemNucleusResource.ErrRegEditMissing,
                    Resource.SystemNucleusResource.FileNotFound,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

		#endregion

		#region Private Methods
    
        /// <summary>
        /// Switches the form to another machine and reloads its system information. If
        /// SystemConfiguration throws, the error is logged and not rethrown, and sysConfig and
        /// _processorCount keep their values from the previous machine.
        /// </summary>
        private void MachineChange(string machine)
        {
            this._machineName = machine;
            WriteLogEntry(DateTime.Now, 
                LogEntryCategory.Application, 
                LogEntryType.Information, 
                string.Format(Resource.SystemNucleusResource.LogMachineChange, _machineName), _machineName);
            try
            {
                sysConfig = new SystemConfiguration(_machineName, false);
                this._processorCount = sysConfig.Processors.Count;
                WriteLogEntry(DateTime.Now, 
                    LogEntryCategory.Application, 
                    LogEntryType.Information, 
                    string.Format(Resource.SystemNucleusResource.LogSysInfoLoad, _machineName), _machineName);
            }
            catch (Exception mex)
            {
                // The format puts its arguments in this order: the ErrSysInfo text, then the
                // machine name, a colon and the exception message, then the Source label, a colon
                // and the exception's Source.
                WriteLogEntry(DateTime.Now, LogEntryCategory.Application, 
                    LogEntryType.Error, 
                    string.Format("{4} {0}: {1}; {3}: {2}", _machineName, mex.Message, mex.Source, 
                    Resource.SystemNucleusResource.Source, Resource.SystemNucleusResource.ErrSysInfo), 
                    _machineName);
            }
        }

        /// <summary>
        /// Opens Explorer on Path, on a remote machine through its admin share. Failures, including a
        /// remote Path with no backslash, are logged under category and not thrown.
        /// </summary>
        public void BrowseSelectedPath(string Path, LogEntryCategory category)
        {
            try
            {
                Process p = new System.Diagnostics.Process();

                p.StartInfo.FileName = "explorer.exe";

                // A local path is passed to Explorer unchanged.
                if (!SystemConfiguration.IsRemoteMachine(this._machineName))
                {
                    p.StartInfo.Arguments = Path;
                }
                else
                {
                    // Drive letter $ Rest of Path
                    p.StartInfo.Arguments = string.Format(@"\\{0}\{1}${2}", this._machineName,
                        Path.Substring(0, 1), Path.Substring(Path.IndexOfAny(new[] { '\\', '/' }))
                        );
                }

                p.Start();
                // Close releases this Process object only. The Explorer window it started stays
                // open.
                p.Close();
                WriteLogEntry(DateTime.Now,category,
                    LogEntryType.Information, string.Format("{0} {1}", Resource.SystemNucleusResource.BrowseMsg, Path), _machineName);

            }
            catch (Exception bex)
            {
                WriteLogEntry(DateTime.Now, category, LogEntryType.Error, 
                    string.Format("{4} {0}: {1}; {3}: {2}", Path, bex.Message, bex.Source, 
                    Resource.SystemNucleusResource.Source, Resource.SystemNucleusResource.ErrBrowse), 
                    _machineName);
            }
        }

        /// <summary>
        /// Combines report categories into one set of log-category flags by bitwise OR. For
        /// example, Disks and Drives give PhysicalDisks | Volumes. Categories with no case here,
        /// such as Logs, Events or Components, add nothing, and an empty array gives None.
        /// </summary>
        private LogEntryCategory ConvertSelectedModesToLogEntryCategory(DataCategory[] modes)
        {
            LogEntryCategory converted = LogEntryCategory.None;

            foreach (DataCategory mode in modes)
            {
                switch (mode)
                {
                    case DataCategory.Disks:
                        converted |= LogEntryCategory.PhysicalDisks;
                        break;
                    case DataCategory.Drivers:
                        converted |= LogEntryCategory.Drivers;
                        break;
                    case DataCategory.Install:
                        converted |= LogEntryCategory.Programs;
                        break;
                    case DataCategory.Processes:
                        converted |= LogEntryCategory.Processes;
                        break;
                    case DataCategory.Services:
                        converted |= LogEntryCategory.Services;
                        break;
                    case DataCategory.Startups:
                        converted |= LogEntryCategory.Startup;
                        break;
                    case DataCategory.Inventory:
                        converted |= LogEntryCategory.Inventory;
                        break;
                    case DataCategory.Drives:
                        converted |= LogEntryCategory.Volumes;
                        break;
                    default:
                        break;
                }
            }

            return converted;
        }

        /// <summary>
        /// Shows the online tool panel on the project page. The panel is re-created first if it was
        /// never made or has been disposed.
        /// </summary>
        public void ShowHomePage()
        {
            // Test to see if it's turned on 
            if (this.onlineToolPanel == null || this.onlineToolPanel.IsDisposed)
            {
                InitializeOnlineToolPanel();
            }

            this.onlineToolPanel.CurrentUrl = new Uri("http://www.nucleus-home.example/projects.aspx");
            onlineToolPanel.Show();
        }
        /// <summary>
        /// Brings the process view forward with processId selected. A new panel receives the id
        /// through its initializer, while an existing one has its selection changed. The panel is
        /// activated in both cases.
        /// </summary>
        public void GoToProcess(int processId)
        {
            // Test to see if it's turned on 
            if (this.processPanel == null || this.processPanel.IsDisposed)
            {
                InitializeProcessPanel(processId);
            }
            else // It's already active, so reset the selection
            {
                this.processPanel.SelectedProcessId = processId;
            }
            processPanel.Activate();
        }
        /// <summary>
        /// Creates the shared save dialog used by both report paths. Filter entry 1 is HTML and
        /// entry 2 is CSV; the FilterIndex switches in SaveAuditReport and SaveReport rely on this
        /// order.
        /// </summary>
        private void InitializeSaveForm()
        {
            this.saveForm = new SaveFileDialog();
            this.saveForm.CheckPathExists = true;
            this.saveForm.DefaultExt = "htm";
            this.saveForm.Filter = "HTML (*.htm;*.html)|*.htm;*.html|Comma-Separated Values (*.csv)|*.csv";
            this.saveForm.AddExtension = true;
            this.saveForm.ValidateNames = true;
            this.saveForm.OverwritePrompt = true;
            this.saveForm.Title = Resource.SystemNucleusResource.saveRptTitle;
            // InitialDirectory is set only here, when the dialog is created. It defaults to the
            // Personal folder and uses _lastSavePath if that directory still exists.
            this.saveForm.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (!String.IsNullOrEmpty(_lastSavePath))
            {
                if (Directory.Exists(_lastSavePath))
                this.saveForm.InitialDirectory = _lastSavePath;
            }

        }
        /// <summary>
        /// Creates the single report worker and wires its work and completion handlers.
        /// SaveAuditReport and SaveReport create it on first use.
        /// </summary>
        private void InitializeReportWorker()
        {
            this._reportWorker = new BackgroundWorker();
            this._reportWorker.WorkerReportsProgress = true;
            this._reportWorker.WorkerSupportsCancellation = true;
            this._reportWorker.DoWork += new DoWorkEventHandler(_reportWorker_DoWork);
            this._reportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_reportWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// Returns false when the worker has not been created yet, so callers can test it before
        /// the first save.
        /// </summary>
        private bool CheckReportWorkerIsBusy()
        {
            if (this._reportWorker != null)
            {
                if (this._reportWorker.IsBusy)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Runs on the worker thread. It does not write to the log directly: results go into
        /// _logEntryList, which the completion handler writes out on the form's thread.
        /// </summary>
        private void _reportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            ReportSaveInfo rptInfo = (ReportSaveInfo) e.Argument;
            
            if (this._logEntryList == null)
            {
                this._logEntryList = new List<SystemNucleusLogEntry>();
            }

            if (this.rptBuilder == null)
            {
                this.rptBuilder = new ReportBuilder(this);
            }

            string rpt = "";
            // The log category is derived from the report's categories. For example, an audit
            // report uses Inventory and so logs under LogEntryCategory.Inventory.
            LogEntryCategory cat = this.ConvertSelectedModesToLogEntryCategory(rptInfo.ReportCategories);

            try
            {
                // A TypeOfReport with no case here leaves rpt empty, so an empty file is written.
                switch (rptInfo.TypeOfReport)
                {
                    case ReportType.Audit:
                        rpt = rptBuilder.BuildAuditReport(rptInfo.AuditData, rptInfo.Format, rptInfo.ReportName);
                        break;
                    case ReportType.Standard:
                        rpt = rptBuilder.BuildReport(rptInfo);
                        break;
                    default:
                        break;
                }

                // The stream was opened by the save dialog on the UI thread. Closing the writer
                // also closes that stream.
                StreamWriter sw = new StreamWriter(rptInfo.OutputStream);
                sw.AutoFlush = false;
                sw.Write(rpt);
                sw.Flush();
                sw.Close();


                this._logEntryList.Add(new SystemNucleusLogEntry(DateTime.Now, cat,
                    LogEntryType.Information, 
                    string.Format(Resource.SystemNucleusResource.logFileSaveFmt, rptInfo.FileName, rptInfo.ReportName),
                    rptInfo.MachineName));

                // The directory is remembered only after a successful write.
                this._lastSavePath = Path.GetDirectoryName(rptInfo.FileName);
            }
            catch (Exception ex)
            {
                // Any failure is caught and queued as an error entry, so the worker's completed
                // event never carries this exception. The format receives the report name as {0},
                // the file name as {1} and the exception message as the appended {2}.
                this._logEntryList.Add(new SystemNucleusLogEntry(DateTime.Now, cat,
                    LogEntryType.Error, 
                    string.Format(Resource.SystemNucleusResource.errFileSaveFmt + ": {2}", rptInfo.ReportName, rptInfo.FileName, ex.Message),
                    rptInfo.MachineName));
            }
        }
        /// <summary>
        /// Runs when the worker finishes. It writes the queued entries in order and empties the
        /// list so they are not written again. If a close was requested while the save was running,
        /// the form is closed now.
        /// </summary>
        private void _reportWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this._logEntryList != null && this._logEntryList.Count > 0)
            {
                foreach (SystemNucleusLogEntry entry in this._logEntryList)
                {
                    this.WriteLogEntry(entry);
                }
                this._logEntryList.Clear();
            }

            if (this._closePending)
            {
                this.Close();
            }
        }
        private void saveAuditReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.SaveAuditReport();
        }

        /// <summary>
        /// Saves the inventory audit from the system panel as HTML or CSV. If the panel is not
        /// open, the user may open it, but the method returns either way, so the save must be
        /// requested again.
        /// </summary>
        public void SaveAuditReport()
        {
            if (this.systemPanel == null || this.systemPanel.IsDisposed)
            {
                DialogResult answer = MessageBox.Show(string.Format(Resource.SystemNucleusResource.errNoAuditMsg, this._machineName),
                    Resource.SystemNucleusResource.errNoRptTitle,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

                if (answer == DialogResult.OK)
                {
                    this.InitializeSystemPanel(true);
                }
                return;
            }

            // Only one report can be written at a time, so a second request while the worker is
            // busy is refused.
            if (this.CheckReportWorkerIsBusy())
            {
                MessageBox.Show(Resource.SystemNucleusResource.rptWaitMsg, Resource.SystemNucleusResource.inProgressTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            this.systemPanel.Activate();

            // The audit is generated on demand so that AuditData below is filled in.
            if (!this.systemPanel.ReportGenerated)
            {
                this.systemPanel.GenerateReport();
            }

            if (this.saveForm == null)
            {
                this.InitializeSaveForm();
            }

            // The default name is the inventory menu text, the machine name and the year, month
            // and day run together. The month and day are not zero-padded, so each one has one or
            // two digits.
            this.saveForm.FileName = string.Format("{0}_{1}_{2}{3}{4}", this.inventoryMenuItem.Text, this._machineName,
                                                                        DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            // FilterIndex is not reset here, so the dialog keeps the file type chosen last time.
            if (this.saveForm.ShowDialog() == DialogResult.OK)
            {
                if (_reportWorker == null)
                {
                    InitializeReportWorker();
                }

                ReportSaveInfo rpt = new ReportSaveInfo();

                rpt.ReportName = string.Format(Resource.SystemNucleusResource.inventoryRptTitleFmt, this._machineName);
                rpt.SelectedRowsOnly = false;
                rpt.TypeOfReport = ReportType.Audit;

                // The file is opened here on the UI thread. The worker writes to it and closes it.
                rpt.OutputStream = saveForm.OpenFile();

                rpt.FileName = saveForm.FileName;


                rpt.MachineName = this._machineName;
                rpt.AuditData = this.systemPanel.AuditData;
                rpt.ReportCategories = new DataCategory[] { DataCategory.Inventory };

                switch (saveForm.FilterIndex)
                {
                    case 1:
                        rpt.Format = ReportFormat.Html;
                        break;
                    case 2:
                        rpt.Format = ReportFormat.Csv;
                        break;
                    default:
                        rpt.Format = ReportFormat.Html;
                        break;                
                }
                
                _reportWorker.RunWorkerAsync(rpt);
            }
        }

        /// <summary>
        /// For each requested category that needs a panel, checks whether that panel is missing or
        /// disposed. It queues that panel's initializer and adds the category name to a list for
        /// the user. Inventory, Drives, PhysDisks and any other category with no case here are not
        /// checked.
        /// </summary>
        private bool CheckPanelInitialization(DataCategory[] modePanels)
        {
            List<MethodInvoker> uninitializedPanels = new List<MethodInvoker>();
            string msg = "";

            foreach (DataCategory mode in modePanels)
            {
                switch (mode)
                {
                    case DataCategory.Processes:
                        if (this.processPanel == null || this.processPanel.IsDisposed)
                        {
                            uninitializedPanels.Add(new MethodInvoker(this.InitializeProcessPanel));
                            msg += mode.ToString() + System.Environment.NewLine;
                        }
                        break;
                    case DataCategory.Disks:
                        if (this.diskPanel == null || this.diskPanel.IsDisposed)
                        {
                            uninitializedPanels.Add(new MethodInvoker(this.InitializeDiskPanel));
                            msg += mode.ToString() + System.Environment.NewLine;
                        }
                        break;
                    case DataCategory.Drivers:
                        if (this.driverPanel == null || this.driverPanel.IsDisposed)
                        {
                            uninitializedPanels.Add(new MethodInvoker(this.InitializeDriverPanel));
                            msg += mode.ToString() + System.Environment.NewLine;
                        }
                        break;
                    case DataCategory.Install:
                        if (this.installPanel == null || this.installPanel.IsDisposed)
                        {
                            uninitializedPanels.Add(new MethodInvoker(this.InitializeInstallPanel));
                            msg += mode.ToString() + System.Environment.NewLine;
                        }
                        break;
                    case DataCategory.Services:
                        if (this.servicePanel == null || this.servicePanel.IsDisposed)
                        {
                            uninitializedPanels.Add(new MethodInvoker(this.InitializeServicePanel));
                            msg += mode.ToString() + System.Environment.NewLine;
                        }
                        break;
                    case DataCategory.Startups:
                        if (this.startupPanel == null || this.startupPanel.IsDisposed)
                        {
                            uninitializedPanels.Add(new MethodInvoker(this.InitializeStartupPanel));
                            msg += mode.ToString() + System.Environment.NewLine;
                        }
                        break;
                    case DataCategory.Logs:
                        if (this.logPanel == null || this.logPanel.IsDisposed)
                        {
                            uninitializedPanels.Add(new MethodInvoker(this.InitializeLogPanel));
                            msg += mode.ToString() + System.Environment.NewLine;
                        }
                        break;
                    case DataCategory.Components:
                        if (this.comPanel == null || this.comPanel.IsDisposed)
                        {
                            uninitializedPanels.Add(new MethodInvoker(this.InitializeComPanel));
                            msg += mode.ToString() + System.Environment.NewLine;
                        }
                        break;
                    case DataCategory.Events:
                        if (this.eventPanel == null || this.eventPanel.IsDisposed)
                        {
                            uninitializedPanels.Add(new MethodInvoker(this.InitializeEventPanel));
                            msg += mode.ToString() + System.Environment.NewLine;
                        }
                        break;
                    default:
                        break;
                }
            }

            // Nothing is missing, so the method returns without asking.
            if (string.IsNullOrEmpty(msg))
            {
                return true;
            }

            DialogResult answer = MessageBox.Show(Resource.SystemNucleusResource.msgOpenViewRpt + ":" +
                                    System.Environment.NewLine + System.Environment.NewLine +
                                    msg + System.Environment.NewLine + System.Environment.NewLine +
                                    Resource.SystemNucleusResource.confirmContinueMsg,
                                    Resource.SystemNucleusResource.confirmActionReqTitle,
                                    MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
            // On OK, the queued panels are opened in the order the categories were given, and true
            // is returned. On Cancel, none are opened and false is returned.
            if (answer == DialogResult.OK)
            {
                foreach (MethodInvoker invoke in uninitializedPanels)
                {
                    invoke.Invoke();
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        
        public void SaveReport(DataCategory[] modes, string reportName)
        {
            this.SaveReport(modes, reportName, false);
        }

        /// <summary>
        /// Saves the grids of the given categories as one report. If selectedRowsOnly is true, only
        /// selected rows are included. The save is cancelled if the user declines to open missing
        /// panels or a report is already being written.
        /// </summary>
        public void SaveReport(DataCategory[] modes, string reportName, bool selectedRowsOnly)
        {
            if (!this.CheckPanelInitialization(modes))
            {
                MessageBox.Show(Resource.SystemNucleusResource.msgRptCancelled,
                    Resource.SystemNucleusResource.msgRptCancelledTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (CheckReportWorkerIsBusy())
            {
                MessageBox.Show(Resource.SystemNucleusResource.rptWaitMsg,
                    Resource.SystemNucleusResource.inProgressTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (this.saveForm == null)
            {
                this.InitializeSaveForm();
            }

            // This path always proposes HTML first, unlike SaveAuditReport, which keeps the last
            // file type.
            this.saveForm.FilterIndex = 1;
            this.saveForm.FileName = string.Format("{0}_{1}_{2}{3}{4}", reportName, this._machineName,
                                                                        DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            if (this.saveForm.ShowDialog() == DialogResult.OK)
            {
                List<DataCategory> modeList = new List<DataCategory>(modes);
                // Navigation in the event panel is turned off while its grid is copied below. It
                // is turned back on after the copy whether or not Events was requested.
                if (modeList.Contains(DataCategory.Events))
                {
                    if (this.eventPanel != null && !this.eventPanel.IsDisposed)
                    {
                        this.eventPanel.NavigationEnabled = false;
                    }
                }

                if (this._reportWorker == null)
                {
                    this.InitializeReportWorker();
                }

                ReportSaveInfo rpt = new ReportSaveInfo();

                rpt.ReportName = string.Format(Resource.SystemNucleusResource.rptNameFmt, reportName, this._machineName);
                rpt.SelectedRowsOnly = selectedRowsOnly;
                rpt.TypeOfReport = ReportType.Standard;
                rpt.OutputStream = saveForm.OpenFile();
                rpt.FileName = saveForm.FileName;
                rpt.MachineName = _machineName;
                rpt.ReportCategories = modes;

                // Each category's grid is copied into a data set here on the UI thread, and only
                // these data sets go to the worker. GetDataGridByType sets _sectionTitle as a side
                // effect, so the title must be read right after that call.
                foreach (DataCategory mode in modes)
                {
                    DataGridView currGrid = this.GetDataGridByType(mode);

                    ReportTableDataSet tblData = new ReportTableDataSet();

                    tblData.Columns = ReportBuilder.GetColumnInfo( currGrid );
                    tblData.DataRows = ReportBuilder.ConvertDataGridToDictionary(currGrid, rpt.SelectedRowsOnly);
                    tblData.Title = this._sectionTitle;

                    rpt.DataSets.Add(tblData);
                }

                if (this.eventPanel != null && !this.eventPanel.IsDisposed)
                {
                    this.eventPanel.NavigationEnabled = true;
                }

                switch (saveForm.FilterIndex)
                {
                    case 1:
                        rpt.Format = ReportFormat.Html;
                        break;
                    case 2:
                         rpt.Format = ReportFormat.Csv;
                        break;
                    default:
                        rpt.Format = ReportFormat.Html;
                        break;
                }

                this._reportWorker.RunWorkerAsync(rpt);
            }
        }

        /// <summary>
        /// Returns the grid for a category and sets _sectionTitle to that section's heading, taken
        /// from a menu item's text or a resource string. The disk panel supplies three grids:
        /// logical disks, physical drives and volumes. Any other category returns null and leaves
        /// the title unchanged.
        /// </summary>
        private DataGridView GetDataGridByType(DataCategory gridType)
        {
            switch (gridType)
            {
                case DataCategory.Drivers:
                    this._sectionTitle = this.driversViewMenuItem.Text;
                    return this.driverPanel.Grid;
                case DataCategory.Disks:
                    this._sectionTitle = Resource.SystemNucleusResource.logicalDisks;
                    return this.diskPanel.Grid;
                case DataCategory.PhysDisks:
                    this._sectionTitle = Resource.SystemNucleusResource.physicalDrives;
                    return this.diskPanel.PhysicalDriveGrid;
                case DataCategory.Drives:
                    this._sectionTitle = Resource.SystemNucleusResource.storageVolumes;
                    return this.diskPanel.VolumeGrid;
                case DataCategory.Install:
                    this._sectionTitle = this.installViewMenuItem.Text;
                    return this.installPanel.Grid;
                case DataCategory.Processes:
                    this._sectionTitle = this.processesViewMenuItem.Text;
                    return this.processPanel.Grid;
                case DataCategory.Services:
                    this._sectionTitle = this.servicesViewMenuItem.Text;
                    return this.servicePanel.Grid;
                case DataCategory.Startups:
                    this._sectionTitle = this.startupsViewMenuItem.Text;
                    return this.startupPanel.Grid;
                case DataCategory.Logs:
                    this._sectionTitle = Resource.SystemNucleusResource.snLogs;
                    return this.logPanel.Grid;
                case DataCategory.Events:
                    this._sectionTitle = this.eventViewMenuItem.Text;
                    return this.eventPanel.Grid;
                case DataCategory.Components:
                    this._sectionTitle = Resource.SystemNucleusResource.comApps;
                    return this.comPanel.Grid;
                default:
                    return null;
            }
        }
        #endregion

        /// <summary>
        /// Saves the active document as a report, choosing the categories from which panel it is.
        /// The disk view gives two sections, Disks and Drives. The system view is diverted to the
        /// audit report, and any other view shows the no-data message.
        /// </summary>
        private void saveCurrentViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sectionTitle = "";
            if (this.dockPanel1.ActiveDocument == null)
            {
                MessageBox.Show(Resource.SystemNucleusResource.msgNoActiveView,
                    Resource.SystemNucleusResource.msgNoActiveViewTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            List<DataCategory> mode = new List<DataCategory>();
            if (this.dockPanel1.ActiveDocument == this.processPanel)
            {
                mode.Add(DataCategory.Processes);
                sectionTitle = this.processesViewMenuItem.Text;
            }
            else if (this.dockPanel1.ActiveDocument == this.servicePanel)
            {
                mode.Add(DataCategory.Services);
                sectionTitle = this.servicesViewMenuItem.Text;
            }
            else if (this.dockPanel1.ActiveDocument == this.driverPanel)
            {
                mode.Add(DataCategory.Drivers);
                sectionTitle = this.driversViewMenuItem.Text;
            }
            else if (this.dockPanel1.ActiveDocument == this.installPanel)
            {
                mode.Add(DataCategory.Install);
                sectionTitle = this.installViewMenuItem.Text;
            }
            else if (this.dockPanel1.ActiveDocument == this.startupPanel)
            {
                mode.Add(DataCategory.Startups);
                sectionTitle = this.startupsViewMenuItem.Text;
            }
            else if (this.dockPanel1.ActiveDocument == this.diskPanel)
            {
                mode.Add(DataCategory.Disks);
                mode.Add(DataCategory.Drives);
                // For the disk and event views, spaces are removed from the menu text because it
                // becomes part of the default file name and the report name.
                sectionTitle = this.drivesMenuItem.Text.Replace(" ", string.Empty);
            }
            else if (this.dockPanel1.ActiveDocument == this.eventPanel)
            {
                mode.Add(DataCategory.Events);
                sectionTitle = this.eventViewMenuItem.Text.Replace(" ", string.Empty);
            }
            else if (this.dockPanel1.ActiveDocument == this.systemPanel)
            {
                SaveAuditReport();
                return;
            }
            else
            {
                MessageBox.Show(Resource.SystemNucleusResource.msgRptNoData,
                    Resource.SystemNucleusResource.msgNoActiveViewTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            this.SaveReport(mode.ToArray(), sectionTitle);
        }

        /// <summary>
        /// Saves the categories chosen in the ReportSelector dialog as one report named MultiView.
        /// Nothing happens if the dialog is cancelled.
        /// </summary>
        private void saveMultiViewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ReportSelector rptSelector = new ReportSelector(this);

            if (rptSelector.ShowDialog() == DialogResult.OK)
            {
                DataCategory[] rptContent = rptSelector.SelectedReportContent;
                this.SaveReport(rptContent, "MultiView");
            }
        }

        /// <summary>
        /// Shows the change log view. Every open document whose ViewType is ChangeLog is activated.
        /// If there is none, a new web view is opened on changelog.htm in the application's startup
        /// folder.
        /// </summary>
        private void changeLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool clDisplayed = false;
            WeifenLuo.WinFormsUI.Docking.DockContent openView;
            WebInfoView view;
            foreach (WeifenLuo.WinFormsUI.Docking.IDockContent content in dockPanel1.Documents)
            {
                openView = (WeifenLuo.WinFormsUI.Docking.DockContent) content;
                // This cast requires every open document to derive from SystemNucleusViewBase.
                if (((SystemNucleusViewBase) openView).ViewType == DataCategory.ChangeLog)
                {
                    openView.Activate();
                    clDisplayed = true;
                }
            }
            if (!clDisplayed)
            {
                view = new WebInfoView(this, this.changeLogToolStripMenuItem.Text, 
                            new Uri(Application.StartupPath + @"/changelog.htm"),
                                DataCategory.ChangeLog);
                view.DockAreas = WeifenLuo.WinFormsUI.Docking.DockAreas.Document;
                // The new view is tied to the same Disposed handler as the other main panels.
                view.Disposed += new EventHandler(this.mainPanel_Disposed);
                view.Show(this.dockPanel1, WeifenLuo.WinFormsUI.Docking.DockState.Document);
            }
        }

        /// <summary>
        /// Activates the system editor panel or creates it if it is missing or disposed. The detail
        /// controls are refreshed afterwards in both cases.
        /// </summary>
        private void systemEditorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.sysEditPanel != null && !this.sysEditPanel.IsDisposed)
            {
                this.sysEditPanel.Activate();
            }
            else
            {
                InitializeSystemEditorPanel();
            }
            UpdateDetailsControls();
        }

        /// <summary>
        /// Ends a pause made by PauseMainContentActivity when the mouse comes back over the dock
        /// panel. It does nothing while the tray icon's context menu is showing, which keeps the
        /// views paused.
        /// </summary>
        private void dockPanel1_MouseEnter(object sender, EventArgs e)
        {
            if (!this.toolStripContainer1.Enabled)
            {
                if (!this.notifyContextMenu.Visible)
                {
                    this.ResumeMainContentActivity();
                }
            }
        }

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
    }
}
