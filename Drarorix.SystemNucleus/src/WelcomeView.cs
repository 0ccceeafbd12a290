/*
 * Builds the welcome screen of the main window. Category buttons each ask the owning main form to
 * switch to a panel, and a read-only description box changes as the mouse moves over buttons. The
 * hover handlers read each button's Tag as the numeric value of a DataCategory and pass it to
 * InformationTextSelector, which writes a fixed description into viewInfoTxt. Leaving a button
 * puts the prompt back. The content flow panel is sized to fill panel1 below its own top edge,
 * once at construction and again on each resize of panel1 unless the main form is restoring. Most
 * click handlers act through the MainForm reference.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Principal;
using Drarorix;

namespace Drarorix.SystemNucleus
{
    public partial class WelcomeView : Drarorix.SystemNucleus.Controls.SystemNucleusViewBase
    {
        /// <summary>
        /// MainForm is assigned before InitializeComponent because the panel1 Resize handler wired
        /// there reads MainForm.IsRestoring if it fires. LoadSettings must come after
        /// InitializeComponent because it reads panel1 and mainFlowLayoutPanel, which do not exist
        /// until then.
        /// </summary>
        public WelcomeView(taskManMain mainForm)
        {
            this.ViewType = DataCategory.Welcome;
            this.MachineName = Environment.MachineName;
            this.MainForm = mainForm;
            InitializeComponent();
            LoadSettings();
        }

        public taskManMain MainForm { get; set; }
        /// <summary>
        /// Caps and sets the flow panel to panel1's full width and the height left below the flow
        /// panel's top. For example, with panel1 at 600x400 and the flow panel at Y 120, the size
        /// becomes 600x280.
        /// </summary>
        public override void LoadSettings()
        {
            //Panel Sizing
            mainFlowLayoutPanel.MaximumSize = new Size(panel1.Width, panel1.Height - mainFlowLayoutPanel.Location.Y);
            mainFlowLayoutPanel.Size = mainFlowLayoutPanel.MaximumSize;
        }

        /// <summary>
        /// The context menu holding this item is built in the designer, but nothing in this class
        /// assigns it to a control.
        /// </summary>
        private void detailsContextMenuItem_Click(object sender, EventArgs e)
        {
            this.MainForm.ShowDetails();
        }

        private void UpdateStatusLabel()
        {
            this.StatusText = String.Format("Startup Items - Total: {0}  |  Enabled: {1}  |  Disabled: {2}");
            // The status text is always stored on the view. It is only pushed to the main form's
            // label when this view is the main form's active view, so a hidden view cannot
            // overwrite another view's status.
            if (this.MainForm.ActiveMainView == this)
            {
                MainForm.StatusLabel = this.StatusText;
            }
        }

        /// <summary>
        /// Every category button handler below delegates to MainForm.ActivatePanelById with a fixed
        /// category. Panel switching and creation happen in the main form, not here.
        /// </summary>
        private void auditBtn_Click(object sender, EventArgs e)
        {
            MainForm.ActivatePanelById(DataCategory.Audit);
        }

        private void sysEditBtn_Click(object sender, EventArgs e)
        {
            MainForm.ActivatePanelById(DataCategory.SystemModify);
        }

        private void diskBtn_Click(object sender, EventArgs e)
        {
            MainForm.ActivatePanelById(DataCategory.LogicalDisk);
        }

        private void drvrBtn_Click(object sender, EventArgs e)
        {
            MainForm.ActivatePanelById(DataCategory.Driver);
        }

        private void procBtn_Click(object sender, EventArgs e)
        {
            MainForm.ActivatePanelById(DataCategory.Process);
        }

        private void instBtn_Click(object sender, EventArgs e)
        {
            MainForm.ActivatePanelById(DataCategory.InstalledProgram);
        }

        private void svcBtn_Click(object sender, EventArgs e)
        {
            MainForm.ActivatePanelById(DataCategory.Service);
        }

        private void startupBtn_Click(object sender, EventArgs e)
        {
            MainForm.ActivatePanelById(DataCategory.Startup);
        }

        private void volumeBtn_Click(object sender, EventArgs e)
        {
            MainForm.ActivatePanelById(DataCategory.Volume);
        }        

        private void logBtn_Click(object sender, EventArgs e)
        {
            MainForm.ActivatePanelById(DataCategory.Log);
        }

        /// <summary>
        /// Each click creates a new splash form in About mode and shows it without blocking, so
        /// repeated clicks open separate windows.
        /// </summary>
        private void aboutBtn_Click(object sender, EventArgs e)
        {
            frmSplash f = new frmSplash(frmSplash.FormMode.About);
            f.Show();
        }

        private void panel1_Resize(object sender, EventArgs e)
        {
            // Resizing is skipped while the main form reports it is restoring. Otherwise this
            // applies the same width and remaining-height rule as LoadSettings.
            if (!MainForm.IsRestoring)
            {
                mainFlowLayoutPanel.MaximumSize = new Size(panel1.Width, panel1.Height - mainFlowLayoutPanel.Location.Y);
                mainFlowLayoutPanel.Size = mainFlowLayoutPanel.MaximumSize;
            }
        }

        /// <summary>
        /// This button and the About button do not go through ActivatePanelById. This one calls a
        /// dedicated main form method instead.
        /// </summary>
        private void websiteBtn_Click(object sender, EventArgs e)
        {
            MainForm.ShowHomePage();
        }

        private void optionBtn_Click(object sender, EventArgs e)
        {
            MainForm.ActivatePanelById(DataCategory.AppOptions);
        }

        /// <summary>
        /// Maps a category to its fixed description in the info box. None shows the hover prompt.
        /// Welcome, and any category without a case, leave the current text unchanged rather than
        /// clearing it.
        /// </summary>
        private void InformationTextSelector(DataCategory category)
        {
            switch (category)
            {
                case DataCategory.LogicalDisk:
                    viewInfoTxt.Text = "Details on all locally-attached physical disks, mapped network drives, optical drives, flash memory cards, and other removable storage media.  Features: CheckDisk, Volume Analyzer, Defragment";
                    break;
                case DataCategory.Driver:
                    viewInfoTxt.Text = "Detailed information about all installed drivers.  Features: Start, Stop, Enable & Disable Drivers individually or as a batch";
                    break;
                case DataCategory.Volume:
                    viewInfoTxt.Text = "Manage local storage volumes.  Features: CheckDisk, Volume Analysis, Disk Defrag, Formatting, Recycle Bin configuration";
                    break;
                case DataCategory.InstalledProgram:
                    viewInfoTxt.Text = "View & manage installed applications.  Features: Modify & Uninstall Programs, Delete Installation Entries, Vendor Filter; Batch processing support for Modyify, Uninstall & Delete";
                    break;
                case DataCategory.Log:
                    viewInfoTxt.Text = "Review System Nucleus activity.";
                    break;
                case DataCategory.Process:
                    viewInfoTxt.Text = "View & manage currently active processes.  Features: Auto Refresh, Set Priority, Stop Processes individually or as a batch";
                    break;
                case DataCategory.Service:
                    viewInfoTxt.Text = "View & manage all services registered on the system.  Features: Start/Stop/Pause/Restart Service, Change Identity, Set Startup Mode, Batch Editing";
                    break;
                case DataCategory.Startup:
                    viewInfoTxt.Text = "Review, disable & delete applications, services, drivers, and other processes that startup automatically when Windows boots up or a user logs on. Batch support for disable & delete.";
                    break;
                case DataCategory.Audit:
                    viewInfoTxt.Text = "Detailed information about all aspects of the system, including hardware, installed programs, network configuration, and user accounts.";
                    break;
                case DataCategory.About:
                    viewInfoTxt.Text = "Version, copyright & other information about System Nucleus.  Includes credits for use of 3rd party components.";
                    break;
                case DataCategory.AppOptions:
                    viewInfoTxt.Text = "System Nucleus application options.";
                    break;
                case DataCategory.SystemModify:
                    viewInfoTxt.Text = "Configure numerous system settings, including performance, privacy, security, and appearance.";
                    break;
                case DataCategory.Website:
                    viewInfoTxt.Text = "Go to the System Nucleus page on the Internet.";
                    break;
                case DataCategory.None:
                    viewInfoTxt.Text = "Move the mouse over an item above to view a short description.";
                    break;
                case DataCategory.COMPlusApplication:
                    viewInfoTxt.Text = "View & edit installed COM+ Applications.  Features: Start/Stop/Restart COM+ Applications individually or as a batch";
                    break;
                case DataCategory.EventLog:
                    viewInfoTxt.Text = "Browse all Windows Event Logs once and edit log properties.  Features: copy event details, event type filters, export logs, clear logs, Event ID lookup";
                    break;
                case DataCategory.Welcome:
                default:
                    break;
            }
        }

        private void comBtn_Click(object sender, EventArgs e)
        {
            MainForm.ActivatePanelById(DataCategory.COMPlusApplication);
        }

        /// <summary>
        /// The exact type check means a subclass of KryptonButton would be ignored. A Tag such as
        /// "1" is converted to 1 and cast to DataCategory, so each hooked button's Tag must hold a
        /// numeric string matching its category's enum value; Convert.ToInt16 throws on a
        /// non-numeric string. Buttons with a null Tag leave the text alone.
        /// </summary>
        private void welcomeBtn_MouseEnter(object sender, EventArgs e)
        {
            if (sender.GetType() == typeof(ComponentFactory.Krypton.Toolkit.KryptonButton))
            {
                ComponentFactory.Krypton.Toolkit.KryptonButton tBtn = (ComponentFactory.Krypton.Toolkit.KryptonButton)sender;
                if (tBtn.Tag != null)
                    this.InformationTextSelector((DataCategory)Convert.ToInt16(tBtn.Tag));
            }
        }

        /// <summary>
        /// Reset on leave whatever the sender is, so the prompt returns even when the hovered
        /// button had no usable Tag.
        /// </summary>
        private void welcomeBtn_MouseLeave(object sender, EventArgs e)
        {
            this.InformationTextSelector(DataCategory.None);
        }

        private void evtLogBtn_Click(object sender, EventArgs e)
        {
            MainForm.ActivatePanelById(DataCategory.EventLog);
        }

        /// <summary>
        /// When this form is activated, it hands itself to the main form so the main form's detail
        /// display refers to this view.
        /// </summary>
        private void WelcomeView_Activated(object sender, EventArgs e)
        {
            MainForm.UpdateDetailObject(this);
        }

        private void backupBtn_Click(object sender, EventArgs e)
        {
            MainForm.ActivatePanelById(DataCategory.SysBackup);
        }

    }

}
