// Stands in for System.Management.ManagementScope, ConnectionOptions, ObjectQuery, ManagementPath
// and ObjectGetOptions: where a WMI call goes (machine and namespace), with which account, and
// what it asks.
namespace System.Management
{
    /// <summary>
    /// A WMI namespace on a machine, e.g. "\\server\root\cimv2" or "root\default".
    /// </summary>
    public class ManagementScope
    {
        internal readonly WmiPath Path;
        internal readonly ConnectionOptions Options;

        public ManagementScope(string path) : this(path, null) { }

        public ManagementScope(string path, ConnectionOptions options)
        {
            Path = WmiPath.ParseScope(path);
            Options = options;
        }

        /// <summary>
        /// The provider of a class in this scope. WMI refuses an account given for this machine.
        /// </summary>
        internal WmiProvider Find(string className)
        {
            var provider = WmiProvider.Find(Path.Server, Path.Namespace, className);
            if (Options != null && Options.Username != null)
            {
                throw new ManagementException("User credentials cannot be used for local connections ");
            }
            return provider;
        }
    }

    /// <summary>
    /// The account a connection to another machine uses.
    /// </summary>
    public class ConnectionOptions
    {
        public string Username { get; set; }

        public string Password { get; set; }

        public string Authority { get; set; }
    }

    /// <summary>
    /// A WQL query, e.g. "SELECT * FROM Win32_Service".
    /// </summary>
    public class ObjectQuery
    {
        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; set; }
    }

    /// <summary>
    /// The path of a class or instance inside a scope, e.g. "Win32_Service".
    /// </summary>
    public class ManagementPath
    {
        public ManagementPath(string path)
        {
            Path = path;
        }

        public string Path { get; set; }
    }

    /// <summary>
    /// Options of getting an object; no option changes how a call runs here.
    /// </summary>
    public class ObjectGetOptions
    {
    }
}
