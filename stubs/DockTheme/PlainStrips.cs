// Stands in for the tab strips, pane caption and auto-hide strip of a DockPanelSuite 3
// theme package: plain drawing in the colours of the panel's DockPanelSkin.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    static class PlainPaint
    {
        public const ControlStyles Styles = ControlStyles.ResizeRedraw | ControlStyles.UserPaint
            | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer;

        public static void Fill(Graphics g, DockPanelGradient gradient, Rectangle r)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            if (gradient == null) { g.FillRectangle(SystemBrushes.Control, r); return; }
            using (var b = new LinearGradientBrush(r, gradient.StartColor, gradient.EndColor, gradient.LinearGradientMode))
                g.FillRectangle(b, r);
        }

        public static Color Text(TabGradient gradient)
        {
            return gradient == null ? SystemColors.ControlText : gradient.TextColor;
        }

        public static void Text(Graphics g, string text, Font font, Rectangle r, Color color, bool vertical)
        {
            if (!vertical)
            {
                TextRenderer.DrawText(g, text, font, r, color, TextFormatFlags.HorizontalCenter
                    | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                return;
            }
            GraphicsState saved = g.Save();
            g.TranslateTransform(r.Right, r.Top);
            g.RotateTransform(90);
            using (var f = new StringFormat(StringFormatFlags.NoWrap))
            using (var b = new SolidBrush(color))
            {
                f.Alignment = f.LineAlignment = StringAlignment.Center;
                f.Trimming = StringTrimming.EllipsisCharacter;
                g.DrawString(text, font, b, new RectangleF(0, 0, r.Height, r.Width), f);
            }
            g.Restore(saved);
        }

        public static void Cross(Graphics g, Rectangle r, Color color)
        {
            r.Inflate(-4, -4);
            using (var p = new Pen(color, 2))
            {
                g.DrawLine(p, r.Left, r.Top, r.Right, r.Bottom);
                g.DrawLine(p, r.Left, r.Bottom, r.Right, r.Top);
            }
        }

        // A pin: upright when the pane is docked, lying down when it is auto-hidden.
        public static void Pin(Graphics g, Rectangle r, Color color, bool lying)
        {
            r.Inflate(-4, -4);
            int cx = r.Left + r.Width / 2, cy = r.Top + r.Height / 2;
            using (var p = new Pen(color, 1))
            {
                if (lying)
                {
                    g.DrawRectangle(p, cx, cy - 3, r.Right - cx, 6);
                    g.DrawLine(p, cx, r.Top, cx, r.Bottom);
                    g.DrawLine(p, r.Left, cy, cx, cy);
                }
                else
                {
                    g.DrawRectangle(p, cx - 3, r.Top, 6, cy - r.Top);
                    g.DrawLine(p, r.Left, cy, r.Right, cy);
                    g.DrawLine(p, cx, cy, cx, r.Bottom);
                }
            }
        }
    }

    class GlyphButton : Control
    {
        readonly bool isClose;
        bool hover;
        public bool Lying;

        public GlyphButton(bool isClose)
        {
            this.isClose = isClose;
            SetStyle(PlainPaint.Styles | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        protected override void OnMouseEnter(EventArgs e) { hover = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { hover = false; Invalidate(); base.OnMouseLeave(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            var r = ClientRectangle;
            if (hover && Enabled)
                using (var p = new Pen(ForeColor)) e.Graphics.DrawRectangle(p, 0, 0, r.Width - 1, r.Height - 1);
            Color c = Enabled ? ForeColor : SystemColors.GrayText;
            // The close and auto-hide buttons draw a plain line cross or pin, whereas the theme
            // packages' caption buttons show bitmaps from the theme's image service.
            if (isClose) PlainPaint.Cross(e.Graphics, r, c); else PlainPaint.Pin(e.Graphics, r, c, Lying);
        }
    }

    // Title of a docked pane with its close and auto-hide buttons.
    class PlainCaption : DockPaneCaptionBase
    {
        /// <summary>
        /// Only the close and auto-hide buttons are made; the caption of the DockPanelSuite themes
        /// also carries an options button.
        /// </summary>
        readonly GlyphButton close = new GlyphButton(true), pin = new GlyphButton(false);
        bool showClose, showPin; // Visible reads false while the pane is hidden

        readonly DockPaneStripSkin skin;

        public PlainCaption(DockPane pane, DockPanelSkin skin) : base(pane)
        {
            this.skin = skin.DockPaneStripSkin;
            SetStyle(PlainPaint.Styles, true);
            close.Click += delegate { DockPane.CloseActiveContent(); };
            pin.Click += delegate { DockPane.DockState = DockHelper.ToggleAutoHideState(DockPane.DockState); };
            Controls.Add(close);
            Controls.Add(pin);
        }

        TabGradient Colors
        {
            get
            {
                var g = skin.ToolWindowGradient;
                return DockPane.IsActivated ? g.ActiveCaptionGradient : g.InactiveCaptionGradient;
            }
        }

        Font TextFont { get { return skin.TextFont ?? Font; } }

        protected override int MeasureHeight() { return Math.Max(TextFont.Height, 14) + 8; }

        protected override void OnRefreshChanges()
        {
            IDockContent content = DockPane.ActiveContent;
            DockState state = DockPane.DockState, toggled = DockHelper.ToggleAutoHideState(state);
            close.Visible = showClose = content != null && content.DockHandler.CloseButtonVisible;
            close.Enabled = content != null && content.DockHandler.CloseButton;
            pin.Visible = showPin = state != DockState.Float && toggled != state && DockPane.IsDockStateValid(toggled);
            pin.Lying = DockHelper.IsDockStateAutoHide(state);
            close.ForeColor = pin.ForeColor = PlainPaint.Text(Colors);
            PerformLayout();
            Invalidate(true);
        }

        protected override void OnLayout(LayoutEventArgs e) { PlaceButtons(); base.OnLayout(e); }
        protected override void OnSizeChanged(EventArgs e) { PlaceButtons(); base.OnSizeChanged(e); }

        void PlaceButtons()
        {
            int size = Height - 4, x = Width - 2;
            if (showClose) close.Bounds = new Rectangle(x -= size, 2, size, size);
            if (showPin) pin.Bounds = new Rectangle(x -= size + 2, 2, size, size);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            PlainPaint.Fill(e.Graphics, Colors, ClientRectangle);
            int right = Width - 2 - (showClose ? Height - 4 : 0) - (showPin ? Height - 2 : 0);
            TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, TextFont, new Rectangle(4, 0, right - 6, Height),
                PlainPaint.Text(Colors), TextFormatFlags.Left | TextFormatFlags.VerticalCenter
                | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }
    }

    // Tabs of a pane: documents on top with a close button at the strip's end,
    // tool windows at the bottom (only when the pane holds more than one).
    class PlainPaneStrip : DockPaneStripBase
    {
        readonly DockPaneStripSkin skin;
        Rectangle closeBox;

        public PlainPaneStrip(DockPane pane, DockPanelSkin skin) : base(pane)
        {
            this.skin = skin.DockPaneStripSkin;
            SetStyle(PlainPaint.Styles, true);
        }

        bool IsDocument { get { return Appearance == DockPane.AppearanceStyle.Document; } }

        DockPaneStripGradient Colors
        {
            get { return IsDocument ? skin.DocumentGradient : skin.ToolWindowGradient; }
        }

        Font TextFont { get { return skin.TextFont ?? Font; } }

        protected override int MeasureHeight()
        {
            return !IsDocument && Tabs.Count <= 1 ? 0 : Math.Max(TextFont.Height, 14) + 10;
        }

        Rectangle[] TabRectangles()
        {
            int n = Tabs.Count, room = Width - (IsDocument ? Height + 2 : 2), total = 0;
            var widths = new int[n];
            for (int i = 0; i < n; i++)
                total += widths[i] = TextRenderer.MeasureText(Tabs[i].Content.DockHandler.TabText ?? "", TextFont).Width + 16;
            var rects = new Rectangle[n];
            int x = 2;
            for (int i = 0; i < n; i++)
            {
                // When the tabs need more than the room, each width is scaled by room/total: tabs
                // of 100 and 300 pixels in a room of 200 become 50 and 150. Every tab stays on the
                // strip, with no overflow list of hidden documents as in the theme packages.
                int w = total > room && room > 0 ? widths[i] * room / total : widths[i];
                rects[i] = IsDocument ? new Rectangle(x, 3, w, Height - 3) : new Rectangle(x, 0, w, Height - 3);
                x += w;
            }
            return rects;
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            int i = Tabs.IndexOf(tab);
            return i < 0 ? Rectangle.Empty : TabRectangles()[i];
        }

        protected override int HitTest(Point point)
        {
            if (closeBox.Contains(point)) return -1;
            var rects = TabRectangles();
            for (int i = 0; i < rects.Length; i++) if (rects[i].Contains(point)) return i;
            return -1;
        }

        /// <summary>
        /// Every tab is always laid out on the strip, so bringing one into view only takes a
        /// repaint, with no scrolling or reordering of tabs.
        /// </summary>
        protected override void EnsureTabVisible(IDockContent content) { Invalidate(); }

        public override GraphicsPath GetOutline(int index)
        {
            // The drag outline is the whole pane rectangle in screen coordinates, not the
            // tab-shaped outline that the theme packages draw.
            var path = new GraphicsPath();
            path.AddRectangle(DockPane.RectangleToScreen(DockPane.ClientRectangle));
            return path;
        }

        protected override void OnRefreshChanges()
        {
            Invalidate();
            // The panel learns of a newly shown document from the window focus, which it only
            // tracks through Windows hooks (not under Mono): resuming its focus tracking makes it
            // take the document pane's active content as its ActiveDocument.
            DockPanel panel = DockPane.DockPanel;
            if (DockPane.DockState == DockState.Document && panel != null && !panel.IsDisposed
                && (panel.ActiveDocumentPane == null || panel.ActiveDocumentPane == DockPane)
                && panel.ActiveDocument != DockPane.ActiveContent)
            {
                panel.SuspendLayout(false);
                panel.ResumeLayout(false, false);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            IDockContent active = DockPane.ActiveContent;
            if (e.Button == MouseButtons.Left && closeBox.Contains(e.Location) && active != null)
            {
                TryCloseTab(Tabs.IndexOf(active));
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            DockPaneStripGradient colors = Colors;
            PlainPaint.Fill(g, colors.DockStripGradient, ClientRectangle);
            var rects = TabRectangles();
            for (int i = 0; i < rects.Length; i++)
            {
                IDockContent content = Tabs[i].Content;
                TabGradient tab = content == DockPane.ActiveContent ? colors.ActiveTabGradient : colors.InactiveTabGradient;
                PlainPaint.Fill(g, tab, rects[i]);
                if (content == DockPane.ActiveContent)
                    g.FillRectangle(DockPane.IsActivated ? SystemBrushes.Highlight : SystemBrushes.ControlDark,
                        rects[i].X, IsDocument ? rects[i].Y : rects[i].Bottom - 3, rects[i].Width, 3);
                g.DrawRectangle(SystemPens.ControlDark, rects[i].X, rects[i].Y, rects[i].Width - 1, rects[i].Height - 1);
                PlainPaint.Text(g, content.DockHandler.TabText ?? "", TextFont, rects[i], PlainPaint.Text(tab), false);
            }
            closeBox = Rectangle.Empty;
            IDockContent active = DockPane.ActiveContent;
            if (IsDocument && active != null && active.DockHandler.CloseButtonVisible)
            {
                closeBox = new Rectangle(Width - Height, 2, Height - 4, Height - 4);
                PlainPaint.Cross(g, closeBox, active.DockHandler.CloseButton ? SystemColors.ControlText : SystemColors.GrayText);
            }
        }
    }

    // The strips along the panel's edges that hold auto-hidden windows; a click shows one.
    class PlainAutoHideStrip : AutoHideStripBase
    {
        static readonly DockState[] States = { DockState.DockTopAutoHide, DockState.DockBottomAutoHide,
            DockState.DockLeftAutoHide, DockState.DockRightAutoHide };

        readonly AutoHideStripSkin Skin;

        public PlainAutoHideStrip(DockPanel panel, DockPanelSkin skin) : base(panel)
        {
            Skin = skin.AutoHideStripSkin;
            SetStyle(PlainPaint.Styles, true);
        }
        Font TextFont { get { return Skin.TextFont ?? Font; } }

        protected override int MeasureHeight() { return Math.Max(TextFont.Height, 14) + 8; }

        List<KeyValuePair<Tab, Rectangle>> TabRectangles()
        {
            var list = new List<KeyValuePair<Tab, Rectangle>>();
            foreach (DockState state in States)
            {
                Rectangle strip = GetTabStripRectangle(state);
                bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
                int pos = (vertical ? strip.Top : strip.Left) + 2;
                PaneCollection panes = GetPanes(state);
                for (int p = 0; p < panes.Count; p++)
                {
                    TabCollection tabs = panes[p].AutoHideTabs;
                    for (int t = 0; t < tabs.Count; t++)
                    {
                        int len = TextRenderer.MeasureText(tabs[t].Content.DockHandler.TabText ?? "", TextFont).Width + 16;
                        var r = vertical ? new Rectangle(strip.X, pos, strip.Width, len) : new Rectangle(pos, strip.Y, len, strip.Height);
                        list.Add(new KeyValuePair<Tab, Rectangle>(tabs[t], r));
                        pos += len + 2;
                    }
                    pos += 8;
                }
            }
            return list;
        }

        protected override IDockContent HitTest(Point point)
        {
            foreach (var tab in TabRectangles()) if (tab.Value.Contains(point)) return tab.Key.Content;
            return null;
        }

        protected override Rectangle GetTabBounds(Tab tab)
        {
            foreach (var t in TabRectangles()) if (t.Key == tab) return t.Value;
            return Rectangle.Empty;
        }

        protected override void OnRefreshChanges() { Invalidate(); }

        // True while a hovered tab slides its window out (without activating it).
        internal static bool Hovering;

        protected override void OnMouseHover(EventArgs e)
        {
            Hovering = true;
            try { base.OnMouseHover(e); } finally { Hovering = false; }
        }

        // The strip spans the whole panel and relies on its region to let the docked windows
        // show through; where regions do not clip child windows (Mono) it must lie behind them.
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (Parent != null && Parent.Controls.GetChildIndex(this) != Parent.Controls.Count - 1) SendToBack();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(DockPanel.DockBackColor);
            foreach (DockState state in States) PlainPaint.Fill(g, Skin.DockStripGradient, GetTabStripRectangle(state));
            foreach (var tab in TabRectangles())
            {
                Rectangle r = tab.Value;
                PlainPaint.Fill(g, Skin.TabGradient, r);
                bool active = tab.Key.Content == DockPanel.ActiveAutoHideContent;
                g.DrawRectangle(active ? SystemPens.ControlText : SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                PlainPaint.Text(g, tab.Key.Content.DockHandler.TabText ?? "", TextFont, r, PlainPaint.Text(Skin.TabGradient), r.Height > r.Width);
            }
        }
    }
}
