using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;

namespace Drarorix.Configuration.Explorer
{
    /// <summary>
    /// An event log opened by name on a machine (this one unless another is named), which can be
    /// backed up to a file in the native event-log file format (.evt: a header, one record per
    /// entry, an end-of-file record).
    /// </summary>
    public class EventLogEx : IDisposable
    {
        private const int HeaderSize = 0x30;
        private const int RecordHeaderSize = 0x38;
        private const int EofRecordSize = 0x28;
        private const int Signature = 0x654c664c; // "LfLe"
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        private readonly EventLog _log;

        public EventLogEx(string logName, string machineName = ".")
        {
            _log = new EventLog(logName, machineName);
        }

        /// <summary>
        /// Writes the entries of the log to the file, replacing it. Entries can be limited to
        /// those generated since and until the given times and to one source; null leaves a
        /// limit out.
        /// </summary>
        public void BackupEventLogFile(string fileName, DateTime? since, DateTime? until, string source)
        {
            List<EventLogEntry> entries = _log.Entries.Cast<EventLogEntry>()
                .Where(e => (!since.HasValue || e.TimeGenerated >= since.Value)
                    && (!until.HasValue || e.TimeGenerated <= until.Value)
                    && (source == null || e.Source == source))
                .ToList();
            int oldest = entries.Count > 0 ? 1 : 0;
            int next = entries.Count + 1;

            using (BinaryWriter writer = new BinaryWriter(File.Create(fileName)))
            {
                writer.Write(new byte[HeaderSize]);
                for (int i = 0; i < entries.Count; i++)
                {
                    writer.Write(Record(entries[i], i + 1));
                }
                int eofOffset = (int)writer.BaseStream.Position;
                foreach (int value in new[] { EofRecordSize, 0x11111111, 0x22222222, 0x33333333, 0x44444444, HeaderSize, eofOffset, next, oldest, EofRecordSize })
                {
                    writer.Write(value);
                }
                int fileSize = (int)writer.BaseStream.Position;

                // The header: size, signature, version 1.1, first record, end-of-file record,
                // next and oldest record numbers, file size, flags, retention, size again.
                writer.Seek(0, SeekOrigin.Begin);
                foreach (int value in new[] { HeaderSize, Signature, 1, 1, HeaderSize, eofOffset, next, oldest, fileSize, 0, 0, HeaderSize })
                {
                    writer.Write(value);
                }
            }
        }

        /// <summary>
        /// One record: fixed fields, source and machine names, (no) user SID, the replacement
        /// strings, the binary data, padding to 4 bytes and the length again.
        /// </summary>
        private static byte[] Record(EventLogEntry entry, int recordNumber)
        {
            byte[] names = Encoding.Unicode.GetBytes(entry.Source + "\0" + entry.MachineName + "\0");
            string[] strings = entry.ReplacementStrings ?? new string[0];
            byte[] text = Encoding.Unicode.GetBytes(string.Concat(strings.Select(s => s + "\0")));
            byte[] data = entry.Data ?? new byte[0];
            int sidOffset = Align(RecordHeaderSize + names.Length);
            int dataOffset = sidOffset + text.Length;
            int length = Align(dataOffset + data.Length) + 4;

            MemoryStream record = new MemoryStream(length);
            BinaryWriter writer = new BinaryWriter(record);
            writer.Write(length);
            writer.Write(Signature);
            writer.Write(recordNumber);
            writer.Write(Seconds(entry.TimeGenerated));
            writer.Write(Seconds(entry.TimeWritten));
            writer.Write((int)entry.InstanceId);
            writer.Write((ushort)entry.EntryType);
            writer.Write((ushort)strings.Length);
            writer.Write((ushort)entry.CategoryNumber);
            writer.Write((ushort)0);
            writer.Write(0);            // closing record number
            writer.Write(sidOffset);    // strings follow the (empty) SID
            writer.Write(0);            // SID length
            writer.Write(sidOffset);
            writer.Write(data.Length);
            writer.Write(dataOffset);
            writer.Write(names);
            writer.Write(new byte[sidOffset - RecordHeaderSize - names.Length]);
            writer.Write(text);
            writer.Write(data);
            writer.Write(new byte[length - 4 - dataOffset - data.Length]);
            writer.Write(length);
            return record.ToArray();
        }

        private static int Align(int offset)
        {
            return (offset + 3) & ~3;
        }

        private static int Seconds(DateTime time)
        {
            return (int)(time.ToUniversalTime() - Epoch).TotalSeconds;
        }

        public void Dispose()
        {
            _log.Dispose();
        }
    }
}
