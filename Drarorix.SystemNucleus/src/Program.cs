using System;
using System.Windows.Forms;
using Drarorix.SystemNucleus.Classes;

namespace Drarorix.SystemNucleus
{
    /// <summary>
    /// Starts System Nucleus. One instance runs at a time: a second start hands its command line
    /// to the running one and ends.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            // Windows Forms on Windows shows an exception that a window's handler leaves unhandled
            // in its exception dialog and goes on; Mono ends the program instead, so the same
            // dialog is shown here.
            Application.ThreadException += (sender, e) =>
            {
                if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort)
                {
                    Application.Exit();
                }
            };
            SingleInstanceApplication.Application.Run(args);
        }
    }
}
