using System;
using System.Diagnostics;
using System.Management;

namespace Drarorix.Configuration.Machine
{
    /// <summary>
    /// A running process: the values of <see cref="System.Diagnostics.Process"/>, plus the
    /// command line, executable path and owner that Windows gives through WMI (Win32_Process).
    /// </summary>
    public class ProcessEx
    {
        private readonly Process process;

        /// <summary>
        /// Wraps a process; its WMI values are read from the given Win32_Process instance, and
        /// stay empty when there is none.
        /// </summary>
        internal ProcessEx(Process process, ManagementObject wmiProcess)
        {
            this.process = process;
            Owner = "";
            if (wmiProcess != null)
            {
                CommandLine = (string)wmiProcess["CommandLine"];
                ExecutablePath = (string)wmiProcess["ExecutablePath"];
                var owner = wmiProcess.InvokeMethod("GetOwner", null, null);
                if (Convert.ToInt32(owner["ReturnValue"]) == 0)
                {
                    Owner = string.Format("{0}\\{1}", owner["Domain"], owner["User"]);
                }
            }
        }

        /// <summary>
        /// The process with the given id, or null when no such process runs.
        /// </summary>
        public static ProcessEx GetProcessById(int processId)
        {
            Process process;
            try
            {
                process = Process.GetProcessById(processId);
            }
            catch (ArgumentException)
            {
                return null;
            }
            return new ProcessEx(process, new ManagementObject(string.Format("Win32_Process.Handle='{0}'", processId)));
        }

        /// <summary>
        /// Reads the process's values again from the system.
        /// </summary>
        internal void Refresh()
        {
            process.Refresh();
        }

        public string ProcessName { get { return process.ProcessName; } }

        public int Id { get { return process.Id; } }

        public long PrivateMemorySize64 { get { return process.PrivateMemorySize64; } }

        public long VirtualMemorySize64 { get { return process.VirtualMemorySize64; } }

        public long PeakVirtualMemorySize64 { get { return process.PeakVirtualMemorySize64; } }

        public long WorkingSet64 { get { return process.WorkingSet64; } }

        public long PeakWorkingSet64 { get { return process.PeakWorkingSet64; } }

        public long PagedMemorySize64 { get { return process.PagedMemorySize64; } }

        public long PeakPagedMemorySize64 { get { return process.PeakPagedMemorySize64; } }

        public long PagedSystemMemorySize64 { get { return process.PagedSystemMemorySize64; } }

        public long NonpagedSystemMemorySize64 { get { return process.NonpagedSystemMemorySize64; } }

        /// <summary>
        /// The account the process runs as, "DOMAIN\user" (e.g. "NT AUTHORITY\SYSTEM"), or ""
        /// when it cannot be told.
        /// </summary>
        public string Owner { get; private set; }

        public DateTime StartTime { get { return process.StartTime; } }

        public int HandleCount { get { return process.HandleCount; } }

        public int ThreadCount { get { return process.Threads.Count; } }

        public string CommandLine { get; private set; }

        public string ExecutablePath { get; private set; }

        // The pointer-sized values are given as numbers, so that the grid can sort on them.
        public long ProcessorAffinity { get { return process.ProcessorAffinity.ToInt64(); } }

        public TimeSpan TotalProcessorTime { get { return process.TotalProcessorTime; } }

        public TimeSpan PrivilegedProcessorTime { get { return process.PrivilegedProcessorTime; } }

        public TimeSpan UserProcessorTime { get { return process.UserProcessorTime; } }

        public bool Responding { get { return process.Responding; } }

        public int SessionId { get { return process.SessionId; } }

        public long Handle { get { return process.Handle.ToInt64(); } }

        public long MainWindowHandle { get { return process.MainWindowHandle.ToInt64(); } }

        public string MainWindowTitle { get { return process.MainWindowTitle; } }

        public string MachineName { get { return process.MachineName; } }

        public int BasePriority { get { return process.BasePriority; } }

        /// <summary>
        /// The priority class; setting it changes the priority of the running process.
        /// </summary>
        public ProcessPriorityClass PriorityClass
        {
            get { return process.PriorityClass; }
            set { process.PriorityClass = value; }
        }

        public bool PriorityBoostEnabled { get { return process.PriorityBoostEnabled; } }
    }
}
