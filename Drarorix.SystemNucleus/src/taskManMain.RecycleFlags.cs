/*
 * Declares recycle option bits for the form; each is a distinct power of two, so they combine with
 * bitwise OR into one value.
 */
using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;

using Drarorix;

namespace Drarorix.SystemNucleus
{
    public partial class taskManMain : Form
    {
        /// <summary>
        /// The UInt32 base keeps any OR-combined set of these bits as one unsigned 32-bit value.
        /// </summary>
        private enum RecycleFlags : UInt32
        {
            SHERB_NOCONFIRMATION = 0x00000001,
            SHERB_NOPROGRESSUI = 0x00000002,
            SHERB_NOSOUND = 0x00000004
        }
    }
}
