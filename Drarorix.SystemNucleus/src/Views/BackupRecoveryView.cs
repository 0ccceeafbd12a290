/*
 * Lets the user back up the registry to a timestamped .reg file in a chosen folder, create a
 * System Restore point, or launch Windows' System Restore. The constructor runs
 * InitializeComponent, then LoadSettings, then LoadData; LoadSettings writes into backupFolderTxt,
 * so it needs the controls first. Both jobs share one BackgroundWorker: StartBackup records which
 * job it is in registryJob, disables the groups and starts the worker. The completion handler
 * reads the same flag for its message and log category. LoadData then turns the groups back on and
 * refreshes the System Restore state, and UpdateStatusLabel passes status text on to the main
 * form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Drarorix.Configuration;
using Drarorix.Configuration.Maintenance;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Properties;
using Drarorix.SystemNucleus.Resource;

namespace Drarorix.SystemNucleus.Views
{
    /// <summary>
    /// Backs up the registry to a .reg file and creates System Restore restore points; System
    /// Restore itself restores the machine to one of them. Both act on this machine only.
    /// The setting backupSet keeps the folder the registry backups go to.
    /// </summary>
    public class BackupRecoveryView : SystemNucleusViewBase
    {
        private IContainer components = null;
        private TableLayoutPanel layoutPanel;
        private GroupBox registryGrp;
        private Label backupFolderLbl;
        private TextBox backupFolderTxt;
        private Button backupFolderBrowseBtn;
        private Button backupRegistryBtn;
        private GroupBox restoreGrp;
        private Label restoreStateLbl;
        private Label restoreDescriptionLbl;
        private TextBox restoreDescriptionTxt;
        private Button createRestorePointBtn;
        private Button systemRestoreBtn;
        private BackgroundWorker backupWorker;
        /// <summary>
        /// Written by StartBackup before the worker starts, then read by backupWorker_DoWork on the
        /// worker thread and by the completion handler. StartBackup refuses to start while the
        /// worker is busy, so the flag cannot change during a job.
        /// </summary>
        private bool registryJob;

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
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.registryGrp = new System.Windows.Forms.GroupBox();
            this.backupFolderLbl = new System.Windows.Forms.Label();
            this.backupFolderTxt = new System.Windows.Forms.TextBox();
            this.backupFolderBrowseBtn = new System.Windows.Forms.Button();
            this.backupRegistryBtn = new System.Windows.Forms.Button();
            this.restoreGrp = new System.Windows.Forms.GroupBox();
            this.restoreStateLbl = new System.Windows.Forms.Label();
            this.restoreDescriptionLbl = new System.Windows.Forms.Label();
            this.restoreDescriptionTxt = new System.Windows.Forms.TextBox();
            this.createRestorePointBtn = new System.Windows.Forms.Button();
            this.systemRestoreBtn = new System.Windows.Forms.Button();
            this.backupWorker = new System.ComponentModel.BackgroundWorker();
            this.layoutPanel.SuspendLayout();
            this.registryGrp.SuspendLayout();
            this.restoreGrp.SuspendLayout();
            this.SuspendLayout();
            //
            // layoutPanel
            //
            // The panel and groups get their design sizes before their controls, so that the
            // anchored controls keep their distances as the view grows.
            this.layoutPanel.Size = new System.Drawing.Size(560, 400);
            this.layoutPanel.ColumnCount = 1;
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPanel.Controls.Add(this.registryGrp, 0, 0);
            this.layoutPanel.Controls.Add(this.restoreGrp, 0, 1);
            this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Name = "layoutPanel";
            this.layoutPanel.Padding = new System.Windows.Forms.Padding(6);
            this.layoutPanel.RowCount = 3;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            //
            // registryGrp
            //
            this.registryGrp.Size = new System.Drawing.Size(542, 98);
            this.registryGrp.Controls.Add(this.backupFolderLbl);
            this.registryGrp.Controls.Add(this.backupFolderTxt);
            this.registryGrp.Controls.Add(this.backupFolderBrowseBtn);
            this.registryGrp.Controls.Add(this.backupRegistryBtn);
            this.registryGrp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.registryGrp.Name = "registryGrp";
            this.registryGrp.Text = "Registry Backup";
            //
            // backupFolderLbl
            //
            this.backupFolderLbl.AutoSize = true;
            this.backupFolderLbl.Location = new System.Drawing.Point(12, 28);
            this.backupFolderLbl.Name = "backupFolderLbl";
            this.backupFolderLbl.Text = "Backup folder:";
            //
            // backupFolderTxt
            //
            this.backupFolderTxt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.backupFolderTxt.Location = new System.Drawing.Point(120, 25);
            this.backupFolderTxt.Name = "backupFolderTxt";
            this.backupFolderTxt.Size = new System.Drawing.Size(320, 20);
            this.backupFolderTxt.TextChanged += new System.EventHandler(this.backupFolderTxt_TextChanged);
            //
            // backupFolderBrowseBtn
            //
            this.backupFolderBrowseBtn.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.backupFolderBrowseBtn.Location = new System.Drawing.Point(446, 23);
            this.backupFolderBrowseBtn.Name = "backupFolderBrowseBtn";
            this.backupFolderBrowseBtn.Size = new System.Drawing.Size(80, 24);
            this.backupFolderBrowseBtn.Text = "Browse...";
            this.backupFolderBrowseBtn.Click += new System.EventHandler(this.backupFolderBrowseBtn_Click);
            //
            // backupRegistryBtn
            //
            this.backupRegistryBtn.AutoSize = true;
            this.backupRegistryBtn.Location = new System.Drawing.Point(120, 60);
            this.backupRegistryBtn.Name = "backupRegistryBtn";
            this.backupRegistryBtn.Text = "Back Up Registry";
            this.backupRegistryBtn.Click += new System.EventHandler(this.backupRegistryBtn_Click);
            //
            // restoreGrp
            //
            this.restoreGrp.Size = new System.Drawing.Size(542, 128);
            this.restoreGrp.Controls.Add(this.restoreStateLbl);
            this.restoreGrp.Controls.Add(this.restoreDescriptionLbl);
            this.restoreGrp.Controls.Add(this.restoreDescriptionTxt);
            this.restoreGrp.Controls.Add(this.createRestorePointBtn);
            this.restoreGrp.Controls.Add(this.systemRestoreBtn);
            this.restoreGrp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.restoreGrp.Name = "restoreGrp";
            this.restoreGrp.Text = "System Restore";
            //
            // restoreStateLbl
            //
            this.restoreStateLbl.AutoSize = true;
            this.restoreStateLbl.Location = new System.Drawing.Point(12, 28);
            this.restoreStateLbl.Name = "restoreStateLbl";
            //
            // restoreDescriptionLbl
            //
            this.restoreDescriptionLbl.AutoSize = true;
            this.restoreDescriptionLbl.Location = new System.Drawing.Point(12, 60);
            this.restoreDescriptionLbl.Name = "restoreDescriptionLbl";
            this.restoreDescriptionLbl.Text = "Description:";
            //
            // restoreDescriptionTxt
            //
            this.restoreDescriptionTxt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.restoreDescriptionTxt.Location = new System.Drawing.Point(120, 57);
            this.restoreDescriptionTxt.Name = "restoreDescriptionTxt";
            this.restoreDescriptionTxt.Size = new System.Drawing.Size(406, 20);
            this.restoreDescriptionTxt.Text = "Restore point created by System Nucleus";
            //
            // createRestorePointBtn
            //
            this.createRestorePointBtn.AutoSize = true;
            this.createRestorePointBtn.Location = new System.Drawing.Point(120, 92);
            this.createRestorePointBtn.Name = "createRestorePointBtn";
            this.createRestorePointBtn.Text = "Create Restore Point";
            this.createRestorePointBtn.Click += new System.EventHandler(this.createRestorePointBtn_Click);
            //
            // systemRestoreBtn
            //
            this.systemRestoreBtn.AutoSize = true;
            this.systemRestoreBtn.Location = new System.Drawing.Point(290, 92);
            this.systemRestoreBtn.Name = "systemRestoreBtn";
            this.systemRestoreBtn.Text = "Restore The System...";
            this.systemRestoreBtn.Click += new System.EventHandler(this.systemRestoreBtn_Click);
            //
            // backupWorker
            //
            this.backupWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backupWorker_DoWork);
            this.backupWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backupWorker_RunWorkerCompleted);
            //
            // BackupRecoveryView
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Controls.Add(this.layoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BackupRecoveryView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TabText = "Backup and Recovery";
            this.Text = "Backup and Recovery";
            this.layoutPanel.ResumeLayout(false);
            this.registryGrp.ResumeLayout(false);
            this.registryGrp.PerformLayout();
            this.restoreGrp.ResumeLayout(false);
            this.restoreGrp.PerformLayout();
            this.ResumeLayout(false);
        }

        public BackupRecoveryView(taskManMain mainForm, string machineName)
        {
            ViewType = DataCategory.Backup;
            MachineName = machineName;
            MainForm = mainForm;
            InitializeComponent();
            LoadSettings();
            LoadData(false);
        }

        public taskManMain MainForm { get; set; }

        /// <summary>
        /// Shows whether System Restore is on. The registry export and restore points reach this
        /// machine only, so for another machine both are turned off.
        /// </summary>
        public override void LoadData(bool machineChange)
        {
            bool local = !SystemConfiguration.IsRemoteMachine(MachineName);
            // IsBusy keeps both groups disabled if LoadData is called during a job.
            // BackgroundWorker clears IsBusy before raising RunWorkerCompleted, so the LoadData
            // call there re-enables them.
            registryGrp.Enabled = local && !backupWorker.IsBusy;
            restoreGrp.Enabled = local && !backupWorker.IsBusy;
            // For a remote machine DataLoaded is never set to true, and the status line explains
            // why the groups are off.
            if (!local)
            {
                restoreStateLbl.Text = "";
                UpdateStatusLabel(string.Format("Backups are made on this computer only, not on {0}.", MachineName));
                return;
            }
            // A new Recovery object is made on every call, so the label always shows the current
            // state rather than a cached one.
            restoreStateLbl.Text = new Recovery(false, MachineName).SystemRestoreEnabled
                ? "System Restore is turned on." : SystemNucleusResource.msgSysRestoreDisabled;
            DataLoaded = true;
        }

        /// <summary>
        /// backupSet holds the registry backup folder; the user's documents folder when none is kept.
        /// </summary>
        public override void LoadSettings()
        {
            // A null or empty setting falls back to the Personal (documents) folder.
            backupFolderTxt.Text = string.IsNullOrEmpty(Settings.Default.backupSet)
                ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) : Settings.Default.backupSet;
            // Setting backupFolderTxt.Text above fires TextChanged, which sets UnsavedChanges; it
            // is cleared here so loading does not count as an edit.
            UnsavedChanges = false;
            SettingsLoaded = true;
        }

        public override void SaveSettings()
        {
            Settings.Default.backupSet = backupFolderTxt.Text;
            Settings.Default.Save();
            UnsavedChanges = false;
        }

        private void backupFolderTxt_TextChanged(object sender, EventArgs e)
        {
            UnsavedChanges = true;
        }

        private void backupFolderBrowseBtn_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.Description = "Select the folder for registry backups";
                fbd.ShowNewFolderButton = true;
                // Only a folder that exists is preselected in the dialog.
                if (Directory.Exists(backupFolderTxt.Text))
                {
                    fbd.SelectedPath = backupFolderTxt.Text;
                }
                if (fbd.ShowDialog(this) == DialogResult.OK)
                {
                    backupFolderTxt.Text = fbd.SelectedPath;
                }
            }
        }

        private void backupRegistryBtn_Click(object sender, EventArgs e)
        {
            // The folder is checked here, before the worker starts, so a bad path gives a message
            // box instead of an error from the worker.
            if (!Directory.Exists(backupFolderTxt.Text))
            {
                MessageBox.Show(this, "The folder for the registry backup does not exist.", "Invalid Path", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Named like the backups the pending-changes dialog makes.
            StartBackup(true, Path.Combine(backupFolderTxt.Text, string.Format("SystemNucleusBackup_{0:yyyyMMdd_HHmmss}.reg", DateTime.Now)));
        }

        private void createRestorePointBtn_Click(object sender, EventArgs e)
        {
            Recovery recovery = new Recovery(true, MachineName);
            // When System Restore is off, No cancels without creating a point. Yes turns it on and
            // calls LoadData to update the state label before the point is created.
            if (!recovery.SystemRestoreEnabled)
            {
                if (MessageBox.Show(this, SystemNucleusResource.msgSysRestoreDisabled + Environment.NewLine + SystemNucleusResource.msgSysRestoreEnable,
                    "System Restore", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                recovery.SystemRestoreEnabled = true;
                LoadData(false);
            }
            StartBackup(false, restoreDescriptionTxt.Text);
        }

        /// <summary>
        /// Restoring is done by Windows' System Restore, which lists the restore points.
        /// </summary>
        private void systemRestoreBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // A failure to launch the program is written to the main form's log and nothing is
                // shown in a dialog.
                Process.Start("rstrui.exe");
            }
            catch (Exception ex)
            {
                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Recovery, LogEntryType.Error, "starting System Restore", ex, "Backup and Recovery");
            }
        }

        /// <summary>
        /// Runs one job in the background: a registry backup to the file named by target, or a
        /// restore point described by it.
        /// </summary>
        private void StartBackup(bool registry, string target)
        {
            // A request made while a job is running is dropped without any notice to the user.
            if (backupWorker.IsBusy)
            {
                return;
            }
            registryJob = registry;
            // Disabling both groups stops a second job from being requested; LoadData in the
            // completion handler turns them back on.
            registryGrp.Enabled = false;
            restoreGrp.Enabled = false;
            UpdateStatusLabel(registry ? "Backing up the registry..." : "Creating restore point...");
            backupWorker.RunWorkerAsync(target);
        }

        private void backupWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Any exception thrown by BackupRegistry or CreateRestorePoint ends up in e.Error for
            // backupWorker_RunWorkerCompleted.
            string target = (string)e.Argument;
            if (registryJob)
            {
                RegistryAccess.BackupRegistry(target);
            }
            else
            {
                SystemRestorePoint.CreateRestorePoint(target, SystemRestorePointEventType.BeginSystemChange, SystemRestorePointType.ModifySettings);
            }
            // The target is passed back as the result so the success message can name the file or
            // the restore point description.
            e.Result = target;
        }

        private void backupWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The view may have been closed while the job ran; its controls are gone, so nothing
            // is updated.
            if (IsDisposed)
            {
                return;
            }
            // LoadData comes before the error check so the groups are re-enabled on failure as
            // well as on success.
            LoadData(false);
            if (e.Error != null)
            {
                UpdateStatusLabel(e.Error.Message);
                MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.Backup, LogEntryType.Error, "making a backup", e.Error, "Backup and Recovery");
                return;
            }
            string message = registryJob
                ? string.Format("The registry was backed up to {0}.", e.Result)
                : string.Format("The restore point \"{0}\" was created.", e.Result);
            UpdateStatusLabel(message);
            MainForm.WriteLogEntry(DateTime.Now, registryJob ? LogEntryCategory.Backup : LogEntryCategory.Recovery,
                LogEntryType.Success, message, "Backup and Recovery");
        }

        private void UpdateStatusLabel(string text)
        {
            StatusText = text;
            // StatusText is always kept, but the main form's status bar changes only when this
            // view is the active one.
            if (MainForm.ActiveMainView == this)
            {
                MainForm.StatusLabel = StatusText;
            }
        }
    }
}
