using System;
using System.Diagnostics;

namespace Drarorix.Configuration.Explorer
{
    /// <summary>
    /// An event-log entry together with the log it was read from (name, display name, machine),
    /// so entries of several logs can be listed side by side.
    /// </summary>
    public class EventLogEntryEx
    {
        private readonly EventLogEntry _entry;

        public EventLogEntryEx(EventLogEntry entry, string logName, string logDisplayName, string machineName)
        {
            _entry = entry;
            ParentLog = logName;
            ParentLogDisplayName = logDisplayName;
            ParentLogMachineName = machineName;
        }

        public string ParentLog { get; private set; }
        public string ParentLogDisplayName { get; private set; }
        public string ParentLogMachineName { get; private set; }

        public string Category { get { return _entry.Category; } }
        public short CategoryNumber { get { return _entry.CategoryNumber; } }
        public byte[] Data { get { return _entry.Data; } }
        public EventLogEntryType EntryType { get { return _entry.EntryType; } }
        /// <summary>The event id: the instance id without its severity and customer bits.</summary>
        public int EventId { get { return (int)(_entry.InstanceId & 0x3FFFFFFF); } }
        public int Index { get { return _entry.Index; } }
        public long InstanceId { get { return _entry.InstanceId; } }
        public string MachineName { get { return _entry.MachineName; } }
        public string Message { get { return _entry.Message; } }
        public string Source { get { return _entry.Source; } }
        public DateTime TimeGenerated { get { return _entry.TimeGenerated; } }
        public DateTime TimeWritten { get { return _entry.TimeWritten; } }
        public string UserName { get { return _entry.UserName; } }
    }
}
