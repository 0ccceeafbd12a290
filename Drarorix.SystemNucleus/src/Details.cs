/*
 * Shows the object selected in the main form as a dockable tool window. The window has a property
 * grid, a collapsible group of web links sorted by category, and a collapsible performance group.
 * Assigning SelectedObject drives the display: it loads the grid, builds a WebInfoLinkCollection
 * for the object, rebuilds the link group boxes through UpdateLinks, and sizes the link header
 * through AdjustDetailPanelHeight. Details_Resize reflows each link panel by estimating how many
 * rows its links wrap into. The collapsed states of the three groups are saved to Settings as
 * comma-separated text on close and read back by LoadViewSettings, and grid edits are logged
 * through the main form unless _loadingObject is set.
 */
namespace Drarorix.SystemNucleus
{
    #region Dependencies

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using ComponentFactory.Krypton.Toolkit;
    using Controls;
    using Drarorix;
    using Drarorix.SystemNucleus.Properties;
    using WeifenLuo.WinFormsUI.Docking;
    using Configuration;

    #endregion

    /// <summary>
    /// A DockPanel content window, so its visibility and placement follow DockState; the main form
    /// must supply a palette and the restoring, link-opening and logging calls used below.
    /// </summary>
    public class Details : DockContent
    {
        #region Variables

        /// <summary>
        /// Container that owns the context menu created in InitializeComponent, so disposing it
        /// also disposes that menu.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private KryptonPanel detailsPanel;
        private KryptonLabel detailNameTxt;
        private KryptonHeaderGroup linkHeaderGrp;
        private System.Windows.Forms.FlowLayoutPanel webLinkPanel;
        private System.Windows.Forms.ContextMenuStrip detailsContextMenu;
        private System.Windows.Forms.ToolStripMenuItem hideDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeDetailsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showHideOnlineResourcesToolStripMenuItem;
        /// <summary>
        /// Header group that holds the property grid; its Collapsed state is one of the three
        /// values persisted by SaveSettings.
        /// </summary>
        private KryptonHeaderGroup detailPropPanel;
        private KryptonHeaderGroup performanceGrp;
        private System.Windows.Forms.Panel borderPanel;
        private ButtonSpecHeaderGroup onlineResCollapseBtn;
        private ButtonSpecHeaderGroup performanceCollapseBtn;
        private ButtonSpecHeaderGroup propertiesCollapseBtn;
        private System.Windows.Forms.PropertyGrid detailPropertyGrid;
        private System.Windows.Forms.FlowLayoutPanel linkFlowPanel;

        /// <summary>
        /// Main form used for the border colour, the IsRestoring check, opening links and writing
        /// log entries; the constructor reads its Palette, so it cannot be null.
        /// </summary>
        private taskManMain _mainForm;
        private string filename;
        /// <summary>
        /// True once UpdateLinks has found at least one link category for the current object;
        /// cleared at the start of every SelectedObject assignment.
        /// </summary>
        private bool webLinksShown;
        /// <summary>
        /// Preference set through ShowLinkPanel that decides whether the link group expands when
        /// the current object has links.
        /// </summary>
        private bool _showLinksIfAvailable;
        /// <summary>
        /// Set for the whole of the SelectedObject setter so
        /// detailPropertyGrid_PropertyValueChanged writes no log entries during that time.
        /// </summary>
        private bool _loadingObject;
        /// <summary>
        /// Links for the current object, kept so UpdateLinks can rebuild the groups and
        /// newLink_Click can pass the whole collection to the main form.
        /// </summary>
        private WebInfoLinkCollection _webLinks;

        #endregion

        #region Windows Form Designer generated code
        /**
         * Clean up any resources being used.
         */
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the owned components; the base call runs in both
            // cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Support Code

