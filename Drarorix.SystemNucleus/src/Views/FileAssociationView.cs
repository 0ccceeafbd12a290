/*
 * Lists the file type associations of one machine in a read-only grid, with a perceived-type
 * filter, column sorting, a per-type list of known applications and deletion after a confirmation
 * dialog. LoadData records the current selection, shows a progress panel and starts a background
 * worker. DoWork builds a new sorted and filtered list, the counts, the filter names and the
 * application lists. RunWorkerCompleted then rebinds the grid on the UI thread, refills both combo
 * boxes and restores the selection. DataLoaded keeps the selection and filter handlers idle during
 * a load, while SettingsLoaded and DataShown keep setup work from being recorded as layout
 * changes. The toolbar state and the filter are saved as one comma-separated setting, and the
 * column layout as a string collection.
 */
using System;
using System.Data;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Timers;
using System.Collections.ObjectModel;
using Drarorix;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Resource;
using Drarorix.Configuration.Explorer;

namespace Drarorix.SystemNucleus.Views {
    /// <summary>
    /// This view lists file type associations for one machine. It loads on a background worker and
    /// keeps selection, sort and filter across reloads.
    /// </summary>
    public class FileAssociationView : SystemNucleusViewBase {
        /// <summary>
        /// Docked over the whole view while a load runs. It is disposed when the load completes, so
        /// LoadData creates a new one whenever the old one reports IsDisposed.
        /// </summary>
        private ProgressPanel progress;
        /// <summary>
        /// Created on the first LoadData call and reused for every later reload, so its two
        /// handlers are attached once.
        /// </summary>
        private BackgroundWorker loadWorker;
        /// <summary>
        /// Replaced by a new instance on every load. DataSource holds every loaded association,
        /// while Count reflects only the rows that pass the current filter, as UpdateStatusLabel
        /// reports.
        /// </summary>
        private Drarorix.Toolkit.BindingListView3<FileTypeAssociation> dataItemList;
        /// <summary>
        /// The associations currently selected in the grid. RestoreViewState and SelectionChanged
        /// rebuild it, and UpdateDetails reads element 0.
        /// </summary>
        private List<FileTypeAssociation> _selectedItems;
        /// <summary>
        /// Snapshot of the rows to delete, taken when the confirmation prompt opens and cleared
        /// after the deletion.
        /// </summary>
        private List<FileTypeAssociation> _delItems;
        /// <summary>
        /// Maps a perceived type, in its original casing, to the distinct applications seen for it.
        /// Its keys fill appTypeSelectBox after each load.
        /// </summary>
        private IDictionary<string, Collection<ApplicationInfo>> _knownApps;
        /// <summary>
        /// The tool strip panel the strip was last accepted in. It is handed to
        /// MainForm.ToolStripParentChanged as the previous parent, and stays null until
        /// LoadSettings places the strip from a saved position or a move is accepted.
        /// </summary>
        private Control filterStripParent;
        /// <summary>
        /// Column and row of the first displayed grid cell, captured by SaveCurrentViewState. Both
        /// are reset to 0 before each capture and after a machine change.
        /// </summary>
        private int firstCol;
        private int firstRow;
        /// <summary>
        /// Number of loaded associations with a non-empty Command, counted over the whole list and
        /// never over the filtered rows.
        /// </summary>
        private int _associatedCount;
        /// <summary>
        /// Extensions of the rows that were selected before a reload, sort or filter change.
        /// RestoreViewState matches rows against them.
        /// </summary>
        private List<string> selectedItemNames;
        /// <summary>
        /// Distinct perceived types in lowercase, collected in DoWork and offered in filterBox
        /// after "All".
        /// </summary>
        private List<string> _typeNameList;
        /// <summary>
        /// Text of the chosen filter item: either the "All" resource string or a lowercased
        /// perceived type. It is saved as the fourth field of the settings string.
        /// </summary>
        private string selectedTypeFilter;
        /// <summary>
        /// Holds whichever prompt was created last. The close handlers act on this field, so each
        /// new prompt replaces the one they refer to.
        /// </summary>
        private CommandDialog _cmdDialog;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource dataBindingSource;
        private System.Windows.Forms.ToolStripContainer mainToolStripContainer;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView mainDataGrid;
        private System.Windows.Forms.ContextMenuStrip toolbarContextMenu;
        private System.Windows.Forms.ToolStripMenuItem textImagesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem imagesOnlyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem showToolbarContextMenuItem;
        private System.Windows.Forms.ContextMenuStrip gridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem refreshContextMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailsContextMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem showHideFilterBarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectColumnsContextMenuItem;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer mainSplitContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup editTaskGrp;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeader svsTaskHeader;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecAny buttonSpecAny1;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup appSelectGrp;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
        private ComponentFactory.Krypton.Toolkit.KryptonComboBox appTypeSelectBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel kryptonLabel3;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox appSelectBrowseTxt;
        private ComponentFactory.Krypton.Toolkit.KryptonButton appSelectBrowseBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonButton appSelectApplyBtn;
        private ComponentFactory.Krypton.Toolkit.KryptonListBox appSelectList;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox filterBox;
        private System.Windows.Forms.CheckBox addItemArgChk;
        private System.Windows.Forms.DataGridViewImageColumn fileTypeIconDataGridViewImageColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn extensionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contentTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn perceivedTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn commandDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn defaultIconPathDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn IconFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn IconIndex;

        /// <summary>
        /// Defaults to the local machine.
        /// </summary>
        public FileAssociationView(taskManMain mainForm){
            // Environment.MachineName names the machine this process runs on.
            Initialize(Environment.MachineName, mainForm);
        }   // ctor

        /// <summary>
        /// Same setup as the other constructor, but for the named machine. The name is passed to
        /// GetFileTypeAssociations on every load.
        /// </summary>
        public FileAssociationView(taskManMain mainForm, string machineName) {
            Initialize(machineName, mainForm);
        }   // ctor

        /// <summary>
        /// The lists and dataItemList must exist before LoadData, because the worker reads the old
        /// list's sort. Grid and MainToolStrip must be assigned before LoadSettings uses them.
        /// </summary>
        private void Initialize(string machineName, taskManMain mainForm){
            this.MachineName = machineName;
            this.MainForm = mainForm;
            // MainForm.SelectColumns receives this value when the column chooser is opened from
            // the grid menu.
            this.ViewType = DataCategory.FileAssociation;
            this._typeNameList = new List<string>();
            // The fallback sort column, used on the first load and when a clicked column has no
            // DataPropertyName.
            this.DefaultSortPropertyName = "Extension";
            this.selectedItemNames = new List<string>();
            // Creates all controls. Every following line uses them, so it must come before the
            // MainToolStrip and Grid assignments.
            InitializeComponent();
            this.MainToolStrip = mainToolStrip;
            // Rows whose icon is null show the default application image instead of an empty cell.
            this.fileTypeIconDataGridViewImageColumn.DefaultCellStyle.NullValue = Properties.Resources.application;
            this.Grid = this.mainDataGrid;
            this.Grid.ContextMenuStrip = this.gridContextMenu;
#pragma warning disable CS0612 // Type or member is obsolete
            // Gives the grid the main form's palette, so it looks like the other views.
            this.mainDataGrid.Palette = this.MainForm.Palette;
#pragma warning restore CS0612 // Type or member is obsolete
            this.RowHeight = Properties.Settings.Default.rowHeight;
            dataItemList = new Toolkit.BindingListView3<FileTypeAssociation>();
            // Runs before LoadData so that selectedTypeFilter already holds the saved filter.
            // DoWork applies that filter, and RunWorkerCompleted reselects it in filterBox.
            LoadSettings();
            // Passing false keeps the selection path. The grid is still empty at this point, so
            // RestoreViewState ends up selecting the first row.
            LoadData(false);
        }   // Initialize

        #region " Properties "
        /// <summary>
        /// The owning main form. This view uses it for the palette, the detail pane, the status
        /// bar, the right-click setting, column selection and tool strip moves.
        /// </summary>
        public taskManMain MainForm {
            get;
            set;
        }   // MainForm
        #endregion  // Properties

