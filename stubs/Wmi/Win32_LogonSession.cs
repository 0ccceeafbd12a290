using System.Collections.Generic;
using System.IO;
using System.Text;

// Stands in for WMI's Win32_LogonSession and Win32_LoggedOnUser classes: the user logins this
// machine records in /run/utmp (glibc's 384-byte records), the login process id as LogonId.
namespace System.Management
{
    /// <summary>
    /// Win32_LogonSession: one instance per login; LogonType 2 at a terminal of this machine,
    /// 10 from a remote host.
    /// </summary>
    internal sealed class Win32_LogonSession : WmiProvider
    {
        public Win32_LogonSession() : base("Win32_LogonSession") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            foreach (var login in Logins())
            {
                var session = NewInstance();
                session["LogonId"] = login[0];
                session["LogonType"] = login[2] == "" ? 2u : 10u;
                session["StartTime"] = login[3];
                yield return session;
            }
        }

        /// <summary>
        /// Each user login: process id, user, remote host and start time.
        /// </summary>
        internal static IEnumerable<string[]> Logins()
        {
            byte[] data = File.Exists("/run/utmp") ? File.ReadAllBytes("/run/utmp") : new byte[0];
            for (int at = 0; at + 384 <= data.Length; at += 384)
            {
                if (BitConverter.ToInt16(data, at) == 7) // USER_PROCESS
                {
                    Func<int, int, string> text = (offset, length) => Encoding.UTF8.GetString(data, at + offset, length).TrimEnd('\0');
                    yield return new[] { BitConverter.ToInt32(data, at + 4).ToString(), text(44, 32), text(76, 256),
                        ManagementDateTimeConverter.ToDmtfDateTime(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(BitConverter.ToInt32(data, at + 340))) };
                }
            }
        }
    }

    /// <summary>
    /// Win32_LoggedOnUser: links each session (Dependent) to its account (Antecedent).
    /// </summary>
    internal sealed class Win32_LoggedOnUser : WmiProvider
    {
        public Win32_LoggedOnUser() : base("Win32_LoggedOnUser") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            foreach (var login in Win32_LogonSession.Logins())
            {
                var link = NewInstance();
                link["Antecedent"] = Accounts.Path("Win32_Account", login[1]);
                link["Dependent"] = string.Format("\\\\{0}\\root\\cimv2:Win32_LogonSession.LogonId=\"{1}\"", Environment.MachineName, login[0]);
                yield return link;
            }
        }
    }
}
