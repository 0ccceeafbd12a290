/*
 * Shows a dockable list of machines, each a checkable item whose Tag holds a Machine object. Both
 * constructors go through Initialize, which builds the controls and then adds machines through
 * AddMachine, so the list is never used before InitializeComponent has run. Selecting an item
 * shows its Machine in the property grid, and checking an item passes its name to the main form.
 * When the panel docks at the top or bottom, the DockStateChanged handler sets PanelOrientation,
 * which rearranges the splitter and the configuration group.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Drarorix.Configuration;
using WeifenLuo.WinFormsUI.Docking;

namespace Drarorix.SystemNucleus
{
    public partial class MachineListView : DockContent
    {        
        /// <summary>
        /// Targets the machine this process runs on.
        /// </summary>
        public MachineListView(taskManMain mainForm)
        {            
            Initialize(mainForm, Environment.MachineName);
        }

        public MachineListView(taskManMain mainForm, String machineName)
        {            
            Initialize(mainForm, machineName);
        }

        /// <summary>
        /// Horizontal means a wide panel, so the splitter splits side by side, with the config
        /// group on the right and its header on the left. Vertical stacks them with the group at
        /// the bottom. Because _orientation starts at its default value, Horizontal, assigning
        /// Horizontal before any Vertical assignment changes nothing.
        /// </summary>
        public Orientation PanelOrientation
        {
            get { return _orientation; }
            set
            {
                if (_orientation != value)
                {
                    switch (value)
                    {
                        case Orientation.Horizontal:

                            machineSplitContainer.Orientation = Orientation.Vertical;
                            machineSplitContainer.SplitterDistance = 98;
                            machineConfigGrp.HeaderPositionPrimary = VisualOrientation.Left;
                            machineConfigGrp.Dock = DockStyle.Right;

                            // The collapse arrow is chosen from the group's current Collapsed
                            // state so it points the right way after the layout turns.
                            if (machineConfigGrp.Collapsed)
                                machineConfigCollapseBtn.Type = PaletteButtonSpecStyle.ArrowRight;
                            else
                                machineConfigCollapseBtn.Type = PaletteButtonSpecStyle.ArrowLeft;

                            break;
                        case Orientation.Vertical:

                            machineSplitContainer.Orientation = Orientation.Horizontal;
                            machineSplitContainer.SplitterDistance = 32;
                            machineConfigGrp.HeaderPositionPrimary = VisualOrientation.Top;
                            machineConfigGrp.Dock = DockStyle.Bottom;

                            if (machineConfigGrp.Collapsed)
                                machineConfigCollapseBtn.Type = PaletteButtonSpecStyle.ArrowDown;
                            else
                                machineConfigCollapseBtn.Type = PaletteButtonSpecStyle.ArrowUp;

                            break;
                    }

                    // Stored only after the layout is applied, so a repeat of the same value skips
                    // the rework.
                    _orientation = value;
                }
            }
        }

        public String SelectedMachine
        {
            get { return _machineName; }
            set { _machineName = value; }
        }

        public taskManMain MainForm
        {
            get { return _mainForm; }
            set { _mainForm = value; }
        }

        /// <summary>
        /// Fields are set before InitializeComponent, and machines are added only after it, because
        /// machineList does not exist until then.
        /// </summary>
        private void Initialize(taskManMain mainForm, string machineName)
        {
            _machineName = machineName;
            _mainForm = mainForm;

            InitializeComponent();

            // For a remote target the local machine is added as well. The target is added last, so
            // the selection ends on it.
            if (SystemConfiguration.IsRemoteMachine(_machineName))
            {
                AddMachine(Environment.MachineName);
            }

            AddMachine(_machineName);

            LoadData(false);

        }

        public void LoadData(bool machineChange)
        {
            _dataLoaded = false;

            _dataLoaded = true;
        }

        /// <summary>
        /// Matching is case-insensitive on the item Name. For example, adding "pc1" when "PC1" is
        /// listed selects the existing item instead of adding a duplicate.
        /// </summary>
        public void AddMachine(string machineName)
        {
            bool isMember = false;

            if (machineList.Items != null && machineList.Items.Count > 0)
            {
                foreach (ListViewItem currentItem in machineList.Items)
                {
                    if (currentItem.Name.ToUpperInvariant() == machineName.ToUpperInvariant())
                    {
                        isMember = true;
                        // Every matching item is selected, not just the first.
                        currentItem.Selected = true;
                    }
                }
            }

            if (!isMember)
            {
                ListViewItem thisMachine = new ListViewItem(machineName);
                thisMachine.ImageKey = "computer.png";
                thisMachine.Name = machineName;
                // The Machine in Tag is what the property grid edits and what the ItemChecked
                // handler casts back.
                thisMachine.Tag = new Drarorix.SystemNucleus.Machine(machineName);

                machineList.Items.Add(thisMachine);

                thisMachine.Selected = true;
            }
        }

        public void LoadViewSettings()
        {
        }

        public void SaveSettings()
        {
            
        }

        private void MachineListView_Load(object sender, EventArgs e)
        {
        }

        private void MachineListView_Shown(object sender, EventArgs e)
        {
            _dataShown = true;
        }

        private void refreshContextMenuItem_Click(object sender, EventArgs e)
        {
            LoadData(false);
        }

        private void stopContextMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void startContextMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void restartContextMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void deleteContextMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// SaveSettings runs only when _settingsChanged is true.
        /// </summary>
        private void MachineListView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_settingsChanged)
            {
                SaveSettings();
            }
        }

        /// <summary>
        /// Only the first selected item is shown. With nothing selected the grid is cleared so it
        /// does not keep editing a stale machine.
        /// </summary>
        private void machineList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (machineList.SelectedItems.Count > 0)
            {
                machinePropertyGrid.SelectedObject = machineList.SelectedItems[0].Tag;
            }
            else
            {
                machinePropertyGrid.SelectedObject = null;
            }
        }

        private void machinePropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
        }

        /// <summary>
        /// AutoSize follows the Collapsed state read when this handler runs: the group auto-sizes
        /// while collapsed and keeps a fixed size otherwise.
        /// </summary>
        private void buttonSpecHeaderGroup1_Click(object sender, EventArgs e)
        {
            if (machineConfigGrp.Collapsed)
            {
                machineConfigGrp.AutoSize = true;
            }
            else
            {
                machineConfigGrp.AutoSize = false;
            }
        }

        private void MachineListView_DockStateChanged(object sender, EventArgs e)
        {
            // The four top and bottom states give Horizontal. Every other state, such as left,
            // right, floating or document, gives Vertical.
            switch (DockState)
            {
                case DockState.DockBottom:
                case DockState.DockBottomAutoHide:
                case DockState.DockTop:
                case DockState.DockTopAutoHide:

                    PanelOrientation = Orientation.Horizontal;
                    break;

                default:

                    PanelOrientation = Orientation.Vertical;
                    break;
            }
        }

        private void addDropButton_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ItemChecked fires on both check and uncheck, so unchecking an item also makes it the
        /// main form's SelectedMachine. The cast relies on every item's Tag being a Machine, as
        /// AddMachine sets it.
        /// </summary>
        private void machineList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            _mainForm.SelectedMachine = ((Drarorix.SystemNucleus.Machine)e.Item.Tag).Name;
        }
    }    
}
