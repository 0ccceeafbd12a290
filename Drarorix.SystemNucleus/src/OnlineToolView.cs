/*
 * A tool window that hosts an embedded web browser and copies the page address into the main
 * form's status label. The constructor tags the view and stores the main form before building
 * controls, so MainForm is set before any CurrentUrl assignment uses it. Setting CurrentUrl
 * navigates and pushes the address to the status label every time, while UpdateStatusLabel pushes
 * it only when this view is the active main view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Drarorix.SystemNucleus.Controls;

namespace Drarorix.SystemNucleus
{
    public class OnlineToolView : SystemNucleusViewBase
    {
        private IContainer components = null;
        private WebBrowser onlineToolBrowser;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineToolView));
            this.onlineToolBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            //
            // onlineToolBrowser
            //
            resources.ApplyResources(this.onlineToolBrowser, "onlineToolBrowser");
            this.onlineToolBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.onlineToolBrowser.Name = "onlineToolBrowser";
            //
            // $this
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.onlineToolBrowser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "OnlineToolView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        public OnlineToolView( taskManMain mainForm )
        {
            ViewType = DataCategory.ConfigWizard;
                
            MachineName = System.Environment.MachineName;
            MainForm = mainForm;
            // This creates onlineToolBrowser, so CurrentUrl must not be used before the
            // constructor finishes.
            InitializeComponent();
        }

        public taskManMain MainForm { get; set; }

        public System.Uri CurrentUrl
        {
            get
            {
                return onlineToolBrowser.Url;
            }
            set
            {
                onlineToolBrowser.Url = value;
                // Reading AbsoluteUri on a null Uri throws, so this setter needs a non-null
                // address.
                StatusText = value.AbsoluteUri;
                MainForm.StatusLabel = StatusText;
            }
        }

        void UpdateStatusLabel()
        {
            // Url can be null before any page has loaded, hence the guard.
            if ( onlineToolBrowser.Url != null && !string.IsNullOrEmpty(onlineToolBrowser.Url.AbsoluteUri ) )
            {
                // Update status label.
                StatusText = onlineToolBrowser.Url.AbsoluteUri;
                // Only the active view writes the shared label, so a view in the background cannot
                // overwrite another view's status.
                if (MainForm.ActiveMainView == this)
                {
                    MainForm.StatusLabel = StatusText;
                }
            }
        }
    }
}
