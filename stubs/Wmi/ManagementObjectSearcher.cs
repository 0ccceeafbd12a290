using System.Collections;
using System.Collections.Generic;

// Stands in for System.Management.ManagementObjectSearcher and ManagementObjectCollection:
// a WQL query over this machine's WMI classes and the instances it returns.
namespace System.Management
{
    /// <summary>
    /// Runs a WQL query of the form "SELECT * FROM Class [WHERE Prop = 'v' [AND ...]]" in a
    /// namespace, root\cimv2 of this machine unless a scope is given.
    /// </summary>
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string queryString;
        private readonly ManagementScope scope;

        public ManagementObjectSearcher(string queryString) : this(new ManagementScope(@"root\cimv2"), new ObjectQuery(queryString)) { }

        /// <summary>
        /// A query in the given scope, e.g. "\\server\root\cimv2".
        /// </summary>
        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            this.scope = scope;
            queryString = query.QueryString;
        }

        /// <summary>
        /// The instances the query selects.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            var query = WmiPath.ParseQuery(queryString);
            var provider = scope.Find(query.ClassName);
            var found = new List<ManagementObject>();
            foreach (var row in provider.Select(query.Conditions))
            {
                found.Add(new ManagementObject(provider, row));
            }
            return new ManagementObjectCollection(found);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// The instances a query returned; each enumerates as a ManagementObject.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }
}