        #region " Methods "
        /// <summary>
        /// Starts a reload of MachineName's associations. It is called at construction, from
        /// Refresh and after a deletion; passing true forgets the selection and scroll position.
        /// </summary>
        public void LoadData(bool machineChange){
            if (this.loadWorker == null){
                InitializeLoadWorker();
            }
            // The view state must be captured before the worker replaces dataItemList. After a
            // machine change, selection and scroll position start fresh.
            this.SaveCurrentViewState(machineChange);
            // One panel is reused while it is alive. After RunWorkerCompleted disposes it, a new
            // panel is built and docked to fill the view.
            if (this.progress == null || this.progress.IsDisposed){
                this.progress = new Controls.ProgressPanel(string.Format("Loading file type associations for,", this.MachineName), Color.MintCream);
                this.Controls.Add(this.progress);
                this.progress.Dock = System.Windows.Forms.DockStyle.Fill;
            }   else {
                this.progress.ProgressMessage = string.Format("Loading file type associations for,", this.MachineName);
            }
            // DoWork never checks for cancellation, so no cancel button is offered.
            this.progress.CancelButton.Visible = false;
            // Refresh paints the panel at once, so it is visible before the worker starts.
            this.progress.Show();
            this.progress.Refresh();
            // Must not be called while a load is running, because a BackgroundWorker refuses a
            // second start while busy.
            this.loadWorker.RunWorkerAsync();
        }   // LoadData

        /// <summary>
        /// Both handlers are attached here only. Because the worker is reused, creating it again
        /// would attach duplicate handlers.
        /// </summary>
        private void InitializeLoadWorker(){
            this.loadWorker = new BackgroundWorker();
            this.loadWorker.DoWork += new DoWorkEventHandler(loadWorker_DoWork);
            this.loadWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(loadWorker_RunWorkerCompleted);
        }   // InitializeLoadWorker

        /// <summary>
        /// Runs on a thread-pool thread. It only fills fields and lists and touches no control,
        /// because the grid is rebound later in RunWorkerCompleted.
        /// </summary>
        private void loadWorker_DoWork(object sender, DoWorkEventArgs e){
            // Cleared on the worker thread so selection and filter handlers stay inert until
            // RunWorkerCompleted sets it again.
            this.DataLoaded = false;
            // Queries the current associations of MachineName. If this throws, DoWork stops here,
            // and BackgroundWorker still raises RunWorkerCompleted with the exception in e.Error.
            Collection<FileTypeAssociation> associations = FileTypeAssociation.GetFileTypeAssociations(this.MachineName);
            // The sort is read from the list about to be replaced, so a refresh keeps the user's
            // column and direction. The new list is only sorted after this point.
            if (this.dataItemList != null){
                this.DataSortDirection = dataItemList.SortDirection;
                if ((!string.IsNullOrEmpty(this.dataItemList.SortPropertyName))){
                    this.DataSortPropertyName = dataItemList.SortPropertyName;
                }
            }
            // On the very first load the old list has no sort, so the grid starts sorted by
            // Extension.
            if ((string.IsNullOrEmpty(this.DataSortPropertyName))){
                this.DataSortPropertyName = DefaultSortPropertyName;
            }
            // The counter, the filter names and the application map are reused fields, so they are
            // emptied before every load to avoid stacking counts from earlier loads.
            this._associatedCount = 0;
            this._typeNameList.Clear();
            if (this._knownApps == null){
                this._knownApps = new Dictionary<string, Collection<ApplicationInfo>>();
            }
            else {
                this._knownApps.Clear();
            }
            // The grid stays bound to the old list until RunWorkerCompleted rebinds it on the UI
            // thread. This line only swaps the field.
            this.dataItemList = new Drarorix.Toolkit.BindingListView3<FileTypeAssociation>(associations);
            dataItemList.ApplySort(this.DataSortPropertyName, this.DataSortDirection);
            // Walks DataSource, the full unfiltered list, so the counts and the filter names
            // always cover every association.
            foreach (FileTypeAssociation assoc in this.dataItemList.DataSource)  {
                if (!(string.IsNullOrEmpty(assoc.Command))){
                    _associatedCount += 1;
                }
                // Filter names are lowercased so "Image" and "image" become one entry.
                // UpdateFilters compares lowercased values to match. _knownApps keys keep the
                // original casing, so differently cased types there stay separate keys.
                if ((!string.IsNullOrEmpty(assoc.PerceivedType) && !this._typeNameList.Contains(assoc.PerceivedType.ToLowerInvariant()))){
                    this._typeNameList.Add(assoc.PerceivedType.ToLowerInvariant());
                }
                // Only associations with both a perceived type and a command become
                // ApplicationInfo entries. One with the type "text" but no command is counted
                // neither as associated nor as a known application.
                if ((!string.IsNullOrEmpty(assoc.PerceivedType) && !string.IsNullOrEmpty(assoc.Command))){
                    ApplicationInfo appInfo = new ApplicationInfo();
                    string[] parts = Toolkit.DataEvaluation.GetProcessInfoFromCommandLine(assoc.Command);
                    // The description becomes the label text later shown in appSelectList.
                    appInfo.Name = assoc.Description;
                    // Takes element 0 as the executable and element 1 as the arguments, so the
                    // helper must return at least two elements.
                    appInfo.ExecutablePath = parts[0];
                    appInfo.Arguments = parts[1];
                    // Icons with a zero width or height are skipped, and the ApplicationInfo keeps
                    // no image.
                    if (!(assoc.FileTypeIcon == null) && assoc.FileTypeIcon.Height > 0 && assoc.FileTypeIcon.Width > 0) {
                        appInfo.Icon = assoc.FileTypeIcon.ToBitmap();
                    }
                    // The first association of a type creates that type's list, and later ones are
                    // added to it.
                    if (!(this._knownApps.ContainsKey(assoc.PerceivedType))){
                        Collection<ApplicationInfo> appList = new Collection<ApplicationInfo>();
                        appList.Add(appInfo);
                        this._knownApps.Add(assoc.PerceivedType, appList);
                    }
                    else {
                        // Duplicate detection depends on ApplicationInfo's equality, because a new
                        // instance is built for every association.
                        if ((!this._knownApps[assoc.PerceivedType].Contains(appInfo))){
                            this._knownApps[assoc.PerceivedType].Add(appInfo);
                        }
                    }
                }
            }
            // The filter is applied on the worker thread before binding, so the first rebinding
            // already shows only the rows for the saved category.
            this.UpdateFilters();
        }   // loadWorker_DoWork

        /// <summary>
        /// Runs on the UI thread after DoWork finishes. From here on the grid, the combo boxes, the
        /// progress panel and the selection are updated, in that order.
        /// </summary>
        private void loadWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e){
            // Rebinding makes the grid build rows from the new list. The selection changes this
            // causes are ignored because DataLoaded is still false.
            this.dataBindingSource.DataSource = this.dataItemList;
            this.ApplySortToGrid();
            // Cleared so that types from the previous load or machine do not remain in the list.
            if (this.appTypeSelectBox.Items != null){
                this.appTypeSelectBox.Items.Clear();
            }
            if ((this._knownApps != null && this._knownApps.Count > 0)){
                // The array is sized to the number of keys and filled in the dictionary's
                // enumeration order, which is not sorted.
                string[] appTypes = new string[_knownApps.Keys.Count];
                _knownApps.Keys.CopyTo(appTypes, 0);
                this.appTypeSelectBox.Items.AddRange(appTypes);
            }
            // Rebuilt on every load: "All" comes first, then the lowercased types in the order
            // DoWork collected them.
            this.filterBox.Items.Clear();
            this.filterBox.Items.Add(SystemNucleusResource.All);
            this.filterBox.Items.AddRange(this._typeNameList.ToArray());
            // Setting SelectedIndex here raises filterBox_SelectedIndexChanged, but DataLoaded is
            // still false until the end of this method, so the handler does nothing. The filter
            // was already applied in DoWork. If the saved filter is no longer among the items,
            // nothing is selected.
            foreach (object filterItem in this.filterBox.Items){
                // Exact, case-sensitive comparison. A saved filter of "image" matches the item
                // "image", and the default "All" matches index 0.
                if (filterItem.ToString() == this.selectedTypeFilter){
                    this.filterBox.SelectedIndex = this.filterBox.Items.IndexOf(filterItem);
                }
            }
            // The panel is disposed instead of hidden. LoadData's IsDisposed check then creates a
            // fresh one next time.
            if (this.progress != null && !this.progress.IsDisposed){
                this.progress.Dispose();
            }
            // This must run before DataLoaded is set. The row selections it makes raise
            // SelectionChanged, which the handler ignores while DataLoaded is false.
            // RestoreViewState fills _selectedItems itself instead.
            this.RestoreViewState();
            this.DataLoaded = true;
        }   // loadWorker_RunWorkerCompleted

