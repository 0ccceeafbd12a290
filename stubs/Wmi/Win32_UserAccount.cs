using System.Collections.Generic;
using System.IO;
using System.Linq;

// Stands in for WMI's Win32_UserAccount, Win32_Group and Win32_GroupUser classes: the accounts
// and groups of this machine from /etc/passwd, /etc/group and (when readable) /etc/shadow. The
// SIDs are those Windows gives Unix identities: S-1-22-1-uid for a user, S-1-22-2-gid for a group.
namespace System.Management
{
    /// <summary>
    /// Win32_UserAccount: one instance per /etc/passwd line. A password locked with "!" counts as
    /// locked out, an expiry date passed as disabled, a maximum password age as expiring.
    /// </summary>
    internal sealed class Win32_UserAccount : WmiProvider
    {
        public Win32_UserAccount() : base("Win32_UserAccount") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            var shadow = Accounts.Read("/etc/shadow").ToDictionary(f => f[0]);
            long today = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalDays;
            foreach (var fields in Accounts.Read("/etc/passwd"))
            {
                string[] secret;
                shadow.TryGetValue(fields[0], out secret);
                var account = Accounts.New(fields[0], "S-1-22-1-" + fields[2]);
                account["FullName"] = fields[4].Split(',')[0];
                account["AccountType"] = 512u; // normal account
                account["Lockout"] = secret != null && secret[1].StartsWith("!");
                account["Disabled"] = secret != null && secret.Length > 7 && secret[7] != "" && long.Parse(secret[7]) <= today;
                account["PasswordExpires"] = secret != null && secret[4] != "" && secret[4] != "99999";
                yield return account;
            }
        }
    }

    /// <summary>
    /// Win32_Group: one instance per /etc/group line.
    /// </summary>
    internal sealed class Win32_Group : WmiProvider
    {
        public Win32_Group() : base("Win32_Group") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            return Accounts.Read("/etc/group").Select(fields => Accounts.New(fields[0], "S-1-22-2-" + fields[2]));
        }
    }

    /// <summary>
    /// Win32_GroupUser: links a group (GroupComponent) to each member account (PartComponent): the
    /// members /etc/group lists and the users whose primary group it is.
    /// </summary>
    internal sealed class Win32_GroupUser : WmiProvider
    {
        public Win32_GroupUser() : base("Win32_GroupUser") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            var users = Accounts.Read("/etc/passwd").ToList();
            foreach (var group in Accounts.Read("/etc/group"))
            {
                var members = group[3].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                    .Union(users.Where(u => u[3] == group[2]).Select(u => u[0]));
                foreach (string member in members)
                {
                    var link = NewInstance();
                    link["GroupComponent"] = Accounts.Path("Win32_Group", group[0]);
                    link["PartComponent"] = Accounts.Path("Win32_UserAccount", member);
                    yield return link;
                }
            }
        }
    }

    /// <summary>
    /// What the account classes share: reading the colon-separated files and the common properties.
    /// </summary>
    internal static class Accounts
    {
        public static IEnumerable<string[]> Read(string file)
        {
            try
            {
                return File.ReadAllLines(file).Where(l => l.Contains(':')).Select(l => l.Split(':')).ToList();
            }
            catch (UnauthorizedAccessException)
            {
                return new string[0][]; // /etc/shadow for a user other than root
            }
        }

        public static IDictionary<string, object> New(string name, string sid)
        {
            var account = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            account["Name"] = name;
            account["Domain"] = Environment.MachineName;
            account["Caption"] = Environment.MachineName + "\\" + name;
            account["SID"] = sid;
            account["LocalAccount"] = true;
            account["Status"] = "OK";
            return account;
        }

        public static string Path(string wmiClass, string name)
        {
            return string.Format("\\\\{0}\\root\\cimv2:{1}.Domain=\"{0}\",Name=\"{2}\"", Environment.MachineName, wmiClass, name);
        }
    }
}
