/*
 * Checks two parts of SystemNucleusViewBase. A stored column layout is restored onto a grid and
 * comes back unchanged from GetCurrentColumnSettings. The sort glyph moves to the column whose
 * DataPropertyName matches the sort property.
 */
using System.Collections.Specialized;
using System.Windows.Forms;
using Drarorix.SystemNucleus.Controls;
using Xunit;

namespace Drarorix.Tests.Controls
{
    [Collection("Windows Forms")]
    public class ViewBaseTests
    {
        /// <summary>
        /// Four columns: name, id, path and user, in that order.
        /// </summary>
        private static DataGridView NewGrid()
        {
            DataGridView grid = new DataGridView();
            grid.Columns.Add("nameColumn", "Name");
            grid.Columns.Add("idColumn", "Id");
            grid.Columns.Add("pathColumn", "Path");
            grid.Columns.Add("userColumn", "User");
            return grid;
        }

        [Fact]
        public void ColumnLayoutComesBackFromTheSettings()
        {
            // A layout as a view's SaveSettings stores it: "displayIndex,width,visible,column".
            // The order is reversed, so every column moves when LoadSettings restores it.
            StringCollection stored = new StringCollection();
            // "02,137,True,1" gives column 1 (idColumn) display index 2, width 137, visible. The
            // display index is two digits wide, and that form must survive the round trip.
            stored.AddRange(new[] { "03,80,True,0", "02,137,True,1", "01,90,False,2", "00,60,True,3" });

            SystemNucleusViewBase view = new SystemNucleusViewBase();
            view.Grid = NewGrid();
            view.LoadColumnSettings(view.Grid, stored);

            DataGridViewColumnCollection columns = view.Grid.Columns;
            Assert.Equal(new[] { 3, 2, 1, 0 }, new[] { columns[0].DisplayIndex, columns[1].DisplayIndex, columns[2].DisplayIndex, columns[3].DisplayIndex });
            Assert.Equal(137, columns["idColumn"].Width);
            Assert.False(columns["pathColumn"].Visible);
            Assert.True(columns["nameColumn"].Visible);
            // The settings read back must be the same strings in the same order, zero padding
            // included.
            Assert.Equal(stored, view.GetCurrentColumnSettings());
        }

        [Fact]
        public void SortGlyphFollowsTheSortedProperty()
        {
            SystemNucleusViewBase view = new SystemNucleusViewBase();
            view.Grid = NewGrid();
            foreach (DataGridViewColumn column in view.Grid.Columns)
            {
                // DataPropertyName is set to the header text, so "Id" and "Path" match idColumn
                // and pathColumn. Programmatic sort mode lets a glyph be shown without the grid
                // sorting by itself.
                column.DataPropertyName = column.HeaderText;
                column.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            view.DataSortPropertyName = "Id";
            view.DataSortDirection = System.ComponentModel.ListSortDirection.Descending;
            view.ApplySortToGrid();
            view.DataSortPropertyName = "Path";
            // The second apply must clear idColumn's glyph and keep the Descending direction on
            // pathColumn.
            view.ApplySortToGrid();

            Assert.Equal(SortOrder.None, view.Grid.Columns["idColumn"].HeaderCell.SortGlyphDirection);
            Assert.Equal(SortOrder.Descending, view.Grid.Columns["pathColumn"].HeaderCell.SortGlyphDirection);
        }
    }
}