        /// <summary>
        /// Always resets the scroll values and starts a new name list. With machineChange true the
        /// list stays empty, so RestoreViewState falls back to the first row.
        /// </summary>
        private void SaveCurrentViewState(bool machineChange){
            firstCol = 0;
            firstRow = 0;
            selectedItemNames = new List<string>();
            if (!(machineChange)){
                if ((this.Grid.FirstDisplayedCell != null)){
                    firstCol = this.Grid.FirstDisplayedCell.ColumnIndex;
                    firstRow = this.Grid.FirstDisplayedCell.RowIndex;
                }
                // Each selected row's DataBoundItem is cast to FileTypeAssociation, and its
                // Extension is recorded.
                foreach (DataGridViewRow row in Grid.SelectedRows){
                    // Selection is remembered by Extension rather than by row, so it survives the
                    // list being rebuilt, re-sorted or re-filtered.
                    selectedItemNames.Add(((FileTypeAssociation)row.DataBoundItem).Extension);
                }
            }
        }   // SaveCurrentViewState

        /// <summary>
        /// Reapplies the selection recorded by SaveCurrentViewState, matching rows by extension. If
        /// several rows share a remembered extension, all of them are selected.
        /// </summary>
        private void RestoreViewState(){
            if (this._selectedItems == null){
                this._selectedItems = new List<FileTypeAssociation>();
            }
            else {
                this._selectedItems.Clear();
            }
            // Setting Selected on every row, both true and false, replaces whatever selection the
            // rebind left behind.
            if ((this.selectedItemNames != null && this.selectedItemNames.Count > 0)){
                foreach (DataGridViewRow row in Grid.Rows){
                    if (this.selectedItemNames.Contains(((FileTypeAssociation)row.DataBoundItem).Extension)){
                        row.Selected = true;
                        this._selectedItems.Add(((FileTypeAssociation)row.DataBoundItem));
                    }
                    else {
                        row.Selected = false;
                    }
                }
            }
            // When no remembered extension is still visible, the first row becomes the selection,
            // so the detail pane always has an item when rows exist.
            if (Grid.SelectedRows.Count < 1 && Grid.Rows.Count > 0){
                Grid.Rows[0].Selected = true;
                this._selectedItems.Add((FileTypeAssociation)Grid.Rows[0].DataBoundItem);
            }
            // Tells the main form to refresh its detail pane for this view, then updates the
            // counts in the status bar.
            MainForm.UpdateDetailObject(this);
            this.UpdateStatusLabel();
        }   // RestoreViewState

        /// <summary>
        /// Applies saved settings in the same order as construction: columns, then toolbar state,
        /// then filter. Defaults are set first, so an empty setting leaves the strip visible,
        /// showing image and text, with filter "All".
        /// </summary>
        public void LoadSettings(){
            // SettingsLoaded stays false while settings are applied, so
            // mainToolStrip_VisibleChanged does not overwrite ShowMainToolStrip with intermediate
            // values.
            this.SettingsLoaded = false;
            // Base-class helper that applies the saved column strings written by SaveSettings to
            // the grid.
            this.LoadColumnSettings(this.Grid, Properties.Settings.Default.assocCols);
            this.ShowMainToolStrip = true;
            ToolStripItemDisplayStyle tsStyle = ToolStripItemDisplayStyle.ImageAndText;
            this.selectedTypeFilter = SystemNucleusResource.All;
            if (!(string.IsNullOrEmpty(Properties.Settings.Default.assocSet))){
                try {
                    // The format is "visible,panelId,displayStyle,filter", written by
                    // SaveSettings. For example, "True,2,3,image" means shown, bottom panel,
                    // ImageAndText, filter "image". Fields are read in that order.
                    string[] s = Properties.Settings.Default.assocSet.Split(',');
                    ShowMainToolStrip = bool.Parse(s[0]);
                    // Panel ids are 0 top, 1 right, 2 bottom and 3 left. Any other id leaves the
                    // strip in its designer position in the top panel.
                    switch(int.Parse(s[1])){
                        case (int)MenuPosition.Top:
                            this.mainToolStripContainer.TopToolStripPanel.Controls.Add(this.MainToolStrip);
                            this.filterStripParent = this.mainToolStripContainer.TopToolStripPanel;
                            break;
                        case (int)MenuPosition.Right:
                            this.mainToolStripContainer.RightToolStripPanel.Controls.Add(this.MainToolStrip);
                            this.filterStripParent = this.mainToolStripContainer.RightToolStripPanel;
                            break;
                        case (int)MenuPosition.Bottom:
                            this.mainToolStripContainer.BottomToolStripPanel.Controls.Add(this.MainToolStrip);
                            this.filterStripParent = this.mainToolStripContainer.BottomToolStripPanel;
                            break;
                        case (int)MenuPosition.Left:
                            this.mainToolStripContainer.LeftToolStripPanel.Controls.Add(this.MainToolStrip);
                            this.filterStripParent = this.mainToolStripContainer.LeftToolStripPanel;
                            break;
                    }
                    // The third field is the numeric display style. For example, "3" becomes
                    // ImageAndText, the same number SaveSettings writes with Convert.ToInt16.
                    tsStyle = (ToolStripItemDisplayStyle)(Int16.Parse(s[2]));
                    // The saved filter text is restored here and used as-is by UpdateFilters and
                    // by the reselection in RunWorkerCompleted.
                    this.selectedTypeFilter = s[3];
                }   catch(NullReferenceException){}
            }
            // Applied once, after parsing, so the tool strip and its menu are set from the final
            // values.
            this.MainToolStripDisplayStyle = tsStyle;
            this.MainToolStrip.Visible = this.ShowMainToolStrip;
            // Updates the tool strip context menu to match the display style just applied.
            this.UpdateMainToolStripContextMenu();
            this.SettingsLoaded = true;
        }   // LoadSettings

        /// <summary>
        /// Writes the column layout and the toolbar state, then saves the settings. It runs on
        /// close when UnsavedChanges is set, and may also be called through the base class.
        /// </summary>
        public override void SaveSettings(){
            StringCollection colSettings = new StringCollection();
            int iter = 0;
            // iter counts columns in collection order, so the fourth field records each column's
            // position in Grid.Columns, while the first field records where the user has dragged
            // it.
            foreach (DataGridViewColumn col in Grid.Columns){
                // Each entry is "displayIndex,width,visible,columnPosition", for example
                // "03,120,True,5". The two-digit padding makes the strings order the same as text
                // as they do as numbers, up to index 99.
                colSettings.Add(string.Format("{0},{1},{2},{3}", col.DisplayIndex.ToString("D2"), col.Width, col.Visible, iter++));
            }
            // Replaces the whole saved column collection, one string per grid column.
            Properties.Settings.Default.assocCols = colSettings;
            // Stays 0 for the top panel and for any parent other than the three checked below.
            int tsPanelId = (int)MenuPosition.Top;
            if (this.MainToolStrip.Parent == this.mainToolStripContainer.RightToolStripPanel) {
                tsPanelId = (int)MenuPosition.Right;
            }   else if (this.MainToolStrip.Parent == this.mainToolStripContainer.BottomToolStripPanel) {
                tsPanelId = (int)MenuPosition.Bottom;
            }   else if (this.MainToolStrip.Parent == this.mainToolStripContainer.LeftToolStripPanel) {
                tsPanelId = (int)MenuPosition.Left;
            }
            // Fields are comma-separated, so a filter containing a comma would be cut off when
            // LoadSettings reads s[3].
            Properties.Settings.Default.assocSet = string.Format("{0},{1},{2},{3}", this.ShowMainToolStrip, tsPanelId, Convert.ToInt16(this.MainToolStripDisplayStyle), this.selectedTypeFilter);
            // Persists the user settings, so the next view built reads these values in
            // LoadSettings.
            Properties.Settings.Default.Save();
        }   // SaveSettings
        #endregion  // Methods

        #region " Events "

        #region " FileAssociationView Events "
        private void FileAssociationView_Load(object sender, EventArgs e) {
            // Reapplies the saved row height from the settings.
            this.RowHeight = Properties.Settings.Default.rowHeight;
        }   // FileAssociationView_Load

        /// <summary>
        /// Settings are written only when a tracked layout change occurred.
        /// </summary>
        private void FileAssociationView_FormClosing(object sender, FormClosingEventArgs e){
            if (UnsavedChanges){
                this.SaveSettings();
            }
        }   // FileAssociationView_FormClosing

