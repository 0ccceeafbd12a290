// Stands in for System.Management.ObjectQuery: the text of a WQL query.
namespace System.Management
{
    /// <summary>
    /// A WQL query, e.g. "SELECT * FROM Win32_OperatingSystem".
    /// </summary>
    public class ObjectQuery
    {
        public ObjectQuery(string queryString)
        {
            QueryString = queryString;
        }

        public string QueryString { get; set; }
    }
}
