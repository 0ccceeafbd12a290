/*
 * Shows web pages in an embedded browser, either for an installed application's About, Help and
 * Update links or for a titled collection of web links, with a toolbar holding a link picker, an
 * address list and a button that opens the page in the default browser. Each constructor sets
 * fields, calls InitializeComponent, builds the picker with BuildAppLinkLabels or BuildLinkMenu,
 * then navigates by assigning WebUrl. Choosing a picker entry raises SelectedIndexChanged, whose
 * handler reads the Uri in the selected label's Tag, navigates, and updates _siteName.
 * UpdateStatusLabel then pushes _siteName to StatusText and, when this is the active view, to the
 * main form's status label. DataLoaded is false while the picker is rebuilt so the handlers ignore
 * selection changes raised by clearing it.
 */
namespace Drarorix.SystemNucleus {
    using Microsoft.VisualBasic;
    using Drarorix;
    using Drarorix.Configuration;
    using Drarorix.Configuration.Software;
    using Drarorix.SystemNucleus.Controls;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

	/// <summary>
	/// Each picker entry is a ToolStripLabel whose Tag holds the target Uri; both the handlers and
	/// the WebUrl setter rely on that.
	/// </summary>
	public class WebInfoView : SystemNucleusViewBase
    {
        private IContainer components;
        private WebBrowser webInfoBrowser;
        private ToolStripContainer webInfoToolStripContainer;
        private ToolStrip webInfoToolStrip;
        private ToolStripLabel filenameLbl;
        /// <summary>
        /// Collection title or application name, used for the toolbar caption.
        /// </summary>
        private string _filename;
        private Collection<Drarorix.Configuration.InfoLink> _fileInfoLinks;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel addressLabel;
        private ToolStripComboBox urlTxt;
        private ToolStripButton viewExternalBtn;
        private ToolStripLabel linksLabel;
        private ToolStripComboBox LinksComboBox;
        private WebInfoLinkCollection _webInfoLinks;
        private List<ToolStripLabel> linkLabels;
        private List<ToolStripLabel> appLinkLabels;
        private InstallInfo _appInfo;
        private InfoLink _activeLink;
        private WebInfoLink _activeInfoLink;
        /// <summary>
        /// Status text; for application links it becomes a breadcrumb such as "App &gt; Help".
        /// </summary>
        private string _siteName;
        private ToolStripSeparator toolStripSeparator2;
        private ToolTip externalToolTip;

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Drarorix.SystemNucleus.WebInfoView));
            this.webInfoToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.webInfoBrowser = new System.Windows.Forms.WebBrowser();
            this.webInfoToolStrip = new System.Windows.Forms.ToolStrip();
            this.filenameLbl = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.linksLabel = new System.Windows.Forms.ToolStripLabel();
            this.LinksComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.addressLabel = new System.Windows.Forms.ToolStripLabel();
            this.urlTxt = new System.Windows.Forms.ToolStripComboBox();
            this.viewExternalBtn = new System.Windows.Forms.ToolStripButton();
            this.webInfoToolStripContainer.ContentPanel.SuspendLayout();
            this.webInfoToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.webInfoToolStripContainer.SuspendLayout();
            this.webInfoToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // webInfoToolStripContainer.ContentPanel
            // 
            this.webInfoToolStripContainer.ContentPanel.Controls.Add(this.webInfoBrowser);
            resources.ApplyResources(this.webInfoToolStripContainer.ContentPanel, "webInfoToolStripContainer.ContentPanel");
            resources.ApplyResources(this.webInfoToolStripContainer, "webInfoToolStripContainer");
            this.webInfoToolStripContainer.Name = "webInfoToolStripContainer";
            // 
            // webInfoToolStripContainer.TopToolStripPanel
            // 
            this.webInfoToolStripContainer.TopToolStripPanel.Controls.Add(this.webInfoToolStrip);
            // 
            // webInfoBrowser
            // 
            resources.ApplyResources(this.webInfoBrowser, "webInfoBrowser");
            this.webInfoBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.webInfoBrowser.Name = "webInfoBrowser";
            this.webInfoBrowser.ScriptErrorsSuppressed = true;
            this.webInfoBrowser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webInfoBrowser_Navigated);
            // 
            // webInfoToolStrip
            // 
            resources.ApplyResources(this.webInfoToolStrip, "webInfoToolStrip");
            this.webInfoToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.webInfoToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filenameLbl,
            this.toolStripSeparator1,
            this.linksLabel,
            this.LinksComboBox,
            this.toolStripSeparator2,
            this.addressLabel,
            this.urlTxt,
            this.viewExternalBtn});
            this.webInfoToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.webInfoToolStrip.Name = "webInfoToolStrip";
            this.webInfoToolStrip.Stretch = true;
            // 
            // filenameLbl
            // 
            resources.ApplyResources(this.filenameLbl, "filenameLbl");
            this.filenameLbl.Name = "filenameLbl";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // linksLabel
            // 
            this.linksLabel.Name = "linksLabel";
            resources.ApplyResources(this.linksLabel, "linksLabel");
            // 
            // LinksComboBox
            // 
            this.LinksComboBox.Name = "LinksComboBox";
            resources.ApplyResources(this.LinksComboBox, "LinksComboBox");
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // addressLabel
            // 
            this.addressLabel.Name = "addressLabel";
            resources.ApplyResources(this.addressLabel, "addressLabel");
            // 
            // urlTxt
            // 
            this.urlTxt.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.urlTxt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.urlTxt.DropDownWidth = 460;
            this.urlTxt.Name = "urlTxt";
            resources.ApplyResources(this.urlTxt, "urlTxt");
            // 
            // viewExternalBtn
            // 
            this.viewExternalBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.viewExternalBtn.Image = global::Drarorix.SystemNucleus.Properties.Resources.grow;
            resources.ApplyResources(this.viewExternalBtn, "viewExternalBtn");
            this.viewExternalBtn.Name = "viewExternalBtn";
            this.viewExternalBtn.Click += new System.EventHandler(this.viewExternalBtn_Click);
            // 
            // WebInfoView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webInfoToolStripContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "WebInfoView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.WebInfoView_Shown);
            this.Resize += new System.EventHandler(this.WebInfoView_Resize);
            this.webInfoToolStripContainer.ContentPanel.ResumeLayout(false);
            this.webInfoToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.webInfoToolStripContainer.TopToolStripPanel.PerformLayout();
            this.webInfoToolStripContainer.ResumeLayout(false);
            this.webInfoToolStripContainer.PerformLayout();
            this.webInfoToolStrip.ResumeLayout(false);
            this.webInfoToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Basic construction
        /// </summary>
        public WebInfoView(taskManMain mainForm, InstallInfo installedApp) {
            // Runs without navigating; the browser stays empty until a link is picked from the
            // combo box.
            ViewType = DataCategory.WebInfo;
            MachineName = Environment.MachineName;
            MainForm = mainForm;
            _appInfo = installedApp;
            _filename = _appInfo.Name;
            _siteName = _appInfo.Name;
            // Must run before the Application setter, which writes filenameLbl and rebuilds
            // LinksComboBox.
            InitializeComponent();
            Application = installedApp;
            BuildAppLinkLabels(_appInfo);
            viewExternalBtn.Text = string.Format("Application: {0}", _filename);
        }

        /// <summary>
        /// Constructs a view using a collection of web links, loading the specified active link index
        /// </summary>
        public WebInfoView(taskManMain mainForm, WebInfoLinkCollection infoLinks, int activeLinkIndex) {
            ViewType = DataCategory.WebInfo;
            MachineName = Environment.MachineName;
            MainForm = mainForm;
            _webInfoLinks = infoLinks;
            // The index selects which link of the collection is loaded first.
            _activeInfoLink = _webInfoLinks[activeLinkIndex];
            _filename = infoLinks.Title;
            _siteName = _activeInfoLink.DisplayName;
            InitializeComponent();
            BuildLinkMenu();
            // Runs after BuildLinkMenu so the WebUrl setter can find and select the matching
            // picker entry.
            WebUrl = _activeInfoLink.LinkUri;
            filenameLbl.Text = string.Format("Info for: {0}", _filename);
        }

        /// <summary>
        /// Constructs a view with a web link collection and specified active link
        /// </summary>
        public WebInfoView(taskManMain mainForm, WebInfoLinkCollection infoLinks, WebInfoLink activeLink) {
            MachineName = Environment.MachineName;
            MainForm = mainForm;
            ViewType = DataCategory.WebInfo;
            _webInfoLinks = infoLinks;
            _activeInfoLink = activeLink;
            _filename = infoLinks.Title;
            _siteName = _activeInfoLink.DisplayName;
            InitializeComponent();
            BuildLinkMenu();
            WebUrl = _activeInfoLink.LinkUri;
            filenameLbl.Text = string.Format("Info for: {0}", _filename);
            externalToolTip = new ToolTip {
                InitialDelay = 1500,
                AutoPopDelay = 4000
            };
            // Needs MainForm, set above, because UpdateStatusLabel reads MainForm.ActiveMainView.
            UpdateStatusLabel();
        }

        /// <summary>
        /// Single-page view: the toolbar is hidden and no picker is built, so only the title and
        /// the page are shown.
        /// </summary>
        public WebInfoView(taskManMain mainForm, string title, Uri linkUri, DataCategory category) {
            MachineName = Environment.MachineName;
            MainForm = mainForm;
            ViewType = category;
            InitializeComponent();
            webInfoToolStrip.Visible = false;
            this.Text = title;
            WebUrl = linkUri;
        }

        public taskManMain MainForm {
            get; set;
        }


        public string Title {
            get { return Text; }
            set { this.Text = value; }
        }

        public Icon ViewIcon {
            get { return Icon; }
            set { Icon = value; }
        }

        public InstallInfo Application {
            get {
                return _appInfo;
            }

            set {
                _appInfo = value;
                filenameLbl.ToolTipText = string.Format("Selected Application: {0}", _appInfo.Name);
                // Long names are cut to 46 characters plus "...", so a 60-character name shows as
                // 49 characters; a name of exactly 48 characters is shown whole.
                if(_appInfo.Name.Length > 48) {
                    filenameLbl.Text = string.Format("{0}...", _appInfo.Name.Substring(0, 46));
                }else {
                    filenameLbl.Text = _appInfo.Name;
                }
                BuildAppLinkLabels(_appInfo);
            }
        }

        public string SiteName {
            get { return _siteName; }
            set { 
                _siteName = value;
                UpdateStatusLabel();
            }
        }

        public WebInfoLink ActiveLink {
            get {
                return _activeInfoLink;
            }

            set {
                // Assigning the link already active does nothing; otherwise the picker is rebuilt
                // from the current collection before navigating, so _webInfoLinks must already be
                // set.
                if(_activeInfoLink != value) {
                    _activeInfoLink = value;
                    _filename = _webInfoLinks.Title;
                    _siteName = _activeInfoLink.DisplayName;
                    BuildLinkMenu();
                    WebUrl = _activeInfoLink.LinkUri;
                    filenameLbl.Text = string.Format("Info for: {0}", _filename);
                }
            }
        }

        public WebInfoLinkCollection LinkCollection {
            get {
                return _webInfoLinks;
            }

            set {
                // Only rebuilds the picker; the browser keeps its current page until a link is
                // chosen.
                if(_webInfoLinks != value) {
                    _webInfoLinks = value;
                    BuildLinkMenu();
                }
            }
        }

        public Uri WebUrl {
            get {
               return webInfoBrowser.Url;
            }

            set {
                webInfoBrowser.Url = value;
                // The address list gains each new address once, compared as AbsoluteUri strings,
                // so it acts as a history of pages set through this property.
                if (!urlTxt.Items.Contains(value.AbsoluteUri)) urlTxt.Items.Add(value.AbsoluteUri);
                urlTxt.SelectedItem = value.AbsoluteUri;
                // Selecting the matching entry raises SelectedIndexChanged while DataLoaded is
                // true, so the handler assigns the same Uri again; that nested call finds the
                // entry already selected, raises no further event, and the recursion ends.
                foreach(object link in LinksComboBox.Items) {
                    if (link.GetType() == typeof(ToolStripLabel)) {
                        if (((ToolStripLabel)link).Tag.GetType() == typeof(Uri)) {
                            Uri linkVal = (Uri)(((ToolStripLabel)link).Tag);
                            // Uri's == compares values, so a separately built Uri for the same
                            // address still matches.
                            if(linkVal == value) {
                                LinksComboBox.SelectedItem = link;
                                break;
                            }
                        }
                    }
                }
            }
        }

        public void ShowDockDetails() {
            // Shows the dock state both by name and as its numeric enum value.
            MessageBox.Show(string.Format("DockState: {0} ({1})", DockState.ToString(), Convert.ToInt32(DockState).ToString()), "Driver Panel Dock State", MessageBoxButtons.OK);
        }

        /// <summary>
        /// The machineChange flag is not used; the current page is simply reloaded.
        /// </summary>
        public override void LoadData(bool machineChange) {
            webInfoBrowser.Refresh();
        }

        public void RefreshBrowser() {
            webInfoBrowser.Refresh();
        }

        private void BuildAppLinkLabels(InstallInfo app) {
            // Clearing the items can change the selection and raise SelectedIndexChanged; with
            // DataLoaded false the handlers return at once.
            DataLoaded = false;
            LinksComboBox.Items.Clear();
            appLinkLabels = new List<ToolStripLabel>();
            IDictionary<string, string> links = new Dictionary<string, string>();
            links.Add(new KeyValuePair<string, string>("About", app.AboutLink));
            links.Add(new KeyValuePair<string, string>("Help", app.HelpLink));
            links.Add(new KeyValuePair<string, string>("Update", app.UpdateLink));
            foreach (KeyValuePair<string, string> pair in links) {
                // Only links with a non-empty value get an entry, so an application with no links
                // leaves the picker empty. A value that is not an absolute URI makes the Uri
                // constructor throw.
                if (!string.IsNullOrEmpty(pair.Value)) {
                    ToolStripLabel link = new ToolStripLabel();
                    link.Text = pair.Key;
                    link.Name = pair.Key;
                    link.AutoSize = false;
                    link.Tag = new Uri(pair.Value);
                    link.Click += new EventHandler(appInfoLbl_Click);
                    appLinkLabels.Add(link);
                    LinksComboBox.Items.Add(link);
                }
            }
            // Both handlers are removed first, so only the one of the current link kind runs,
            // once, also in a view reused for the other kind.
            LinksComboBox.SelectedIndexChanged -= new EventHandler(infoLbl_Click);
            LinksComboBox.SelectedIndexChanged -= new EventHandler(appInfoLbl_Click);
            LinksComboBox.SelectedIndexChanged += new EventHandler(appInfoLbl_Click);
            DataLoaded = true;
        }

        private void BuildLinkMenu() {
            DataLoaded = false;
            LinksComboBox.Items.Clear();
            linkLabels = new List<ToolStripLabel>();
            foreach(WebInfoLink link in _webInfoLinks) {
                ToolStripLabel newLink = new ToolStripLabel();
                newLink.Text = link.DisplayName;
                newLink.AutoSize = false;
                // Width is an estimate of 7 pixels per character: "Downloads" (9 characters) gets
                // 63 pixels.
                newLink.Width = link.DisplayName.Length * 7;
                newLink.Tag = link.LinkUri;
                newLink.Click += new EventHandler(infoLbl_Click);
                LinksComboBox.Items.Add(newLink);
                linkLabels.Add(newLink);
            }
            LinksComboBox.SelectedIndexChanged -= new EventHandler(infoLbl_Click);
            LinksComboBox.SelectedIndexChanged -= new EventHandler(appInfoLbl_Click);
            LinksComboBox.SelectedIndexChanged += new EventHandler(infoLbl_Click);
            DataLoaded = true;
        }

        private void infoLbl_Click(object sender, EventArgs e) {
            ToolStripLabel item;
            // Skips selection changes raised while the picker is being rebuilt.
            if(DataLoaded) {
                item = ((ToolStripLabel)LinksComboBox.SelectedItem);
                WebUrl = (Uri)item.Tag;
                _siteName = item.Text;
                UpdateStatusLabel();
            }
        }

        private void appInfoLbl_Click(object sender, EventArgs e) {
            ToolStripLabel item;
            if(DataLoaded) {
                item = ((ToolStripLabel)LinksComboBox.SelectedItem);
                WebUrl = (Uri)item.Tag;
                // Keeps the text up to and including the first '>' and appends the new choice:
                // "App > Help" becomes "App >" plus " Update", giving "App > Update". Without a
                // '>' the choice is appended, so "App" becomes "App > Help".
                if(_siteName.Contains(">")) {
                    _siteName = string.Format("{0} {1}", _siteName.Substring(0, _siteName.IndexOf('>') + 1), ((ToolStripLabel)LinksComboBox.SelectedItem).Text);
                }else {
                    _siteName = string.Format("{0} > {1}", _siteName, ((ToolStripLabel)LinksComboBox.SelectedItem).Text);
                }
                UpdateStatusLabel();
            }            
        }

        private void refreshContextMenuItem_Click(object sender, EventArgs e) {
            webInfoBrowser.Refresh();
        }

        private void webInfoBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e) {

            // Keeps the address box in step with the page after each navigation; Url can be null,
            // which this check skips.
            if(webInfoBrowser.Url != null) {
                urlTxt.Text = webInfoBrowser.Url.AbsoluteUri;
            }
        }

        private void viewExternalBtn_Click(object sender, EventArgs e) {
            // Show url in external browser
            Process external = new Process();
            // Explorer opens the URL in the default browser (Mono cannot shell-open a URL; its
            // browser shows no page, so Url can be null: the address box holds the same URL).
            // Close only releases the process handle and does not close the browser.
            external.StartInfo.FileName = "explorer.exe";
            external.StartInfo.Arguments = webInfoBrowser.Url != null ? webInfoBrowser.Url.AbsoluteUri : urlTxt.Text;
            external.Start();
            external.Close();
        }

        /// <summary>
        /// Every call refreshes the view's own StatusText, but only the active main view writes to
        /// the shared status label, so background views do not overwrite it.
        /// </summary>
        private void UpdateStatusLabel() {
            this.StatusText = _siteName;
            if(MainForm.ActiveMainView == this) {
                MainForm.StatusLabel = this.StatusText;
            }
        }

        private void WebInfoView_Resize(object sender, EventArgs e) {
            int newSize;
            // The address box takes the toolbar width left after every other item, both paddings
            // and a 36-pixel margin: a 900-pixel strip with 600 pixels used by the rest gives 900
            // - 600 - 36 = 264.
            newSize = ((((((((webInfoToolStrip.Width - addressLabel.Width) - linksLabel.Width) - LinksComboBox.Width) - filenameLbl.Width) - viewExternalBtn.Width) - toolStripSeparator1.Width) - toolStripSeparator2.Width) - webInfoToolStrip.Padding.Left) - webInfoToolStrip.Padding.Right - 36;
            // Below 120 pixels the address box stays at 120, and the overflow layout moves items
            // that no longer fit.
            if(newSize < 120) {
                newSize = 120;
            }
            urlTxt.Size = new System.Drawing.Size(newSize, urlTxt.Height);
        }

        private void WebInfoView_Shown(object sender, EventArgs e) {
            // Creates a fresh tooltip each time the form is shown, replacing any made in a
            // constructor, and pushes the status once the view is on screen.
            externalToolTip = new ToolTip {
                InitialDelay = 1500,
                AutoPopDelay = 4000
            };
            UpdateStatusLabel();
        }
    }
}
