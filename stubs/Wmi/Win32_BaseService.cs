using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;

// Stands in for what Windows' Service Control Manager does behind WMI's Win32_BaseService
// classes (Win32_Service, Win32_SystemDriver): services and drivers are the keys under
// HKLM\SYSTEM\CurrentControlSet\Services, with the values Windows keeps there; a started one
// runs its ImagePath as a process of this machine.
namespace System.Management
{
    /// <summary>
    /// The services (Type 0x10 own process, 0x20 shared process) or the drivers (Type 1 kernel,
    /// 2 file system) of the registry's Services key, with their WMI methods.
    /// </summary>
    internal abstract class Win32_BaseService : WmiProvider
    {
        private const string ServicesKey = @"SYSTEM\CurrentControlSet\Services";
        private const int InteractiveProcess = 0x100;
        private static readonly string[] startModes = { "Boot", "System", "Auto", "Manual", "Disabled" };
        private static readonly string[] changeStartModes = { "Boot", "System", "Automatic", "Manual", "Disabled" };
        private static readonly string[] errorControls = { "Ignore", "Normal", "Severe", "Critical" };

        // What the Service Control Manager keeps in memory, by lower-case name and shared by both
        // classes: the process of each started service, the paused ones, and the ones deleted
        // while running, whose key goes when they stop.
        private static readonly Dictionary<string, Process> running = new Dictionary<string, Process>();
        private static readonly HashSet<string> paused = new HashSet<string>();
        private static readonly HashSet<string> markedForDeletion = new HashSet<string>();

        private readonly int typeMask;

