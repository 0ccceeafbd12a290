using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

// Stands in for WMI's Win32_Environment class: the system variables this machine sets for every
// login (/etc/environment) and the variables of the current user's environment.
namespace System.Management
{
    /// <summary>
    /// Win32_Environment: Name, VariableValue, UserName ("&lt;SYSTEM&gt;" or "machine\user"),
    /// SystemVariable.
    /// </summary>
    internal sealed class Win32_Environment : WmiProvider
    {
        public Win32_Environment() : base("Win32_Environment") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            var system = (File.Exists("/etc/environment") ? File.ReadAllLines("/etc/environment") : new string[0])
                .Select(l => l.Trim()).Where(l => !l.StartsWith("#") && l.Contains('='))
                .Select(l => new DictionaryEntry(l.Substring(0, l.IndexOf('=')), l.Substring(l.IndexOf('=') + 1).Trim('"')));
            var user = Environment.GetEnvironmentVariables().Cast<DictionaryEntry>();
            foreach (var entry in system.Select(e => Tuple.Create(e, true)).Concat(user.Select(e => Tuple.Create(e, false))))
            {
                var variable = NewInstance();
                variable["Name"] = entry.Item1.Key;
                variable["VariableValue"] = entry.Item1.Value;
                variable["SystemVariable"] = entry.Item2;
                variable["UserName"] = entry.Item2 ? "<SYSTEM>" : Environment.MachineName + "\\" + Environment.UserName;
                yield return variable;
            }
        }
    }
}
