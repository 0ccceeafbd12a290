using System.Management;

namespace Drarorix.Configuration
{
    /// <summary>
    /// An environment variable of the system or of a user (WMI Win32_Environment).
    /// </summary>
    public class EnvironmentVariable : WmiObject
    {
        internal EnvironmentVariable(ManagementBaseObject wmi) : base(wmi) { }

        public string Name { get { return Get<string>("Name"); } }
        public string Value { get { return Get<string>("VariableValue"); } }
        /// <summary>"&lt;SYSTEM&gt;" for a system variable, otherwise "machine\user".</summary>
        public string UserName { get { return Get<string>("UserName"); } }
        public bool IsSystemVariable { get { return Get<bool>("SystemVariable"); } }
    }
}
