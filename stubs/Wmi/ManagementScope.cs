using System.Text.RegularExpressions;

// Stands in for System.Management.ManagementScope: the machine and namespace a query is sent to,
// written "\\server\namespace" (e.g. "\\.\root\cimv2").
namespace System.Management
{
    /// <summary>
    /// The machine and WMI namespace that a searcher queries.
    /// </summary>
    public class ManagementScope
    {
        private static readonly Regex scopePattern = new Regex(@"^\\\\(?<server>[^\\]+)\\(?<ns>.+)$");

        public ManagementScope(string path)
        {
            var match = scopePattern.Match(path ?? "");
            Server = match.Success ? match.Groups["server"].Value : ".";
            Namespace = match.Success ? match.Groups["ns"].Value : path;
        }

        internal string Server { get; private set; }

        internal string Namespace { get; private set; }
    }
}
