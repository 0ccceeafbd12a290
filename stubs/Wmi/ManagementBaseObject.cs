using System.Collections.Generic;

// Stands in for System.Management.ManagementBaseObject: one WMI object (a row or the out
// parameters of a method), read by property name.
namespace System.Management
{
    /// <summary>
    /// A WMI object whose properties are read by name, as WMI does, without regard to case.
    /// </summary>
    public class ManagementBaseObject
    {
        internal IDictionary<string, object> properties;

        internal ManagementBaseObject(IDictionary<string, object> properties)
        {
            this.properties = properties;
        }

        /// <summary>
        /// The value of a property; a property the class does not have fails with "Not found ".
        /// Setting it fills e.g. an in parameter of a method.
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                object value;
                if (!Properties.TryGetValue(propertyName, out value))
                {
                    throw new ManagementException("Not found ");
                }
                return value;
            }
            set
            {
                Properties[propertyName] = value;
            }
        }

        /// <summary>
        /// The property values; a ManagementObject given by path fetches them on first use.
        /// </summary>
        internal virtual IDictionary<string, object> Properties
        {
            get { return properties; }
        }
    }
}
