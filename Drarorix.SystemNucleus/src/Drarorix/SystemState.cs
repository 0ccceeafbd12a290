using System.Drawing;

namespace Drarorix
{
    /// <summary>
    /// A way to end or lock the session, as listed in the system-state menu.
    /// </summary>
    public class SystemState
    {
        public string Name { get; set; }
        public Image Icon { get; set; }
        public ExitWindows StateFlags { get; set; }
    }
}
