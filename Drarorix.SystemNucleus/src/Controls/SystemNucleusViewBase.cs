using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Drarorix.SystemNucleus.Controls
{
    /// <summary>
    /// The base of every document view: the state the main form reads (view type, machine,
    /// status and detail texts, refresh), the grid and tool strip the view shows, and the grid
    /// work the views share (column layout kept in settings, sort glyphs, column widths).
    /// </summary>
    public class SystemNucleusViewBase : DockContent
    {
        private object _selectedItem;
        private bool _refreshEnabled;
        private int _refreshInterval;
        private int _rowHeight;
        private bool _showMainToolStrip = true;
        private ToolStripItemDisplayStyle _mainToolStripDisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

        #region View State

        /// <summary>The kind of data this view shows.</summary>
        public DataCategory ViewType { get; set; }

        /// <summary>The machine whose data the view shows.</summary>
        public string MachineName { get; set; }

        /// <summary>The text the main form shows in its status bar while this view is active.</summary>
        public string StatusText { get; set; }

        /// <summary>The status text without what the current filter adds to it.</summary>
        public string BaseStatusText { get; set; }

        /// <summary>The title the details panel shows over the selected item.</summary>
        public string DetailTitle { get; set; }

        /// <summary>The file name of the selected item, for the details panel's links.</summary>
        public string DetailFileName { get; set; }

        /// <summary>Whether the details panel offers web links for the selected item.</summary>
        public bool DetailShowWebLinks { get; set; }

        /// <summary>Whether the details panel offers the selected program's own links.</summary>
        public bool DetailShowAppLinks { get; set; }

        public bool DataLoaded { get; set; }
        public bool SettingsLoaded { get; set; }
        public bool DataShown { get; set; }

        /// <summary>Whether the layout changed since the settings were saved.</summary>
        public bool UnsavedChanges { get; set; }

        /// <summary>Whether the view waits for an answer to a prompt; the main form sends no commands then.</summary>
        public bool PromptPending { get; set; }

        /// <summary>The item the details panel shows.</summary>
        public virtual object SelectedItem
        {
            get { return _selectedItem; }
            set { _selectedItem = value; }
        }

        /// <summary>Whether the view reloads its data by itself.</summary>
        public virtual bool RefreshEnabled
        {
            get { return _refreshEnabled; }
            set { _refreshEnabled = value; }
        }

        /// <summary>The reload interval in milliseconds; 0 when the view does not reload by itself.</summary>
        public virtual int RefreshInterval
        {
            get { return _refreshInterval; }
            set { _refreshInterval = value; }
        }

        /// <summary>The view's main grid.</summary>
        public DataGridView Grid { get; set; }

        /// <summary>
        /// The height of the main grid's rows; setting it resizes the rows shown and those to come.
        /// </summary>
        public int RowHeight
        {
            get { return _rowHeight; }
            set
            {
                _rowHeight = value;
                if (Grid != null)
                {
                    Grid.RowTemplate.Height = value;
                    foreach (DataGridViewRow row in Grid.Rows)
                    {
                        row.Height = value;
                    }
                }
            }
        }

        /// <summary>The view's own tool strip (its filter bar).</summary>
        public ToolStrip MainToolStrip { get; set; }

        /// <summary>
        /// Whether the view's tool strip is shown. The strip is shown or hidden only when its
        /// visibility differs, so a view that copies the strip's visibility back here while the
        /// view itself is hidden does not hide the strip for good.
        /// </summary>
        public bool ShowMainToolStrip
        {
            get { return _showMainToolStrip; }
            set
            {
                _showMainToolStrip = value;
                if (MainToolStrip != null && MainToolStrip.Visible != value)
                {
                    MainToolStrip.Visible = value;
                }
            }
        }

        /// <summary>How the tool strip's buttons show: text, image or both.</summary>
        public ToolStripItemDisplayStyle MainToolStripDisplayStyle
        {
            get { return _mainToolStripDisplayStyle; }
            set
            {
                _mainToolStripDisplayStyle = value;
                if (MainToolStrip != null)
                {
                    foreach (ToolStripItem item in MainToolStrip.Items)
                    {
                        if (!(item is ToolStripControlHost) && !(item is ToolStripSeparator))
                        {
                            item.DisplayStyle = value;
                        }
                    }
                }
            }
        }

        public ListSortDirection DataSortDirection { get; set; }
        public string DataSortPropertyName { get; set; }

        /// <summary>The property the data is sorted by when none was chosen.</summary>
        public string DefaultSortPropertyName { get; set; }

        #endregion

        #region View Operations

        /// <summary>Loads the view's data; machineChange tells that the machine changed.</summary>
        public virtual void LoadData(bool machineChange)
        {
        }

        public virtual void LoadSettings()
        {
        }

        public virtual void SaveSettings()
        {
        }

        public virtual void StartSelectedItems()
        {
        }

        public virtual void StopSelectedItems()
        {
        }

        public virtual void RestartSelectedItems()
        {
        }

        public virtual void DeleteSelectedItems()
        {
        }

        public virtual void EnableSelectedItems()
        {
        }

        public virtual void DisableSelectedItems()
        {
        }

        #endregion

        #region Grid Operations

        /// <summary>
        /// Restores the main grid's column layout from <see cref="GetCurrentColumnSettings()"/>'s form.
        /// </summary>
        public void LoadColumnSettings(StringCollection columnSettings)
        {
            LoadColumnSettings(Grid, columnSettings);
        }

        /// <summary>
        /// Restores a grid's column layout. Each entry is "displayIndex,width,visible,columnIndex"
        /// with the display index in two digits, so sorting the entries as text puts them in
        /// display order, and setting each display index in that order gives every column its
        /// place. Nothing changes when no layout is stored.
        /// </summary>
        public void LoadColumnSettings(DataGridView grid, StringCollection columnSettings)
        {
            if (columnSettings == null || columnSettings.Count == 0)
            {
                return;
            }

            ArrayList entries = new ArrayList(columnSettings);
            entries.Sort(StringComparer.Ordinal);
            List<DataGridViewColumn> ordered = new List<DataGridViewColumn>();
            bool misplaced = false;

            foreach (string entry in entries)
            {
                string[] values = entry.Split(',');
                int columnIndex = int.Parse(values[3]);

                if (columnIndex < grid.Columns.Count)
                {
                    DataGridViewColumn column = grid.Columns[columnIndex];
                    column.Width = int.Parse(values[1]);
                    column.Visible = bool.Parse(values[2]);
                    column.DisplayIndex = int.Parse(values[0]);
                    ordered.Add(column);
                }
            }

            // Mono's grid sorts the columns again after each change, breaking ties by column
            // position, so a column set to a place another holds may land beside it. It takes an
            // index one past the last as "move to the end": moving each column there in display
            // order puts them all in their places.
            foreach (DataGridViewColumn column in ordered)
            {
                misplaced = misplaced || column.DisplayIndex != ordered.IndexOf(column);
            }
            if (misplaced)
            {
                foreach (DataGridViewColumn column in ordered)
                {
                    column.DisplayIndex = grid.Columns.Count;
                }
            }
        }

        /// <summary>The main grid's column layout, in the form LoadColumnSettings reads.</summary>
        public StringCollection GetCurrentColumnSettings()
        {
            return GetCurrentColumnSettings(Grid);
        }

        /// <summary>
        /// A grid's column layout: one "displayIndex,width,visible,columnIndex" entry per column,
        /// for example "03,120,True,2".
        /// </summary>
        public StringCollection GetCurrentColumnSettings(DataGridView grid)
        {
            StringCollection columnSettings = new StringCollection();

            foreach (DataGridViewColumn column in grid.Columns)
            {
                columnSettings.Add(string.Format("{0},{1},{2},{3}", column.DisplayIndex.ToString("D2"), column.Width, column.Visible, column.Index));
            }

            return columnSettings;
        }

        public void OptimizeColumnWidths(DataGridViewAutoSizeColumnMode sizeMode)
        {
            OptimizeColumnWidths(Grid, sizeMode);
        }

        /// <summary>
        /// Sizes each shown column of a grid once to its content; the user can resize them after.
        /// </summary>
        public void OptimizeColumnWidths(DataGridView grid, DataGridViewAutoSizeColumnMode sizeMode)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.Visible)
                {
                    grid.AutoResizeColumn(column.Index, sizeMode);
                }
            }
        }

        /// <summary>Shows the view's sort on the main grid's column headers.</summary>
        public void ApplySortToGrid()
        {
            ApplySortToGrid(Grid, DataSortPropertyName, DataSortDirection);
        }

        /// <summary>
        /// Shows a sort glyph on the column bound to the sorted property and clears it from the
        /// others. The data itself is sorted by the view's list, not by the grid.
        /// </summary>
        public void ApplySortToGrid(DataGridView grid, string sortPropertyName, ListSortDirection sortDirection)
        {
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (column.SortMode == DataGridViewColumnSortMode.NotSortable)
                {
                    continue;
                }

                if (!string.IsNullOrEmpty(sortPropertyName) && column.DataPropertyName == sortPropertyName)
                {
                    column.HeaderCell.SortGlyphDirection = sortDirection == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                }
                else
                {
                    column.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
        }

        /// <summary>Shows or hides a column of the main grid by its name.</summary>
        public void SetColumnVisibility(string columnName, bool visible)
        {
            SetColumnVisibility(Grid, columnName, visible);
        }

        /// <summary>Shows or hides a column of one of the view's grids by its name.</summary>
        public void SetColumnVisibility(DataGridView grid, string columnName, bool visible)
        {
            grid.Columns[columnName].Visible = visible;
        }

        /// <summary>
        /// Ticks the tool strip menu's display style item, the one whose Tag holds the number of
        /// <see cref="MainToolStripDisplayStyle"/>, and clears the other style items.
        /// </summary>
        public void UpdateMainToolStripContextMenu()
        {
            if (MainToolStrip == null || MainToolStrip.ContextMenuStrip == null)
            {
                return;
            }

            foreach (ToolStripItem item in MainToolStrip.ContextMenuStrip.Items)
            {
                int style;
                if (item is ToolStripMenuItem && item.Tag != null && int.TryParse(item.Tag.ToString(), out style))
                {
                    ((ToolStripMenuItem)item).Checked = style == (int)MainToolStripDisplayStyle;
                }
            }
        }

        #endregion
    }
}
