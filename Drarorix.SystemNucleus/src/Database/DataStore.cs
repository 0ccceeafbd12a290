/*
 * Keeps the program's data in one SQLite file, reading and writing it through short-lived
 * connections. Each public method opens its own connection through Open, runs its SQL with
 * parameters bound by CreateCommand, and disposes everything before returning, so no connection
 * lives between calls. The constructor builds the file from the schema script when it is missing,
 * and ResetDatabase deletes and rebuilds it the same way. Writes of several rows share one
 * transaction, so they are kept together or not at all. Log entries are read through
 * ReadLogEntries, which adds a WHERE clause to one fixed query and orders the rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Data.SQLite;
using System.IO;
using Drarorix.SystemNucleus.Classes;

namespace Drarorix.SystemNucleus.Database
{
    /// <summary>
    /// The program's SQLite database: its message log, run commands, run-as users, online tools
    /// and the names of the services Windows ships.
    /// </summary>
    public class DataStore
    {
        /// <summary>
        /// The normalized path; every connection this class opens uses it, and MainDatabasePath
        /// returns it.
        /// </summary>
        private string _dbPath;

        /// <summary>
        /// Opens the database at dbPath, creating its folder and a new database when the file
        /// does not exist.
        /// </summary>
        /// <param name="dbPath">The database file; backslashes are taken as folder separators.</param>
        public DataStore(string dbPath)
        {
            // On Windows the separator is itself a backslash, so the path stays as given; where
            // the separator is '/', a path such as "data\sn.db" becomes "data/sn.db".
            _dbPath = dbPath.Replace('\\', Path.DirectorySeparatorChar);
            // Only a missing file leads to creation; an existing file is opened as it is.
            if (!File.Exists(_dbPath))
            {
                CreateDatabase();
            }
        }

        public string MainDatabasePath
        {
            get { return _dbPath; }
        }

        #region Log Entries

        public void WriteLogEntry(SystemNucleusLogEntry entry)
        {
            // A single entry goes through the batch path, so it too is written in its own
            // transaction.
            WriteLogEntries(new SystemNucleusLogEntry[] { entry });
        }

        public void WriteLogEntries(SystemNucleusLogEntry[] entries)
        {
            // One connection and one transaction cover the whole batch, and the inserts run on
            // that connection. If any insert throws, the transaction is disposed without Commit
            // and none of the entries are kept. An empty array commits an empty transaction.
            using (SQLiteConnection connection = Open())
            using (SQLiteTransaction transaction = connection.BeginTransaction())
            {
                foreach (SystemNucleusLogEntry entry in entries)
                {
                    // Category and EntryType are stored as their enum numbers, which
                    // ReadLogEntries casts back; null texts are bound as SQL NULL by
                    // CreateCommand.
                    Execute(connection, "INSERT INTO LogEntry (EventTime, LogTime, Category, EntryType, Message, Source, UserName, MachineName) " +
                        "VALUES (@eventTime, @logTime, @category, @entryType, @message, @source, @userName, @machineName)",
                        "@eventTime", entry.EventTime, "@logTime", entry.LogTime, "@category", (int)entry.Category,
                        "@entryType", (int)entry.EntryType, "@message", entry.Message, "@source", entry.Source,
                        "@userName", entry.UserName, "@machineName", entry.MachineName);
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// Gets the entries whose event time falls on the given day.
        /// </summary>
        public List<SystemNucleusLogEntry> GetLogEntriesByDay(DateTime day)
        {
            // day.Date drops the time of day, so 15:30 on some day asks for that day's midnight up
            // to, but not including, the next midnight.
            return GetLogEntriesBetween(day.Date, day.Date.AddDays(1));
        }

        /// <summary>
        /// Gets the entries from start up to, but not including, end.
        /// </summary>
        public List<SystemNucleusLogEntry> GetLogEntriesBetween(DateTime start, DateTime end)
        {
            // Because the end bound is exclusive, adjacent ranges such as consecutive days never
            // return the same entry twice.
            return ReadLogEntries("WHERE EventTime >= @start AND EventTime < @end", "@start", start, "@end", end);
        }

        /// <summary>
        /// Gets the entries from the given time on.
        /// </summary>
        public List<SystemNucleusLogEntry> GetLogEntriesSince(DateTime start)
        {
            return ReadLogEntries("WHERE EventTime >= @start", "@start", start);
        }

        /// <summary>
        /// Gets the days that have entries before the given time, newest first.
        /// </summary>
        public List<DateTime> GetDatesWithLogEntriesBefore(DateTime time)
        {
            List<DateTime> dates = new List<DateTime>();
            // SQLite's date() cuts each stored event time to its day as yyyy-MM-dd text, and
            // DISTINCT leaves one row per day however many entries that day has.
            using (SQLiteConnection connection = Open())
            using (SQLiteDataReader reader = CreateCommand(connection,
                "SELECT DISTINCT date(EventTime) AS Day FROM LogEntry WHERE EventTime < @time ORDER BY Day DESC",
                "@time", time).ExecuteReader())
            {
                while (reader.Read())
                {
                    // The day text is parsed with the invariant culture, so the result is midnight
                    // of that day whatever the machine's culture.
                    dates.Add(DateTime.ParseExact(reader.GetString(0), "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            return dates;
        }

        public void DeleteLogEntriesBeforeDate(DateTime time)
        {
            using (SQLiteConnection connection = Open())
            {
                // The time of day in time counts: passing noon removes that morning's entries and
                // keeps the afternoon's.
                Execute(connection, "DELETE FROM LogEntry WHERE EventTime < @time", "@time", time);
            }
        }

        /// <summary>
        /// Deletes the entries of the days from start to end, both days included.
        /// </summary>
        public void DeleteLogEntriesBetweenDates(DateTime start, DateTime end)
        {
            using (SQLiteConnection connection = Open())
            {
                // Both bounds are moved to midnight and end is moved one day on. A start of Monday
                // 18:00 and an end of Tuesday 09:00 therefore delete all of Monday and Tuesday. An
                // end day before the start day matches no rows.
                Execute(connection, "DELETE FROM LogEntry WHERE EventTime >= @start AND EventTime < @end",
                    "@start", start.Date, "@end", end.Date.AddDays(1));
            }
        }

        #endregion

        #region Run Commands

        /// <summary>
        /// Gets the stored run commands, oldest first.
        /// </summary>
        public Collection<RunCommand> GetRunCommands()
        {
            Collection<RunCommand> commands = new Collection<RunCommand>();
            // Rows come back in CommandId order.
            using (SQLiteConnection connection = Open())
            using (SQLiteDataReader reader = CreateCommand(connection,
                "SELECT FileName, Arguments, Shortcut FROM RunCommand ORDER BY CommandId").ExecuteReader())
            {
                while (reader.Read())
                {
                    // reader[i] gives DBNull for a NULL column, and the as string cast turns that
                    // into null instead of throwing.
                    commands.Add(new RunCommand(reader[0] as string, reader[1] as string, reader[2] as string));
                }
            }
            return commands;
        }

        /// <summary>
        /// Stores a run command unless the same file and arguments are stored already.
        /// </summary>
        public void SaveRunCommand(RunCommand command)
        {
            using (SQLiteConnection connection = Open())
            {
                // The insert selects its values only when no row has the same FileName and
                // Arguments. Unlike =, IS treats two NULLs as equal, so a command without
                // arguments matches a stored one without arguments. Shortcut is not compared, so a
                // duplicate leaves the stored shortcut unchanged.
                Execute(connection, "INSERT INTO RunCommand (FileName, Arguments, Shortcut) SELECT @fileName, @arguments, @shortcut " +
                    "WHERE NOT EXISTS (SELECT 1 FROM RunCommand WHERE FileName IS @fileName AND Arguments IS @arguments)",
                    "@fileName", command.FileName, "@arguments", command.Arguments, "@shortcut", command.Shortcut);
            }
        }

        /// <summary>
        /// Replaces all stored run commands with the given ones, in their order.
        /// </summary>
        public void ReplaceRunCommands(Collection<RunCommand> commands)
        {
            // The delete and the inserts share one transaction, so a failure part way through
            // keeps the old list instead of leaving it half written. An empty collection leaves
            // the table empty.
            using (SQLiteConnection connection = Open())
            using (SQLiteTransaction transaction = connection.BeginTransaction())
            {
                Execute(connection, "DELETE FROM RunCommand");
                foreach (RunCommand command in commands)
                {
                    Execute(connection, "INSERT INTO RunCommand (FileName, Arguments, Shortcut) VALUES (@fileName, @arguments, @shortcut)",
                        "@fileName", command.FileName, "@arguments", command.Arguments, "@shortcut", command.Shortcut);
                }
                transaction.Commit();
            }
        }

        public StringCollection GetRunAsUsers()
        {
            StringCollection users = new StringCollection();
            // StringCollection.AddRange takes an array, hence the ToArray.
            users.AddRange(ReadStrings("SELECT UserName FROM RunAsUser ORDER BY UserName").ToArray());
            return users;
        }

        #endregion

        #region Tools and Services

        /// <summary>
        /// Gets the online tools as the menu tree: tools without a parent at the top, each
        /// holding the tools whose parent it is in its sub menu.
        /// </summary>
        public ToolMenuItemCollection GetOnlineTools()
        {
            // Tools are built in two passes because a child row can come before its parent when
            // the parent has the higher ToolId. The first pass creates every item and indexes it
            // by ToolId; the second attaches the children once all parents exist.
            ToolMenuItemCollection tools = new ToolMenuItemCollection();
            Dictionary<long, ToolItem> items = new Dictionary<long, ToolItem>();
            List<KeyValuePair<long, ToolItem>> children = new List<KeyValuePair<long, ToolItem>>();
            using (SQLiteConnection connection = Open())
            using (SQLiteDataReader reader = CreateCommand(connection,
                "SELECT ToolId, ParentId, Name, TypeId, WebLink FROM OnlineTool ORDER BY ToolId").ExecuteReader())
            {
                while (reader.Read())
                {
                    // GetString and GetInt32 here expect Name and TypeId to be non-NULL; only
                    // WebLink and ParentId are checked for NULL.
                    ToolItem item = new ToolItem(reader.GetString(2), reader.GetInt32(3));
                    if (!reader.IsDBNull(4))
                    {
                        // new Uri needs a well-formed absolute address; a stored relative or
                        // malformed link throws UriFormatException and ends the whole read.
                        item.WebLink = new Uri(reader.GetString(4));
                    }
                    items.Add(reader.GetInt64(0), item);
                    // A NULL ParentId makes a top-level tool; any other value defers the item to
                    // the second pass, together with its parent's id.
                    if (reader.IsDBNull(1))
                    {
                        tools.Add(item);
                    }
                    else
                    {
                        children.Add(new KeyValuePair<long, ToolItem>(reader.GetInt64(1), item));
                    }
                }
            }
            foreach (KeyValuePair<long, ToolItem> child in children)
            {
                // Children are attached in ToolId order, so a sub menu lists its tools by
                // ascending id. Because items holds every tool, a child can itself be a parent and
                // trees of any depth form. Every ParentId must be the ToolId of a stored tool, or
                // the lookup throws KeyNotFoundException.
                items[child.Key].AddSubMenuItem(child.Value);
            }
            return tools;
        }

        /// <summary>
        /// Gets the names of the services Windows ships, in upper case.
        /// </summary>
        public List<string> GetWindowsServiceNames()
        {
            // SQLite's upper() folds only ASCII letters, so any non-ASCII letters in a name stay
            // as stored.
            return ReadStrings("SELECT upper(ServiceName) FROM WindowsService");
        }

        #endregion

        /// <summary>
        /// Replaces the database with a new one.
        /// </summary>
        public void ResetDatabase()
        {
            // File.Delete does nothing when the file is already gone; CreateDatabase then writes
            // the schema into a new file.
            File.Delete(_dbPath);
            CreateDatabase();
        }

        #region Private Methods

        private void CreateDatabase()
        {
            // GetFullPath comes first so that a bare file name such as "sn.db" yields the current
            // folder instead of an empty directory name, which CreateDirectory would reject.
            // Creating a folder that already exists does nothing.
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(_dbPath)));
            // Opening the connection creates the empty database file. The schema script then runs
            // as one command text inside one transaction, so a script error leaves no half-built
            // tables.
            using (SQLiteConnection connection = Open())
            using (SQLiteTransaction transaction = connection.BeginTransaction())
            {
                Execute(connection, Properties.Resources.sn_newdb);
                transaction.Commit();
            }
        }

        private SQLiteConnection Open()
        {
            // The builder writes the path into the connection string with any quoting it needs, so
            // a path holding ';' or '=' still works.
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = _dbPath;
            SQLiteConnection connection = new SQLiteConnection(builder.ToString());
            // The caller owns the open connection, and every caller in this class disposes it with
            // using.
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Creates a command whose parameters are given as name, value pairs.
        /// </summary>
        private static SQLiteCommand CreateCommand(SQLiteConnection connection, string sql, params object[] parameters)
        {
            SQLiteCommand command = new SQLiteCommand(sql, connection);
            // The parameters alternate name and value: ("@start", start, "@end", end) adds two
            // parameters. An odd count makes the last value lookup run past the array and throw.
            for (int index = 0; index < parameters.Length; index += 2)
            {
                // A null value is replaced by DBNull.Value so it binds as SQL NULL.
                command.Parameters.AddWithValue((string)parameters[index], parameters[index + 1] ?? DBNull.Value);
            }
            return command;
        }

        private static void Execute(SQLiteConnection connection, string sql, params object[] parameters)
        {
            // The command is disposed after running, while the connection stays open for the
            // caller's next statement.
            using (SQLiteCommand command = CreateCommand(connection, sql, parameters))
            {
                command.ExecuteNonQuery();
            }
        }

        private List<string> ReadStrings(string sql)
        {
            List<string> values = new List<string>();
            using (SQLiteConnection connection = Open())
            using (SQLiteDataReader reader = CreateCommand(connection, sql).ExecuteReader())
            {
                while (reader.Read())
                {
                    // Only the first column is read, and GetString expects it to be non-NULL text.
                    values.Add(reader.GetString(0));
                }
            }
            return values;
        }

        /// <summary>
        /// where is spliced into the SQL text, so it must hold only fixed SQL with placeholders;
        /// the values go through parameters.
        /// </summary>
        private List<SystemNucleusLogEntry> ReadLogEntries(string where, params object[] parameters)
        {
            List<SystemNucleusLogEntry> entries = new List<SystemNucleusLogEntry>();
            // Ordering by EventTime and then EntryId gives entries with the same event time a
            // fixed order.
            using (SQLiteConnection connection = Open())
            using (SQLiteDataReader reader = CreateCommand(connection,
                "SELECT EntryId, EventTime, LogTime, Category, EntryType, Message, Source, UserName, MachineName FROM LogEntry " + where + " ORDER BY EventTime, EntryId", parameters).ExecuteReader())
            {
                while (reader.Read())
                {
                    // The column order of the SELECT fixes these indexes. EntryId is column 0 but
                    // is passed last to the constructor, and Category and EntryType are cast back
                    // from the numbers WriteLogEntries stored.
                    entries.Add(new SystemNucleusLogEntry(reader.GetDateTime(1), reader.GetDateTime(2),
                        (LogEntryCategory)reader.GetInt32(3), (LogEntryType)reader.GetInt32(4),
                        reader[5] as string, reader[6] as string, reader[7] as string, reader[8] as string,
                        reader.GetInt32(0)));
                }
            }
            return entries;
        }

        #endregion
    }
}
