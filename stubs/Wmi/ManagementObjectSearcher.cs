using System.Collections;
using System.Collections.Generic;

// Stands in for System.Management.ManagementObjectSearcher and ManagementObjectCollection:
// a WQL query over this machine's WMI classes and the instances it returns.
namespace System.Management
{
    /// <summary>
    /// Runs a WQL query of the form "SELECT * FROM Class [WHERE Prop = 'v' [AND ...]]" in the
    /// local root\cimv2 namespace, or in the namespace and machine of a scope.
    /// </summary>
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string queryString;
        private readonly WmiPath scope = new WmiPath();

        public ManagementObjectSearcher(string queryString)
        {
            this.queryString = queryString;
        }

        /// <summary>
        /// A query run in the given machine's namespace.
        /// </summary>
        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query) : this(query.QueryString)
        {
            this.scope = scope.Path;
        }

        /// <summary>
        /// The instances the query selects.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            var query = WmiPath.ParseQuery(queryString);
            var provider = WmiProvider.Find(scope.Server, scope.Namespace, query.ClassName);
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
