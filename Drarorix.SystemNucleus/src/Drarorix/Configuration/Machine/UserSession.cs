using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;

namespace Drarorix.Configuration.Machine
{
    /// <summary>
    /// A logon session of the machine (WMI Win32_LogonSession) with the name of its user
    /// (Win32_LoggedOnUser).
    /// </summary>
    public class UserSession : WmiObject
    {
        internal UserSession(ManagementBaseObject wmi, string name) : base(wmi)
        {
            Name = name;
        }

        internal static List<UserSession> GetSessions(string machine)
        {
            // Each link names the account and the session by object paths: Name="..." and LogonId="...".
            var users = WmiObject.Query(machine, "Win32_LoggedOnUser", o => o).ToDictionary(
                o => Regex.Match((string)o["Dependent"], "LogonId=\"([^\"]*)\"").Groups[1].Value,
                o => Regex.Match((string)o["Antecedent"], "Name=\"([^\"]*)\"").Groups[1].Value);
            return WmiObject.Query(machine, "Win32_LogonSession", o =>
            {
                string name;
                users.TryGetValue((string)o["LogonId"], out name);
                return new UserSession(o, name);
            });
        }

        public string Name { get; private set; }
        public string LogonId { get { return Get<string>("LogonId"); } }
        /// <summary>2 interactive, 3 network, 10 remote interactive, ...</summary>
        public uint SessionLogonType { get { return Get<uint>("LogonType"); } }
        public DateTime StartTime { get { return Get<DateTime>("StartTime"); } }
        public string Status { get { return Get<string>("Status"); } }
        public string AuthenticationPackage { get { return Get<string>("AuthenticationPackage"); } }
    }
}
