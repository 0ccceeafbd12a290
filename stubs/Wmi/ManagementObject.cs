using System.Collections.Generic;

// Stands in for System.Management.ManagementObject and InvokeMethodOptions: one instance of a
// WMI class, got by a query or by its path, whose methods can be invoked.
namespace System.Management
{
    /// <summary>
    /// One instance of a WMI class, such as a row of a query or the object a path names,
    /// e.g. "Win32_Service.Name='x'" or "\\server\root\cimv2:Win32_Process.Handle='42'".
    /// </summary>
    public class ManagementObject : ManagementBaseObject
    {
        private readonly string path;
        private WmiProvider provider;

        /// <summary>
        /// Names the instance by its WMI path; it is looked up when first used.
        /// </summary>
        public ManagementObject(string path) : base(null)
        {
            this.path = path;
        }

        internal ManagementObject(WmiProvider provider, IDictionary<string, object> row) : base(row)
        {
            this.provider = provider;
        }

        internal override IDictionary<string, object> Properties
        {
            get
            {
                if (properties == null)
                {
                    var target = WmiPath.Parse(path);
                    provider = WmiProvider.Find(target.Server, target.Namespace, target.ClassName);
                    foreach (var row in provider.Select(target.Conditions))
                    {
                        properties = row;
                        break;
                    }
                    if (properties == null)
                    {
                        throw new ManagementException("Not found ");
                    }
                }
                return properties;
            }
        }

        /// <summary>
        /// The in parameters of a method, empty, to be filled by name.
        /// </summary>
        public ManagementBaseObject GetMethodParameters(string methodName)
        {
            var instance = Properties;
            if (!provider.Methods.ContainsKey(methodName))
            {
                throw new ManagementException("Invalid method ");
            }
            return new ManagementBaseObject(new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Runs a method of the instance. The out parameters hold "ReturnValue" (0 is success)
        /// and whatever else the method gives back.
        /// </summary>
        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
        {
            var instance = Properties;
            WmiMethod method;
            if (!provider.Methods.TryGetValue(methodName, out method))
            {
                throw new ManagementException("Invalid method ");
            }
            var outParameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            outParameters["ReturnValue"] = method(instance, inParameters == null ? null : inParameters.Properties, outParameters);
            return new ManagementBaseObject(outParameters);
        }
    }

    /// <summary>
    /// Options of a method call; no option changes how a call runs here.
    /// </summary>
    public class InvokeMethodOptions
    {
    }
}
