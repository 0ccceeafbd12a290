using System.Drawing;
using System.Windows.Forms;

namespace Drarorix.SystemNucleus.Controls
{
    /// <summary>
    /// The program's colours, and their application to a tree of controls: menus and tool strips
    /// take the main menu colours, data controls (grids, text, lists, trees) the data colours.
    /// </summary>
    public class ControlStyle
    {
        public ControlStyle()
        {
            DisabledItemColor = SystemColors.GrayText;
            DataBackColor = SystemColors.Window;
            DataFontColor = SystemColors.WindowText;
            MainMenuBackColor = SystemColors.MenuBar;
            MainMenuForeColor = SystemColors.MenuText;
        }

        /// <summary>The text colour of placeholder text and items that cannot be used.</summary>
        public Color DisabledItemColor { get; private set; }
        public Color DataBackColor { get; private set; }
        public Color DataFontColor { get; private set; }
        public Color MainMenuBackColor { get; private set; }
        public Color MainMenuForeColor { get; private set; }

        /// <summary>Applies the colours to control and everything it holds, menu items included.</summary>
        public void SetStyle(Control control)
        {
            if (control is ToolStrip)
            {
                control.BackColor = MainMenuBackColor;
                control.ForeColor = MainMenuForeColor;
                SetStyle(((ToolStrip)control).Items);
            }
            else if (control is DataGridView)
            {
                DataGridView grid = (DataGridView)control;
                grid.BackgroundColor = DataBackColor;
                grid.DefaultCellStyle.BackColor = DataBackColor;
                grid.DefaultCellStyle.ForeColor = DataFontColor;
            }
            else if (control is TextBoxBase || control is ListControl || control is ListView || control is TreeView)
            {
                control.BackColor = DataBackColor;
                control.ForeColor = DataFontColor;
            }

            foreach (Control child in control.Controls)
            {
                SetStyle(child);
            }
        }

        private void SetStyle(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                item.ForeColor = MainMenuForeColor;
                if (item is ToolStripDropDownItem)
                {
                    SetStyle(((ToolStripDropDownItem)item).DropDownItems);
                }
            }
        }
    }
}
