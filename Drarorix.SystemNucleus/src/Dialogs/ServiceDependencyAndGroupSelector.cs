/*
 * A WinForms control that lists services and registry load-order groups, lets the user check
 * service and group dependencies and pick one group, and exposes the choices through properties.
 * The constructor fills the lists after InitializeComponent has created them. okBtn_Click copies
 * the checked items into two string lists, while the selection handler updates the single group on
 * every change. Clear All unchecks everything, selects "none" and empties the results at once.
 * Both checked lists share one context menu that unchecks every item of whichever list opened it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceProcess;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

using Drarorix.Configuration;

namespace Drarorix.SystemNucleus.Dialogs
{
    /// <summary>
    /// Panel for picking a service's dependencies and load-order group. The selected-value
    /// properties are filled only when OK or Clear All is clicked.
    /// </summary>
    public class ServiceDependencyAndGroupSelector : UserControl
    {
        /// <summary>
        /// services must not be null, because the foreach would throw on it. InitializeComponent
        /// has to run first, since the list controls filled here do not exist before it.
        /// </summary>
        public ServiceDependencyAndGroupSelector(IList<Drarorix.Configuration.Machine.ServiceControllerEx> services)
        {
            InitializeComponent();

            // Both lists are created once and only cleared and refilled later, so references
            // returned by the properties stay valid for the life of the control.
            svcDependencies = new List<string>();
            grpDependencies = new List<string>();

            KryptonListItem serviceItem;
            foreach (Drarorix.Configuration.Machine.ServiceControllerEx svc in services)
            {
                // Only the display name is shown. The service name is kept in Tag, which
                // okBtn_Click reads back.
                serviceItem = new KryptonListItem(svc.DisplayName, svc.ServiceName);
                serviceItem.Tag = svc.ServiceName;
                svcDependList.Items.Add(serviceItem);
            }

            // The "none" entry sits at index 0. clearBtn_Click selects index 0, and the selection
            // handler turns "none" into null.
            KryptonListItem noneItem = new KryptonListItem("none");
            // loadOrderGrp keeps its default of null until the selection handler first runs.
            loadOrderGrpList.Items.Add(noneItem);

            // Reads the ServiceGroupOrder "List" multi-string value. If it is absent, null is
            // returned and only "none" is listed.
            string[] loadOrderGroups = Drarorix.Configuration.RegistryAccess.GetRegMultiStringValue(Microsoft.Win32.Registry.LocalMachine, @"System\CurrentControlSet\Control\ServiceGroupOrder", "List", null);            
            if (loadOrderGroups != null)
            {
               // "none" is added before this loop, so the dependency list never gets it. With two
               // groups in the registry, the pick list holds three items and the dependency list
               // holds two.
               foreach (string groupName in loadOrderGroups)
               {
                  KryptonListItem groupItem = new KryptonListItem(groupName);
                  loadOrderGrpList.Items.Add(groupItem);
                  // The same item object goes into both lists.
                  loadOrderGrpDependList.Items.Add(groupItem);                   
               }
            }
        }

        /// <summary>
        /// okBtn_Click is subscribed inside InitializeComponent, so any handler a host attaches
        /// after construction runs after it and sees the updated lists.
        /// </summary>
        public KryptonButton OKButton
        {
            get
            {
                return this.okBtn;
            }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers see the later Clear() and refill.
        /// </summary>
        public List<string> SelectedServiceDependencies
        {
            get
            {
                return svcDependencies;
            }
        }

        public List<string> SelectedLoadOrderGroupDependencies
        {
            get
            {
                return grpDependencies;
            }
        }
        public string SelectedLoadOrderGroup
        {
            get
            {
                return loadOrderGrp;
            }
        }

        private void LoadHelpText()
        {
            new ToolTip();
        }

        /// <summary>
        /// Uses SourceControl because both checked lists share this menu. Only the check marks
        /// change; the result lists keep their values until OK or Clear All.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Exact type match, so a subclass of KryptonCheckedListBox does nothing here.
            if ( selectionContextMenu.SourceControl.GetType() == typeof(KryptonCheckedListBox))
            {
                foreach (int index in ((KryptonCheckedListBox)selectionContextMenu.SourceControl).CheckedIndices)
                {
                    ((KryptonCheckedListBox)selectionContextMenu.SourceControl).SetItemChecked(index, false);
                }
            }
        }

        private List<string> svcDependencies;
        private List<string> grpDependencies;

        /// <summary>
        /// Unlike the context menu, this resets the results at once, so callers see empty lists and
        /// a null group without pressing OK.
        /// </summary>
        private void clearBtn_Click(object sender, System.EventArgs e)
        {
            foreach (int index in svcDependList.CheckedIndices)
            {
                svcDependList.SetItemChecked(index, false);
            }
            foreach (int index in loadOrderGrpDependList.CheckedIndices)
            {
                loadOrderGrpDependList.SetItemChecked(index, false);
            }

            // Selecting "none" raises SelectedValueChanged, which also sets loadOrderGrp to null.
            loadOrderGrpList.SelectedIndex = 0;

            // Clearing in place, rather than assigning new lists, keeps the references already
            // returned by the properties pointing at the current results.
            svcDependencies.Clear();
            grpDependencies.Clear();
            loadOrderGrp = null;
        }

        private void svcDependList_ItemCheck(object sender, ItemCheckEventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds both lists from the current checks. loadOrderGrp is already kept current by the
        /// selection handler.
        /// </summary>
        private void okBtn_Click(object sender, System.EventArgs e)
        {
            svcDependencies.Clear();
            foreach (KryptonListItem item in svcDependList.CheckedItems)
            {
                // The constructor set Tag to ServiceName, so this collects service names rather
                // than the display names shown to the user.
                svcDependencies.Add(item.Tag.ToString());
            }

            grpDependencies.Clear();
            foreach (KryptonListItem item in loadOrderGrpDependList.CheckedItems)
            {
                // ShortText is the group name given to the KryptonListItem constructor, which is
                // the registry string read unchanged.
                grpDependencies.Add( item.ShortText );
            }
        }

        private string loadOrderGrp;

        private void loadOrderGrpList_SelectedValueChanged(object sender, System.EventArgs e)
        {            
            loadOrderGrp = ((KryptonListItem)loadOrderGrpList.SelectedItem).ShortText;
            // Any item whose text is "none" gives null, meaning no group.
            if (loadOrderGrp == "none")
                loadOrderGrp = null;
        }
        /// <summary>
        /// components owns selectionContextMenu, so disposing it releases the menu. Child controls
        /// are disposed through base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the ItemCheck, menu click, SelectedValueChanged and both
        /// button Click handlers. Both checked lists get the same ContextMenuStrip.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.svcDependList = new ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox();
            this.selectionContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.svcDependLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.loadOrderDependLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.loadOrderGrpLbl = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.svcDependHelp = new System.Windows.Forms.PictureBox();
            this.loadOrderGrpDependList = new ComponentFactory.Krypton.Toolkit.KryptonCheckedListBox();
            this.loadOrderGrpDependHelp = new System.Windows.Forms.PictureBox();
            this.loadOrderGrpHelp = new System.Windows.Forms.PictureBox();
            this.loadOrderGrpList = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.okBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.clearBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.selectionContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svcDependHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadOrderGrpDependHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadOrderGrpHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            this.mainPanel.AutoScroll = true;
            this.mainPanel.Controls.Add(this.okBtn);
            this.mainPanel.Controls.Add(this.clearBtn);
            this.mainPanel.Controls.Add(this.loadOrderGrpList);
            this.mainPanel.Controls.Add(this.loadOrderGrpDependHelp);
            this.mainPanel.Controls.Add(this.loadOrderGrpHelp);
            this.mainPanel.Controls.Add(this.svcDependHelp);
            this.mainPanel.Controls.Add(this.loadOrderGrpDependList);
            this.mainPanel.Controls.Add(this.svcDependList);
            this.mainPanel.Controls.Add(this.svcDependLbl);
            this.mainPanel.Controls.Add(this.loadOrderDependLbl);
            this.mainPanel.Controls.Add(this.loadOrderGrpLbl);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
            this.mainPanel.Size = new System.Drawing.Size(669, 342);
            this.mainPanel.TabIndex = 0;
            // 
            // svcDependList
            // 
            this.svcDependList.CheckOnClick = true;
            this.svcDependList.ContextMenuStrip = this.selectionContextMenu;
            this.svcDependList.Location = new System.Drawing.Point(26, 47);
            this.svcDependList.Name = "svcDependList";
            this.svcDependList.Size = new System.Drawing.Size(348, 235);
            this.svcDependList.TabIndex = 0;
            this.svcDependList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.svcDependList_ItemCheck);
            // 
            // selectionContextMenu
            // 
            this.selectionContextMenu.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.selectionContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.selectionContextMenu.Name = "selectionContextMenu";
            this.selectionContextMenu.Size = new System.Drawing.Size(153, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Image = global::Drarorix.SystemNucleus.Properties.Resources.broom;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.toolStripMenuItem1.Text = "Clear Selection";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // svcDependLbl
            // 
            this.svcDependLbl.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.svcDependLbl.Location = new System.Drawing.Point(26, 12);
            this.svcDependLbl.Name = "svcDependLbl";
            this.svcDependLbl.Size = new System.Drawing.Size(206, 29);
            this.svcDependLbl.TabIndex = 2;
            this.svcDependLbl.Values.Text = "Service Dependencies:";
            // 
            // loadOrderDependLbl
            // 
            this.loadOrderDependLbl.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.loadOrderDependLbl.Location = new System.Drawing.Point(402, 151);
            this.loadOrderDependLbl.Name = "loadOrderDependLbl";
            this.loadOrderDependLbl.Size = new System.Drawing.Size(199, 29);
            this.loadOrderDependLbl.TabIndex = 1;
            this.loadOrderDependLbl.Values.Text = "Group Dependencies:";
            // 
            // loadOrderGrpLbl
            // 
            this.loadOrderGrpLbl.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.loadOrderGrpLbl.Location = new System.Drawing.Point(402, 12);
            this.loadOrderGrpLbl.Name = "loadOrderGrpLbl";
            this.loadOrderGrpLbl.Size = new System.Drawing.Size(175, 29);
            this.loadOrderGrpLbl.TabIndex = 0;
            this.loadOrderGrpLbl.Values.Text = "Load Order Group:";
            // 
            // svcDependHelp
            // 
            this.svcDependHelp.BackColor = System.Drawing.Color.Transparent;
            this.svcDependHelp.ErrorImage = global::Drarorix.SystemNucleus.Properties.Resources.help;
            this.svcDependHelp.Image = global::Drarorix.SystemNucleus.Properties.Resources.help;
            this.svcDependHelp.InitialImage = global::Drarorix.SystemNucleus.Properties.Resources.help;
            this.svcDependHelp.Location = new System.Drawing.Point(238, 12);
            this.svcDependHelp.Name = "svcDependHelp";
            this.svcDependHelp.Size = new System.Drawing.Size(16, 16);
            this.svcDependHelp.TabIndex = 7;
            this.svcDependHelp.TabStop = false;
            // 
            // loadOrderGrpDependList
            // 
            this.loadOrderGrpDependList.CheckOnClick = true;
            this.loadOrderGrpDependList.ContextMenuStrip = this.selectionContextMenu;
            this.loadOrderGrpDependList.Location = new System.Drawing.Point(402, 186);
            this.loadOrderGrpDependList.Name = "loadOrderGrpDependList";
            this.loadOrderGrpDependList.Size = new System.Drawing.Size(238, 96);
            this.loadOrderGrpDependList.TabIndex = 6;
            // 
            // loadOrderGrpDependHelp
            // 
            this.loadOrderGrpDependHelp.BackColor = System.Drawing.Color.Transparent;
            this.loadOrderGrpDependHelp.ErrorImage = global::Drarorix.SystemNucleus.Properties.Resources.help;
            this.loadOrderGrpDependHelp.Image = global::Drarorix.SystemNucleus.Properties.Resources.help;
            this.loadOrderGrpDependHelp.InitialImage = global::Drarorix.SystemNucleus.Properties.Resources.help;
            this.loadOrderGrpDependHelp.Location = new System.Drawing.Point(607, 151);
            this.loadOrderGrpDependHelp.Name = "loadOrderGrpDependHelp";
            this.loadOrderGrpDependHelp.Size = new System.Drawing.Size(16, 16);
            this.loadOrderGrpDependHelp.TabIndex = 9;
            this.loadOrderGrpDependHelp.TabStop = false;
            // 
            // loadOrderGrpHelp
            // 
            this.loadOrderGrpHelp.BackColor = System.Drawing.Color.Transparent;
            this.loadOrderGrpHelp.ErrorImage = global::Drarorix.SystemNucleus.Properties.Resources.help;
            this.loadOrderGrpHelp.Image = global::Drarorix.SystemNucleus.Properties.Resources.help;
            this.loadOrderGrpHelp.InitialImage = global::Drarorix.SystemNucleus.Properties.Resources.help;
            this.loadOrderGrpHelp.Location = new System.Drawing.Point(583, 12);
            this.loadOrderGrpHelp.Name = "loadOrderGrpHelp";
            this.loadOrderGrpHelp.Size = new System.Drawing.Size(16, 16);
            this.loadOrderGrpHelp.TabIndex = 8;
            this.loadOrderGrpHelp.TabStop = false;
            // 
            // loadOrderGrpList
            // 
            this.loadOrderGrpList.Location = new System.Drawing.Point(402, 48);
            this.loadOrderGrpList.Name = "loadOrderGrpList";
            this.loadOrderGrpList.Size = new System.Drawing.Size(238, 96);
            this.loadOrderGrpList.TabIndex = 10;
            this.loadOrderGrpList.SelectedValueChanged += new System.EventHandler(this.loadOrderGrpList_SelectedValueChanged);
            // 
            // okBtn
            // 
            this.okBtn.Location = new System.Drawing.Point(550, 300);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(90, 25);
            this.okBtn.StateCommon.Content.Image.ImageH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.okBtn.StateCommon.Content.Padding = new System.Windows.Forms.Padding(6, -1, -1, -1);
            this.okBtn.TabIndex = 12;
            this.okBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.accept;
            this.okBtn.Values.Text = "OK";
            this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
            // 
            // clearBtn
            // 
            this.clearBtn.Location = new System.Drawing.Point(454, 300);
            this.clearBtn.Name = "clearBtn";
            this.clearBtn.Size = new System.Drawing.Size(90, 25);
            this.clearBtn.StateCommon.Content.Padding = new System.Windows.Forms.Padding(6, -1, -1, -1);
            this.clearBtn.TabIndex = 11;
            this.clearBtn.Values.Image = global::Drarorix.SystemNucleus.Properties.Resources.broom;
            this.clearBtn.Values.Text = "Clear All";
            this.clearBtn.Click += new System.EventHandler(this.clearBtn_Click);
            // 
            // ServiceDependencyAndGroupSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainPanel);
            this.Name = "ServiceDependencyAndGroupSelector";
            this.Size = new System.Drawing.Size(669, 342);
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.selectionContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svcDependHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadOrderGrpDependHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadOrderGrpHelp)).EndInit();
            this.ResumeLayout(false);

        }

        #region « Components »

        /// <summary>
        /// selectionContextMenu is passed to this container's constructor, which is what lets
        /// Dispose release it.
        /// </summary>
        private IContainer components;
        private KryptonPanel mainPanel;
        private KryptonLabel svcDependLbl;
        private KryptonLabel loadOrderDependLbl;
        private KryptonLabel loadOrderGrpLbl;
        private KryptonCheckedListBox svcDependList;
        private ContextMenuStrip selectionContextMenu;
        private ToolStripMenuItem toolStripMenuItem1;
        private PictureBox svcDependHelp;
        private KryptonCheckedListBox loadOrderGrpDependList;
        private PictureBox loadOrderGrpDependHelp;
        private PictureBox loadOrderGrpHelp;
        private KryptonListBox loadOrderGrpList;
        private KryptonButton okBtn;
        private KryptonButton clearBtn;

        #endregion
    }
}
