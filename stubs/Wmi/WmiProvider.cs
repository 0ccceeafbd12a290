using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

// Part of the System.Management stand-in: what Windows' WMI service and its class providers do.
// Each WMI class answered here is one file with a class deriving from WmiProvider; it is found
// by its class name, gives its instances as property dictionaries and its methods as delegates.
namespace System.Management
{
    /// <summary>
    /// A method of a WMI class. It gets the instance (null for a static method) and the in
    /// parameters (null when none are given), fills the out parameters and returns the
    /// method's ReturnValue.
    /// </summary>
    internal delegate uint WmiMethod(IDictionary<string, object> instance, IDictionary<string, object> inParameters, IDictionary<string, object> outParameters);

    /// <summary>
    /// One WMI class, computed from this machine. Every non-abstract subclass in this assembly
    /// is created once and answers for its namespace and class name.
    /// </summary>
    internal abstract class WmiProvider
    {
        private static readonly List<WmiProvider> providers = typeof(WmiProvider).Assembly.GetTypes()
            .Where(t => t.IsSubclassOf(typeof(WmiProvider)) && !t.IsAbstract)
            .Select(t => (WmiProvider)Activator.CreateInstance(t))
            .ToList();

        protected WmiProvider(string className) : this(@"root\cimv2", className) { }

        protected WmiProvider(string wmiNamespace, string className)
        {
            Namespace = wmiNamespace;
            ClassName = className;
            Methods = new Dictionary<string, WmiMethod>(StringComparer.OrdinalIgnoreCase);
        }

        public string Namespace { get; private set; }

        public string ClassName { get; private set; }

        /// <summary>
        /// The class's methods by name; a subclass adds them in its constructor.
        /// </summary>
        public Dictionary<string, WmiMethod> Methods { get; private set; }

        /// <summary>
        /// The class's instances as they are now on this machine.
        /// </summary>
        public abstract IEnumerable<IDictionary<string, object>> GetInstances();

        /// <summary>
        /// A new, empty instance whose property names ignore case, as WMI's do.
        /// </summary>
        protected static IDictionary<string, object> NewInstance()
        {
            return new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The instances whose properties equal every given value (compared as text, ignoring
        /// case, as WQL compares strings).
        /// </summary>
        public IEnumerable<IDictionary<string, object>> Select(List<KeyValuePair<string, string>> conditions)
        {
            foreach (var instance in GetInstances())
            {
                bool matches = true;
                foreach (var condition in conditions)
                {
                    object value;
                    if (!instance.TryGetValue(condition.Key, out value))
                    {
                        throw new ManagementException("Invalid query ");
                    }
                    matches &= string.Equals(Convert.ToString(value, CultureInfo.InvariantCulture), condition.Value, StringComparison.OrdinalIgnoreCase);
                }
                if (matches)
                {
                    yield return instance;
                }
            }
        }

        /// <summary>
        /// The provider of a class on a machine. Only this machine answers: another machine name
        /// fails as an unreachable host does, and a class no provider answers as WMI does.
        /// </summary>
        public static WmiProvider Find(string server, string wmiNamespace, string className)
        {
            if (server != "." && !string.Equals(server, "localhost", StringComparison.OrdinalIgnoreCase)
                && !string.Equals(server, Environment.MachineName, StringComparison.OrdinalIgnoreCase))
            {
                throw new COMException("The RPC server is unavailable. (Exception from HRESULT: 0x800706BA)", unchecked((int)0x800706BA));
            }
            var provider = providers.FirstOrDefault(p => string.Equals(p.ClassName, className, StringComparison.OrdinalIgnoreCase)
                && string.Equals(p.Namespace, wmiNamespace, StringComparison.OrdinalIgnoreCase));
            if (provider == null)
            {
                throw new ManagementException("Invalid class ");
            }
            return provider;
        }
    }
}
