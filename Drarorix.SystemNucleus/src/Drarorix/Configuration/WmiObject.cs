using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Management;

namespace Drarorix.Configuration
{
    /// <summary>
    /// One instance of a WMI class whose properties are read by name.
    /// </summary>
    public class WmiObject
    {
        private readonly ManagementBaseObject wmi;

        protected internal WmiObject(ManagementBaseObject wmi)
        {
            this.wmi = wmi;
        }

        /// <summary>
        /// A property's value converted to T (a DMTF datetime to DateTime); the default of T when
        /// the value is null, the class has no such property or there is no instance.
        /// </summary>
        protected internal T Get<T>(string name)
        {
            object value;
            try
            {
                value = wmi == null ? null : wmi[name];
            }
            catch (ManagementException)
            {
                return default(T);
            }
            if (value == null)
            {
                return default(T);
            }
            if (typeof(T) == typeof(DateTime))
            {
                return (T)(object)DateTime.ParseExact(((string)value).Substring(0, 14), "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            }
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Every instance of a WMI class in root\cimv2 on a machine ("." or null for this one).
        /// </summary>
        internal static List<T> Query<T>(string machine, string wmiClass, Func<ManagementBaseObject, T> create)
        {
            return WmiAccess.Query(string.IsNullOrEmpty(machine) ? "." : machine, null, null, wmiClass).Select(create).ToList();
        }
    }
}
