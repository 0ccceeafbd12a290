// Stands in for the data grid of the Krypton Toolkit (ComponentFactory.Krypton.Toolkit): a DataGridView
// that takes fonts, cell borders and background from its own states, then from its palette.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonDataGridView : DataGridView
    {
        private KryptonPalette _palette;

        public KryptonDataGridView()
        {
            StateCommon = new PaletteGrid { Changed = ApplyStyle };
            StateNormal = new PaletteGrid { Changed = ApplyStyle };
            // StateDisabled gets no change handler and is never read, so its values have no
            // effect, unlike Krypton, whose grid uses them while disabled.
            StateDisabled = new PaletteGrid();
            KryptonManager.GlobalChanged += OnPaletteChanged;
            ApplyStyle();
        }

        public PaletteGrid StateCommon { get; private set; }
        public PaletteGrid StateNormal { get; private set; }
        public PaletteGrid StateDisabled { get; private set; }

        public bool HideOuterBorders
        {
            get { return BorderStyle == BorderStyle.None; }
            set { BorderStyle = value ? BorderStyle.None : BorderStyle.FixedSingle; }
        }

        /// <summary>The palette this grid uses instead of the global one.</summary>
        public KryptonPalette Palette
        {
            get { return _palette; }
            set
            {
                if (_palette != null)
                {
                    _palette.Changed -= OnPaletteChanged;
                }
                _palette = value;
                if (_palette != null)
                {
                    _palette.Changed += OnPaletteChanged;
                }
                ApplyStyle();
            }
        }

        /// <summary>Mono's image cell cannot paint an Icon value: it gets the icon as a bitmap.</summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            Icon icon = e.Value as Icon;
            if (icon != null && e.DesiredType == typeof(Image))
            {
                e.Value = icon.ToBitmap();
                e.FormattingApplied = true;
            }
            base.OnCellFormatting(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                KryptonManager.GlobalChanged -= OnPaletteChanged;
                Palette = null;
            }
            base.Dispose(disposing);
        }

        private void OnPaletteChanged(object sender, EventArgs e)
        {
            ApplyStyle();
        }

        /// <summary>The states that style this grid, most specific first.</summary>
        private PaletteGrid[] Chain()
        {
            KryptonPalette palette = _palette ?? KryptonManager.Current;
            if (palette == null)
            {
                return new[] { StateNormal, StateCommon };
            }
            // The palette's GridList styles are always used here, where Krypton picks the list,
            // sheet or custom grid style from the grid's GridStyles setting.
            return new[] { StateNormal, StateCommon, palette.GridStyles.GridList.StateCommon, palette.GridStyles.GridCommon.StateCommon };
        }

        private static T Pick<T>(PaletteGrid[] chain, Func<PaletteGrid, PaletteNode> node, string name, Func<PaletteGrid, T> value, T fallback)
        {
            foreach (PaletteGrid grid in chain)
            {
                if (node(grid).IsSet(name))
                {
                    return value(grid);
                }
            }
            return fallback;
        }

        private void ApplyStyle()
        {
            PaletteGrid[] chain = Chain();
            Font font = Pick(chain, g => g.HeaderColumn.Content, "Font", g => g.HeaderColumn.Content.Font, null);
            if (font != null)
            {
                ColumnHeadersDefaultCellStyle.Font = font;
            }
            font = Pick(chain, g => g.HeaderRow.Content, "Font", g => g.HeaderRow.Content.Font, null);
            if (font != null)
            {
                RowHeadersDefaultCellStyle.Font = font;
            }
            font = Pick(chain, g => g.DataCell.Content, "Font", g => g.DataCell.Content.Font, null);
            if (font != null)
            {
                DefaultCellStyle.Font = font;
            }
            InheritBool wrap = Pick(chain, g => g.HeaderColumn.Content, "MultiLine", g => g.HeaderColumn.Content.MultiLine, InheritBool.True);
            ColumnHeadersDefaultCellStyle.WrapMode = wrap == InheritBool.False ? DataGridViewTriState.False : DataGridViewTriState.True;
            Color back = Pick(chain, g => g.Background, "Color1", g => g.Background.Color1, Color.Empty);
            if (!back.IsEmpty)
            {
                BackgroundColor = back;
            }
            PaletteDrawBorders borders = Pick(chain, g => g.DataCell.Border, "DrawBorders", g => g.DataCell.Border.DrawBorders, PaletteDrawBorders.All);
            bool across = (borders & (PaletteDrawBorders.Top | PaletteDrawBorders.Bottom)) != 0;
            bool down = (borders & (PaletteDrawBorders.Left | PaletteDrawBorders.Right)) != 0;
            // Unlike Krypton, which draws just the sides DrawBorders names, this stub only picks a
            // DataGridView line style: Top alone still gives SingleHorizontal lines between all
            // rows.
            CellBorderStyle = across && down ? DataGridViewCellBorderStyle.Single
                : across ? DataGridViewCellBorderStyle.SingleHorizontal
                : down ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            Invalidate();
        }
    }

    public class KryptonDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn
    {
    }
}
