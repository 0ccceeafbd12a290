using System;
using System.Management;

namespace Drarorix.Configuration.Maintenance
{
    /// <summary>
    /// System Restore's restore points.
    /// </summary>
    public static class SystemRestorePoint
    {
        /// <summary>
        /// Creates a restore point of this machine through WMI (SystemRestore.CreateRestorePoint);
        /// throws when System Restore refuses, e.g. while it is off.
        /// </summary>
        public static void CreateRestorePoint(string description, SystemRestorePointEventType eventType, SystemRestorePointType pointType)
        {
            var systemRestore = new ManagementClass(new ManagementScope(@"root\default"), new ManagementPath("SystemRestore"), null);
            var parameters = systemRestore.GetMethodParameters("CreateRestorePoint");
            parameters["Description"] = description;
            parameters["RestorePointType"] = (uint)pointType;
            parameters["EventType"] = (uint)eventType;
            uint result = Convert.ToUInt32(systemRestore.InvokeMethod("CreateRestorePoint", parameters, null)["ReturnValue"]);
            if (result != 0)
            {
                throw new InvalidOperationException(string.Format("The restore point could not be created (error {0}).", result));
            }
        }
    }

    /// <summary>
    /// The kind of event a restore point marks, with System Restore's values.
    /// </summary>
    public enum SystemRestorePointEventType
    {
        BeginSystemChange = 100
    }

    /// <summary>
    /// The kind of change a restore point is made before, with System Restore's values.
    /// </summary>
    public enum SystemRestorePointType
    {
        ModifySettings = 12
    }
}
