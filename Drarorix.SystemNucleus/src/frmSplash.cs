/*
 * Shows the program's splash screen or its About box, chosen by the constructor's FormMode. Both
 * constructors run InitializeForm first, which builds the designer controls and puts the version
 * label at the right edge. The About mode fills the credits grid from a comma-separated license
 * resource and wires double-click to close the form. Clicking a link cell or the site link starts
 * explorer.exe with the URL held in the cell's Tag. The public properties expose the label texts
 * and column headers, and some setters re-place their label after the text changes.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using Drarorix.SystemNucleus.Properties;

namespace Drarorix.SystemNucleus
{
    public partial class frmSplash : Form
    {
        /// <summary>
        /// Characters stripped from both ends of every field in LoadLicenses, so quoting and
        /// line-end whitespace around the CSV values are removed.
        /// </summary>
        char[] trimChars = { ' ', '"', '"', '\n', '\t', ' ', '\0' };
        
        public enum FormMode
        {
            SplashScreen,
            About
        }

        /// <summary>
        /// Applies no mode-specific layout, so the controls keep the settings that
        /// InitializeComponent and the resources gave them.
        /// </summary>
        public frmSplash()
        {
            InitializeForm();
        }

        public frmSplash(FormMode DisplayMode)
        {
            InitializeForm();

            switch (DisplayMode)
            {
                case FormMode.SplashScreen:
                    // Cuts the form off 4 pixels below the status box, so the controls placed
                    // lower on the panel are not shown.
                    this.Height = statusTxt.Location.Y + statusTxt.Height + 4;
                    this.closeBtn.Visible = false;
                    this.statusTxt.Dock = DockStyle.Bottom;
                    this.statusTxt.Text = "Loading...";
                    this.statusTxt.Visible = true;
                    break;

                case FormMode.About:
                    this.Height = 420;
                    this.closeBtn.Visible = true;
                    this.DoubleClick += new EventHandler(frmSplash_DoubleClick);
                    // this.Controls holds only splashPanel, so the handler reaches the form and
                    // the panel but not the controls inside the panel.
                    foreach (Control c in this.Controls)
                    {
                        c.DoubleClick += new EventHandler(frmSplash_DoubleClick);
                    }
                    this.creditsDataGrid.Visible = true;
                    // The credits grid is filled only in About mode, so a splash-screen form never
                    // reads the license resource.
                    LoadLicenses();
                    break;
            }            
        }

        private void InitializeForm()
        {
            InitializeComponent();
            this.splashVersionLbl.Text = AssemblyVersion.Substring(0, AssemblyVersion.LastIndexOf('.'));
            // Uses the label's width after its text is set, so the label ends 4 pixels from the
            // form's right edge.
            this.splashVersionLbl.Location = new System.Drawing.Point(Size.Width - splashVersionLbl.Width - 4, splashVersionLbl.Location.Y);
            this.TopMost = true;
        }

        public string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        public string StatusText
        {
            get
            {
                return this.statusTxt.Text;
            }
            set
            {
                this.statusTxt.Text = value;
            }
        }

        public string CopyrightNotice
        {
            get
            {
                return this.copyrightLbl.Text;
            }
            set
            {
                this.copyrightLbl.Text = value;
                // Re-places the label after the text changes so it ends 4 pixels from the panel's
                // right edge.
                this.copyrightLbl.Location = new System.Drawing.Point(splashPanel.Width - copyrightLbl.Width - 4, copyrightLbl.Location.Y);
            }
        }

        public string WarrantyStatement
        {
            get
            {
                return this.warrantyLbl.Text;
            }
            set
            {
                this.warrantyLbl.Text = value;
                // Centres the label in the panel; with a 400-pixel panel and a 120-pixel label, X
                // is (400 - 120) / 2 = 140.
                this.warrantyLbl.Location = new System.Drawing.Point(
                    (this.splashPanel.Width - warrantyLbl.Width)/2, warrantyLbl.Location.Y);
            }
        }

        public string CreditsTitle
        {
            get
            {
                return this.creditLbl.Text;
            }
            set
            {
                this.creditLbl.Text = value;
            }
        }

        public string CreditDescription
        {
            get
            {
                return this.splashControlLbl.Text;
            }
            set
            {
                this.splashControlLbl.Text = value;
            }
        }

        public string ResourceColumnTitle
        {
            get
            {
                return this.nameColumn.HeaderText;
            }
            set
            {
                this.nameColumn.HeaderText = value;
            }
        }

        public string OwnerColumnTitle
        {
            get
            {
                return this.ownerColumn.HeaderText;
            }
            set
            {
                this.ownerColumn.HeaderText = value;
            }
        }

        public string LicenseColumnTitle
        {
            get
            {
                return this.licenseColumn.HeaderText;
            }
            set
            {
                this.licenseColumn.HeaderText = value;
            }
        }


        private void frmSplash_DoubleClick(object sender, EventArgs e)
        {
            // brute-force close the form... just in case everything else fails!
            this.Close();
        }

        private void LoadLicenses ()
        {
            // Parse the third-party license file from Resources.
            // and add the records to the datagrid.
            string[] fileData = Resources.license_third_party.Split('\n');

            // Each non-empty line holds five comma-separated fields: name, owner, name link,
            // license text and license link. A line with fewer fields makes the indexing below
            // throw.
            foreach (string lineText in fileData)
            {
                if (!string.IsNullOrEmpty(lineText))
                {
                    string[] rowValues = lineText.Split(',');
                    DataGridViewRow rowToAdd = new DataGridViewRow();
                    rowToAdd.Height = 16;
                    
                    DataGridViewLinkCell nameCell = new DataGridViewLinkCell();
                    nameCell.Value = rowValues[0].Trim(trimChars);
                    // The Tag holds the URL that CellContentClick opens for this column-0 link
                    // cell.
                    nameCell.Tag = rowValues[2].Trim(trimChars);
                    rowToAdd.Cells.Add(nameCell);

                    DataGridViewTextBoxCell ownerCell = new DataGridViewTextBoxCell();
                    ownerCell.Value = rowValues[1].Trim(trimChars);
                    rowToAdd.Cells.Add(ownerCell);

                    // build the specialized license url link.
                    DataGridViewLinkCell licenseCell = new DataGridViewLinkCell();
                    licenseCell.Value = rowValues[3].Trim(trimChars);
                    string urlFragment = rowValues[4].Trim(trimChars);
                    // Trimming strips quotes only at the ends, so anything from an inner quote
                    // onward is cut off: a field reading a/b" c gives a/b.
                    if (urlFragment.Contains("\""))
                    {
                        licenseCell.Tag = urlFragment.Substring(0, urlFragment.IndexOf('"'));
                    }
                    else
                    {
                        licenseCell.Tag = urlFragment;
                    }
                    rowToAdd.Cells.Add(licenseCell);
                    creditsDataGrid.Rows.Add(rowToAdd);
                }
            }
        }

        /// <summary>
        /// Explorer hands the URL to the program registered for it, usually the default browser
        /// (Mono cannot shell-open a URL).
        /// </summary>
        private void OpenLink(string linkURL)
        {
            // Close releases this Process object's handle once explorer has started; it does not
            // end the started process.
            Process linkToOpen = new Process();
            linkToOpen.StartInfo.FileName = "explorer.exe";
            linkToOpen.StartInfo.Arguments = linkURL;
            linkToOpen.Start();
            linkToOpen.Close();
        }

        private void drarorixLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Load the company web site in the default browser.
            OpenLink("http://www.vendor.example/");            
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void creditsDataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only columns 0 and 2 are link cells with a URL in their Tag; clicks on the owner
            // column do nothing.
            if (e.ColumnIndex == 0 || e.ColumnIndex == 2)
            {
                string linkUrl = this.creditsDataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag.ToString();
                if (!string.IsNullOrEmpty(linkUrl))
                {
                    OpenLink(linkUrl);
                }
            }
        }

        /// <summary>
        /// Double-clicking any cell's content closes the form, even right after a link click has
        /// opened a URL.
        /// </summary>
        private void creditsDataGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            Close();
        }
    }
}
