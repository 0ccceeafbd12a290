using System.Management;

namespace Drarorix.Configuration.Network
{
    /// <summary>
    /// A folder or printer shared on the network (WMI Win32_Share).
    /// </summary>
    public class Share : WmiObject
    {
        internal Share(ManagementBaseObject wmi) : base(wmi) { }

        public string Name { get { return Get<string>("Name"); } }
        public string Path { get { return Get<string>("Path"); } }
        public string Description { get { return Get<string>("Description"); } }
    }
}
