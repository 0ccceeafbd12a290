namespace Drarorix.SystemNucleus
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using Drarorix.SystemNucleus.Controls;

    /// <summary>
    /// The report content selector form.
    /// </summary>
    public class ReportSelector : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The process checkbox.
        /// </summary>
        private CheckBox processChk;

        /// <summary>
        /// The install checkbox.
        /// </summary>
        private CheckBox installChk;

        /// <summary>
        /// The disk checkbox.
        /// </summary>
        private CheckBox diskChk;

        /// <summary>
        /// The startup checkbox.
        /// </summary>
        private CheckBox startupChk;

        /// <summary>
        /// The driver checkbox.
        /// </summary>
        private CheckBox driverChk;

        /// <summary>
        /// The service checkbox.
        /// </summary>
        private CheckBox serviceChk;

        /// <summary>
        /// The all checkbox.
        /// </summary>
        private CheckBox allChk;

        /// <summary>
        /// A label.
        /// </summary>
        private Label label1;

        /// <summary>
        /// The OK button.
        /// </summary>
        private Button okBtn;

        /// <summary>
        /// The cancel button.
        /// </summary>
        private Button cancelBtn;

        /// <summary>
        /// The event log checkbox.
        /// </summary>
        private CheckBox evtLogChk;

        /// <summary>
        /// The COM checkbox.
        /// </summary>
        private CheckBox comChk;

        /// <summary>
        /// The main form.
        /// </summary>
        private taskManMain _mainForm;

        /// <summary>
        /// The selected data categories.
        /// </summary>
        private DataCategory[] _selections;

        #region Public Properties

        /// <summary>
        /// Gets the selected report content.
        /// </summary>
        /// <value>The selected report content.</value>
        public DataCategory[] SelectedReportContent
        {
            get
            {
                // Stays null until OK is accepted with at least one box ticked, so Cancel or
                // closing the form leaves it null.
                return this._selections;
            }
        }

        #endregion

        #region Overrides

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

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportSelector));
            this.processChk = new CheckBox();
            this.installChk = new CheckBox();
            this.diskChk = new CheckBox();
            this.startupChk = new CheckBox();
            this.driverChk = new CheckBox();
            this.serviceChk = new CheckBox();
            this.allChk = new CheckBox();
            this.label1 = new Label();
            this.okBtn = new Button();
            this.cancelBtn = new Button();
            this.evtLogChk = new CheckBox();
            this.comChk = new CheckBox();
            this.SuspendLayout();

            // processChk
            resources.ApplyResources(this.processChk, "processChk");
            this.processChk.Name = "processChk";
            this.processChk.UseVisualStyleBackColor = true;

            // installChk
            resources.ApplyResources(this.installChk, "installChk");
            this.installChk.Name = "installChk";
            this.installChk.UseVisualStyleBackColor = true;

            // diskChk
            resources.ApplyResources(this.diskChk, "diskChk");
            this.diskChk.Name = "diskChk";
            this.diskChk.UseVisualStyleBackColor = true;

            // startupChk
            resources.ApplyResources(this.startupChk, "startupChk");
            this.startupChk.Name = "startupChk";
            this.startupChk.UseVisualStyleBackColor = true;

            // driverChk
            resources.ApplyResources(this.driverChk, "driverChk");
            this.driverChk.Name = "driverChk";
            this.driverChk.UseVisualStyleBackColor = true;

            // serviceChk
            resources.ApplyResources(this.serviceChk, "serviceChk");
            this.serviceChk.Name = "serviceChk";
            this.serviceChk.UseVisualStyleBackColor = true;

            // allChk
            resources.ApplyResources(this.allChk, "allChk");
            this.allChk.Name = "allChk";
            this.allChk.UseVisualStyleBackColor = true;
            this.allChk.CheckedChanged += new EventHandler(this.AllChk_CheckedChanged);

            // label1
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";

            // okBtn
            resources.ApplyResources(this.okBtn, "okBtn");
            this.okBtn.Name = "okBtn";
            this.okBtn.UseVisualStyleBackColor = true;
            this.okBtn.Click += new EventHandler(this.OkBtn_Click);

            // cancelBtn
            resources.ApplyResources(this.cancelBtn, "cancelBtn");
            this.cancelBtn.DialogResult = DialogResult.Cancel;
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.UseVisualStyleBackColor = true;
            this.cancelBtn.Click += new EventHandler(this.CancelBtn_Click);

            // evtLogChk
            resources.ApplyResources(this.evtLogChk, "evtLogChk");
            this.evtLogChk.Name = "evtLogChk";
            this.evtLogChk.UseVisualStyleBackColor = true;

            // comChk
            resources.ApplyResources(this.comChk, "comChk");
            this.comChk.Name = "comChk";
            this.comChk.UseVisualStyleBackColor = true;

            // ReportSelector
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.Controls.Add(this.comChk);
            this.Controls.Add(this.evtLogChk);
            this.Controls.Add(this.cancelBtn);
            this.Controls.Add(this.okBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.allChk);
            this.Controls.Add(this.serviceChk);
            this.Controls.Add(this.driverChk);
            this.Controls.Add(this.startupChk);
            this.Controls.Add(this.diskChk);
            this.Controls.Add(this.installChk);
            this.Controls.Add(this.processChk);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "ReportSelector";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportSelector"/> class.
        /// </summary>
        /// <param name="mainForm">The main form.</param>
        public ReportSelector(taskManMain mainForm)
        {
            this._mainForm = mainForm;

            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Toggles all checkboxes.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event.</param>
        private void AllChk_CheckedChanged(object sender, EventArgs e)
        {
            // Only controls placed directly on the form are visited. The exact type test skips
            // CheckBox subclasses, and allChk is excluded so it never toggles itself.
            foreach (Control c in this.Controls)
            {
                if (c.GetType() == typeof(CheckBox) && c != this.allChk)
                {
                    CheckBox cb = (CheckBox)c;
                    if (this.allChk.Checked)
                    {
                        // Ticking "all" forces every box on and locks it.
                        cb.Checked = true;
                        cb.Enabled = false;
                    }
                    else
                    {
                        // Unticking "all" only unlocks the boxes. They stay ticked until the user
                        // clears them one by one.
                        cb.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the user's click on the cancel button.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event.</param>
        private void CancelBtn_Click(object sender, EventArgs e)
        {
            // CancelButton is also mapped to this button, so Escape reaches the same Close with
            // DialogResult.Cancel.
            this.Close();
        }

        /// <summary>
        /// Handles the user's click on the OK button.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event.</param>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            // The array follows this fixed order, not the on-screen order. For example, ticking
            // COM and Process gives [Process, COM].
            List<DataCategory> items = new List<DataCategory>();

            if (this.processChk.Checked)
            {
                items.Add(DataCategory.Process);
            }
            if (this.diskChk.Checked)
            {
                items.Add(DataCategory.Disk);
            }
            if (this.driverChk.Checked)
            {
                items.Add(DataCategory.Driver);
            }
            if (this.installChk.Checked)
            {
                items.Add(DataCategory.Installed);
            }
            if (this.serviceChk.Checked)
            {
                items.Add(DataCategory.Service);
            }
            if (this.startupChk.Checked)
            {
                items.Add(DataCategory.Startup);
            }
            if (this.comChk.Checked)
            {
                items.Add(DataCategory.COM);
            }
            if (this.evtLogChk.Checked)
            {
                items.Add(DataCategory.EventLog);
            }

            // With nothing ticked the dialog stays open and any earlier _selections is left as it
            // was.
            if (items.Count > 0)
            {
                this._selections = items.ToArray();
                this.DialogResult = DialogResult.OK;
                // Hide keeps the instance alive, so the caller can still read
                // SelectedReportContent after the dialog returns OK.
                this.Hide();
            }
            else
            {
                MessageBox.Show("At least one item must be selected in order for a report to be generated.", "No Items Selected", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
