/*
 * Checks DataStore on an SQLite file in a fresh folder per test. A new database is seeded with
 * service names. Log entries are written and read back by day, range and start time, and deleted
 * at exact boundaries. Run commands are saved, kept once and replaced. Online tools load as a
 * tree. Reset empties the data but keeps the seed. The last test checks that the log view shows
 * two batches written back to back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Drarorix.SystemNucleus;
using Drarorix.SystemNucleus.Classes;
using Drarorix.SystemNucleus.Database;
using Xunit;

namespace Drarorix.Tests.Database
{
    public class DataStoreTests
    {
        /// <summary>
        /// Fixed day; every boundary entry is placed relative to it, down to single ticks.
        /// </summary>
        static readonly DateTime Day = new DateTime(2024, 3, 10);

        /// <summary>
        /// A new folder each time, so no two tests share a database file.
        /// </summary>
        static DataStore NewStore()
        {
            return new DataStore(Path.Combine(TestEnvironment.NewFolder("db"), "systemNucleus.db"));
        }

        static SystemNucleusLogEntry Entry(DateTime eventTime, string message)
        {
            return new SystemNucleusLogEntry(eventTime, LogEntryCategory.Services, LogEntryType.Information, message, "test");
        }

        static string[] Messages(System.Collections.Generic.IEnumerable<SystemNucleusLogEntry> entries)
        {
            return entries.Select(e => e.Message).ToArray();
        }

        /// <summary>Entries on both sides of midnight and of 12:00 on Day.</summary>
        static DataStore StoreWithEntries()
        {
            // Six entries: one tick before midnight, midnight, one tick before noon, noon, one
            // tick before the next midnight, and that midnight. The queries below use them to show
            // which bounds are inclusive.
            DataStore store = NewStore();
            store.WriteLogEntries(new[] {
                Entry(Day.AddTicks(-1), "before"), Entry(Day, "midnight"), Entry(Day.AddHours(12).AddTicks(-1), "morning"),
                Entry(Day.AddHours(12), "noon"), Entry(Day.AddDays(1).AddTicks(-1), "late"), Entry(Day.AddDays(1), "next") });
            return store;
        }

        [Fact]
        public void CreatesTheDatabaseAtTheProgramsPathWithTheWindowsServiceNames()
        {
            string folder = TestEnvironment.NewFolder("appdata");
            // The path uses backslashes, yet the file is expected at
            // folder/SystemNucleus/systemNucleus.db. The separators are therefore mapped and the
            // missing folder is created.
            DataStore store = new DataStore(folder + "\\SystemNucleus\\systemNucleus.db");
            Assert.True(File.Exists(Path.Combine(folder, "SystemNucleus", "systemNucleus.db")));
            Assert.True(File.Exists(store.MainDatabasePath));
            // The new database holds upper-case Windows service names but no online tools or
            // run-as users.
            Assert.Contains("WUAUSERV", store.GetWindowsServiceNames());
            Assert.Contains("SPOOLER", store.GetWindowsServiceNames());
            Assert.Empty(store.GetOnlineTools());
            Assert.Empty(store.GetRunAsUsers());
        }

        [Fact]
        public void WritesALogEntryAndReadsBackEveryField()
        {
            DataStore store = NewStore();
            DateTime eventTime = new DateTime(2024, 3, 10, 9, 30, 15, 123);
            // Combined category flags and both times must come back unchanged.
            store.WriteLogEntry(new SystemNucleusLogEntry(eventTime, eventTime.AddSeconds(1), LogEntryCategory.Drivers | LogEntryCategory.Services,
                LogEntryType.Warning, "stopped 'x'", "source", "user", "machine"));
            SystemNucleusLogEntry read = store.GetLogEntriesSince(eventTime).Single();
            Assert.Equal(eventTime, read.EventTime);
            Assert.Equal(eventTime.AddSeconds(1), read.LogTime);
            Assert.Equal(LogEntryCategory.Drivers | LogEntryCategory.Services, read.Category);
            Assert.Equal(LogEntryType.Warning, read.EntryType);
            Assert.Equal(new[] { "stopped 'x'", "source", "user", "machine" }, new[] { read.Message, read.Source, read.UserName, read.MachineName });
            // The store assigns the entry id; it is nonzero.
            Assert.NotEqual(0, read.EntryId);
        }

        [Fact]
        public void ReadsLogEntriesByDayBetweenAndSince()
        {
            DataStore store = StoreWithEntries();
            // Any time on the day, here 15:00, gives that whole day from midnight through one tick
            // before the next midnight.
            Assert.Equal(new[] { "midnight", "morning", "noon", "late" }, Messages(store.GetLogEntriesByDay(Day.AddHours(15))));
            // The start is inclusive and the end exclusive, so midnight is in and noon is out.
            Assert.Equal(new[] { "midnight", "morning" }, Messages(store.GetLogEntriesBetween(Day, Day.AddHours(12))));
            // Since is inclusive, so noon and everything after it come back.
            Assert.Equal(new[] { "noon", "late", "next" }, Messages(store.GetLogEntriesSince(Day.AddHours(12))));
        }

        [Fact]
        public void ListsTheDaysWithEntriesBeforeATimeNewestFirst()
        {
            DataStore store = StoreWithEntries();
            // Before noon there are entries on Day (midnight, morning) and on the day before
            // ("before"). The days come back as dates only, newest first.
            Assert.Equal(new[] { Day, Day.AddDays(-1) }, store.GetDatesWithLogEntriesBefore(Day.AddHours(12)));
        }

        [Fact]
        public void DeletesLogEntriesBeforeATime()
        {
            DataStore store = StoreWithEntries();
            // Deletes strictly before noon; noon itself stays.
            store.DeleteLogEntriesBeforeDate(Day.AddHours(12));
            Assert.Equal(new[] { "noon", "late", "next" }, Messages(store.GetLogEntriesSince(DateTime.MinValue)));
        }

        [Fact]
        public void DeletesLogEntriesOfWholeDaysBetweenDates()
        {
            DataStore store = StoreWithEntries();
            // Both dates fall on Day, so the whole of Day goes, from midnight through "late",
            // while "before" and "next" stay.
            store.DeleteLogEntriesBetweenDates(Day.AddHours(15), Day.AddHours(16));
            Assert.Equal(new[] { "before", "next" }, Messages(store.GetLogEntriesSince(DateTime.MinValue)));
        }

        [Fact]
        public void SavesReplacesAndReadsRunCommands()
        {
            DataStore store = NewStore();
            store.SaveRunCommand(new RunCommand("notepad.exe", "a.txt", null));
            // Saving the same file and arguments again keeps a single entry.
            store.SaveRunCommand(new RunCommand("notepad.exe", "a.txt", null));
            store.SaveRunCommand(new RunCommand("calc.exe", "", null));
            Assert.Equal(new[] { "notepad.exe a.txt", "calc.exe " }, store.GetRunCommands().Select(c => c.FileName + " " + c.Arguments));
            // Replace discards the earlier commands and keeps the given ones in order. A null
            // argument stays null rather than becoming "", and shortcuts are kept.
            store.ReplaceRunCommands(new Collection<RunCommand> { new RunCommand("regedit.exe", null, "r"), new RunCommand("cmd.exe", "/k", null) });
            Collection<RunCommand> read = store.GetRunCommands();
            Assert.Equal(new[] { "regedit.exe", "cmd.exe" }, read.Select(c => c.FileName));
            Assert.Equal(new[] { null, "/k" }, read.Select(c => c.Arguments));
            Assert.Equal(new[] { "r", null }, read.Select(c => c.Shortcut));
        }

        [Fact]
        public void LoadsOnlineToolsAsAMenuTree()
        {
            DataStore store = NewStore();
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + store.MainDatabasePath))
            {
                connection.Open();
                // Rows are inserted directly. ParentId links them into three levels, and the root
                // has a null parent.
                new SQLiteCommand("INSERT INTO OnlineTool (ToolId, ParentId, Name, TypeId, WebLink) VALUES " +
                    "(1, NULL, 'Lookup', 3, NULL), (2, 1, 'Search', 1, NULL), (3, 2, 'Site', 8, 'http://example.org/')", connection).ExecuteNonQuery();
            }
            ToolItem lookup = store.GetOnlineTools().Single();
            Assert.Equal(3, lookup.TypeId);
            ToolItem site = lookup.SubMenu.Single().SubMenu.Single();
            Assert.Equal("Site", site.Name);
            // The WebLink text comes back parsed as a Uri.
            Assert.Equal(new Uri("http://example.org/"), site.WebLink);
        }

        [Fact]
        public void ResetLeavesAnEmptyWorkingDatabase()
        {
            DataStore store = StoreWithEntries();
            store.SaveRunCommand(new RunCommand("cmd.exe", null, null));
            // Reset removes entries and run commands but reseeds the service names, and the store
            // stays writable.
            store.ResetDatabase();
            Assert.Empty(store.GetLogEntriesSince(DateTime.MinValue));
            Assert.Empty(store.GetRunCommands());
            Assert.Contains("BITS", store.GetWindowsServiceNames());
            store.WriteLogEntry(Entry(Day, "after reset"));
            Assert.Equal(new[] { "after reset" }, Messages(store.GetLogEntriesByDay(Day)));
        }

        [Fact]
        public void MessageLogViewShowsTwoBatchesWrittenOneRightAfterTheOther()
        {
            TestEnvironment.WithMainForm(form =>
            {
                form.Show();
                form.InitializeLogPanel();
                var view = form.MainDockPanel.Contents.OfType<NucleusLogView>().Single();
                view.Activate();
                Func<string[]> shown = () => view.Grid.Rows.Cast<DataGridViewRow>().Select(row => ((SystemNucleusLogEntry)row.DataBoundItem).Message).ToArray();
                // Pumps messages for at least 3 seconds. After that it goes on, up to 30 seconds,
                // until the view reports both DataShown and DataLoaded.
                for (var wait = Stopwatch.StartNew(); wait.Elapsed < TimeSpan.FromSeconds(3) || (wait.Elapsed < TimeSpan.FromSeconds(30) && !(view.DataShown && view.DataLoaded));)
                {
                    Application.DoEvents();
                }

                // The second batch is written right after the first; both must be shown, not only
                // the later one.
                form.WriteLogEntries(new List<SystemNucleusLogEntry> { Entry(DateTime.Now, "first batch") });
                form.WriteLogEntries(new List<SystemNucleusLogEntry> { Entry(DateTime.Now, "second batch") });
                // Waits up to 20 seconds for the second batch to reach the grid.
                for (var wait = Stopwatch.StartNew(); wait.Elapsed < TimeSpan.FromSeconds(20) && !shown().Contains("second batch");)
                {
                    Application.DoEvents();
                }
                Assert.Contains("first batch", shown());
                Assert.Contains("second batch", shown());
            });
        }

    }
}
