/*
 * Wraps one WMI object that describes an installed operating-system update, and exposes six of its
 * properties as strings, each read through the base class's Get by its WMI property name.
 */
using System.Management;

namespace Drarorix.Configuration.Software
{
    /// <summary>
    /// An installed update of the operating system (WMI Win32_QuickFixEngineering).
    /// </summary>
    public class Patch : WmiObject
    {
        /// <summary>
        /// The constructor is internal, so only code in this assembly that already holds the WMI
        /// object can create a Patch.
        /// </summary>
        internal Patch(ManagementBaseObject wmi) : base(wmi) { }

        public string HotfixId { get { return Get<string>("HotFixID"); } }
        public string Comments { get { return Get<string>("FixComments"); } }
        public string Description { get { return Get<string>("Description"); } }
        public string InstalledBy { get { return Get<string>("InstalledBy"); } }
        public string InstalledOn { get { return Get<string>("InstalledOn"); } }
        public string ServicePackInEffect { get { return Get<string>("ServicePackInEffect"); } }
    }
}
