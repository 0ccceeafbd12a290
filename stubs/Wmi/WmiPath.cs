using System.Collections.Generic;
using System.Text.RegularExpressions;

// Part of the System.Management stand-in: reads WMI object paths and the simple WQL queries
// the program sends, where Windows' WMI service would.
namespace System.Management
{
    /// <summary>
    /// A parsed object path or query: the machine, the namespace, the class and the
    /// property = value pairs that pick its instances.
    /// </summary>
    internal sealed class WmiPath
    {
        private static readonly Regex pathPattern = new Regex(
            @"^\s*(?:\\\\(?<server>[^\\]+)\\(?<ns>[^:]+):)?(?<class>\w+)(?:\.(?<keys>.+))?\s*$");
        private static readonly Regex queryPattern = new Regex(
            @"^\s*SELECT\s+\*\s+FROM\s+(?<class>\w+)(?:\s+WHERE\s+(?<keys>.+?))?\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex scopePattern = new Regex(
            @"^\s*(?:\\\\(?<server>[^\\]+)\\)?(?<ns>\w+(?:\\\w+)*)\s*$");
        private static readonly Regex conditionPattern = new Regex(
            @"^\s*(?<name>\w+)\s*=\s*(?:'(?<value>(?:[^'\\]|\\.)*)'|""(?<value>(?:[^""\\]|\\.)*)""|(?<value>[\w.+-]+))\s*$");

        public string Server = ".";
        public string Namespace = @"root\cimv2";
        public string ClassName;
        public List<KeyValuePair<string, string>> Conditions = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Reads "[\\server\namespace:]Class[.Key='value'[,Key2=value]]".
        /// </summary>
        public static WmiPath Parse(string path)
        {
            var match = pathPattern.Match(path ?? "");
            var parsed = Read(match, ",", "Invalid object path ");
            if (match.Groups["server"].Success)
            {
                parsed.Server = match.Groups["server"].Value;
                parsed.Namespace = match.Groups["ns"].Value;
            }
            return parsed;
        }

        /// <summary>
        /// Reads a scope, "[\\server\]namespace".
        /// </summary>
        public static WmiPath ParseScope(string scope)
        {
            var match = scopePattern.Match(scope ?? "");
            if (!match.Success)
            {
                throw new ManagementException("Invalid namespace ");
            }
            var parsed = new WmiPath { Namespace = match.Groups["ns"].Value };
            if (match.Groups["server"].Success)
            {
                parsed.Server = match.Groups["server"].Value;
            }
            return parsed;
        }

        /// <summary>
        /// Reads "SELECT * FROM Class [WHERE Prop = 'value' [AND Prop2 = value]]".
        /// </summary>
        public static WmiPath ParseQuery(string query)
        {
            return Read(queryPattern.Match(query ?? ""), @"\s+AND\s+", "Invalid query ");
        }

        private static WmiPath Read(Match match, string separator, string error)
        {
            if (!match.Success)
            {
                throw new ManagementException(error);
            }
            var parsed = new WmiPath { ClassName = match.Groups["class"].Value };
            if (match.Groups["keys"].Success)
            {
                foreach (string part in Regex.Split(match.Groups["keys"].Value, separator, RegexOptions.IgnoreCase))
                {
                    var condition = conditionPattern.Match(part);
                    if (!condition.Success)
                    {
                        throw new ManagementException(error);
                    }
                    // Backslashes escape the next character inside quoted values, e.g. 'C:\\Windows'.
                    string value = Regex.Replace(condition.Groups["value"].Value, @"\\(.)", "$1");
                    parsed.Conditions.Add(new KeyValuePair<string, string>(condition.Groups["name"].Value, value));
                }
            }
            return parsed;
        }
    }
}
