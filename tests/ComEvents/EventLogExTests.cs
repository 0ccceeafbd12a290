/*
 * These tests give each instance a freshly named event log and source, and write three entries to
 * it. They then save the log with EventLogEx.BackupEventLogFile and parse the saved file with
 * ReadBackup. Each parsed record is compared with what EventLog reads back from the same log.
 * ReadBackup walks the file from the start offset stored at byte 16 to the end offset stored at
 * byte 20, and checks fixed values and length copies along the way.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Drarorix.Configuration.Explorer;
using Xunit;

namespace Drarorix.Tests.ComEvents
{
    public class EventLogExTests
    {
        /// <summary>
        /// Random eight-character suffixes keep the entries of one test instance out of the logs of
        /// other instances and of earlier runs.
        /// </summary>
        readonly string logName = "Log" + Guid.NewGuid().ToString("N").Substring(0, 8);
        readonly string source = "Src" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public EventLogExTests()
        {
            TestEnvironment.Init();
            // The source has to be registered to the log before WriteEntry can write through it.
            EventLog.CreateEventSource(source, logName);
            EventLog.WriteEntry(source, "started", EventLogEntryType.Information, 7);
            EventLog.WriteEntry(source, "disk almost full", EventLogEntryType.Warning, 1001, 3);
            // This is the only entry with data, and the backup test checks its three bytes as
            // records[2].
            EventLog.WriteEntry(source, "write failed", EventLogEntryType.Error, 1002, 4, new byte[] { 1, 2, 3 });
        }

        class Record
        {
            public long InstanceId; public int Type; public int Category; public string Source; public string[] Strings; public byte[] Data; public DateTime Generated;
        }

        /// <summary>Reads the records of a native event-log file.</summary>
        static List<Record> ReadBackup(string file)
        {
            byte[] bytes = File.ReadAllBytes(file);
            // Parsing stops at once if the header value at byte 4 is not this constant.
            Assert.Equal(0x654c664c, BitConverter.ToInt32(bytes, 4));
            int end = BitConverter.ToInt32(bytes, 20);
            var records = new List<Record>();
            // Each record begins with its own byte length, so adding it moves to the next record;
            // a 100-byte record at offset 48 leads to offset 148.
            for (int offset = BitConverter.ToInt32(bytes, 16); offset < end; offset += BitConverter.ToInt32(bytes, offset))
            {
                // Both offsets are relative to the record's start. The source name lies between
                // the 56-byte fixed part and stringOffset, and the strings lie between
                // stringOffset and dataOffset.
                int stringOffset = offset + BitConverter.ToInt32(bytes, offset + 36);
                int dataOffset = offset + BitConverter.ToInt32(bytes, offset + 52);
                string names = Encoding.Unicode.GetString(bytes, offset + 56, stringOffset - offset - 56);
                string text = Encoding.Unicode.GetString(bytes, stringOffset, dataOffset - stringOffset);
                records.Add(new Record
                {
                    InstanceId = BitConverter.ToUInt32(bytes, offset + 20),
                    Type = BitConverter.ToUInt16(bytes, offset + 24),
                    Category = BitConverter.ToUInt16(bytes, offset + 28),
                    Source = names.Split('\0')[0],
                    Strings = text.Split('\0').Take(BitConverter.ToUInt16(bytes, offset + 26)).ToArray(),
                    Data = bytes.Skip(dataOffset).Take(BitConverter.ToInt32(bytes, offset + 48)).ToArray(),
                    Generated = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(BitConverter.ToInt32(bytes, offset + 12)),
                });
                // The length at the record's start is repeated in its last four bytes, so a wrong
                // step fails here rather than misreading the next record.
                Assert.Equal(BitConverter.ToInt32(bytes, offset), BitConverter.ToInt32(bytes, offset + BitConverter.ToInt32(bytes, offset) - 4));
            }
            // A wrong end offset from byte 20 shows up as a mismatch of this trailing constant.
            Assert.Equal(0x11111111, BitConverter.ToInt32(bytes, end + 4));
            return records;
        }

        [Fact]
        public void BackupReadsBackTheEntriesOfTheLog()
        {
            string file = Path.Combine(TestEnvironment.NewFolder("evtbackup"), "backup.evt");
            using (EventLogEx backup = new EventLogEx(logName))
            {
                backup.BackupEventLogFile(file, null, null, null);
            }

            List<Record> records = ReadBackup(file);
            EventLogEntry[] entries = new EventLog(logName).Entries.Cast<EventLogEntry>().ToArray();
            Assert.Equal(3, records.Count);
            for (int i = 0; i < entries.Length; i++)
            {
                Assert.Equal(entries[i].InstanceId, records[i].InstanceId);
                Assert.Equal((int)entries[i].EntryType, records[i].Type);
                Assert.Equal(entries[i].CategoryNumber, records[i].Category);
                Assert.Equal(source, records[i].Source);
                Assert.Equal(entries[i].ReplacementStrings, records[i].Strings);
                Assert.Equal(entries[i].Data, records[i].Data);
                // The file stores whole seconds since 1970 in UTC, so the times are compared
                // within one second.
                Assert.True(Math.Abs((entries[i].TimeGenerated.ToUniversalTime() - records[i].Generated).TotalSeconds) < 1);
            }
            Assert.Equal(new byte[] { 1, 2, 3 }, records[2].Data);
        }

        [Fact]
        public void BackupKeepsOnlyTheEntriesOfTheGivenSource()
        {
            string other = "Other" + Guid.NewGuid().ToString("N").Substring(0, 8);
            EventLog.CreateEventSource(other, logName);
            EventLog.WriteEntry(other, "from the other source", EventLogEntryType.Information, 5);
            string file = Path.Combine(TestEnvironment.NewFolder("evtbackup"), "other.evt");
            using (EventLogEx backup = new EventLogEx(logName))
            {
                // The source argument limits the backup to entries written by other, so only
                // instance id 5 is expected.
                backup.BackupEventLogFile(file, null, null, other);
            }

            Assert.Equal(new long[] { 5 }, ReadBackup(file).Select(r => r.InstanceId));
        }
    }
}
