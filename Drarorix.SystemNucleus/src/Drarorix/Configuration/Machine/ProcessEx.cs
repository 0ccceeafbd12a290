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
        private ProcessPriorityClass priorityClass;

        /// <summary>
        /// Wraps a process; its WMI values are read from the given Win32_Process instance, and
        /// stay empty when there is none.
        /// </summary>
        internal ProcessEx(Process process, ManagementObject wmiProcess)
        {
            this.process = process;
            Read();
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
            try
            {
                return new ProcessEx(Process.GetProcessById(processId), new ManagementObject(string.Format("Win32_Process.Handle='{0}'", processId)));
            }
            catch (Exception e) when (e is ArgumentException || e is ManagementException)
            {
                // WMI no longer finds a process that has ended, though the system may still hold it.
                return null;
            }
        }

        /// <summary>
        /// Reads the process's values again from the system.
        /// </summary>
        internal void Refresh()
        {
            process.Refresh();
            Read();
        }

        /// <summary>
        /// Takes the process's values now, so that showing or sorting them later does not ask a
        /// process that may have ended since; a value the system does not give stays at its default.
        /// </summary>
        private void Read()
        {
            ProcessName = Read(() => process.ProcessName);
            Id = Read(() => process.Id);
            PrivateMemorySize64 = Read(() => process.PrivateMemorySize64);
            VirtualMemorySize64 = Read(() => process.VirtualMemorySize64);
            PeakVirtualMemorySize64 = Read(() => process.PeakVirtualMemorySize64);
            WorkingSet64 = Read(() => process.WorkingSet64);
            PeakWorkingSet64 = Read(() => process.PeakWorkingSet64);
            PagedMemorySize64 = Read(() => process.PagedMemorySize64);
            PeakPagedMemorySize64 = Read(() => process.PeakPagedMemorySize64);
            PagedSystemMemorySize64 = Read(() => process.PagedSystemMemorySize64);
            NonpagedSystemMemorySize64 = Read(() => process.NonpagedSystemMemorySize64);
            StartTime = Read(() => process.StartTime);
            HandleCount = Read(() => process.HandleCount);
            ThreadCount = Read(() => process.Threads.Count);
            ProcessorAffinity = Read(() => process.ProcessorAffinity.ToInt64());
            TotalProcessorTime = Read(() => process.TotalProcessorTime);
            PrivilegedProcessorTime = Read(() => process.PrivilegedProcessorTime);
            UserProcessorTime = Read(() => process.UserProcessorTime);
            Responding = Read(() => process.Responding);
            SessionId = Read(() => process.SessionId);
            Handle = Read(() => process.Handle.ToInt64());
            MainWindowHandle = Read(() => process.MainWindowHandle.ToInt64());
            MainWindowTitle = Read(() => process.MainWindowTitle);
            MachineName = Read(() => process.MachineName);
            BasePriority = Read(() => process.BasePriority);
            PriorityBoostEnabled = Read(() => process.PriorityBoostEnabled);
            priorityClass = Read(() => process.PriorityClass);
        }

        private static T Read<T>(Func<T> value)
        {
            try
            {
                return value();
            }
            catch (Exception e) when (e is InvalidOperationException || e is System.ComponentModel.Win32Exception || e is NotSupportedException)
            {
                return default(T);
            }
        }

        public string ProcessName { get; private set; }

        public int Id { get; private set; }

        public long PrivateMemorySize64 { get; private set; }

        public long VirtualMemorySize64 { get; private set; }

        public long PeakVirtualMemorySize64 { get; private set; }

        public long WorkingSet64 { get; private set; }

        public long PeakWorkingSet64 { get; private set; }

        public long PagedMemorySize64 { get; private set; }

        public long PeakPagedMemorySize64 { get; private set; }

        public long PagedSystemMemorySize64 { get; private set; }

        public long NonpagedSystemMemorySize64 { get; private set; }

        /// <summary>
        /// The account the process runs as, "DOMAIN\user" (e.g. "NT AUTHORITY\SYSTEM"), or ""
        /// when it cannot be told.
        /// </summary>
        public string Owner { get; private set; }

        public DateTime StartTime { get; private set; }

        public int HandleCount { get; private set; }

        public int ThreadCount { get; private set; }

        public string CommandLine { get; private set; }

        public string ExecutablePath { get; private set; }

        // The pointer-sized values are given as numbers, so that the grid can sort on them.
        public long ProcessorAffinity { get; private set; }

        public TimeSpan TotalProcessorTime { get; private set; }

        public TimeSpan PrivilegedProcessorTime { get; private set; }

        public TimeSpan UserProcessorTime { get; private set; }

        public bool Responding { get; private set; }

        public int SessionId { get; private set; }

        public long Handle { get; private set; }

        public long MainWindowHandle { get; private set; }

        public string MainWindowTitle { get; private set; }

        public string MachineName { get; private set; }

        public int BasePriority { get; private set; }

        /// <summary>
        /// The priority class; setting it changes the priority of the running process.
        /// </summary>
        public ProcessPriorityClass PriorityClass
        {
            get { return priorityClass; }
            set { process.PriorityClass = value; priorityClass = value; }
        }

        public bool PriorityBoostEnabled { get; private set; }
    }
}
