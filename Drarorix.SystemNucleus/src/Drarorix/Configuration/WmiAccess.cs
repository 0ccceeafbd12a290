using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Management;

namespace Drarorix.Configuration
{
    /// <summary>
    /// Access to WMI: whether it knows a class, the repair of its repository, and queries of a
    /// machine's WMI classes.
    /// </summary>
    public static class WmiAccess
    {
        /// <summary>
        /// Whether WMI on this machine knows the class (root\cimv2), e.g. "Win32_Volume".
        /// </summary>
        public static bool WmiClassExists(string className)
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT * FROM " + className))
                using (var found = searcher.Get())
                {
                    found.GetEnumerator().MoveNext();
                }
                return true;
            }
            catch (ManagementException)
            {
                return false;
            }
        }

        /// <summary>
        /// Compiles the WMI class definitions (every .mof and .mfl file of the system's wbem
        /// folder) into the repository again.
        /// </summary>
        public static void RecompileWmi()
        {
            Run("cmd.exe", @"/c cd /d %windir%\system32\wbem & for %f in (*.mof *.mfl) do mofcomp %f");
        }

        /// <summary>
        /// Has WMI check its repository and rebuild it where it is damaged.
        /// </summary>
        public static void WmiRepairRepository()
        {
            Run("winmgmt.exe", "/salvagerepository");
        }

        /// <summary>
        /// The instances of a WMI class on a machine, connecting as the given account (null: the
        /// current one).
        /// </summary>
        internal static List<ManagementObject> Query(string machineName, string userName, string password, string className)
        {
            var options = userName == null ? null : new ConnectionOptions { Username = userName, Password = password };
            var scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", machineName), options);
            var instances = new List<ManagementObject>();
            using (var searcher = new ManagementObjectSearcher(scope, new ObjectQuery("SELECT * FROM " + className)))
            using (var found = searcher.Get())
            {
                foreach (ManagementObject instance in found)
                {
                    instances.Add(instance);
                }
            }
            return instances;
        }

        /// <summary>
        /// Runs a Windows command and waits for it; a failure exit code fails the call.
        /// </summary>
        private static void Run(string fileName, string arguments)
        {
            var start = new ProcessStartInfo(fileName, arguments) { UseShellExecute = false, CreateNoWindow = true };
            using (var process = Process.Start(start))
            {
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new Win32Exception(process.ExitCode, string.Format("{0} {1} failed with exit code {2}.", fileName, arguments, process.ExitCode));
                }
            }
        }
    }
}
