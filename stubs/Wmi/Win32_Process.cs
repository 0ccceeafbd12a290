using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

// Stands in for WMI's Win32_Process class: the processes of this machine, read from /proc,
// with their owners from /etc/passwd.
namespace System.Management
{
    /// <summary>
    /// Win32_Process: Handle, ProcessId, CommandLine, ExecutablePath; method GetOwner.
    /// </summary>
    internal sealed class Win32_Process : WmiProvider
    {
        public Win32_Process() : base("Win32_Process")
        {
            Methods["GetOwner"] = GetOwner;
        }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            foreach (string folder in Directory.GetDirectories("/proc"))
            {
                uint id;
                if (!uint.TryParse(Path.GetFileName(folder), out id))
                {
                    continue;
                }
                string[] arguments;
                string stat;
                try
                {
                    arguments = File.ReadAllText(folder + "/cmdline").TrimEnd('\0').Split('\0');
                    stat = File.ReadAllText(folder + "/stat");
                }
                catch (IOException)
                {
                    continue; // the process ended while the list was read
                }
                // A process that has ended is not listed, as on Windows, also while its parent has
                // not yet reaped it (state Z, after the name in parentheses).
                if (stat[stat.LastIndexOf(')') + 2] == 'Z')
                {
                    continue;
                }
                var process = NewInstance();
                process["Handle"] = id.ToString();
                process["ProcessId"] = id;
                // Kernel threads have no command line, as Windows' System process has none.
                process["CommandLine"] = arguments[0].Length == 0 ? null
                    : string.Join(" ", arguments.Select(a => a.Contains(" ") ? "\"" + a + "\"" : a));
                process["ExecutablePath"] = ReadLink(folder + "/exe");
                yield return process;
            }
        }

        /// <summary>
        /// Gives User and Domain of the account the process runs as (its effective user; the
        /// domain of a local account is the machine name, and root, uid 0, is the system account
        /// NT AUTHORITY\SYSTEM, as Windows gives it). ReturnValue 9 when the process has ended, 8
        /// when its user has no account.
        /// </summary>
        private static uint GetOwner(IDictionary<string, object> process, IDictionary<string, object> inParameters, IDictionary<string, object> outParameters)
        {
            string status;
            try
            {
                status = File.ReadAllText("/proc/" + process["ProcessId"] + "/status");
            }
            catch (IOException)
            {
                return 9;
            }
            string uid = Regex.Match(status, @"^Uid:\s+\d+\s+(\d+)", RegexOptions.Multiline).Groups[1].Value;
            string user = File.ReadAllLines("/etc/passwd").Select(line => line.Split(':'))
                .Where(fields => fields.Length > 2 && fields[2] == uid).Select(fields => fields[0]).FirstOrDefault();
            if (user == null)
            {
                return 8;
            }
            outParameters["User"] = uid == "0" ? "SYSTEM" : user;
            outParameters["Domain"] = uid == "0" ? "NT AUTHORITY" : Environment.MachineName;
            return 0;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr readlink(string path, byte[] buffer, IntPtr size);

        /// <summary>
        /// The target of a symbolic link, or null when it cannot be read.
        /// </summary>
        private static string ReadLink(string path)
        {
            var buffer = new byte[4096];
            long length = readlink(path, buffer, (IntPtr)buffer.Length).ToInt64();
            return length < 0 ? null : Encoding.UTF8.GetString(buffer, 0, (int)length);
        }
    }
}