        /// <summary>
        /// Once the view has been shown, column changes count as user edits. Before that, setup
        /// changes are ignored.
        /// </summary>
        private void FileAssociationView_Shown(object sender, EventArgs e) {
            this.DataShown = true;
        }   // FileAssociationView_Shown
        #endregion  // FileAssociationView Events

        #region " Controls Events "
        /// <summary>
        /// Only visibility changes count. Other column state changes, such as selection, do not
        /// mark the layout unsaved.
        /// </summary>
        private void mainDataGrid_ColumnStateChanged(object sender, System.Windows.Forms.DataGridViewColumnStateChangedEventArgs e){
            // The DataShown gate keeps column changes made during construction and settings load
            // from marking the layout as unsaved.
            if (this.DataShown && e.StateChanged == DataGridViewElementStates.Visible){
                this.UnsavedChanges = true;
            }
        }   // mainDataGrid_ColumnStateChanged

        /// <summary>
        /// Ignored during loads, sorts and filter changes, where RestoreViewState fills
        /// _selectedItems. Otherwise the list is rebuilt from the grid's selected rows and the
        /// detail pane is refreshed.
        /// </summary>
        private void mainDataGrid_SelectionChanged(object sender, EventArgs e){
            if (this.DataLoaded) {
                _selectedItems.Clear();
                foreach (DataGridViewRow r in Grid.SelectedRows){
                    _selectedItems.Add((FileTypeAssociation)r.DataBoundItem);
                }
                this.UpdateDetails();
            }
        }   // mainDataGrid_SelectionChanged

