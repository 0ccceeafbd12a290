using System.Collections.Generic;

// Stands in for System.Management.ManagementClass: a WMI class itself, whose static methods
// (e.g. Win32_Service.Create, SystemRestore.CreateRestorePoint) are invoked with no instance.
namespace System.Management
{
    /// <summary>
    /// A WMI class in a scope.
    /// </summary>
    public class ManagementClass : ManagementObject
    {
        public ManagementClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
            : base(scope.Find(path.Path), null)
        {
        }

        internal override IDictionary<string, object> Properties
        {
            get { return null; }
        }
    }
}
