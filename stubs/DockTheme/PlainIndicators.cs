// Stands in for the drag outline and dock indicators of a DockPanelSuite 3 theme
// package: plain drawn boxes instead of the package images.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    // The shaded area that shows where a dragged window will land.
    class PlainOutline : DockOutlineBase
    {
        readonly DragForm form = new DragForm { BackColor = SystemColors.ActiveCaption, Opacity = 0.5 };

        protected override void OnShow()
        {
            form.Bounds = Target();
            form.Show(false);
        }

        protected override void OnClose() { form.Hide(); }

        Rectangle Target()
        {
            if (DockTo == null) return FloatWindowBounds;
            var pane = DockTo as DockPane;
            var panel = DockTo as DockPanel;
            Rectangle r = DockTo.RectangleToScreen(DockTo.ClientRectangle);
            if (panel != null && !FlagFullEdge) r = panel.RectangleToScreen(Dock == DockStyle.Fill ? panel.DocumentWindowBounds : panel.DockArea);
            int w = pane != null ? r.Width / 2 : r.Width / 4, h = pane != null ? r.Height / 2 : r.Height / 4;
            switch (Dock)
            {
                case DockStyle.Left: r.Width = w; break;
                case DockStyle.Right: r.X = r.Right - w; r.Width = w; break;
                case DockStyle.Top: r.Height = h; break;
                case DockStyle.Bottom: r.Y = r.Bottom - h; r.Height = h; break;
            }
            return r;
        }
    }

    static class IndicatorPaint
    {
        // One target square with a bar on the side the window would dock to.
        public static void Target(Graphics g, Rectangle r, DockStyle side, bool hot)
        {
            g.FillRectangle(hot ? SystemBrushes.Highlight : SystemBrushes.Window, r);
            g.DrawRectangle(SystemPens.ControlDarkDark, r.X, r.Y, r.Width - 1, r.Height - 1);
            Rectangle bar = Rectangle.Inflate(r, -5, -5);
            switch (side)
            {
                case DockStyle.Left: bar.Width /= 3; break;
                case DockStyle.Right: bar.X = bar.Right - bar.Width / 3; bar.Width /= 3; break;
                case DockStyle.Top: bar.Height /= 3; break;
                case DockStyle.Bottom: bar.Y = bar.Bottom - bar.Height / 3; bar.Height /= 3; break;
            }
            g.FillRectangle(hot ? SystemBrushes.HighlightText : SystemBrushes.ActiveCaption, bar);
        }
    }

    // Indicator at one edge of the dock panel.
    class PlainPanelIndicator : Control, DockPanel.IPanelIndicator
    {
        readonly DockStyle side;
        DockStyle status;

        public PlainPanelIndicator(DockStyle side)
        {
            this.side = side;
            Size = new Size(32, 32);
            SetStyle(PlainPaint.Styles, true);
        }

        public DockStyle Status { get { return status; } set { if (status != value) { status = value; Invalidate(); } } }

        public DockStyle HitTest(Point pt)
        {
            return Visible && ClientRectangle.Contains(PointToClient(pt)) ? side : DockStyle.None;
        }

        protected override void OnPaint(PaintEventArgs e) { IndicatorPaint.Target(e.Graphics, ClientRectangle, side, status == side); }
    }

    // The cross of five targets over a pane: its four sides and the middle (as a tab).
    class PlainPaneIndicator : Control, DockPanel.IPaneIndicator
    {
        const int Cell = 32;
        static readonly DockStyle[,] Grid = {
            { DockStyle.None, DockStyle.Top, DockStyle.None },
            { DockStyle.Left, DockStyle.Fill, DockStyle.Right },
            { DockStyle.None, DockStyle.Bottom, DockStyle.None } };
        DockStyle status;
        GraphicsPath path;

        public PlainPaneIndicator()
        {
            Size = new Size(3 * Cell, 3 * Cell);
            SetStyle(PlainPaint.Styles, true);
        }

        public DockStyle Status { get { return status; } set { if (status != value) { status = value; Invalidate(); } } }

        public GraphicsPath DisplayingGraphicsPath
        {
            get
            {
                if (path == null)
                {
                    path = new GraphicsPath();
                    path.AddRectangle(new Rectangle(Cell, 0, Cell, 3 * Cell));
                    path.AddRectangle(new Rectangle(0, Cell, 3 * Cell, Cell));
                    path.FillMode = FillMode.Winding;
                }
                return path;
            }
        }

        public DockStyle HitTest(Point pt)
        {
            if (!Visible) return DockStyle.None;
            Point p = PointToClient(pt);
            if (!ClientRectangle.Contains(p)) return DockStyle.None;
            // Finds the target from the 32-pixel cell under the point, where the DockPanelSuite
            // theme packages look the hit up in a hotspot image; a corner cell of the cross gives
            // None.
            return Grid[p.Y / Cell, p.X / Cell];
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            for (int row = 0; row < 3; row++)
                for (int col = 0; col < 3; col++)
                    if (Grid[row, col] != DockStyle.None)
                        IndicatorPaint.Target(e.Graphics, new Rectangle(col * Cell, row * Cell, Cell, Cell), Grid[row, col], status == Grid[row, col]);
        }
    }
}