        protected Win32_BaseService(string className, int typeMask) : base(className)
        {
            this.typeMask = typeMask;
            Methods["StartService"] = (instance, inParameters, outParameters) => StartService(Name(instance));
            Methods["StopService"] = (instance, inParameters, outParameters) => StopService(Name(instance));
            Methods["PauseService"] = (instance, inParameters, outParameters) => PauseService(Name(instance), true);
            Methods["ResumeService"] = (instance, inParameters, outParameters) => PauseService(Name(instance), false);
            Methods["ChangeStartMode"] = (instance, inParameters, outParameters) => Change(Name(instance), inParameters);
            Methods["Change"] = (instance, inParameters, outParameters) => Change(Name(instance), inParameters);
            Methods["Create"] = (instance, inParameters, outParameters) => Create(inParameters);
            Methods["Delete"] = (instance, inParameters, outParameters) => Delete(Name(instance));
        }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            var rows = new List<IDictionary<string, object>>();
            using (var services = Registry.LocalMachine.OpenSubKey(ServicesKey))
            {
                foreach (string name in services == null ? new string[0] : services.GetSubKeyNames())
                {
                    using (var key = services.OpenSubKey(name))
                    {
                        int type = key == null ? 0 : Convert.ToInt32(key.GetValue("Type", 0));
                        if ((type & typeMask) != 0)
                        {
                            rows.Add(Row(name, key, type));
                        }
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// One service as WMI shows it, from its key and its state.
        /// </summary>
        private IDictionary<string, object> Row(string name, RegistryKey key, int type)
        {
            string state;
            uint processId = 0;
            lock (running)
            {
                state = !IsRunning(name) ? "Stopped" : paused.Contains(name.ToLowerInvariant()) ? "Paused" : "Running";
                if (state != "Stopped")
                {
                    processId = (uint)running[name.ToLowerInvariant()].Id;
                }
            }
            int start = Convert.ToInt32(key.GetValue("Start", 3));
            int errorControl = Convert.ToInt32(key.GetValue("ErrorControl", 1));
            var row = NewInstance();
            row["Name"] = name;
            row["DisplayName"] = key.GetValue("DisplayName", name);
            row["Description"] = key.GetValue("Description");
            row["PathName"] = key.GetValue("ImagePath");
            row["ServiceType"] = (type & 0xFF) == 1 ? "Kernel Driver" : (type & 0xFF) == 2 ? "File System Driver"
                : (type & 0xFF) == 0x10 ? "Own Process" : "Share Process";
            row["StartMode"] = start >= 0 && start < startModes.Length ? startModes[start] : "Unknown";
            row["ErrorControl"] = errorControl >= 0 && errorControl < errorControls.Length ? errorControls[errorControl] : "Unknown";
            row["DesktopInteract"] = (type & InteractiveProcess) != 0;
            row["StartName"] = key.GetValue("ObjectName");
            row["State"] = state;
            row["Started"] = state != "Stopped";
            row["AcceptStop"] = state != "Stopped";
            row["AcceptPause"] = state != "Stopped";
            row["Status"] = "OK";
            if ((typeMask & 0x30) != 0)
            {
                row["ProcessId"] = processId;
                row["DelayedAutoStart"] = Convert.ToInt32(key.GetValue("DelayedAutostart", 0)) == 1;
            }
            return row;
        }

        private static string Name(IDictionary<string, object> instance)
        {
            return (string)instance["Name"];
        }

        /// <summary>
        /// Whether the service's process runs; one that ended by itself is stopped.
        /// </summary>
        private static bool IsRunning(string name)
        {
            Process process;
            if (running.TryGetValue(name.ToLowerInvariant(), out process) && !process.HasExited)
            {
                return true;
            }
            running.Remove(name.ToLowerInvariant());
            paused.Remove(name.ToLowerInvariant());
            return false;
        }

        /// <summary>
        /// Runs the ImagePath: 14 when disabled, 10 when running, 9 when it cannot be run.
        /// </summary>
        private static uint StartService(string name)
        {
            string imagePath;
            using (var key = Registry.LocalMachine.OpenSubKey(ServicesKey + "\\" + name))
            {
                if (Convert.ToInt32(key.GetValue("Start", 3)) == 4)
                {
                    return 14;
                }
                imagePath = ((string)key.GetValue("ImagePath", "")).Trim();
            }
            lock (running)
            {
                if (IsRunning(name))
                {
                    return 10;
                }
                // The program is the quoted part of the command line, or what comes before the first space.
                int end = imagePath.StartsWith("\"") ? imagePath.IndexOf('"', 1) : imagePath.IndexOf(' ');
                string program = end < 0 ? imagePath : imagePath.Substring(0, end).Trim('"');
                string arguments = end < 0 ? "" : imagePath.Substring(end + 1).Trim();
                try
                {
                    running[name.ToLowerInvariant()] = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false });
                }
                catch (Exception e) when (e is Win32Exception || e is InvalidOperationException)
                {
                    return 9;
                }
            }
            return 0;
        }

        /// <summary>
        /// Ends the service's process: 5 when it does not run, 3 while a service that depends on
        /// it runs. A service deleted while running loses its key now.
        /// </summary>
        private static uint StopService(string name)
        {
            lock (running)
            {
                if (!IsRunning(name))
                {
                    return 5;
                }
                if (DependentNames(name).Any(IsRunning))
                {
                    return 3;
                }
                var process = running[name.ToLowerInvariant()];
                process.Kill();
                process.WaitForExit();
                IsRunning(name);
                if (markedForDeletion.Remove(name.ToLowerInvariant()))
                {
                    Registry.LocalMachine.DeleteSubKeyTree(ServicesKey + "\\" + name);
                }
            }
            return 0;
        }

        /// <summary>
        /// Pauses or resumes: 6 when the service does not run, 24 when it is paused already, 5
        /// when resuming one that is not paused.
        /// </summary>
        private static uint PauseService(string name, bool pause)
        {
            lock (running)
            {
                if (!IsRunning(name))
                {
                    return 6;
                }
                if (pause ? !paused.Add(name.ToLowerInvariant()) : !paused.Remove(name.ToLowerInvariant()))
                {
                    return pause ? 24u : 5u;
                }
            }
            return 0;
        }

        /// <summary>
        /// The names of the services whose DependOnService names this one.
        /// </summary>
        private static IEnumerable<string> DependentNames(string name)
        {
            using (var services = Registry.LocalMachine.OpenSubKey(ServicesKey))
            {
                return services.GetSubKeyNames().Where(other =>
                {
                    using (var key = services.OpenSubKey(other))
                    {
                        var dependOn = key == null ? null : key.GetValue("DependOnService") as string[];
                        return dependOn != null && dependOn.Contains(name, StringComparer.OrdinalIgnoreCase);
                    }
                }).ToList();
            }
        }

        /// <summary>
        /// Change and ChangeStartMode: writes the given values (a null one stays as it is) to the
        /// service's key.
        /// </summary>
        private uint Change(string name, IDictionary<string, object> parameters)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(ServicesKey + "\\" + name, true))
            {
                return Write(key, parameters ?? NewInstance());
            }
        }

