/*
 * Tests the CSV export in ExportData and the command-line splitting in DataEvaluation and Parsing.
 * The export tests write into fresh temp folders from TestEnvironment and check the header, one
 * line per entry, comma quoting, and refusal to overwrite an existing file. The parsing tests
 * check that quoted paths stay whole and that arguments come back with their leading space.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Drarorix.Toolkit;
using Xunit;

namespace Drarorix.Tests.Toolkit
{
    public class ExportAndParsingTests
    {
        public ExportAndParsingTests()
        {
            TestEnvironment.Init();
        }

        [Fact]
        public void EventLogToCsvWritesHeaderAndOneLinePerEntry()
        {
            string logName = "SnCsv" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Creating the source also creates the log, in the event store that TestEnvironment
            // redirects.
            EventLog.CreateEventSource(logName + "Src", logName);
            EventLog.WriteEntry(logName + "Src", "disk checked", EventLogEntryType.Warning, 42);
            string file = Path.Combine(TestEnvironment.NewFolder("csv"), "log.csv");

            // The test exports with CreateNew, which the export accepts for a new file.
            ExportData.EventLogToCsv(new EventLog(logName), true, file, FileMode.CreateNew);

            string[] lines = File.ReadAllLines(file);
            Assert.Equal("Level,Date and Time,Source,Event ID,Task Category,Message", lines[0]);
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("Warning,", lines[1]);
            Assert.Contains("," + logName + "Src,42,", lines[1]);
            Assert.EndsWith(",disk checked", lines[1]);
            // Exporting again in Create mode over the existing file throws
            // UnauthorizedAccessException rather than replacing it.
            Assert.Throws<UnauthorizedAccessException>(() => ExportData.EventLogToCsv(new EventLog(logName), true, file, FileMode.Create));

            // A message holding a comma stays one quoted field.
            EventLog.WriteEntry(logName + "Src", "disk checked, 2 errors", EventLogEntryType.Warning, 42);
            file = Path.Combine(TestEnvironment.NewFolder("csv"), "log.csv");
            ExportData.EventLogToCsv(new EventLog(logName), true, file, FileMode.CreateNew);
            // The second export holds the header plus both entries, so index 2 is the newer entry.
            Assert.EndsWith(",\"disk checked, 2 errors\"", File.ReadAllLines(file)[2]);
        }

        [Fact]
        public void GridToCsvRefusesToOverwriteInAnyModeButCreateNewAndAppend()
        {
            var grid = new DataGridView();
            grid.Columns.Add("nameColumn", "Name");
            grid.Rows.Add("disk");
            string file = Path.Combine(TestEnvironment.NewFolder("csv"), "grid.csv");
            // The existing contents are checked again at the end, which shows that a refused
            // export writes nothing.
            File.WriteAllText(file, "kept");

            Assert.Throws<UnauthorizedAccessException>(() => ExportData.DataGridToCsv(grid, true, file, FileMode.Create));
            // The overload with a column-index array refuses Truncate in the same way.
            Assert.Throws<UnauthorizedAccessException>(() => ExportData.DataGridToCsv(grid, new[] { 0 }, true, file, FileMode.Truncate));
            Assert.Equal("kept", File.ReadAllText(file));
        }

        [Fact]
        public void CommandLineSplitsIntoFileAndArguments()
        {
            // The result is a two-element array holding the file and the arguments; the quotes are
            // stripped from the file.
            Assert.Equal(new[] { @"C:\Program Files\a.exe", "-x y" }, DataEvaluation.GetProcessInfoFromCommandLine("\"C:\\Program Files\\a.exe\" -x y"));
            Assert.Equal(new[] { "a.exe", "-x y" }, DataEvaluation.GetProcessInfoFromCommandLine("a.exe -x y"));
            // With no arguments, the second element is an empty string, not null.
            Assert.Equal(new[] { "a.exe", "" }, DataEvaluation.GetProcessInfoFromCommandLine("a.exe"));
        }

        [Fact]
        public void ParsingKeepsQuotedPathsWhole()
        {
            Assert.Equal(@"C:\Program Files\a.exe", Parsing.ExtractFileNameFromCommandLine("\"C:\\Program Files\\a.exe\" foo.txt"));
            // The arguments keep the space that follows the file name.
            Assert.Equal(" foo.txt", Parsing.ExtractArgumentsFromCommandLine("\"C:\\Program Files\\a.exe\" foo.txt"));
            Assert.Equal("a.exe", Parsing.ExtractFileNameFromCommandLine("a.exe foo.txt"));
            Assert.Equal(" foo.txt", Parsing.ExtractArgumentsFromCommandLine("a.exe foo.txt"));
            Assert.Equal("", Parsing.ExtractArgumentsFromCommandLine("a.exe"));
            // A quoted path with nothing after it gives empty arguments.
            Assert.Equal("", Parsing.ExtractArgumentsFromCommandLine("\"C:\\Program Files\\App\\app.exe\""));
        }
    }
}
