// Stands in for System.Management.ManagementScope and ObjectQuery: the machine and namespace a
// query runs in, and the query text.
namespace System.Management
{
    /// <summary>
    /// A WMI namespace on a machine, given as "\\server\root\cimv2".
    /// </summary>
    public class ManagementScope
    {
        public ManagementScope(string path)
        {
            Path = WmiPath.Parse(path + ":X");
        }

        internal WmiPath Path { get; private set; }
    }

    /// <summary>
    /// The text of a WQL query.
    /// </summary>
    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; private set; }
    }
}
