/*
 * Draws a thin band that runs along the bottom of a label while a timer runs. On each tick the
 * band moves right and wraps round at the label's width. The label can also fit its font to its
 * height and keep itself centred across its parent each time it is resized or moved to another
 * parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Drarorix.SystemNucleus.Controls
{
    /// <summary>
    /// A label that shows a band running along its lower edge while the work it names goes on.
    /// </summary>
    public class ProgressLabel : Label
    {
        private readonly Timer timer = new Timer();
        private int offset;
        private bool _autoTextAlignCenterInParent;
        private bool _autoSizeFont;

        public ProgressLabel()
        {
            TextAlign = ContentAlignment.MiddleCenter;
            DoubleBuffered = true;
            ProgressColor = SystemColors.Highlight;
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // The band moves 4 pixels every 50 ms and wraps at the width: with Width 100,
                // offset 96 becomes 0. Math.Max keeps a zero width from causing a division by
                // zero.
                offset = (offset + 4) % Math.Max(1, Width);
                Invalidate();
            };
        }

        /// <summary>The colour of the running band.</summary>
        public Color ProgressColor { get; set; }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        /// <summary>Keeps the label centred across its parent as its text and size change.</summary>
        public bool AutoTextAlignCenterInParent
        {
            get { return _autoTextAlignCenterInParent; }
            set
            {
                _autoTextAlignCenterInParent = value;
                CenterInParent();
            }
        }

        /// <summary>Fits the font to the label's height (not when the label sizes itself to its text).</summary>
        public bool AutoSizeFont
        {
            get { return _autoSizeFont; }
            set
            {
                _autoSizeFont = value;
                FitFont();
            }
        }

        public void StartProgress()
        {
            timer.Start();
        }

        public void StopProgress()
        {
            timer.Stop();
            // This repaint clears the band, since OnPaint draws it only while the timer is
            // enabled.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (timer.Enabled)
            {
                // The band is a quarter of the width, at least 8 pixels, and 3 pixels tall at the
                // bottom edge.
                int bandWidth = Math.Max(8, Width / 4);
                using (SolidBrush brush = new SolidBrush(ProgressColor))
                {
                    e.Graphics.FillRectangle(brush, offset - bandWidth, Height - 3, bandWidth, 3);
                    // This second copy, one width to the right, draws the part of the band that
                    // runs off the left edge at the right edge. With Width 100, band 25 and offset
                    // 10, the band shows over 0–10 and 85–100.
                    e.Graphics.FillRectangle(brush, offset - bandWidth + Width, Height - 3, bandWidth, 3);
                }
            }
            base.OnPaint(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitFont();
            CenterInParent();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            CenterInParent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FitFont()
        {
            // The font becomes half the height in pixels. Any change of half a pixel or less is
            // skipped, so a resize does not build a new Font each time. With AutoSize on, a new
            // font would resize the label and call this again, so it is skipped then.
            if (_autoSizeFont && !AutoSize && Height > 4 && Math.Abs(Font.Size - Height / 2f) > 0.5f)
            {
                Font = new Font(Font.FontFamily, Height / 2f, Font.Style, GraphicsUnit.Pixel);
            }
        }

        private void CenterInParent()
        {
            if (_autoTextAlignCenterInParent && Parent != null)
            {
                Left = (Parent.ClientSize.Width - Width) / 2;
            }
        }
    }
}
