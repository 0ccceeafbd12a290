using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;

namespace Drarorix.Configuration.Machine
{
    /// <summary>
    /// The processes running on this machine.
    /// </summary>
    public class ProcessCollection : List<ProcessEx>
    {
        /// <summary>
        /// Lists the processes running now.
        /// </summary>
        public ProcessCollection()
        {
            UpdateProcesses();
        }

        /// <summary>
        /// Brings the collection up to date: processes that ended leave it, new ones join it and
        /// the others read their values again.
        /// </summary>
        public void UpdateProcesses()
        {
            var running = Process.GetProcesses().ToDictionary(p => p.Id);
            RemoveAll(p => !running.ContainsKey(p.Id));
            foreach (var process in this)
            {
                process.Refresh();
                running.Remove(process.Id);
            }
            if (running.Count > 0)
            {
                var wmiProcesses = new Dictionary<int, ManagementObject>();
                using (var searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Process"))
                using (var found = searcher.Get())
                {
                    foreach (ManagementObject wmiProcess in found)
                    {
                        wmiProcesses[Convert.ToInt32(wmiProcess["ProcessId"])] = wmiProcess;
                    }
                }
                foreach (var process in running.Values)
                {
                    ManagementObject wmiProcess;
                    wmiProcesses.TryGetValue(process.Id, out wmiProcess);
                    Add(new ProcessEx(process, wmiProcess));
                }
            }
            // A process that ended while its values were read gave no name: it is gone.
            RemoveAll(p => p.ProcessName == null);
        }
    }
}
