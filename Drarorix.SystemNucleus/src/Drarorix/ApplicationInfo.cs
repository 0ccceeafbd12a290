using System;
using System.Drawing;

namespace Drarorix
{
    /// <summary>
    /// A program a menu can start: its name, icon and the command line Windows starts it with.
    /// Two instances are equal when name, executable and arguments match.
    /// </summary>
    public class ApplicationInfo
    {
        public string Name { get; set; }
        public Image Icon { get; set; }
        public string ExecutablePath { get; set; }
        public string Arguments { get; set; }

        public override bool Equals(object obj)
        {
            ApplicationInfo other = obj as ApplicationInfo;
            return other != null
                && string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase)
                && string.Equals(ExecutablePath, other.ExecutablePath, StringComparison.OrdinalIgnoreCase)
                && string.Equals(Arguments, other.Arguments, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(ExecutablePath ?? string.Empty);
        }
    }
}
