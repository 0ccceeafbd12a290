/*
 * Shows one machine's SystemConfiguration one settings part at a time. The section list gives an
 * index, SelectedSection turns that index into a part object, and LoadData puts the object into
 * the property grid. The same configuration object is kept when the user switches sections or
 * refreshes, so edits made in the grid pile up in its PendingChanges until they are saved or
 * discarded. The constructor must call InitializeComponent first, then LoadSettings to restore the
 * mode and section, then LoadData to create the configuration and fill the grid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Drarorix.Configuration;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Properties;

namespace Drarorix.SystemNucleus.Views
{
    /// <summary>
    /// Edits the machine's settings through the settings parts of its SystemConfiguration, one
    /// part at a time in a property grid. Changes wait in the configuration's PendingChanges until
    /// they are saved through the pending-changes dialog (which can back up the registry and make
    /// a restore point first) or discarded.
    /// The normal mode lists the common parts, the advanced mode every part (options editAdvMode,
    /// editUseLast); the setting editorSet keeps "advanced,selected part".
    /// </summary>
    public class SystemEditorView : SystemNucleusViewBase
    {
        /// <summary>
        /// The first four names, Desktop through Control Panel, make up the normal-mode list. Their
        /// positions in SectionNames must match the cases in SelectedSection.
        /// </summary>
        private const int CommonSections = 4;
        private static readonly string[] SectionNames = { "Desktop", "Windows Shell", "Start Menu and Taskbar", "Control Panel",
            "Security Policies", "Network", "Special Folders", "Recovery" };

        private IContainer components = null;
        private ToolStrip editorToolStrip;
        private ToolStripButton saveChangesBtn;
        private ToolStripButton discardChangesBtn;
        private ToolStripButton refreshBtn;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton advancedModeBtn;
        private SplitContainer editorSplitContainer;
        private ListBox sectionListBox;
        private PropertyGrid settingsGrid;
        /// <summary>
        /// Null until the first LoadData call, and replaced only when the machine changes.
        /// </summary>
        private SystemConfiguration _sysConfig;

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
            this.editorToolStrip = new System.Windows.Forms.ToolStrip();
            this.saveChangesBtn = new System.Windows.Forms.ToolStripButton();
            this.discardChangesBtn = new System.Windows.Forms.ToolStripButton();
            this.refreshBtn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.advancedModeBtn = new System.Windows.Forms.ToolStripButton();
            this.editorSplitContainer = new System.Windows.Forms.SplitContainer();
            this.sectionListBox = new System.Windows.Forms.ListBox();
            this.settingsGrid = new System.Windows.Forms.PropertyGrid();
            this.editorToolStrip.SuspendLayout();
            this.editorSplitContainer.Panel1.SuspendLayout();
            this.editorSplitContainer.Panel2.SuspendLayout();
            this.editorSplitContainer.SuspendLayout();
            this.SuspendLayout();
            //
            // editorToolStrip
            //
            this.editorToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.editorToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveChangesBtn,
            this.discardChangesBtn,
            this.refreshBtn,
            this.toolStripSeparator1,
            this.advancedModeBtn});
            this.editorToolStrip.Name = "editorToolStrip";
            //
            // saveChangesBtn
            //
            this.saveChangesBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.saveChangesBtn.Name = "saveChangesBtn";
            this.saveChangesBtn.Text = "Save Changes...";
            this.saveChangesBtn.Click += new System.EventHandler(this.saveChangesBtn_Click);
            //
            // discardChangesBtn
            //
            this.discardChangesBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.discardChangesBtn.Name = "discardChangesBtn";
            this.discardChangesBtn.Text = "Discard Changes";
            this.discardChangesBtn.Click += new System.EventHandler(this.discardChangesBtn_Click);
            //
            // refreshBtn
            //
            this.refreshBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.refreshBtn.Name = "refreshBtn";
            this.refreshBtn.Text = "Refresh";
            this.refreshBtn.Click += new System.EventHandler(this.refreshBtn_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            //
            // advancedModeBtn
            //
            this.advancedModeBtn.CheckOnClick = true;
            this.advancedModeBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.advancedModeBtn.Name = "advancedModeBtn";
            this.advancedModeBtn.Text = "Advanced";
            this.advancedModeBtn.ToolTipText = "Show every setting";
            this.advancedModeBtn.CheckedChanged += new System.EventHandler(this.advancedModeBtn_CheckedChanged);
            //
            // editorSplitContainer
            //
            this.editorSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editorSplitContainer.Name = "editorSplitContainer";
            this.editorSplitContainer.Panel1.Controls.Add(this.sectionListBox);
            this.editorSplitContainer.Panel2.Controls.Add(this.settingsGrid);
            this.editorSplitContainer.Size = new System.Drawing.Size(600, 375);
            this.editorSplitContainer.SplitterDistance = 180;
            //
            // sectionListBox
            //
            this.sectionListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sectionListBox.IntegralHeight = false;
            this.sectionListBox.Name = "sectionListBox";
            this.sectionListBox.SelectedIndexChanged += new System.EventHandler(this.sectionListBox_SelectedIndexChanged);
            //
            // settingsGrid
            //
            this.settingsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsGrid.Name = "settingsGrid";
            this.settingsGrid.ToolbarVisible = false;
            this.settingsGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.settingsGrid_PropertyValueChanged);
            //
            // SystemEditorView
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.editorSplitContainer);
            this.Controls.Add(this.editorToolStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SystemEditorView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TabText = "System Editor";
            this.Text = "System Editor";
            this.editorToolStrip.ResumeLayout(false);
            this.editorToolStrip.PerformLayout();
            this.editorSplitContainer.Panel1.ResumeLayout(false);
            this.editorSplitContainer.Panel2.ResumeLayout(false);
            this.editorSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public SystemEditorView(taskManMain mainForm, string machineName)
        {
            // MainToolStrip is set only after InitializeComponent has created editorToolStrip.
            // LoadSettings runs before LoadData so the grid opens on the restored section.
            ViewType = DataCategory.ConfigurationEditor;
            MachineName = machineName;
            MainForm = mainForm;
            InitializeComponent();
            MainToolStrip = editorToolStrip;
            LoadSettings();
            LoadData(false);
        }

        public taskManMain MainForm { get; set; }

        /// <summary>
        /// Reads the settings again; after a machine change from the new machine, dropping the
        /// unsaved changes of the old one.
        /// </summary>
        public override void LoadData(bool machineChange)
        {
            // A plain refresh keeps the same object, so pending changes survive it.
            if (_sysConfig == null || machineChange)
            {
                _sysConfig = new SystemConfiguration(MachineName, false);
            }
            // A SelectedIndex of -1 falls to the default case, which is Desktop.
            settingsGrid.SelectedObject = SelectedSection();
            SelectedItem = settingsGrid.SelectedObject;
            DataLoaded = true;
            UpdateStatusLabel();
        }

        public override void LoadSettings()
        {
            bool advanced = Settings.Default.editAdvMode;
            int section = 0;
            // A null setting becomes "", which splits into one element, so the stored values are
            // skipped. For example, "True,5" gives advanced mode (when editUseLast is set) and
            // section 5.
            string[] values = (Settings.Default.editorSet ?? "").Split(',');
            if (values.Length == 2)
            {
                bool lastAdvanced;
                if (Settings.Default.editUseLast && bool.TryParse(values[0], out lastAdvanced))
                {
                    advanced = lastAdvanced;
                }
                // The section is read even when editUseLast is off. If parsing fails, section
                // becomes 0.
                int.TryParse(values[1], out section);
            }
            // Changing Checked raises CheckedChanged, which lists the sections again. The explicit
            // ListSections call still fills the list when the value does not change.
            advancedModeBtn.Checked = advanced;
            ListSections();
            // For example, "False,6" in normal mode keeps ListSections' index 0, because 6 is not
            // below 4.
            if (section >= 0 && section < sectionListBox.Items.Count)
            {
                sectionListBox.SelectedIndex = section;
            }
            // The selection and mode events above set UnsavedChanges to true, so it is reset here.
            UnsavedChanges = false;
            SettingsLoaded = true;
        }

        public override void SaveSettings()
        {
            Settings.Default.editorSet = string.Format("{0},{1}", advancedModeBtn.Checked, sectionListBox.SelectedIndex);
            Settings.Default.Save();
            UnsavedChanges = false;
        }

        private void ListSections()
        {
            // Keeps the selection across a mode switch. For example, index 6 in advanced mode does
            // not fit the 4 normal entries, so the selection falls back to 0.
            int selected = sectionListBox.SelectedIndex;
            sectionListBox.Items.Clear();
            for (int i = 0; i < (advancedModeBtn.Checked ? SectionNames.Length : CommonSections); i++)
            {
                sectionListBox.Items.Add(SectionNames[i]);
            }
            // Setting SelectedIndex raises SelectedIndexChanged, which reloads the grid with the
            // new part.
            sectionListBox.SelectedIndex = selected >= 0 && selected < sectionListBox.Items.Count ? selected : 0;
        }

        private object SelectedSection()
        {
            switch (sectionListBox.SelectedIndex)
            {
                case 1: return _sysConfig.WindowsShellSettings;
                case 2: return _sysConfig.StartMenuAndTaskbar;
                case 3: return _sysConfig.ControlPanelSettings;
                case 4: return _sysConfig.SecurityPolicies;
                case 5: return _sysConfig.NetworkSettings;
                case 6: return _sysConfig.SpecialFolderPaths;
                case 7: return _sysConfig.RecoverySettings;
                default: return _sysConfig.DesktopSettings;
            }
        }

        private void sectionListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During construction, LoadSettings selects a section before _sysConfig exists, so
            // loading is skipped then.
            if (_sysConfig != null)
            {
                LoadData(false);
            }
            // The selected section is a stored view setting, so changing it marks the view
            // settings as unsaved.
            UnsavedChanges = true;
        }

        private void advancedModeBtn_CheckedChanged(object sender, EventArgs e)
        {
            ListSections();
            UnsavedChanges = true;
        }

        private void settingsGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            UpdateStatusLabel();
        }

        private void refreshBtn_Click(object sender, EventArgs e)
        {
            LoadData(false);
        }

        private void discardChangesBtn_Click(object sender, EventArgs e)
        {
            _sysConfig.ClearPendingChanges();
            LoadData(false);
        }

        /// <summary>
        /// Shows the pending changes; those the dialog keeps are written, the others dropped.
        /// </summary>
        private void saveChangesBtn_Click(object sender, EventArgs e)
        {
            if (_sysConfig.PendingChanges.Count == 0)
            {
                MessageBox.Show(this, "No setting was changed.", "Save Changes", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            using (PendingChanges dialog = new PendingChanges(_sysConfig, true, false))
            {
                // The dialog works on the configuration's own collection of pending changes.
                dialog.Changes = _sysConfig.PendingChanges;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // If one Save throws, the changes after it in ChangesToSave are not
                        // written, and the failure is logged once.
                        foreach (PendingChange change in dialog.ChangesToSave)
                        {
                            change.Save();
                            MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.SystemEditor, LogEntryType.Success,
                                string.Format("{0} set to {1} in {2}.", change.ChangeObject, change.Value, change.Location), "System Editor");
                        }
                    }
                    catch (Exception ex)
                    {
                        MainForm.WriteLogEntry(DateTime.Now, LogEntryCategory.SystemEditor, LogEntryType.Error, "saving the settings", ex, "System Editor");
                    }
                    // Runs after the save loop whether or not it failed, so changes the dialog
                    // left out are dropped along with the saved ones.
                    _sysConfig.ClearPendingChanges();
                }
            }
            // Reloads even after the dialog is cancelled, so the grid and the change count show
            // the current state.
            LoadData(false);
        }

        /// <summary>
        /// Mono's property grid does not raise PropertyValueChanged, so the count of waiting
        /// changes may be behind there; Save counts them again.
        /// </summary>
        private void UpdateStatusLabel()
        {
            // For example, "Network - 2 change(s) waiting to be saved".
            StatusText = string.Format("{0} - {1} change(s) waiting to be saved", sectionListBox.SelectedItem, _sysConfig.PendingChanges.Count);
            // The main status label is set only while this view is the active one. Otherwise the
            // text waits in StatusText.
            if (MainForm.ActiveMainView == this)
            {
                MainForm.StatusLabel = StatusText;
            }
        }
    }
}
