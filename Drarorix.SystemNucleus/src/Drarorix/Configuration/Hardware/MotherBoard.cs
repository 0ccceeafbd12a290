/*
 * Exposes the machine's Win32_BaseBoard instance as typed properties; each getter asks the
 * inherited Get for one WMI property by name, and the class keeps no fields of its own.
 */
using System.Management;

namespace Drarorix.Configuration.Hardware
{
    /// <summary>
    /// The machine's main board (WMI Win32_BaseBoard).
    /// </summary>
    public class MotherBoard : WmiObject
    {
        /// <summary>
        /// Only code in this assembly can build one, and it hands over the WMI object the getters
        /// read from.
        /// </summary>
        internal MotherBoard(ManagementBaseObject wmi) : base(wmi) { }

        public string Name { get { return Get<string>("Name"); } }
        public string Description { get { return Get<string>("Description"); } }
        public string Product { get { return Get<string>("Product"); } }
        public string Manufacturer { get { return Get<string>("Manufacturer"); } }
        public string SerialNumber { get { return Get<string>("SerialNumber"); } }
        public string Version { get { return Get<string>("Version"); } }
        public bool PoweredOn { get { return Get<bool>("PoweredOn"); } }
        public string Status { get { return Get<string>("Status"); } }
        /// <summary>
        /// Removable, Replaceable and HotSwappable are separate WMI flags; none of them is derived
        /// from the others here.
        /// </summary>
        public bool Removable { get { return Get<bool>("Removable"); } }
        public bool Replaceable { get { return Get<bool>("Replaceable"); } }
        public bool HotSwappable { get { return Get<bool>("HotSwappable"); } }
        public bool RequiresDaughterBoard { get { return Get<bool>("RequiresDaughterBoard"); } }
    }
}
