using System;
using System.Globalization;
using System.Linq;
using System.Management;

namespace Drarorix.Configuration
{
    /// <summary>
    /// The first instance of a WMI class on a machine, read by property name. A class with no
    /// instance, or a property WMI leaves null, reads as null.
    /// </summary>
    internal sealed class WmiValues
    {
        private readonly ManagementBaseObject instance;

        public WmiValues(string machineName, string className)
        {
            string server = SystemConfiguration.IsRemoteMachine(machineName) ? machineName : ".";
            instance = WmiAccess.Query(server, null, null, className).FirstOrDefault();
        }

        public object this[string name]
        {
            get { return instance == null ? null : instance[name]; }
        }

        public string Text(string name)
        {
            object value = this[name];
            return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public ulong? Number(string name)
        {
            object value = this[name];
            return value == null ? (ulong?)null : Convert.ToUInt64(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A DMTF date-time as local time; DateTime.MinValue when there is none.
        /// </summary>
        public DateTime Date(string name)
        {
            string value = Text(name);
            return value == null ? DateTime.MinValue : ManagementDateTimeConverter.ToDateTime(value);
        }
    }
}
