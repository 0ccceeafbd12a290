/*
 * Lets the user drag out a rectangle on a maximized, borderless, translucent form. Mouse down
 * clears the surface and records the origin. Each mouse move during the drag redraws the outline
 * from the origin to the pointer. Mouse up records the end point and closes the form, after which
 * callers read Selection or SelectionOrigin. Escape closes the form without recording a new end
 * point.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Drarorix.Toolkit.ScreenCapture
{
    public partial class ScreenSelectionForm : Form
    {
        #region Private members
        /// <summary>
        /// Our area selector graphics tool for mouse selection.
        /// </summary>
        Graphics gfx;
        /// <summary>
        /// Gates MouseMove so the outline is drawn only between a press and its release.
        /// </summary>
        Boolean mouseDown = false;
        Pen selectPen = new Pen(Color.SteelBlue, 4);
        private Point selectOrigin = new Point();
        private Point selectEndPoint = new Point();
        #endregion
        public ScreenSelectionForm()
        {
            InitializeComponent();

            // Setup the pen for the graphics.
            selectPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            // Create the graphics item for the screen.
            gfx = CreateGraphics();
        }


        public Rectangle Selection
        {
            get
            {
                // Width and height are end minus origin, so dragging up or left gives negative
                // sizes. For example, origin (100,80) and end (40,50) give width -60 and height
                // -30.
                return new Rectangle ( 
                    selectOrigin.X,
                    selectOrigin.Y,
                    selectEndPoint.X - selectOrigin.X,
                    selectEndPoint.Y - selectOrigin.Y
                );
            }
        }
        public Point SelectionOrigin
        {
            get
            {
                return selectOrigin;
            }
        }

        #region mouse events
        private void ScreenCaptureSelection_MouseDown(object sender, MouseEventArgs e)
        {
            this.gfx.Clear(Color.PowderBlue);
            mouseDown = true;
            selectOrigin = e.Location;
        }

        private void ScreenCaptureSelection_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown == true)
            {
                // Clearing with the form's BackColor erases the previous outline before the new
                // one is drawn.
                this.gfx.Clear(Color.PowderBlue);
                selectEndPoint = e.Location;
                gfx.DrawRectangle(selectPen, Selection);
            }
        }

        private void ScreenCaptureSelection_MouseUp(object sender, MouseEventArgs e)
        {
            selectEndPoint = e.Location;
            mouseDown = false;
            this.Close();
        }

        /// <summary>
        /// Allows the user to cancel capture by pressing escape key.
        /// </summary>
        /// <param name="sender">Window element sender</param>
        /// <param name="e">The keyboard event</param>
        private void ScreenSelectionForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        #endregion
    }
}
