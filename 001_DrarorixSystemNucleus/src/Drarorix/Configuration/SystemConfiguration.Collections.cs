using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Drarorix.Configuration.Hardware;
using Drarorix.Configuration.Machine;
using Drarorix.Configuration.Network;

namespace Drarorix.Configuration
{
    /// <summary>
    /// The inventory collections of the machine, each read on first use.
    /// </summary>
    public partial class SystemConfiguration
    {
        private readonly Dictionary<string, object> collections = new Dictionary<string, object>();

        public SystemConfiguration(string machineName, bool loadAll)
        {
            MachineName = machineName;
        }

        /// <summary>
        /// The machine described.
        /// </summary>
        public string MachineName { get; private set; }

        public List<Processor> Processors { get { return Load(() => WmiObject.Query(MachineName, "Win32_Processor", o => new Processor(o))); } }
        public List<NetworkAdapter> NetworkAdapters { get { return Load(() => NetworkAdapter.GetNetworkAdapters(MachineName)); } }
        public List<IPRoute> IPRoutes { get { return Load(() => IPRoute.GetRoutes(MachineName)); } }
        public List<UserAccount> UserAccounts { get { return Load(() => WmiObject.Query(MachineName, "Win32_UserAccount", o => new UserAccount(o))); } }
        public List<UserGroup> UserGroups { get { return Load(() => UserGroup.GetGroups(MachineName)); } }
        public List<UserSession> UserSessions { get { return Load(() => UserSession.GetSessions(MachineName)); } }
        public List<EnvironmentVariable> EnvironmentVariables { get { return Load(() => WmiObject.Query(MachineName, "Win32_Environment", o => new EnvironmentVariable(o))); } }
        public List<Protocol> NetworkProtocols { get { return Load(() => WmiObject.Query(MachineName, "Win32_NetworkProtocol", o => new Protocol(o))); } }

        /// <summary>
        /// The collection a property holds, read the first time it is asked for.
        /// </summary>
        private T Load<T>(Func<T> read, [CallerMemberName] string property = null)
        {
            object value;
            if (!collections.TryGetValue(property, out value))
            {
                collections[property] = value = read();
            }
            return (T)value;
        }
    }
}
