using System;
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
            SingleInstanceApplication.Application.Run(args);
        }
    }
}
