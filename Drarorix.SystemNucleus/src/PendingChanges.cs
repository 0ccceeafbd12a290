/*
 * Shows the pending configuration changes in a grid and lets the user remove selected rows, clear
 * them all, or save. Saving can first back up the registry to a chosen folder and create a restore
 * point on a background worker. While the worker runs, the options are hidden, the buttons
 * disabled and the close box removed. Success sets DialogResult OK with ChangesToSave filled. A
 * backup error restores the controls, clears ChangesToSave and shows the message. Changes must be
 * set before Save is clicked, because ChangesToSave is built from it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Drarorix.Configuration;
using Drarorix.Configuration.Machine;
using Drarorix.Configuration.Maintenance;
using WeifenLuo.WinFormsUI.Docking;
using Drarorix.SystemNucleus.Controls;
namespace Drarorix.SystemNucleus
{
    public partial class PendingChanges : Form
    {
        /// <summary>
        /// Backs the grid; removing rows edits this list directly.
        /// </summary>
        private BindingList<PendingChange> _pendingChanges;

        private SystemConfiguration _sysConfig;
        /// <summary>
        /// Null until Save passes the path check, and set back to null if the backup fails, so it
        /// also stays null when the form is closed or cleared.
        /// </summary>
        private Collection<PendingChange> _changesToSave;

        /// <summary>
        /// Created on first need by CheckSystemRestoreEnabled or the link click, then reused.
        /// </summary>
        Recovery recoverySettings;

        /// <summary>
        /// These copies of the checkbox and path values are taken on the UI thread in the save
        /// handler, so the worker reads fields instead of controls.
        /// </summary>
        bool backupRegistry;
        string registryBackupPath;
        bool createRestorePoint;

        ProgressLabel progress;
        System.ComponentModel.BackgroundWorker backupWorker;

        /// <summary>
        /// Created only when System Restore is reported off; otherwise it stays null.
        /// </summary>
        ComponentFactory.Krypton.Toolkit.KryptonLinkLabel enableSystemRestoreBtn;

        /// <summary>
        /// InitializeComponent must run before the control settings below; the backup folder
        /// defaults to the user's Personal folder, and the restore check may add a link beside the
        /// checkbox.
        /// </summary>
        public PendingChanges(SystemConfiguration systemConfiguration, bool showSaveButton, bool showConfirmationOptOut)
        {
            _sysConfig = systemConfiguration;
            InitializeComponent();
            changesSaveBtn.Visible = showSaveButton;
            backupRegistryPathTxt.Text = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            CheckSystemRestoreEnabled();
            
        }

        /// <summary>
        /// The setter wraps the given collection in a BindingList and binds the grid to it
        /// directly.
        /// </summary>
        public Collection<PendingChange> Changes
        {
            get { return _pendingChanges; }
            set 
            {
                _pendingChanges = new BindingList<PendingChange>(value);
                regChangeDataGrid.DataSource = _pendingChanges;
            }
        }

        public Collection<PendingChange> ChangesToSave
        {
            get { return _changesToSave; }
        }

        /// <summary>
        /// If System Restore is reported off, the checkbox is disabled and a link is added 6 pixels
        /// right of it at the same Y; a checkbox at X 12 and 150 wide puts the link at X 168.
        /// </summary>
        void CheckSystemRestoreEnabled()
        {
            if (recoverySettings == null)
            {
                recoverySettings = new Recovery(true, Environment.MachineName);
            }

            if (!recoverySettings.SystemRestoreEnabled) 
            {
                createRestorePointChk.Enabled = false;

                enableSystemRestoreBtn = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
                enableSystemRestoreBtn.Values.Text = "Enable System Restore";
                enableSystemRestoreBtn.Click += new EventHandler(enableSystemRestoreBtn_Click);
                this.Controls.Add(enableSystemRestoreBtn);

                enableSystemRestoreBtn.Location = new Point((createRestorePointChk.Location.X + createRestorePointChk.Width + 6), createRestorePointChk.Location.Y);
                enableSystemRestoreBtn.AutoSize = true;
                enableSystemRestoreBtn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                enableSystemRestoreBtn.Refresh();

            }
        }

        void enableSystemRestoreBtn_Click(object sender, EventArgs e)
        {
            if (recoverySettings == null)
            {
                recoverySettings = new Recovery(true, Environment.MachineName);
            }

            // The setting is read back after writing; the checkbox is enabled and the link
            // disposed, which also takes it off the form, only when it then reports enabled.
            recoverySettings.SystemRestoreEnabled = true;
            if (recoverySettings.SystemRestoreEnabled)
            {
                createRestorePointChk.Enabled = true;
                enableSystemRestoreBtn.Dispose();
            }
        }

        private void changesCloseBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clears the pending changes in the shared configuration, not just this grid, then closes
        /// without setting DialogResult.
        /// </summary>
        private void changesClearBtn_Click(object sender, EventArgs e)
        {
            _sysConfig.ClearPendingChanges();
            Close();
        }

        private void changesSaveBtn_Click(object sender, EventArgs e)
        {
            backupRegistry = backupRegistryChk.Checked;
            registryBackupPath = backupRegistryPathTxt.Text;

            // The folder is checked only when a backup is wanted, so with the box unchecked any
            // text passes.
            if (backupRegistry && System.IO.Directory.Exists(registryBackupPath) == false)
            {
                MessageBox.Show("Directory specified for registry backup does not exist.", "Invalid Path", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            _changesToSave = new Collection<PendingChange>(_pendingChanges);
            createRestorePoint = createRestorePointChk.Checked;

            progress = new ProgressLabel();
            

            // With neither option chosen, DialogResult OK closes the modal form at once; otherwise
            // the form is locked until the worker finishes.
            if (backupRegistry || createRestorePoint)
            {
                int backupY = createRestorePointChk.Location.Y;
                changesClearBtn.Enabled = false;
                changesCloseBtn.Enabled = false;
                changesRemoveBtn.Enabled = false;
                changesSaveBtn.Enabled = false;
                // Removing the control box stops the user from closing the form while the worker
                // runs.
                this.ControlBox = false;

                createRestorePointChk.Hide();
                backupRegistryBrowseBtn.Hide();
                backupRegistryChk.Hide();
                backupRegistryPathTxt.Hide();
                kryptonLabel1.Hide();

                // The worker is built once and reused if Save is pressed again after a failure, so
                // its handlers are attached only once.
                if (backupWorker == null)
                {
                    backupWorker = new System.ComponentModel.BackgroundWorker();
                    backupWorker.WorkerReportsProgress = true;
                    backupWorker.ProgressChanged += new ProgressChangedEventHandler(backupWorker_ProgressChanged);
                    backupWorker.DoWork += new DoWorkEventHandler(backupWorker_DoWork);
                    backupWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backupWorker_RunWorkerCompleted);
                }

                progress.ProgressColor = System.Drawing.Color.SteelBlue;
                progress.TextColor = kryptonLabel1.ForeColor;

                if (backupRegistry)
                {
                    progress.Text = "Backing up registry...";
                }
                else
                {
                    progress.Text = "";
                }

                progress.Visible = false;
                this.Controls.Add(progress);
                progress.AutoTextAlignCenterInParent = true;
                // The progress label takes the vertical position of the hidden restore-point
                // checkbox.
                progress.Location = new System.Drawing.Point(progress.Location.X, backupY);
                progress.StartProgress();
                progress.AutoSizeFont = true;
                progress.Height = 32;
                progress.Visible = true;

                backupWorker.RunWorkerAsync();
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        void backupWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // DoWork reports 1 only just before creating the restore point, so any positive value
            // means the registry backup step is done.
            if (e.ProgressPercentage > 0)
            {
                progress.Text = "Creating restore point...";
            }
        }

        void backupWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (backupRegistry)
            {
                // The name joins the chosen folder, a fixed prefix and a timestamp whose hour
                // field is 12-hour (hh); folder D:\Bak gives
                // D:\Bak\SystemNucleusBackup_<date>_<time>.reg.
                RegistryAccess.BackupRegistry(string.Format(@"{0}\SystemNucleusBackup_{1:yyyyMMdd_hhmmss}.reg", registryBackupPath, DateTime.Now));
            }

            if (createRestorePoint)
            {
                backupWorker.ReportProgress(1);
                SystemRestorePoint.CreateRestorePoint("Configuration changed by System Nucleus", SystemRestorePointEventType.BeginSystemChange, SystemRestorePointType.ModifySettings);
            }
        }

        /// <summary>
        /// An exception thrown in DoWork arrives here as e.Error; the form then goes back to its
        /// editable state so the user can retry or close.
        /// </summary>
        void backupWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                this.Controls.Remove(progress);
                progress.Dispose();
                createRestorePointChk.Show();
                backupRegistryBrowseBtn.Show();
                backupRegistryChk.Show();
                backupRegistryPathTxt.Show();
                kryptonLabel1.Show();
                changesClearBtn.Enabled = true;
                changesCloseBtn.Enabled = true;
                changesRemoveBtn.Enabled = true;
                changesSaveBtn.Enabled = true;
                this.ControlBox = true;
                _changesToSave = null;
                MessageBox.Show(e.Error.Message, "Backup Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Success sets DialogResult OK, which closes the modal form with ChangesToSave filled.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void changesRemoveBtn_Click(object sender, EventArgs e)
        {
            // Each selected row's bound PendingChange is removed from the list; with no selection
            // nothing happens.
            if (regChangeDataGrid.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow dvr in regChangeDataGrid.SelectedRows)
                {
                    _pendingChanges.Remove((PendingChange)dvr.DataBoundItem);
                }

                regChangeBindingSource.ResetBindings(false);
            }
        }

        private void backupRegistryChk_CheckedChanged(object sender, EventArgs e)
        {
            // The path box and browse button are enabled only while the backup checkbox is
            // checked.
            backupRegistryBrowseBtn.Enabled = backupRegistryChk.Checked;
            backupRegistryPathTxt.Enabled = backupRegistryChk.Checked;
        }

        private void backupRegistryBrowseBtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = "Select a location to store the files";
            fbd.RootFolder = Environment.SpecialFolder.Personal;
            
            // An existing folder in the box is preselected; otherwise the dialog opens at the
            // Personal root.
            if (string.IsNullOrEmpty(backupRegistryPathTxt.Text) == false && System.IO.Directory.Exists(backupRegistryPathTxt.Text))
            {
                fbd.SelectedPath = backupRegistryPathTxt.Text;
            }
            fbd.ShowNewFolderButton = true;

            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                backupRegistryPathTxt.Text = fbd.SelectedPath;
            }

            fbd.Dispose();
        }
 
    }
}
