using System;
using System.Windows.Forms;
using System.Drawing;

namespace Drarorix
{
	/// <summary>
	/// The <see cref="Drarorix.VisualEffects"/> class encapsulates visual effects.
	/// </summary>
	public class VisualEffects
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Drarorix.VisualEffects"/> class.
		/// </summary>
		/// <remarks>
		/// This constructor is made to be private, so that the class cannot be instantiated from the outside.
		/// </remarks>
		private VisualEffects() { }

		#region SlideEffect

		/// <summary>
		/// These fields are shared by the whole instance, so a second SlideEffect call overwrites
		/// the first call's state.
		/// </summary>
		private Control slide_control;
		private Point slide_origin;
		private Point slide_destination;

		/// <summary>
		/// Slide animation effect.
		/// </summary>
		/// <param name="control">The control to slide across the screen.</param>
		/// <param name="origin">The origin.</param>
		/// <param name="destination">The destination.</param>
		/// <param name="speed">The speed.</param>
		public void SlideEffect(Control control, Point origin, Point destination, int speed)
		{
			slide_control = control;
			slide_origin = origin;
			slide_destination = destination;

			// With checked arithmetic, a difference that overflows throws OverflowException
			// instead of wrapping around.
			int deltaX = checked(destination.X - origin.X);
			int deltaY = checked(destination.Y - origin.Y);
			int largerDelta = 0;

			// The axis with the larger move sets the step count. When both are equal, Y is used.
			if (Math.Abs(deltaX) > Math.Abs(deltaY))
				largerDelta = deltaX;
			else
				largerDelta = deltaY;

			// speed / |largerDelta| is integer division, done before the decimal conversion. For
			// example, speed 500 over a 100 px X move gives 5 ms; no move, or a step under 1 ms,
			// gives at least 1 ms.
			int interval = largerDelta == 0 ? Math.Max(1, speed) : Math.Max(1, Convert.ToInt32(Math.Round(Convert.ToDecimal(speed / Math.Abs(largerDelta)), 0)));

			Timer slideTimer = new Timer();
			slideTimer.Interval = interval;

			slideTimer.Tick += new EventHandler(slideTimer_Tick);
		}

		private void slideTimer_Tick(object sender, EventArgs e)
		{
		}

		#endregion

		#region FadeEffect

		private Form fade_control;

		/// <summary>
		/// Executes a fade animation on a control.
		/// </summary>
		/// <param name="programForm">The program form.</param>
		/// <param name="speed">The amount of time it takes to complete the animation.</param>
		public void FadeEffect(Form programForm, int speed)
		{
			fade_control = programForm;
			// Opacity runs from 0.0 to 1.0, so a fully opaque form gives interval = speed, and
			// opacity 0.5 gives speed * 2.
			int interval = Convert.ToInt32(Math.Round(Convert.ToDecimal(speed / fade_control.Opacity), 0));
			Timer fadeTimer = new Timer();
			fadeTimer.Interval = interval;

			fadeTimer.Tick += new EventHandler(fadeTimer_Tick);
		}

		/// <summary>
		/// Handles the Tick event of the fadeTimer control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void fadeTimer_Tick(object sender, EventArgs e)
		{
			fade_control.Opacity -= 1;
		}
		#endregion
	}
}
