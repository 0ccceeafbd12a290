using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;

namespace Drarorix.Configuration.Machine
{
    /// <summary>
    /// A user group of the machine (WMI Win32_Group) with the names of its members
    /// (Win32_GroupUser).
    /// </summary>
    public class UserGroup : WmiObject
    {
        internal UserGroup(ManagementBaseObject wmi, IEnumerable<string> members) : base(wmi)
        {
            GroupMembers = members;
        }

        internal static List<UserGroup> GetGroups(string machine)
        {
            // Each link names the group and the member by object paths ending in Name="...".
            var links = WmiObject.Query(machine, "Win32_GroupUser", o => new[] { (string)o["GroupComponent"], (string)o["PartComponent"] })
                .Select(l => l.Select(path => Regex.Match(path, "Name=\"([^\"]*)\"").Groups[1].Value).ToArray()).ToList();
            return WmiObject.Query(machine, "Win32_Group", o => new UserGroup(o, links.Where(l => l[0] == (string)o["Name"]).Select(l => l[1]).ToList()));
        }

        public IEnumerable<string> GroupMembers { get; private set; }
        public string Name { get { return Get<string>("Name"); } }
        public string Domain { get { return Get<string>("Domain"); } }
        public string Caption { get { return Get<string>("Caption"); } }
        public string Description { get { return Get<string>("Description"); } }
        public bool IsLocalAccount { get { return Get<bool>("LocalAccount"); } }
        public string SID { get { return Get<string>("SID"); } }
        public string Status { get { return Get<string>("Status"); } }
    }
}