        /// <summary>
        /// Create: adds a key for a new service; 20 for a name Windows refuses, 23 when the
        /// service exists.
        /// </summary>
        private uint Create(IDictionary<string, object> parameters)
        {
            object name;
            if (!parameters.TryGetValue("Name", out name) || string.IsNullOrEmpty((string)name)
                || ((string)name).IndexOfAny(new[] { '/', '\\' }) >= 0)
            {
                return 20;
            }
            using (var services = Registry.LocalMachine.CreateSubKey(ServicesKey))
            {
                if (services.GetSubKeyNames().Contains((string)name, StringComparer.OrdinalIgnoreCase))
                {
                    return 23;
                }
                if (!parameters.ContainsKey("StartName") || parameters["StartName"] == null)
                {
                    parameters["StartName"] = "LocalSystem";
                }
                using (var key = services.CreateSubKey((string)name))
                {
                    uint result = Write(key, parameters);
                    if (result != 0)
                    {
                        services.DeleteSubKeyTree((string)name);
                    }
                    return result;
                }
            }
        }

        /// <summary>
        /// Writes the in parameters of Create or Change to a service's key: 21 for a start mode
        /// or type the service cannot have, 22 for an account this machine does not have.
        /// </summary>
        private static uint Write(RegistryKey key, IDictionary<string, object> parameters)
        {
            Func<string, object> given = parameter =>
            {
                object value;
                return parameters.TryGetValue(parameter, out value) ? value : null;
            };
            int type = Convert.ToInt32(given("ServiceType") ?? key.GetValue("Type", 0x10)) & 0xFF;
            object startMode = given("StartMode");
            int start = startMode == null ? Convert.ToInt32(key.GetValue("Start", 3)) : Array.IndexOf(changeStartModes, startMode);
            if (start < 0 || (start < 2 && (type & 0x30) != 0) || (type & 0x33) == 0)
            {
                return 21;
            }
            if (given("StartName") != null && !IsAccount((string)given("StartName")))
            {
                return 22;
            }
            bool interactive = Convert.ToBoolean(given("DesktopInteract") ?? (Convert.ToInt32(key.GetValue("Type", 0)) & InteractiveProcess) != 0);
            key.SetValue("Type", type | (interactive ? InteractiveProcess : 0));
            key.SetValue("Start", start);
            var values = new Dictionary<string, string>
            {
                { "ErrorControl", "ErrorControl" }, { "DisplayName", "DisplayName" }, { "PathName", "ImagePath" },
                { "StartName", "ObjectName" }, { "LoadOrderGroup", "Group" },
                { "LoadOrderGroupDependencies", "DependOnGroup" }, { "ServiceDependencies", "DependOnService" },
            };
            foreach (var value in values.Where(v => given(v.Key) != null))
            {
                object data = given(value.Key);
                key.SetValue(value.Value, data is string || data is string[] ? data : Convert.ToInt32(data),
                    value.Key == "PathName" ? RegistryValueKind.ExpandString : data is string[] ? RegistryValueKind.MultiString
                    : data is string ? RegistryValueKind.String : RegistryValueKind.DWord);
            }
            return 0;
        }

        /// <summary>
        /// Whether a service can run as the account: LocalSystem, an NT AUTHORITY account, or a
        /// user of this machine ("user", ".\user", "MACHINE\user", "user@MACHINE").
        /// </summary>
        private static bool IsAccount(string account)
        {
            if (account.Equals("LocalSystem", StringComparison.OrdinalIgnoreCase)
                || account.StartsWith(@"NT AUTHORITY\", StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            string[] parts = account.Contains("@") ? account.Split('@').Reverse().ToArray() : account.Split('\\');
            string domain = parts.Length > 1 ? parts[0] : ".";
            if (domain != "." && !domain.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            return File.ReadAllLines("/etc/passwd").Any(line => line.Split(':')[0] == parts[parts.Length - 1]);
        }

        /// <summary>
        /// Delete: removes the service's key; a running service is marked and goes when it stops
        /// (16 when it is marked already).
        /// </summary>
        private static uint Delete(string name)
        {
            lock (running)
            {
                if (IsRunning(name))
                {
                    return markedForDeletion.Add(name.ToLowerInvariant()) ? 0u : 16u;
                }
            }
            Registry.LocalMachine.DeleteSubKeyTree(ServicesKey + "\\" + name);
            return 0;
        }
    }
}