        /// <summary>
        /// e.RowIndex is negative for a header click, so right-clicking a header changes no
        /// selection.
        /// </summary>
        private void mainDataGrid_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e){
            // Only right-clicks on data rows are handled. Any RightClick setting other than the
            // two below leaves the selection as it is.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0){
                switch (MainForm.RightClick){
                    case RightClickAction.AddToSelection:
                        Grid.Rows[e.RowIndex].Selected = true;
                        break;
                    case RightClickAction.ClearSelectionAndSelect:
                        Grid.ClearSelection();
                        Grid.Rows[e.RowIndex].Selected = true;
                        break;
                }
            }
        }   // mainDataGrid_CellMouseUp

        /// <summary>
        /// Shared by the DisplayIndexChanged, WidthChanged, ColumnAdded and ColumnRemoved events,
        /// so reordering, resizing, adding or removing a column after the view is shown marks the
        /// layout for saving.
        /// </summary>
        private void mainDataGrid_ColumnSettingChanged(object sender, DataGridViewColumnEventArgs e) {
            if (this.DataShown) {
                this.UnsavedChanges = true;
            }
        }   // mainDataGrid_ColumnSettingChanged

        private void mainDataGrid_KeyPress(object sender, KeyPressEventArgs e){
            if (Char.IsLetterOrDigit(e.KeyChar)){
                // Typing a letter or digit jumps to the first row whose sorted-column text, or
                // Extension when nothing is sorted, starts with that character, ignoring case. If
                // no row matches, nothing changes.
                int colIndex = Grid.Columns["extensionDataGridViewTextBoxColumn"].Index;
                if ((this.Grid.SortedColumn != null)){
                    colIndex = Grid.SortedColumn.Index;
                }
                foreach (DataGridViewRow row in Grid.Rows){
                    if (row.Cells[colIndex].Value != null && row.Cells[colIndex].Value.ToString().ToUpperInvariant().StartsWith(e.KeyChar.ToString().ToUpperInvariant())){
                        // Scrolls the match to the top first, then makes it the only selected row.
                        // For example, pressing "m" finds a row whose cell text is "Movie" or
                        // "mpeg".
                        this.Grid.FirstDisplayedScrollingRowIndex = row.Index;
                        this.Grid.ClearSelection();
                        this.Grid.Rows[row.Index].Selected = true;
                        break;
                    }
                }
            }
        }   // mainDataGrid_KeyPress

        /// <summary>
        /// Having a handler attached, even an empty one, keeps the grid from showing its default
        /// data-error dialog.
        /// </summary>
        private void mainDataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e) {
        }   // mainDataGrid_DataError

        /// <summary>
        /// Opens the main form's details for the double-clicked data row.
        /// </summary>
        private void mainDataGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // A negative RowIndex means the header row, so double-clicking a header does not open
            // details.
            if (e.RowIndex >= 0 && e.RowIndex != mainDataGrid.Columns[e.ColumnIndex].HeaderCell.RowIndex) {
                MainForm.ShowDetails();
            }
        }   // mainDataGrid_CellDoubleClick
        #endregion  // Controls Events

        #region " Context Menu Events "
        /// <summary>
        /// A plain reload that keeps the current selection by extension.
        /// </summary>
        private void refreshContextMenuItem_Click(object sender, EventArgs e) {
            LoadData(false);
        }   // refreshContextMenuItem_Click

        private void detailsContextMenuItem_Click(object sender, EventArgs e){
            this.MainForm.ShowDetails();
        }   // detailsContextMenuItem_Click

        /// <summary>
        /// Passes this view's category, so the main form opens the column chooser for file
        /// associations.
        /// </summary>
        private void selectColumnsContextMenuItem_Click(object sender, EventArgs e) {
            MainForm.SelectColumns(ViewType);
        }   // selectColumnsContextMenuItem_Click
        #endregion  // Context Menu Events

        #region " Filter Bar Toggle Events "
        /// <summary>
        /// Wired to CheckedChanged rather than Click, so it also runs when
        /// mainToolStrip_VisibleChanged sets Checked in code.
        /// </summary>
        private void showHideFilterBarToolStripMenuItem_Click(object sender, EventArgs e){
            this.MainToolStrip.Visible = showHideFilterBarToolStripMenuItem.Checked;
        }   // showHideFilterBarToolStripMenuItem_Click

        /// <summary>
        /// Once settings are loaded, the strip's visibility is copied to ShowMainToolStrip so
        /// SaveSettings stores it. The menu check always follows the strip.
        /// </summary>
        private void mainToolStrip_VisibleChanged(object sender, EventArgs e){
            if (this.SettingsLoaded && this.MainToolStrip != null){
                this.ShowMainToolStrip = this.MainToolStrip.Visible;
            }
            // Setting Checked raises CheckedChanged, which is wired to
            // showHideFilterBarToolStripMenuItem_Click. That handler assigns the same Visible
            // value, so no further VisibleChanged follows and there is no loop.
            showHideFilterBarToolStripMenuItem.Checked = this.MainToolStrip.Visible;
        }   // mainToolStrip_VisibleChanged

        /// <summary>
        /// Raised when the user drags the strip to another panel. MainForm decides from the strip,
        /// the container and the previous parent whether the move stands.
        /// </summary>
        private void mainToolStrip_ParentChanged(object sender, EventArgs e){
            // Only when MainForm accepts the move are the new parent recorded and the layout
            // marked for saving.
            if (MainForm.ToolStripParentChanged(this.MainToolStrip, this.mainToolStripContainer, this.filterStripParent)){
                this.filterStripParent = this.MainToolStrip.Parent;
                this.UnsavedChanges = true;
            }
        }   // mainToolStrip_ParentChanged
        #endregion  // Filter Bar Toggle Events

        #region " Filter Bar Context Menu Events "
        /// <summary>
        /// Nothing happens until the first load completes, because DataLoaded is tested first.
        /// After a change, UnsavedChanges makes sure the style is saved on close.
        /// </summary>
        private void toolbarDisplayToolStripMenuItem_Click(object sender, EventArgs e) {
            // Clicking the style that is already checked does nothing. Each menu item's Tag holds
            // the numeric display style: "1" Text, "2" Image, "3" ImageAndText.
            if (this.DataLoaded && sender.GetType() == typeof(ToolStripMenuItem) && ((ToolStripMenuItem)sender).Checked == false){
                this.MainToolStripDisplayStyle = (ToolStripItemDisplayStyle)Convert.ToInt32(((ToolStripMenuItem)sender).Tag);
                this.UnsavedChanges = true;
                UpdateMainToolStripContextMenu();
            }
        }   // toolbarDisplayToolStripMenuItem_Click

        /// <summary>
        /// Hiding the strip raises VisibleChanged, which records the new visibility and unchecks
        /// the grid menu item.
        /// </summary>
        private void showToolbarContextMenuItem_Click(object sender, EventArgs e) {
            if (this.MainToolStrip != null) {
                this.MainToolStrip.Visible = false;
            }
        }   // showToolbarContextMenuItem_Click
        #endregion  // Filter Bar Context Menu Events

        #region " Other Events "
        /// <summary>
        /// The selection is copied into _delItems when the prompt opens, so changing the grid
        /// selection while the dialog is up does not change what gets deleted. The dialog lists one
        /// extension per line.
        /// </summary>
        public override void DeleteSelectedItems(){
            // The same list is reused across prompts and emptied first, so it holds only the
            // current selection.
            if (this._delItems == null){
                this._delItems = new List<FileTypeAssociation>();
            }   else {
                this._delItems.Clear();
            }
            // Builds the extension list shown in the prompt, one line per selected row, in
            // SelectedRows order.
            string assocs = "";
            foreach (DataGridViewRow r in mainDataGrid.SelectedRows){
                this._delItems.Add((FileTypeAssociation)r.DataBoundItem);
                assocs += string.Format("{0}{1}", ((FileTypeAssociation)r.DataBoundItem).Extension, Environment.NewLine);
            }
            this._cmdDialog = CommandDialog.Create(
                string.Format(
                  "The following associations(s) will be deleted:{0}" +
                  "{1}{0}" +
                  "{0}" +
                  "This action could cause system instability and/or{0}" +
                  "remove system functionality.  This action cannot be{0}" +
                  "undone. Are you sure you wish to continue?  ",
                  Environment.NewLine, assocs),
                "Confirm Association Deletion",
                CommandDialogButtons.OkCancel, CommandDialogIcon.Alert, this, true
            );
            // New handlers are attached to each newly created dialog. Deletion happens only
            // through OK.
            this._cmdDialog.OkButton.Click += new EventHandler(this.DeleteOkButton_Click);
            this._cmdDialog.CancelButton.Click += new EventHandler(this.CancelButton_Click);
            // Shows the prompt. The deletion itself waits for the OK button's Click handler.
            this._cmdDialog.ShowOptimized();
        }   // DeleteSelectedItems

        /// <summary>
        /// Closes the prompt, leaving _delItems unchanged. The next DeleteSelectedItems call clears
        /// it anyway.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e){
            if (this._cmdDialog != null && !this._cmdDialog.IsDisposed){
                this._cmdDialog.Close();
            }
        }   // CancelButton_Click

        /// <summary>
        /// The IsDisposed check keeps a click on a dialog that is already closed from deleting
        /// anything.
        /// </summary>
        private void DeleteOkButton_Click(object sender, EventArgs e) {
            if (this._cmdDialog != null && !this._cmdDialog.IsDisposed){
                // The dialog is closed before deleting and reloading.
                this._cmdDialog.Close();
                DeleteSelectedAssociationsConfirmed();
            }
        }   // DeleteOkButton_Click
        /// <summary>
        /// Deletes the items in the order they were captured. A null snapshot means no prompt was
        /// prepared, so nothing is deleted or reloaded.
        /// </summary>
        private void DeleteSelectedAssociationsConfirmed() {
            if (this._delItems != null){
                foreach (FileTypeAssociation assoc in this._delItems){
                    // An exception from one item stops the loop, so later items are not deleted
                    // and the list is not reloaded.
                    assoc.DeleteAssociation();
                }
                // Cleared before the reload, so a later OK without a new prompt deletes nothing.
                this._delItems.Clear();
                // Reloading rebuilds the grid, the counts and the known-application lists from the
                // machine's current state.
                LoadData(false);
            }
        }   // DeleteSelectedAssociationsConfirmed

        /// <summary>
        /// The detail pane always shows the first selected item only.
        /// </summary>
        private void UpdateDetails(){
            // With no selection, the detail object and title are cleared, and the main form shows
            // an empty pane.
            if ((this._selectedItems != null && this._selectedItems.Count > 0)){
                this.SelectedItem = this._selectedItems[0];
                this.DetailTitle = this._selectedItems[0].Extension;
            }
            else {
                this.SelectedItem = null;
                this.DetailTitle = null;
            }
            this.MainForm.UpdateDetailObject(this);
        }   // UpdateDetails

        /// <summary>
        /// Formats the four counts into StatusText. Shown comes from the filtered Count, and the
        /// rest from the full DataSource.
        /// </summary>
        private void UpdateStatusLabel(){
            // Total and the associated counts cover the whole loaded list; only Shown reflects the
            // filter. For example, 500 total, 120 shown and 430 associated gives Unassociated 70.
            this.StatusText = string.Format("File Types - Total: {0} | Shown: {1} | Associated: {2} | Unassociated: {3}", dataItemList.DataSource.Count, dataItemList.Count, _associatedCount, dataItemList.DataSource.Count - _associatedCount);
            // The shared status bar is only written while this view is the active one.
            if (this.MainForm.ActiveMainView == this){
                this.MainForm.StatusLabel = this.StatusText;
            }
        }   // UpdateStatusLabel

        /// <summary>
        /// Only changes which rows of dataItemList pass. Callers on the UI thread must reset the
        /// bindings themselves; DoWork needs no reset because the grid is bound later.
        /// </summary>
        private void UpdateFilters(){
            // The non-empty branch compares against lowercased PerceivedType, which matches the
            // lowercased names offered in filterBox.
            if (string.IsNullOrEmpty(this.selectedTypeFilter) || this.selectedTypeFilter == "All") {
                dataItemList.RemoveAdvancedFilter();
            }   else {
                // A row with a null PerceivedType never passes a specific filter, only "All".
                dataItemList.ApplyAdvancedFilter(
                  delegate(FileTypeAssociation association) { return association.PerceivedType != null && association.PerceivedType.ToLowerInvariant() == this.selectedTypeFilter; }
                );
            }
        }   // UpdateFilters

        /// <summary>
        /// Runs when the user picks a perceived type. It rebuilds appSelectList from that type's
        /// entries in _knownApps, so the list matches the latest load.
        /// </summary>
        private void appTypeSelectBox_SelectedIndexChanged(object sender, EventArgs e) {
            this.appSelectList.Items.Clear();
            Collection<ApplicationInfo> appList;
            // The selected perceived type is the key. Each label carries its ApplicationInfo in
            // Tag, so selection handlers can read the executable path.
            if (this._knownApps.TryGetValue(appTypeSelectBox.SelectedItem.ToString(), out appList )){
                if (appList != null && appList.Count > 0){
                    foreach (ApplicationInfo s in appList){
                        // One label per known application. Multiline text aligned to the near side
                        // lets long descriptions wrap beside the icon.
                        ComponentFactory.Krypton.Toolkit.KryptonLinkLabel lbl = new ComponentFactory.Krypton.Toolkit.KryptonLinkLabel();
                        lbl.StateCommon.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
                        lbl.StateCommon.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
                        lbl.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
                        lbl.Text = s.Name;
                        lbl.Tag = s;
                        lbl.Values.Image = s.Icon;
                        this.appSelectList.Items.Add(lbl);
                    }
                }
            }
        }   // appTypeSelectBox_SelectedIndexChanged

        /// <summary>
        /// Copies the clicked label's executable path into the path text box. Senders of any other
        /// type are ignored.
        /// </summary>
        private void appItem_Click(object sender, EventArgs e) {
            if (sender.GetType() == typeof(ComponentFactory.Krypton.Toolkit.KryptonLinkLabel)){
                ApplicationInfo appInfo = (ApplicationInfo)((ComponentFactory.Krypton.Toolkit.KryptonLinkLabel)sender).Tag;
                this.appSelectBrowseTxt.Text = appInfo.ExecutablePath;
            }
        }   // appItem_Click

        /// <summary>
        /// Picking an entry puts its executable path in the text box, where appSelectApplyBtn_Click
        /// checks for an empty value.
        /// </summary>
        private void appSelectList_SelectedValueChanged(object sender, EventArgs e) {
            if (sender == this.appSelectList && this.appSelectList.SelectedItem != null){
                // The cast relies on every list item being the KryptonLinkLabel added in
                // appTypeSelectBox_SelectedIndexChanged.
                ApplicationInfo appInfo = (ApplicationInfo)((ComponentFactory.Krypton.Toolkit.KryptonLinkLabel)(this.appSelectList.SelectedItem)).Tag;
                this.appSelectBrowseTxt.Text = appInfo.ExecutablePath;
            }
        }   // appSelectList_SelectedValueChanged

        private void appSelectApplyBtn_Click(object sender, EventArgs e) {
            // An empty path shows an error dialog and returns without doing anything else.
            if (string.IsNullOrEmpty(this.appSelectBrowseTxt.Text)){
                this._cmdDialog = CommandDialog.Create(
                    "Please select an application.",
                    "No Application Selected",
                    CommandDialogButtons.Ok, CommandDialogIcon.Error, false, this, true
                );
                // The same OK handler only closes this message, and nothing else follows.
                this._cmdDialog.OkButton.Click += new EventHandler(this.OkButton_Click);
                this._cmdDialog.ShowOptimized();
                return;
            }
        }   // appSelectApplyBtn_Click

        /// <summary>
        /// Closes the current dialog if it still exists.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e) {
            if (this._cmdDialog != null && !this._cmdDialog.IsDisposed){
                this._cmdDialog.Close();
            }
        }   // OkButton_Click

        /// <summary>
        /// The order matters. Selection is saved by extension, the filter is applied, the bindings
        /// are refreshed, and then the selection is restored for rows that are still visible, or
        /// the first row is selected.
        /// </summary>
        private void filterBox_SelectedIndexChanged(object sender, EventArgs e) {
            // Ignored during loads, where RunWorkerCompleted selects the saved item and DoWork has
            // already filtered. Afterwards a user choice is stored, and SaveSettings keeps it.
            if (this.DataLoaded){
                this.selectedTypeFilter = this.filterBox.Items[filterBox.SelectedIndex].ToString();
                this.SaveCurrentViewState(false);
                this.UpdateFilters();
                this.dataBindingSource.ResetBindings(false);
                this.RestoreViewState();
            }
        }   // filterBox_SelectedIndexChanged

        /// <summary>
        /// Clicking the sorted column again flips the direction. A different column is sorted in
        /// the current direction. A column with no DataPropertyName falls back to sorting by
        /// Extension.
        /// </summary>
        private void mainDataGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e){
            // Read from the clicked column. The icon column's property name is "FileTypeIcon", and
            // text columns use their bound property names.
            string colName = mainDataGrid.Columns[e.ColumnIndex].DataPropertyName;
            // For example, with Extension ascending, clicking Extension gives descending. Clicking
            // Description then sorts by Description and keeps descending.
            if (DataSortPropertyName == colName){
                if (DataSortDirection == System.ComponentModel.ListSortDirection.Ascending){
                    DataSortDirection = System.ComponentModel.ListSortDirection.Descending;
                }   else {
                    DataSortDirection = System.ComponentModel.ListSortDirection.Ascending;
                }
            }   else if (!(string.IsNullOrEmpty(colName))) {
                DataSortPropertyName = colName;
            } else {
                DataSortPropertyName = DefaultSortPropertyName;
            }
            // The selection must be saved before sorting, because the rows are reordered
            // afterwards.
            this.SaveCurrentViewState(false);
            // Re-sorts the existing list in place. The bindings reset and the sort is shown on the
            // grid before the selection is restored.
            dataItemList.ApplySort(DataSortPropertyName, DataSortDirection);
            this.dataBindingSource.ResetBindings(false);
            this.ApplySortToGrid();
            this.RestoreViewState();
        }   // mainDataGrid_ColumnHeaderMouseClick
        #endregion  // Other Events
        
        #endregion  // Events

        #region " Component Designer generated code "
        /// <summary>
        /// The components container holds the two context menus and the binding source, created
        /// with it in InitializeComponent. base.Dispose releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }   // Dispose

        /// <summary>
        /// Builds every control, sets its properties and wires its events between matching
        /// SuspendLayout or BeginInit calls and ResumeLayout or EndInit calls. Localized text and
        /// layout come from the resource manager. AutoGenerateColumns is false, so the grid shows
        /// only the nine columns listed. The text columns use programmatic sorting, so a header
        /// click sorts only through mainDataGrid_ColumnHeaderMouseClick. filterBox starts with a
        /// single resource item until the first load rebuilds it.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle iconCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileAssociationView));
            this.mainToolStripContainer = new System.Windows.Forms.ToolStripContainer();
            this.mainDataGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.gridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.detailsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showHideFilterBarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectColumnsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.toolbarContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.textImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imagesOnlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.showToolbarContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.filterBox = new System.Windows.Forms.ToolStripComboBox();
            this.appSelectGrp = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.addItemArgChk = new System.Windows.Forms.CheckBox();
            this.appSelectList = new ComponentFactory.Krypton.Toolkit.KryptonListBox();
            this.appSelectApplyBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.appSelectBrowseBtn = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.appSelectBrowseTxt = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.kryptonLabel3 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel2 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.appTypeSelectBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.kryptonLabel1 = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.editTaskGrp = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this.mainSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.svsTaskHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.buttonSpecAny1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this.fileTypeIconDataGridViewImageColumn = new System.Windows.Forms.DataGridViewImageColumn();
            this.extensionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contentTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.perceivedTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commandDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.defaultIconPathDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IconFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IconIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mainToolStripContainer.ContentPanel.SuspendLayout();
            this.mainToolStripContainer.TopToolStripPanel.SuspendLayout();
            this.mainToolStripContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).BeginInit();
            this.gridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            this.mainToolStrip.SuspendLayout();
            this.toolbarContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.appSelectGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appSelectGrp.Panel)).BeginInit();
            this.appSelectGrp.Panel.SuspendLayout();
            this.appSelectGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.appTypeSelectBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTaskGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTaskGrp.Panel)).BeginInit();
            this.editTaskGrp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer.Panel1)).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer.Panel2)).BeginInit();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainToolStripContainer
            // 
            this.mainToolStripContainer.ContentPanel.Controls.Add(this.mainDataGrid);
            resources.ApplyResources(this.mainToolStripContainer.ContentPanel, "mainToolStripContainer.ContentPanel");
            resources.ApplyResources(this.mainToolStripContainer, "mainToolStripContainer");
            this.mainToolStripContainer.Name = "mainToolStripContainer";
            this.mainToolStripContainer.TopToolStripPanel.Controls.Add(this.mainToolStrip);
            // 
            // mainDataGrid
            // 
            this.mainDataGrid.AllowUserToAddRows = false;
            this.mainDataGrid.AllowUserToDeleteRows = false;
            this.mainDataGrid.AllowUserToOrderColumns = true;
            this.mainDataGrid.AllowUserToResizeRows = false;
            this.mainDataGrid.AutoGenerateColumns = false;
            this.mainDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.fileTypeIconDataGridViewImageColumn,
                this.extensionDataGridViewTextBoxColumn,
                this.contentTypeDataGridViewTextBoxColumn,
                this.perceivedTypeDataGridViewTextBoxColumn,
                this.descriptionDataGridViewTextBoxColumn,
                this.commandDataGridViewTextBoxColumn,
                this.defaultIconPathDataGridViewTextBoxColumn,
                this.IconFile,
                this.IconIndex});
            this.mainDataGrid.ContextMenuStrip = this.gridContextMenu;
            this.mainDataGrid.DataSource = this.dataBindingSource;
            resources.ApplyResources(this.mainDataGrid, "mainDataGrid");
            this.mainDataGrid.Name = "mainDataGrid";
            this.mainDataGrid.ReadOnly = true;
            this.mainDataGrid.RowHeadersVisible = false;
            this.mainDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.mainDataGrid.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.mainDataGrid_CellMouseUp);
            this.mainDataGrid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mainDataGrid_CellDoubleClick);
            this.mainDataGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.mainDataGrid_ColumnHeaderMouseClick);
            this.mainDataGrid.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.ColumnStateChanged += new System.Windows.Forms.DataGridViewColumnStateChangedEventHandler(this.mainDataGrid_ColumnStateChanged);
            this.mainDataGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.mainDataGrid_DataError);
            this.mainDataGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mainDataGrid_KeyPress);
            this.mainDataGrid.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.SelectionChanged += new System.EventHandler(this.mainDataGrid_SelectionChanged);
            this.mainDataGrid.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            this.mainDataGrid.ColumnRemoved += new System.Windows.Forms.DataGridViewColumnEventHandler(this.mainDataGrid_ColumnSettingChanged);
            // 
            // gridContextMenu
            // 
            resources.ApplyResources(this.gridContextMenu, "gridContextMenu");
            this.gridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.refreshContextMenuItem,
                this.toolStripSeparator3,
                this.detailsContextMenuItem,
                this.showHideFilterBarToolStripMenuItem,
                this.selectColumnsContextMenuItem});
            this.gridContextMenu.Name = "processContextMenu";
            // 
            // refreshContextMenuItem
            // 
            this.refreshContextMenuItem.Image = Properties.Resources.refresh;
            this.refreshContextMenuItem.Name = "refreshContextMenuItem";
            resources.ApplyResources(this.refreshContextMenuItem, "refreshContextMenuItem");
            this.refreshContextMenuItem.Click += new System.EventHandler(this.refreshContextMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // detailsContextMenuItem
            // 
            this.detailsContextMenuItem.Image = Properties.Resources.page_magnify;
            this.detailsContextMenuItem.Name = "detailsContextMenuItem";
            resources.ApplyResources(this.detailsContextMenuItem, "detailsContextMenuItem");
            this.detailsContextMenuItem.Click += new System.EventHandler(this.detailsContextMenuItem_Click);
            // 
            // showHideFilterBarToolStripMenuItem
            // 
            this.showHideFilterBarToolStripMenuItem.CheckOnClick = true;
            this.showHideFilterBarToolStripMenuItem.Name = "showHideFilterBarToolStripMenuItem";
            resources.ApplyResources(this.showHideFilterBarToolStripMenuItem, "showHideFilterBarToolStripMenuItem");
            this.showHideFilterBarToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showHideFilterBarToolStripMenuItem_Click);
            // 
            // selectColumnsContextMenuItem
            // 
            this.selectColumnsContextMenuItem.Image = Properties.Resources.columns;
            this.selectColumnsContextMenuItem.Name = "selectColumnsContextMenuItem";
            resources.ApplyResources(this.selectColumnsContextMenuItem, "selectColumnsContextMenuItem");
            this.selectColumnsContextMenuItem.Click += new System.EventHandler(this.selectColumnsContextMenuItem_Click);
            // 
            // dataBindingSource
            // 
            this.dataBindingSource.AllowNew = true;
            this.dataBindingSource.DataSource = typeof(Drarorix.Configuration.Explorer.FileTypeAssociation);
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.ContextMenuStrip = this.toolbarContextMenu;
            resources.ApplyResources(this.mainToolStrip, "mainToolStrip");
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripLabel1,
                this.filterBox});
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Stretch = true;
            this.mainToolStrip.VisibleChanged += new System.EventHandler(this.mainToolStrip_VisibleChanged);
            this.mainToolStrip.ParentChanged += new System.EventHandler(this.mainToolStrip_ParentChanged);
            // 
            // toolbarContextMenu
            // 
            resources.ApplyResources(this.toolbarContextMenu, "toolbarContextMenu");
            this.toolbarContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.textImagesToolStripMenuItem,
                this.textOnlyToolStripMenuItem,
                this.imagesOnlyToolStripMenuItem,
                this.toolStripSeparator4,
                this.showToolbarContextMenuItem});
            this.toolbarContextMenu.Name = "filterBarContextMenu";
            // 
            // textImagesToolStripMenuItem
            // 
            this.textImagesToolStripMenuItem.Name = "textImagesToolStripMenuItem";
            resources.ApplyResources(this.textImagesToolStripMenuItem, "textImagesToolStripMenuItem");
            this.textImagesToolStripMenuItem.Tag = "3";
            this.textImagesToolStripMenuItem.Click += new System.EventHandler(this.toolbarDisplayToolStripMenuItem_Click);
            // 
            // textOnlyToolStripMenuItem
            // 
            this.textOnlyToolStripMenuItem.Name = "textOnlyToolStripMenuItem";
            resources.ApplyResources(this.textOnlyToolStripMenuItem, "textOnlyToolStripMenuItem");
            this.textOnlyToolStripMenuItem.Tag = "1";
            this.textOnlyToolStripMenuItem.Click += new System.EventHandler(this.toolbarDisplayToolStripMenuItem_Click);
            // 
            // imagesOnlyToolStripMenuItem
            // 
            this.imagesOnlyToolStripMenuItem.Name = "imagesOnlyToolStripMenuItem";
            resources.ApplyResources(this.imagesOnlyToolStripMenuItem, "imagesOnlyToolStripMenuItem");
            this.imagesOnlyToolStripMenuItem.Tag = "2";
            this.imagesOnlyToolStripMenuItem.Click += new System.EventHandler(this.toolbarDisplayToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // showToolbarContextMenuItem
            // 
            this.showToolbarContextMenuItem.Checked = true;
            this.showToolbarContextMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showToolbarContextMenuItem.Name = "showToolbarContextMenuItem";
            resources.ApplyResources(this.showToolbarContextMenuItem, "showToolbarContextMenuItem");
            this.showToolbarContextMenuItem.Click += new System.EventHandler(this.showToolbarContextMenuItem_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            // 
            // filterBox
            // 
            this.filterBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filterBox.Items.AddRange(new object[] {
                resources.GetString("filterBox.Items")});
            resources.ApplyResources(this.filterBox, "filterBox");
            this.filterBox.Name = "filterBox";
            this.filterBox.SelectedIndexChanged += new System.EventHandler(this.filterBox_SelectedIndexChanged);
            // 
            // appSelectGrp
            // 
            this.appSelectGrp.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
                this.buttonSpecHeaderGroup2});
            resources.ApplyResources(this.appSelectGrp, "appSelectGrp");
            this.appSelectGrp.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.appSelectGrp.HeaderVisibleSecondary = false;
            this.appSelectGrp.Name = "appSelectGrp";
            resources.ApplyResources(this.appSelectGrp.Panel, "appSelectGrp.Panel");
            this.appSelectGrp.Panel.Controls.Add(this.addItemArgChk);
            this.appSelectGrp.Panel.Controls.Add(this.appSelectList);
            this.appSelectGrp.Panel.Controls.Add(this.appSelectApplyBtn);
            this.appSelectGrp.Panel.Controls.Add(this.appSelectBrowseBtn);
            this.appSelectGrp.Panel.Controls.Add(this.appSelectBrowseTxt);
            this.appSelectGrp.Panel.Controls.Add(this.kryptonLabel3);
            this.appSelectGrp.Panel.Controls.Add(this.kryptonLabel2);
            this.appSelectGrp.Panel.Controls.Add(this.appTypeSelectBox);
            this.appSelectGrp.Panel.Controls.Add(this.kryptonLabel1);
            this.appSelectGrp.ValuesPrimary.Heading = resources.GetString("appSelectGrp.ValuesPrimary.Heading");
            this.appSelectGrp.ValuesPrimary.Image = Properties.Resources.application_edit;
            // 
            // buttonSpecHeaderGroup2
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup2, "buttonSpecHeaderGroup2");
            this.buttonSpecHeaderGroup2.UniqueName = "D9AFF6B97576412865B8AB807A31CEDF";
            // 
            // addItemArgChk
            // 
            resources.ApplyResources(this.addItemArgChk, "addItemArgChk");
            this.addItemArgChk.Name = "addItemArgChk";
            this.addItemArgChk.UseVisualStyleBackColor = true;
            // 
            // appSelectList
            // 
            resources.ApplyResources(this.appSelectList, "appSelectList");
            this.appSelectList.Name = "appSelectList";
            this.appSelectList.SelectedValueChanged += new System.EventHandler(this.appSelectList_SelectedValueChanged);
            // 
            // appSelectApplyBtn
            // 
            resources.ApplyResources(this.appSelectApplyBtn, "appSelectApplyBtn");
            this.appSelectApplyBtn.Name = "appSelectApplyBtn";
            this.appSelectApplyBtn.Values.Text = resources.GetString("appSelectApplyBtn.Values.Text");
            this.appSelectApplyBtn.Click += new System.EventHandler(this.appSelectApplyBtn_Click);
            // 
            // appSelectBrowseBtn
            // 
            resources.ApplyResources(this.appSelectBrowseBtn, "appSelectBrowseBtn");
            this.appSelectBrowseBtn.Name = "appSelectBrowseBtn";
            this.appSelectBrowseBtn.Values.Text = resources.GetString("appSelectBrowseBtn.Values.Text");
            // 
            // appSelectBrowseTxt
            // 
            resources.ApplyResources(this.appSelectBrowseTxt, "appSelectBrowseTxt");
            this.appSelectBrowseTxt.Name = "appSelectBrowseTxt";
            // 
            // kryptonLabel3
            // 
            resources.ApplyResources(this.kryptonLabel3, "kryptonLabel3");
            this.kryptonLabel3.Name = "kryptonLabel3";
            this.kryptonLabel3.Values.Text = resources.GetString("kryptonLabel3.Values.Text");
            // 
            // kryptonLabel2
            // 
            resources.ApplyResources(this.kryptonLabel2, "kryptonLabel2");
            this.kryptonLabel2.Name = "kryptonLabel2";
            this.kryptonLabel2.Values.Text = resources.GetString("kryptonLabel2.Values.Text");
            // 
            // appTypeSelectBox
            // 
            this.appTypeSelectBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.appTypeSelectBox.DropDownWidth = 157;
            resources.ApplyResources(this.appTypeSelectBox, "appTypeSelectBox");
            this.appTypeSelectBox.Name = "appTypeSelectBox";
            this.appTypeSelectBox.SelectedIndexChanged += new System.EventHandler(this.appTypeSelectBox_SelectedIndexChanged);
            // 
            // kryptonLabel1
            // 
            resources.ApplyResources(this.kryptonLabel1, "kryptonLabel1");
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Values.Text = resources.GetString("kryptonLabel1.Values.Text");
            // 
            // editTaskGrp
            // 
            resources.ApplyResources(this.editTaskGrp, "editTaskGrp");
            this.editTaskGrp.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
                this.buttonSpecHeaderGroup1});
            this.editTaskGrp.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
            this.editTaskGrp.HeaderVisibleSecondary = false;
            this.editTaskGrp.Name = "editTaskGrp";
            resources.ApplyResources(this.editTaskGrp.Panel, "editTaskGrp.Panel");
            this.editTaskGrp.ValuesPrimary.Heading = resources.GetString("editTaskGrp.ValuesPrimary.Heading");
            this.editTaskGrp.ValuesPrimary.Image = Properties.Resources.table_edit;
            // 
            // buttonSpecHeaderGroup1
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup1, "buttonSpecHeaderGroup1");
            this.buttonSpecHeaderGroup1.UniqueName = "D9AFF6B97576412865B8AB807A31CEDF";
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.mainSplitContainer, "mainSplitContainer");
            this.mainSplitContainer.Name = "mainSplitContainer";
            this.mainSplitContainer.Panel1.Controls.Add(this.mainToolStripContainer);
            this.mainSplitContainer.Panel2.Controls.Add(this.appSelectGrp);
            this.mainSplitContainer.Panel2.Controls.Add(this.editTaskGrp);
            this.mainSplitContainer.Panel2.Controls.Add(this.svsTaskHeader);
            // 
            // svsTaskHeader
            // 
            this.svsTaskHeader.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
                this.buttonSpecAny1});
            resources.ApplyResources(this.svsTaskHeader, "svsTaskHeader");
            this.svsTaskHeader.Name = "svsTaskHeader";
            this.svsTaskHeader.Values.Description = resources.GetString("svsTaskHeader.Values.Description");
            this.svsTaskHeader.Values.Heading = resources.GetString("svsTaskHeader.Values.Heading");
            this.svsTaskHeader.Values.Image = null;
            // 
            // buttonSpecAny1
            // 
            resources.ApplyResources(this.buttonSpecAny1, "buttonSpecAny1");
            this.buttonSpecAny1.UniqueName = "57B7209414E242E474A349D08B8F67CA";
            // 
            // fileTypeIconDataGridViewImageColumn
            // 
            this.fileTypeIconDataGridViewImageColumn.DataPropertyName = "FileTypeIcon";
            iconCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.fileTypeIconDataGridViewImageColumn.DefaultCellStyle = iconCellStyle;
            resources.ApplyResources(this.fileTypeIconDataGridViewImageColumn, "fileTypeIconDataGridViewImageColumn");
            this.fileTypeIconDataGridViewImageColumn.Image = Properties.Resources.application;
            this.fileTypeIconDataGridViewImageColumn.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.fileTypeIconDataGridViewImageColumn.Name = "fileTypeIconDataGridViewImageColumn";
            this.fileTypeIconDataGridViewImageColumn.ReadOnly = true;
            this.fileTypeIconDataGridViewImageColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // extensionDataGridViewTextBoxColumn
            // 
            this.extensionDataGridViewTextBoxColumn.DataPropertyName = "Extension";
            resources.ApplyResources(this.extensionDataGridViewTextBoxColumn, "extensionDataGridViewTextBoxColumn");
            this.extensionDataGridViewTextBoxColumn.Name = "extensionDataGridViewTextBoxColumn";
            this.extensionDataGridViewTextBoxColumn.ReadOnly = true;
            this.extensionDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // contentTypeDataGridViewTextBoxColumn
            // 
            this.contentTypeDataGridViewTextBoxColumn.DataPropertyName = "ContentType";
            resources.ApplyResources(this.contentTypeDataGridViewTextBoxColumn, "contentTypeDataGridViewTextBoxColumn");
            this.contentTypeDataGridViewTextBoxColumn.Name = "contentTypeDataGridViewTextBoxColumn";
            this.contentTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.contentTypeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // perceivedTypeDataGridViewTextBoxColumn
            // 
            this.perceivedTypeDataGridViewTextBoxColumn.DataPropertyName = "PerceivedType";
            resources.ApplyResources(this.perceivedTypeDataGridViewTextBoxColumn, "perceivedTypeDataGridViewTextBoxColumn");
            this.perceivedTypeDataGridViewTextBoxColumn.Name = "perceivedTypeDataGridViewTextBoxColumn";
            this.perceivedTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.perceivedTypeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "Description";
            resources.ApplyResources(this.descriptionDataGridViewTextBoxColumn, "descriptionDataGridViewTextBoxColumn");
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            this.descriptionDataGridViewTextBoxColumn.ReadOnly = true;
            this.descriptionDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // commandDataGridViewTextBoxColumn
            // 
            this.commandDataGridViewTextBoxColumn.DataPropertyName = "Command";
            resources.ApplyResources(this.commandDataGridViewTextBoxColumn, "commandDataGridViewTextBoxColumn");
            this.commandDataGridViewTextBoxColumn.Name = "commandDataGridViewTextBoxColumn";
            this.commandDataGridViewTextBoxColumn.ReadOnly = true;
            this.commandDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // defaultIconPathDataGridViewTextBoxColumn
            // 
            this.defaultIconPathDataGridViewTextBoxColumn.DataPropertyName = "DefaultIconPath";
            resources.ApplyResources(this.defaultIconPathDataGridViewTextBoxColumn, "defaultIconPathDataGridViewTextBoxColumn");
            this.defaultIconPathDataGridViewTextBoxColumn.Name = "defaultIconPathDataGridViewTextBoxColumn";
            this.defaultIconPathDataGridViewTextBoxColumn.ReadOnly = true;
            this.defaultIconPathDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // IconFile
            // 
            this.IconFile.DataPropertyName = "IconFile";
            resources.ApplyResources(this.IconFile, "IconFile");
            this.IconFile.Name = "IconFile";
            this.IconFile.ReadOnly = true;
            this.IconFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // IconIndex
            // 
            this.IconIndex.DataPropertyName = "IconIndex";
            resources.ApplyResources(this.IconIndex, "IconIndex");
            this.IconIndex.Name = "IconIndex";
            this.IconIndex.ReadOnly = true;
            this.IconIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // FileAssociationView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainSplitContainer);
            this.Name = "FileAssociationView";
            this.Shown += new System.EventHandler(this.FileAssociationView_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileAssociationView_FormClosing);
            this.mainToolStripContainer.ContentPanel.ResumeLayout(false);
            this.mainToolStripContainer.TopToolStripPanel.ResumeLayout(false);
            this.mainToolStripContainer.TopToolStripPanel.PerformLayout();
            this.mainToolStripContainer.ResumeLayout(false);
            this.mainToolStripContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainDataGrid)).EndInit();
            this.gridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.toolbarContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.appSelectGrp.Panel)).EndInit();
            this.appSelectGrp.Panel.ResumeLayout(false);
            this.appSelectGrp.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.appSelectGrp)).EndInit();
            this.appSelectGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.appTypeSelectBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTaskGrp.Panel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.editTaskGrp)).EndInit();
            this.editTaskGrp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer.Panel1)).EndInit();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer.Panel2)).EndInit();
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            this.mainSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }   // InitializeComponent
        #endregion  // Component Designer generated code
    }   // FileAssociationView
}   // Drarorix.SystemNucleus.Views
