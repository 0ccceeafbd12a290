using System.Drawing;
using System.Windows.Forms;

namespace Drarorix
{
    /// <summary>
    /// A power state the machine can be put into (sleep or hibernate), as listed in the
    /// system-state menu.
    /// </summary>
    public class SystemPowerState
    {
        public string Name { get; set; }
        public Image Icon { get; set; }
        public PowerState StateFlags { get; set; }
    }
}
