// Stands in for a DockPanelSuite 3 theme package (not served by NuGet): one plain
// ThemeBase that sets every factory, paints with the colours of a DockPanelSkin and
// hands out blank placeholder images.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class PlainTheme : ThemeBase
    {
        public PlainTheme() : this(null) { }

        public PlainTheme(DockPanelSkin skin)
        {
            Skin = skin ?? new DockPanelSkin();
            // Every image request gets the same blank 16 by 16 bitmap, unlike the theme packages,
            // whose image services supply drawn glyphs for the indicators, pane buttons and tab
            // close buttons.
            ImageService = new BlankImageService();
            PaintingService = new PlainPaintingService();
            var f = new PlainFactories(Skin);
            Extender.AutoHideStripFactory = f;
            Extender.AutoHideWindowFactory = f;
            Extender.DockIndicatorFactory = f;
            Extender.DockOutlineFactory = f;
            Extender.DockPaneCaptionFactory = f;
            Extender.DockPaneSplitterControlFactory = f;
            Extender.DockPaneStripFactory = f;
            Extender.DockWindowFactory = f;
            Extender.PaneIndicatorFactory = f;
            Extender.PanelIndicatorFactory = f;
            Extender.WindowSplitterControlFactory = f;
        }
    }

    class PlainFactories : DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory,
        DockPanelExtender.IDockIndicatorFactory, DockPanelExtender.IDockOutlineFactory,
        DockPanelExtender.IDockPaneCaptionFactory, DockPanelExtender.IDockPaneSplitterControlFactory,
        DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockWindowFactory,
        DockPanelExtender.IPaneIndicatorFactory, DockPanelExtender.IPanelIndicatorFactory,
        DockPanelExtender.IWindowSplitterControlFactory
    {
        readonly DockPanelSkin skin;
        public PlainFactories(DockPanelSkin skin) { this.skin = skin; }
        public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new PlainAutoHideStrip(panel, skin); }
        public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new PlainAutoHideWindow(panel); }
        public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler handler) { return new DockPanel.DockDragHandler.DockIndicator(handler); }
        public DockOutlineBase CreateDockOutline() { return new PlainOutline(); }
        public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new PlainCaption(pane, skin); }
        public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) { return new DockPane.SplitterControlBase(pane); }
        public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new PlainPaneStrip(pane, skin); }
        public DockWindow CreateDockWindow(DockPanel panel, DockState state) { return new PlainDockWindow(panel, state); }
        public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) { return new PlainPaneIndicator(); }
        public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) { return new PlainPanelIndicator(style); }
        public SplitterBase CreateSplitterControl(ISplitterHost host) { return new SplitterBase(); }
    }

    class PlainDockWindow : DockWindow
    {
        public PlainDockWindow(DockPanel panel, DockState state) : base(panel, state) { }
    }

    // The window an auto-hidden pane slides out in: the pane, and a splitter on the side facing the documents.
    class PlainAutoHideWindow : DockPanel.AutoHideWindowControl
    {
        // Under Mono the panel never marks a pane as activated (its focus tracking needs Windows
        // hooks), so the mouse timer slides a window back in as soon as the mouse leaves it. As on
        // Windows, a window that was activated (not only hovered) takes the focus and stays out
        // while it holds it.
        static readonly MethodInfo SetIsActivated = typeof(DockPane).GetMethod("SetIsActivated",
            BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(bool) }, null);
        DockPane marked;
        readonly Timer focusTimer = new Timer { Interval = 250 };

        public PlainAutoHideWindow(DockPanel panel) : base(panel) { focusTimer.Tick += FocusTimer_Tick; }

        protected override void OnActiveContentChanged(EventArgs e)
        {
            base.OnActiveContentChanged(e);
            Unmark();
            IDockContent content = ActiveContent;
            if (content == null || ActivePane == null || ActivePane.IsActivated || PlainAutoHideStrip.Hovering) return;
            Form form = content.DockHandler.Form;
            if (!form.ContainsFocus) form.SelectNextControl(null, true, true, true, true);
            if (form.ContainsFocus && SetIsActivated != null)
            {
                marked = ActivePane;
                SetIsActivated.Invoke(marked, new object[] { true });
                focusTimer.Enabled = true;
            }
        }

        // Leave is not raised here under Mono: the focus is watched instead.
        void FocusTimer_Tick(object sender, EventArgs e)
        {
            if (marked != null && !ContainsFocus && Unmark()) RefreshActivePane();
        }

        bool Unmark()
        {
            focusTimer.Enabled = false;
            if (marked == null) return false;
            if (!marked.IsDisposed) SetIsActivated.Invoke(marked, new object[] { false });
            marked = null;
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) focusTimer.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            int size = DockPanel.Theme.Measures.AutoHideSplitterSize;
            switch (DockState)
            {
                case DockState.DockLeftAutoHide: m_splitter.Dock = DockStyle.Right; m_splitter.Width = size; break;
                case DockState.DockRightAutoHide: m_splitter.Dock = DockStyle.Left; m_splitter.Width = size; break;
                case DockState.DockTopAutoHide: m_splitter.Dock = DockStyle.Bottom; m_splitter.Height = size; break;
                default: m_splitter.Dock = DockStyle.Top; m_splitter.Height = size; break;
            }
            if (ActivePane != null)
            {
                ActivePane.Bounds = DisplayingRectangle;
                // Every auto-hidden pane of the panel lives in this window: the shown one goes on top.
                if (Controls.GetChildIndex(ActivePane) != 0) ActivePane.BringToFront();
            }
            base.OnLayout(e);
        }
    }

    class PlainPaintingService : IPaintingService
    {
        readonly Dictionary<KeyValuePair<Color, int>, Pen> pens = new Dictionary<KeyValuePair<Color, int>, Pen>();
        readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();

        public Pen GetPen(Color color, int thickness)
        {
            var key = new KeyValuePair<Color, int>(color, thickness);
            Pen pen;
            if (!pens.TryGetValue(key, out pen)) pens[key] = pen = new Pen(color, thickness);
            return pen;
        }

        public SolidBrush GetBrush(Color color)
        {
            SolidBrush brush;
            if (!brushes.TryGetValue(color, out brush)) brushes[color] = brush = new SolidBrush(color);
            return brush;
        }

        public void CleanUp()
        {
            foreach (var p in pens.Values) p.Dispose();
            foreach (var b in brushes.Values) b.Dispose();
            pens.Clear();
            brushes.Clear();
        }
    }

    // Every image is the same blank (transparent) placeholder.
    class BlankImageService : IImageService
    {
        static readonly Bitmap B = new Bitmap(16, 16);
        public Bitmap Dockindicator_PaneDiamond { get { return B; } }
        public Bitmap Dockindicator_PaneDiamond_Fill { get { return B; } }
        public Bitmap Dockindicator_PaneDiamond_Hotspot { get { return B; } }
        public Bitmap DockIndicator_PaneDiamond_HotspotIndex { get { return B; } }
        public Image DockIndicator_PanelBottom { get { return B; } }
        public Image DockIndicator_PanelFill { get { return B; } }
        public Image DockIndicator_PanelLeft { get { return B; } }
        public Image DockIndicator_PanelRight { get { return B; } }
        public Image DockIndicator_PanelTop { get { return B; } }
        public Bitmap DockPane_Close { get { return B; } }
        public Bitmap DockPane_List { get { return B; } }
        public Bitmap DockPane_Dock { get { return B; } }
        public Bitmap DockPaneActive_AutoHide { get { return B; } }
        public Bitmap DockPane_Option { get { return B; } }
        public Bitmap DockPane_OptionOverflow { get { return B; } }
        public Bitmap DockPaneActive_Close { get { return B; } }
        public Bitmap DockPaneActive_Dock { get { return B; } }
        public Bitmap DockPaneActive_Option { get { return B; } }
        public Bitmap DockPaneHover_Close { get { return B; } }
        public Bitmap DockPaneHover_List { get { return B; } }
        public Bitmap DockPaneHover_Dock { get { return B; } }
        public Bitmap DockPaneActiveHover_AutoHide { get { return B; } }
        public Bitmap DockPaneHover_Option { get { return B; } }
        public Bitmap DockPaneHover_OptionOverflow { get { return B; } }
        public Bitmap DockPanePress_Close { get { return B; } }
        public Bitmap DockPanePress_List { get { return B; } }
        public Bitmap DockPanePress_Dock { get { return B; } }
        public Bitmap DockPanePress_AutoHide { get { return B; } }
        public Bitmap DockPanePress_Option { get { return B; } }
        public Bitmap DockPanePress_OptionOverflow { get { return B; } }
        public Bitmap DockPaneActiveHover_Close { get { return B; } }
        public Bitmap DockPaneActiveHover_Dock { get { return B; } }
        public Bitmap DockPaneActiveHover_Option { get { return B; } }
        public Image TabActive_Close { get { return B; } }
        public Image TabInactive_Close { get { return B; } }
        public Image TabLostFocus_Close { get { return B; } }
        public Image TabHoverActive_Close { get { return B; } }
        public Image TabHoverInactive_Close { get { return B; } }
        public Image TabHoverLostFocus_Close { get { return B; } }
        public Image TabPressActive_Close { get { return B; } }
        public Image TabPressInactive_Close { get { return B; } }
        public Image TabPressLostFocus_Close { get { return B; } }
    }
}