        /**
         * Required method for Designer support - do not modify 
         * the contents of this method with the code editor.
         */
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Details));
            this.linkHeaderGrp = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.onlineResCollapseBtn = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.linkFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.webLinkPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.detailsPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.detailsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showHideOnlineResourcesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailPropPanel = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.propertiesCollapseBtn = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.detailPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.detailNameTxt = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.performanceGrp = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.performanceCollapseBtn = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.borderPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.linkHeaderGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkHeaderGrp.Panel)).BeginInit();
            this.linkHeaderGrp.Panel.SuspendLayout();
            this.linkHeaderGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailsPanel)).BeginInit();
            this.detailsPanel.SuspendLayout();
            this.detailsContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.detailPropPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailPropPanel.Panel)).BeginInit();
            this.detailPropPanel.Panel.SuspendLayout();
            this.detailPropPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.performanceGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.performanceGrp.Panel)).BeginInit();
            this.performanceGrp.SuspendLayout();
            this.borderPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkHeaderGrp
            // 
            resources.ApplyResources(this.linkHeaderGrp, "linkHeaderGrp");
            this.linkHeaderGrp.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.onlineResCollapseBtn});
            this.linkHeaderGrp.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.linkHeaderGrp.HeaderVisibleSecondary = false;
            this.linkHeaderGrp.Name = "linkHeaderGrp";
            // 
            // linkHeaderGrp.Panel
            // 
            resources.ApplyResources(this.linkHeaderGrp.Panel, "linkHeaderGrp.Panel");
            this.linkHeaderGrp.Panel.Controls.Add(this.linkFlowPanel);
            this.linkHeaderGrp.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            this.linkHeaderGrp.ValuesPrimary.Heading = resources.GetString("linkHeaderGrp.ValuesPrimary.Heading");
            this.linkHeaderGrp.ValuesPrimary.Image = global::Drarorix.SystemNucleus.Properties.Resources.website16;
            // 
            // onlineResCollapseBtn
            // 
            resources.ApplyResources(this.onlineResCollapseBtn, "onlineResCollapseBtn");
            this.onlineResCollapseBtn.UniqueName = "3392B1A24ED64CFAA0A0EDB6D524DB98";
            this.onlineResCollapseBtn.Click += new System.EventHandler(this.onlineResCollapseBtn_Click);
            // 
            // linkFlowPanel
            // 
            resources.ApplyResources(this.linkFlowPanel, "linkFlowPanel");
            this.linkFlowPanel.BackColor = System.Drawing.Color.Transparent;
            this.linkFlowPanel.Name = "linkFlowPanel";
            // 
            // webLinkPanel
            // 
            this.webLinkPanel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.webLinkPanel, "webLinkPanel");
            this.webLinkPanel.Name = "webLinkPanel";
            // 
            // detailsPanel
            // 
            this.detailsPanel.ContextMenuStrip = this.detailsContextMenu;
            this.detailsPanel.Controls.Add(this.detailPropPanel);
            this.detailsPanel.Controls.Add(this.linkHeaderGrp);
            this.detailsPanel.Controls.Add(this.detailNameTxt);
            this.detailsPanel.Controls.Add(this.performanceGrp);
            resources.ApplyResources(this.detailsPanel, "detailsPanel");
            this.detailsPanel.Name = "detailsPanel";
            // 
            // detailsContextMenu
            // 
            resources.ApplyResources(this.detailsContextMenu, "detailsContextMenu");
            this.detailsContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showHideOnlineResourcesToolStripMenuItem,
            this.hideDetailsToolStripMenuItem,
            this.closeDetailsToolStripMenuItem});
            this.detailsContextMenu.Name = "detailsContextMenu";
            // 
            // showHideOnlineResourcesToolStripMenuItem
            // 
            this.showHideOnlineResourcesToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.website16;
            this.showHideOnlineResourcesToolStripMenuItem.Name = "showHideOnlineResourcesToolStripMenuItem";
            resources.ApplyResources(this.showHideOnlineResourcesToolStripMenuItem, "showHideOnlineResourcesToolStripMenuItem");
            this.showHideOnlineResourcesToolStripMenuItem.Click += new System.EventHandler(this.showHideOnlineResourcesToolStripMenuItem_Click);
            // 
            // hideDetailsToolStripMenuItem
            // 
            this.hideDetailsToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.application_side_contract;
            this.hideDetailsToolStripMenuItem.Name = "hideDetailsToolStripMenuItem";
            resources.ApplyResources(this.hideDetailsToolStripMenuItem, "hideDetailsToolStripMenuItem");
            this.hideDetailsToolStripMenuItem.Click += new System.EventHandler(this.hideDetailsToolStripMenuItem_Click);
            // 
            // closeDetailsToolStripMenuItem
            // 
            this.closeDetailsToolStripMenuItem.Image = global::Drarorix.SystemNucleus.Properties.Resources.cross_circle;
            this.closeDetailsToolStripMenuItem.Name = "closeDetailsToolStripMenuItem";
            resources.ApplyResources(this.closeDetailsToolStripMenuItem, "closeDetailsToolStripMenuItem");
            this.closeDetailsToolStripMenuItem.Click += new System.EventHandler(this.closeDetailsToolStripMenuItem_Click);
            // 
            // detailPropPanel
            // 
            this.detailPropPanel.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.propertiesCollapseBtn});
            resources.ApplyResources(this.detailPropPanel, "detailPropPanel");
            this.detailPropPanel.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.detailPropPanel.HeaderVisibleSecondary = false;
            this.detailPropPanel.Name = "detailPropPanel";
            // 
            // detailPropPanel.Panel
            // 
            this.detailPropPanel.Panel.Controls.Add(this.detailPropertyGrid);
            this.detailPropPanel.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            this.detailPropPanel.ValuesPrimary.Heading = resources.GetString("detailPropPanel.ValuesPrimary.Heading");
            this.detailPropPanel.ValuesPrimary.Image = null;
            // 
            // propertiesCollapseBtn
            // 
            resources.ApplyResources(this.propertiesCollapseBtn, "propertiesCollapseBtn");
            this.propertiesCollapseBtn.UniqueName = "34ECBA7EAEF846E5538A9ADAAC16A494";
            // 
            // detailPropertyGrid
            // 
            this.detailPropertyGrid.CommandsDisabledLinkColor = System.Drawing.Color.DarkSlateGray;
            resources.ApplyResources(this.detailPropertyGrid, "detailPropertyGrid");
            this.detailPropertyGrid.Name = "detailPropertyGrid";
            this.detailPropertyGrid.ToolbarVisible = false;
            this.detailPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.detailPropertyGrid_PropertyValueChanged);
            // 
            // detailNameTxt
            // 
            resources.ApplyResources(this.detailNameTxt, "detailNameTxt");
            this.detailNameTxt.Name = "detailNameTxt";
            this.detailNameTxt.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.detailNameTxt.Values.Text = resources.GetString("detailNameTxt.Values.Text");
            // 
            // performanceGrp
            // 
            this.performanceGrp.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.performanceCollapseBtn});
            this.performanceGrp.Collapsed = true;
            resources.ApplyResources(this.performanceGrp, "performanceGrp");
            this.performanceGrp.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.performanceGrp.HeaderVisibleSecondary = false;
            this.performanceGrp.Name = "performanceGrp";
            this.performanceGrp.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.None;
            this.performanceGrp.ValuesPrimary.Heading = resources.GetString("performanceGrp.ValuesPrimary.Heading");
            this.performanceGrp.ValuesPrimary.Image = null;
            // 
            // performanceCollapseBtn
            // 
            resources.ApplyResources(this.performanceCollapseBtn, "performanceCollapseBtn");
            this.performanceCollapseBtn.UniqueName = "3AA400D4C04D466D00ADEB2866BB6507";
            // 
            // borderPanel
            // 
            this.borderPanel.Controls.Add(this.detailsPanel);
            resources.ApplyResources(this.borderPanel, "borderPanel");
            this.borderPanel.Name = "borderPanel";
            // 
            // Details
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.borderPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Details";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.Details_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Details_FormClosing);
            this.DockStateChanged += new System.EventHandler(this.Details_DockStateChanged);
            this.Resize += new System.EventHandler(this.Details_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.linkHeaderGrp.Panel)).EndInit();
            this.linkHeaderGrp.Panel.ResumeLayout(false);
            this.linkHeaderGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkHeaderGrp)).EndInit();
            this.linkHeaderGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailsPanel)).EndInit();
            this.detailsPanel.ResumeLayout(false);
            this.detailsPanel.PerformLayout();
            this.detailsContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailPropPanel.Panel)).EndInit();
            this.detailPropPanel.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.detailPropPanel)).EndInit();
            this.detailPropPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.performanceGrp.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.performanceGrp)).EndInit();
            this.performanceGrp.ResumeLayout(false);
            this.borderPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        #region Form Events

        /*
         * Make sure the Details panel is shown when it is docked to a side
         */
        private void Details_DockStateChanged(object sender, EventArgs e)
        {
            // Only the four side-docked states call Show; floating, document, auto-hide and hidden
            // states fall to default and keep their current visibility.
            switch (this.DockState)
            {
                case DockState.DockBottom:
                    this.Show();
                    break;
                case DockState.DockLeft:
                    this.Show();
                    break;
                case DockState.DockRight:
                    this.Show();
                    break;
                case DockState.DockTop:
                    this.Show();
                    break;
                default:
                    break;
            }
        }

        private void onlineResCollapseBtn_Click(object sender, EventArgs e)
        {
            // Recomputes the link header's minimum height from the group's current Collapsed state
            // and does nothing else.
            AdjustDetailPanelHeight();
        }

        #endregion

        #region Windows Context Menu Methods

        /*
         * Allows user to close the window
         */
        private void closeDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /*
         * Allows to user to hide this Panel
         */
        private void hideDetailsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each side-docked state is switched to the auto-hide state for the same edge; any
            // other state is left unchanged, and Hide runs in every case.
            switch (this.DockState)
            {
                case DockState.DockBottom:
                    this.DockState = DockState.DockBottomAutoHide;
                    break;
                case DockState.DockTop:
                    this.DockState = DockState.DockTopAutoHide;
                    break;
                case DockState.DockLeft:
                    this.DockState = DockState.DockLeftAutoHide;
                    break;
                case DockState.DockRight:
                    this.DockState = DockState.DockRightAutoHide;
                    break;
                default:
                    break;
            }
            this.Hide();
        }

        /*
         * Readjusts the online resources panel
         */
        private void showHideOnlineResourcesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses the collapse button handler, so the menu item only re-runs the height
            // adjustment.
            onlineResCollapseBtn_Click(this, new EventArgs());
        }

        #endregion

        #region Initialization Methods

        /*
         * Constructor, Renders Control and sets up all Variables
         */
        public Details(ControlStyle detailStyle, taskManMain mainForm)
        {
            _mainForm = mainForm;
            // Starts with no links shown; the first SelectedObject assignment decides this again.
            webLinksShown = false;

            InitializeComponent();

            filename = "";
            this.BackColor = Color.SteelBlue;
            // Takes the border colour from the main form's palette, which is why mainForm must
            // already be usable here.
            borderPanel.BackColor = mainForm.Palette.PanelStyles.PanelClient.StateCommon.Color1;
            detailsPanel.Location = new Point(0, 0);

            webLinkPanel.Dock = DockStyle.Fill;
            webLinkPanel.Visible = false;

            // If the selected object is null AND the nothing is there, we will hide the control
            if (detailPropertyGrid.SelectedObject == null)
            {
                detailsPanel.Hide();
            }
        }

        #endregion

        #region Selected Object Methods

        /*
         * Update controls, links, and descriptions
         */
        public object SelectedObject
        {
            get
            {
                return detailPropertyGrid.SelectedObject;
            }
            set
            {
                // The flag stays raised until the last line of the setter, including the early
                // path where the same object is assigned again.
                _loadingObject = true;
                // Reset even when the assigned object is the current one; in that case the block
                // below is skipped and the flag stays false.
                webLinksShown = false;

                // Reference comparison on object, so assigning the same instance again does not
                // reload the grid or the links.
                if (detailPropertyGrid.SelectedObject != value)
                {
                    detailPropertyGrid.SelectedObject = value;

                    if (value != null)
                    {
                        detailsPanel.Show();
                        // Builds a fresh link collection for every new non-null object; the old
                        // collection is dropped.
                        _webLinks = new WebInfoLinkCollection(value);

                        if (_webLinks != null && _webLinks.Count > 0)
                        {
                            linkHeaderGrp.Show();

                            UpdateLinks();

                            // When UpdateLinks found no categories the group stays collapsed; when
                            // it did and the group is collapsed, it opens only if ShowLinkPanel is
                            // true; an already expanded group stays open.
                            if (!webLinksShown)
                                linkHeaderGrp.Collapsed = true;
                            else if (linkHeaderGrp.Collapsed)
                                linkHeaderGrp.Collapsed = !_showLinksIfAvailable;

                            // Runs after the collapsed state has been decided, because the height
                            // calculation depends on it.
                            AdjustDetailPanelHeight();
                        }
                        else
                        {
                            this.linkHeaderGrp.Hide();
                        }

                    }
                    else
                    {
                        // A null object hides the whole details panel; the existing link groups
                        // are kept in linkFlowPanel.
                        detailsPanel.Hide();
                    }
                }
                _loadingObject = false;
            }
        }

        #endregion

        #region Public Interface

        /*
         * Get or set the displayed title
         */
        public string Title
        {
            get
            {
                return detailNameTxt.Text;
            }
            set
            {
                detailNameTxt.Text = value;
            }
        }

        /*
         * Set whether or not the Link panel is shown if available
         */
        public bool ShowLinkPanel
        {
            get
            {
                return _showLinksIfAvailable;
            }
            set
            {
                // Acts only on a real change. Turning the preference on expands the group only
                // when the current object has links and the group is collapsed. Turning it off
                // always collapses the group. For example, setting true while webLinksShown is
                // false changes nothing.
                if (_showLinksIfAvailable != value)
                {
                    _showLinksIfAvailable = value;
                    if (_showLinksIfAvailable && webLinksShown && linkHeaderGrp.Collapsed)
                    {
                        linkHeaderGrp.Collapsed = false;
                    }
                    else
                    {
                        if (!_showLinksIfAvailable)
                        {
                            linkHeaderGrp.Collapsed = true;
                        }
                    }
                }
            }

        }

        /*
         * Load viewing settings
         */
        public void LoadViewSettings()
        {
            // Expected text is three booleans in the order links, properties, performance, as
            // SaveSettings writes it, for example "False,True,True".
            string savedSettings = Settings.Default.detailSet;
            if (!string.IsNullOrEmpty(savedSettings))
            {
                // A short or malformed string throws inside the try and is ignored. Groups parsed
                // before the failure keep their new state: "True,abc" collapses the links group
                // and leaves the other two unchanged.
                try
                {
                    string[] args = savedSettings.Split(',');
                    linkHeaderGrp.Collapsed = Boolean.Parse(args[0]);
                    detailPropPanel.Collapsed = Boolean.Parse(args[1]);
                    performanceGrp.Collapsed = Boolean.Parse(args[2]);
                }
                catch (Exception)
                {
                }
            }

            // Runs whether or not settings were read, so the header height matches the restored
            // collapsed state.
            AdjustDetailPanelHeight();
        }

        /*
         * Save all settings
         */
        public void SaveSettings()
        {
            // Boolean values format as "True" or "False", which Boolean.Parse in LoadViewSettings
            // reads back.
            string config = string.Format("{0},{1},{2}", linkHeaderGrp.Collapsed, detailPropPanel.Collapsed, performanceGrp.Collapsed);
            Settings.Default.detailSet = config;
            // Writes the user settings immediately rather than waiting for application exit.
            Settings.Default.Save();
        }

        #endregion

        #region Web Resource Links Methods

        /*
         * Update the Link categories
         */
        private void UpdateLinks()
        {
            // Maps each existing group box name, which is its category, to its index in
            // linkFlowPanel. Entries still left after the category loop are groups the new object
            // no longer needs.
            Dictionary<string, int> controlNames = new Dictionary<string, int>();
            if (linkFlowPanel.Controls != null && linkFlowPanel.Controls.Count > 0)
            {
                foreach (Control ctl in linkFlowPanel.Controls)
                {
                    controlNames.Add(ctl.Name, linkFlowPanel.Controls.IndexOf(ctl));
                }
            }

            // GetUpperBound(0) is -1 for an empty array, so this branch needs at least one
            // category.
            if (_webLinks != null && _webLinks.LinkCategories != null && _webLinks.LinkCategories.GetUpperBound(0) > -1)
            {
                webLinksShown = true;
                bool linkFound = false;
                bool groupUpdated = false;
                foreach (string category in _webLinks.LinkCategories)
                {
                    linkFound = false;
                    groupUpdated = false;

                    // A category that already has a group box reuses it; otherwise a new group box
                    // is built in the else branch.
                    if (controlNames.Count > 0 && controlNames.ContainsKey(category))
                    {
                        // Update Existing GroupBox
                        Dictionary<string, int> linkNames = new Dictionary<string, int>();
                        int groupIndex = -1;
                        controlNames.TryGetValue(category, out groupIndex);
                        if (groupIndex >= 0) groupUpdated = true;
                        // The links sit inside the first control of the group's panel, which is
                        // the FlowLayoutPanel added when the group was created.
                        foreach (Control ctl in ((KryptonGroupBox)linkFlowPanel.Controls[groupIndex]).Panel.Controls[0].Controls)
                        {
                            linkNames.Add(ctl.Name, ctl.Parent.Controls.IndexOf(ctl));
                        }

                        foreach (WebInfoLink wl in _webLinks)
                        {
                            if (wl.GroupName == category)
                            {
                                linkFound = true;
                                int linkIndex = -1;
                                // Links are matched by display name with spaces removed, the same
                                // string new labels get as Name; "Vendor Site" becomes
                                // "VendorSite".
                                linkNames.TryGetValue(wl.DisplayName.Replace(" ", ""), out linkIndex);
                                if (linkIndex >= 0)
                                {
                                    // Update Existing WebInfoLink
                                    ((KryptonGroupBox)linkFlowPanel.Controls[groupIndex]).Panel.Controls[0].Controls[linkIndex].Tag = wl;
                                }
                                else
                                {
                                    // Add New WebInfoLink
                                    KryptonLinkLabel newLink = new KryptonLinkLabel();
                                    // Same key as the lookup above, so a later call with the same
                                    // link finds this label.
                                    newLink.Name = wl.DisplayName.Replace(" ", "");
                                    newLink.Values.Text = wl.DisplayName;
                                    newLink.Tag = wl;
                                    // Each label keeps its WebInfoLink in Tag, which newLink_Click
                                    // reads back.
                                    newLink.Click += new EventHandler(newLink_Click);
                                    ((KryptonGroupBox)linkFlowPanel.Controls[groupIndex]).Panel.Controls[0].Controls.Add(newLink);
                                }
                            }
                        }
                        // A reused group leaves the removal list only when at least one current
                        // link belongs to its category; otherwise it is disposed below.
                        if (groupUpdated)
                        {
                            if (linkFound)
                                controlNames.Remove(category);
                        }
                    }
                    else
                    {
                        // Create New GroupBox
                        KryptonGroupBox spawnedGroup = new KryptonGroupBox();
                        spawnedGroup.Values.Heading = category;
                        // Named with the raw category text, the key matched against controlNames
                        // on the next call.
                        spawnedGroup.Name = category;
                        this.linkFlowPanel.Controls.Add(spawnedGroup);
                        spawnedGroup.AutoSize = true;
                        spawnedGroup.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                        // Width is capped at the form's width; a zero height means no height
                        // limit.
                        spawnedGroup.MaximumSize = new Size(this.Width, 0);
                        spawnedGroup.Dock = DockStyle.Top;

                        // This inner panel is the Controls[0] that the update branch above reads
                        // the links from.
                        FlowLayoutPanel spawnedLinkPanel = new FlowLayoutPanel();
                        spawnedLinkPanel.BackColor = Color.Transparent;
                        spawnedGroup.Panel.Controls.Add(spawnedLinkPanel);
                        spawnedLinkPanel.AutoSize = true;
                        spawnedLinkPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
                        spawnedLinkPanel.MaximumSize = new Size(this.Width, 0);
                        spawnedLinkPanel.Dock = DockStyle.Fill;

                        foreach (WebInfoLink wl in _webLinks)
                        {
                            if (wl.GroupName == category)
                            {
                                // Create new KryptonLinkLabel
                                KryptonLinkLabel newLink = new KryptonLinkLabel();
                                newLink.Name = wl.DisplayName.Replace(" ", "");
                                newLink.Values.Text = wl.DisplayName;
                                newLink.Tag = wl;
                                newLink.Click += new EventHandler(newLink_Click);
                                spawnedLinkPanel.Controls.Add(newLink);
                            }
                        }
                    }
                }
                // Every name still in controlNames is a stale group. Disposing a control removes
                // it from its parent's collection, so i is decremented to revisit the index that
                // now holds the next control.
                if (controlNames.Count > 0)
                {
                    // There are old controls left, remove them from the panel
                    for (int i = 0; i < linkFlowPanel.Controls.Count; i++)
                    {
                        bool removed = false;
                        foreach (string key in controlNames.Keys)
                        {
                            if (!removed && linkFlowPanel.Controls[i].Name == key)
                            {
                                linkFlowPanel.Controls[i].Dispose();
                                removed = true;
                                i--;
                            }
                        }
                    }
                }
                // Force resize events on the controls in case text is missing
                Details_Resize(this, new EventArgs());
            }
            else
            {
                // With no categories, all group boxes are taken out of the panel.
                if (linkFlowPanel.Controls != null && linkFlowPanel.Controls.Count > 0)
                {
                    linkFlowPanel.Controls.Clear();
                }
            }
        }

        /*
         * Force Size Recalculations of the linkFlowPanel
         */
        private void newGrp_LocationChanged(object sender, EventArgs e)
        {
            // Performs the same reflow as Details_Resize and is skipped while the main form
            // reports IsRestoring.
            if (!_mainForm.IsRestoring)
            {
                foreach (Control thisGrpCtl in linkFlowPanel.Controls)
                {
                    thisGrpCtl.MaximumSize = new Size(this.Width - 10, 0);
                    thisGrpCtl.Refresh();

                    // Each group box starts from one row and an empty tallest-link measure.
                    int linkRows = 1;
                    int largestLink = 0;
                    int linkWidth = 0;

                    // Make sure we are only affecting GroupBox controls here
                    if (thisGrpCtl.GetType() == typeof(KryptonGroupBox))
                    {
                        // Loop through main panel controls
                        foreach (Control thisPnlCtl in ((KryptonGroupBox)thisGrpCtl).Panel.Controls)
                        {
                            // Make sure we are only affecting the FlowLayoutPanel control here
                            if (thisPnlCtl.GetType() == typeof(FlowLayoutPanel))
                            {
                                // Resize the FlowLayoutPanel control
                                thisPnlCtl.MaximumSize = new Size(this.Width - 10, 0);
                                thisPnlCtl.MinimumSize = new Size(0, 0);
                                thisPnlCtl.Refresh();
                                linkWidth = 0;

                                // Run through all the link controls for this group
                                foreach (Control thisLinkCtl in thisPnlCtl.Controls)
                                {
                                    // Recalculate the largest link
                                    if ((thisLinkCtl.Height + thisLinkCtl.Margin.Bottom + thisLinkCtl.Margin.Top) > largestLink)
                                    {
                                        largestLink = thisLinkCtl.Height + thisLinkCtl.Margin.Bottom + thisLinkCtl.Margin.Top;
                                    }

                                    // Track the used links
                                    linkWidth += thisLinkCtl.Width + thisLinkCtl.Margin.Left + thisLinkCtl.Margin.Right;

                                    // If our links are wider than panel track the number of link 'rows'
                                    if (linkWidth > thisPnlCtl.Width)
                                    {
                                        linkRows += 1;
                                        linkWidth = thisLinkCtl.Width;
                                    }
                                }
                                // Resize the link panel, this should eliminate any part cut off or scrollbars
                                thisPnlCtl.MinimumSize = new Size(0, linkRows * largestLink);
                                thisPnlCtl.Refresh();
                            }
                        }
                        thisGrpCtl.Refresh();
                    }
                }

                // Resize special panel
                AdjustDetailPanelHeight();
            }
        }

        /*
         * Handler for links within links panel
         */
        private void newLink_Click(object sender, EventArgs e)
        {
            // Only labels whose Tag holds a WebInfoLink open anything; the main form also receives
            // the whole collection for the current object.
            KryptonLinkLabel newLink = (KryptonLinkLabel)sender;
            if (newLink.Tag != null && newLink.Tag.GetType() == typeof(WebInfoLink))
                _mainForm.OpenLinkInWebInfoView((WebInfoLink)newLink.Tag, _webLinks);
        }

        #endregion

        #region UI Adjustments Methods

        /*
         * Attempt to find the lower-most control on the panel and adjust resized the
         * panel-holding control (linkHeaderGrp).
         */
        private void AdjustDetailPanelHeight()
        {
            // A collapsed group or one with no link groups gets no minimum height, so the header
            // can shrink to its header bar.
            if (!linkHeaderGrp.Collapsed && linkFlowPanel.Controls.Count > 0)
            {
                int lowest = 0;
                int groupBottom;
                foreach (Control ctl in linkFlowPanel.Controls)
                {
                    // The bottom of a group is its Y plus its height plus the panel's bottom
                    // padding plus the group's bottom margin; the largest value wins.
                    groupBottom = ctl.Location.Y + ctl.Size.Height + linkFlowPanel.Padding.Bottom + ctl.Margin.Bottom;
                    if(groupBottom > lowest) lowest = groupBottom;
                }
                linkFlowPanel.MinimumSize = new Size(0, lowest);
                // Adds a fixed 28 pixels to the content height. For example, group bottoms of 120
                // and 60 give lowest 120, a flow panel minimum of 120 and a header minimum of 148.
                linkHeaderGrp.MinimumSize = new Size(0, lowest + 28);
            }
            else
            {
                linkHeaderGrp.MinimumSize = new Size(0, 0);
            }
        }

        #endregion

        #region Form Code

        /*
         * Adjust resized panels and links to fit better
         */
        private void Details_Resize(object sender, EventArgs e)
        {
            // No reflow happens while the main form reports IsRestoring.
            if (!_mainForm.IsRestoring)
            {
                foreach (Control thisGrpCtl in linkFlowPanel.Controls)
                {
                    // Group boxes are capped 10 pixels narrower than the window; a zero height
                    // leaves their height unbounded.
                    thisGrpCtl.MaximumSize = new Size(this.Width - 10, 0);
                    thisGrpCtl.Refresh();

                    int linkRows = 1;
                    int largestLink = 0;
                    int linkWidth = 0;

                    // Make sure we are only affecting GroupBox controls here
                    if (thisGrpCtl.GetType() == typeof(KryptonGroupBox))
                    {
                        // Loop through main panel controls
                        foreach (Control thisPnlCtl in ((KryptonGroupBox)thisGrpCtl).Panel.Controls)
                        {
                            // Make sure we are only affecting the FlowLayoutPanel control here
                            if (thisPnlCtl.GetType() == typeof(FlowLayoutPanel))
                            {
                                // Resize the FlowLayoutPanel control
                                thisPnlCtl.MaximumSize = new Size(this.Width - 10, 0);
                                // The minimum height is cleared before measuring, so the height
                                // set by the previous pass does not hold the panel open.
                                thisPnlCtl.MinimumSize = new Size(0, 0);
                                thisPnlCtl.Refresh();
                                linkWidth = 0;

                                // Run through all the link controls for this group
                                foreach (Control thisLinkCtl in thisPnlCtl.Controls)
                                {
                                    // Recalculate the largest link
                                    if (thisLinkCtl.Height + thisLinkCtl.Margin.Bottom + thisLinkCtl.Margin.Top > largestLink)
                                        largestLink = thisLinkCtl.Height + thisLinkCtl.Margin.Bottom + thisLinkCtl.Margin.Top;

                                    // Track the used links
                                    linkWidth += thisLinkCtl.Width + thisLinkCtl.Margin.Left + thisLinkCtl.Margin.Right;

                                    // If our links are wider than panel track the number of link 'rows'
                                    if (linkWidth > thisPnlCtl.Width)
                                    {
                                        linkRows += 1;
                                        linkWidth = thisLinkCtl.Width;
                                    }
                                }
                                // Resize the link panel, this should eliminate any part cut off or scrollbars
                                thisPnlCtl.MinimumSize = new Size(0, linkRows * largestLink);
                                thisPnlCtl.Refresh();
                            }
                        }
                        thisGrpCtl.Refresh();
                    }
                }

                // Resize special panel
                AdjustDetailPanelHeight();
            }
        }

        /*
         * Ensure we save before closing
         */
        private void Details_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The collapsed states are written each time the window starts closing.
            this.SaveSettings();
        }

        #endregion
        #region Form Events
        private void Details_Shown(object sender, EventArgs e)
        {
        }
        #endregion

        private void detailPropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Skipped while the SelectedObject setter is running.
            if (!_loadingObject)
            {
                // Only the object types listed in LookupLogEntryCategoryForSelectedObject produce
                // a category; any other type gives None and is not logged.
                LogEntryCategory category = LookupLogEntryCategoryForSelectedObject();

                // Only record if it's a TaskMan Related Logging Object
                if (category != LogEntryCategory.None)
                {
                    // The note holds the window title, the property label, the new value and the
                    // old value, for example "Disk C, Property changed: Label, new value: Data,
                    // old value: System".
                    string note = string.Format("{0}, Property changed: {1}, new value: {2}, old value: {3}",
                                            this.Title, e.ChangedItem.Label, e.ChangedItem.Value, e.OldValue);
                    // Logged with the local current time as an Information entry.
                    _mainForm.WriteLogEntry(DateTime.Now, category, LogEntryType.Information, note, "Property Change");
                }
            }
        }

        private LogEntryCategory LookupLogEntryCategoryForSelectedObject()
        {
            // Types are compared with == on GetType(), so a subclass of a listed type does not
            // match and falls through to None.
            LogEntryCategory category = LogEntryCategory.None;

            if (this.SelectedObject.GetType() == typeof(Drarorix.Configuration.Machine.ServiceControllerEx))
            {
                return LogEntryCategory.Services;
            }

            if (this.SelectedObject.GetType() == typeof(Drarorix.Configuration.Machine.DriverControllerEx))
            {
                return LogEntryCategory.Drivers;
            }

            if (this.SelectedObject.GetType() == typeof(Drarorix.Configuration.Machine.ProcessEx))
            {
                return LogEntryCategory.Processes;
            }

            if (this.SelectedObject.GetType() == typeof(Drarorix.Configuration.Software.InstallInfo))
            {
                return LogEntryCategory.Programs;
            }

            if (this.SelectedObject.GetType() == typeof(Drarorix.Configuration.Software.StartupItem))
            {
                return LogEntryCategory.Startup;
            }

            if (this.SelectedObject.GetType() == typeof(Drarorix.Configuration.Machine.LogicalDriveInfo))
            {
                return LogEntryCategory.LogicalDisks;
            }

            if (this.SelectedObject.GetType() == typeof(Drarorix.Configuration.Hardware.PhysicalDriveInfo))
            {
                return LogEntryCategory.PhysicalDisks;
            }

            if (this.SelectedObject.GetType() == typeof(Drarorix.Configuration.Machine.StorageVolume))
            {
                return LogEntryCategory.Volumes;
            }

            if (this.SelectedObject.GetType() == typeof(Drarorix.Configuration.Software.ComApplication))
            {
                return LogEntryCategory.Com;
            }

            // Event log entries come from System.Diagnostics rather than the program's own
            // configuration types.
            if (this.SelectedObject.GetType() == typeof(System.Diagnostics.EventLogEntry))
            {
                return LogEntryCategory.EventLog;
            }

            // Reached only when no listed type matched, and returns None.
            return category;
        }
    }
}
