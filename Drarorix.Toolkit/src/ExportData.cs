using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Diagnostics;
using System.Security;

namespace Drarorix.Toolkit
{
    public class ExportData
    {
        #region DATAGRID TO CSV

        /// <summary>
        /// Create a csv file (overwite or append) adding a header record
        /// if specified (entire row) based on the supplied DataGrid
        /// </summary>
        /// <param name="mode">create file vs. create append</param>
        public static void DataGridToCsv(DataGridView grid, bool includeHeaderRecord,
                  string fileName, FileMode mode)
        {
            // Build Filestream
            StreamWriter f;
            // If the file exists and mode is neither CreateNew nor Append, nothing is written and
            // the caller is told so.
            if (File.Exists(fileName) && mode != FileMode.CreateNew && mode != FileMode.Append)
            {
                throw new UnauthorizedAccessException(
                    "File already exists and cannot be overwritten.  " +
                    "Set FileMode to CreateNew or Append, or choose a different file name.");
            }

            // CreateNew with an existing file overwrites it here, because StreamWriter(path)
            // truncates the file.
            if (!File.Exists(fileName) || mode == FileMode.CreateNew)
            {
                f = new StreamWriter(fileName);
            }
            else
            {
                f = File.AppendText(fileName);
            }

            // Rows are buffered and written out by the Flush just before Close.
            f.AutoFlush = false;

            // create header line
            if (includeHeaderRecord)
            {
                string header = "";
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    header +=
                        string.Format("{0},", CsvField(column.HeaderText));
                }
                // Only the trailing separator is removed.
                f.WriteLine(RemoveTrailingSeparator(header));
            }

            // create data lines
            string row = "";
            foreach (DataGridViewRow gridRow in grid.Rows)
            {
                row = "";
                foreach (DataGridViewCell cell in gridRow.Cells)
                {
                    if (cell.Value != null)
                        row += string.Format("{0},", CsvField(cell.Value));
                    else
                        row += " ,";
                }
                f.WriteLine(RemoveTrailingSeparator(row));
            }

            // write
            f.Flush();
            f.Close();
        }

        /// <summary>
        /// Create a record (as either CreateFile or CreateAppend) to 
        /// an existing csv file (including only the specified columns) from a 
        /// supplied DataGrid, with an optional header record.
        /// </summary>
        /// <param name="mode">create file vs. create append</param>
        public static void DataGridToCsv(DataGridView grid, int[] columnsToExport,
                    bool includeHeaderRecord, string fileName, FileMode mode)
        {
            // '\0' is passed as the field delimiter, so a field is quoted only where it holds a
            // comma, quote or line break.
            DataGridToCsv(grid, columnsToExport, includeHeaderRecord,
              fileName, '\0', mode, false);
        }

        /// <summary>
        /// Create a record (as either CreateFile or CreateAppend) to 
        /// an existing csv file (including only the specified columns) from a 
        /// supplied DataGrid, with an optional header record.
        /// </summary>
        /// <param name="fieldDelimiter">char to enclose each field</param>
        /// <param name="mode">create file vs. create append</param>
        public static void DataGridToCsv(DataGridView grid, int[] columnsToExport,
                   bool includeHeaderRecord, string fileName, char fieldDelimiter, FileMode mode)
        {
            DataGridToCsv(grid, columnsToExport, includeHeaderRecord, fileName,
              fieldDelimiter, mode, false);
        }

        /// <summary>
        /// Create a record (as either CreateFile or CreateAppend) to 
        /// an existing csv file (including only the specified columns) from a 
        /// supplied DataGrid, with an optional header record.
        /// </summary>
        /// <param name="fieldDelimiter">char to enclose each field</param>
        /// <param name="mode">create file vs. create append</param>
        /// <param name="selectedRowsOnly">export user selected data only</param>
        public static void DataGridToCsv(DataGridView grid, int[] columnsToExport,
               bool includeHeaderRecord, string fileName, char fieldDelimiter,
               FileMode mode, bool selectedRowsOnly)
        {
            // Build Filestream
            StreamWriter f;
            if (File.Exists(fileName) && mode != FileMode.CreateNew && mode != FileMode.Append)
            {
                throw new UnauthorizedAccessException(
                    "File already exists and cannot be overwritten.  " +
                    "Set FileMode to CreateNew or Append, or choose a different file name.");
            }

            // Create blank file
            string delimiter = fieldDelimiter == '\0' ? "" : fieldDelimiter.ToString();
            if (!File.Exists(fileName) || mode == FileMode.CreateNew)
            {
                f = new StreamWriter(fileName);
            }
            else
            {
                f = File.AppendText(fileName);
            }

            // Disable auto-flush -- better performance
            f.AutoFlush = false;

            // create header line
            if (includeHeaderRecord)
            {
                string header = "";
                foreach (int column in columnsToExport)
                {
                    // Each field becomes delimiter + value + delimiter + ','; for example, with
                    // '"' the value Smith becomes "Smith",. A delimiter inside the value is doubled.
                    header += string.Format(
                      "{1}{0}{1},", DelimitedField(grid.Columns[column].HeaderText, delimiter), delimiter);
                }

                f.WriteLine(RemoveTrailingSeparator(header));
            }

            // conditionally create data lines from submitted rows
            string row = "";
            if (selectedRowsOnly)
            {
                // With no rows selected and selectedRowsOnly set, only the header, if asked for,
                // is written.
                if (grid.SelectedRows != null && grid.SelectedRows.Count > 0)
                {
                    // SelectedRows lists rows in the order they were selected, not in display
                    // order.
                    foreach (DataGridViewRow gridRow in grid.SelectedRows)
                    {
                        row = "";
                        foreach (int column in columnsToExport)
                        {
                            row += string.Format(
                              "{1}{0}{1},", DelimitedField(gridRow.Cells[column].Value, delimiter), delimiter);
                        }

                        f.WriteLine(RemoveTrailingSeparator(row));
                    }
                }
            }
            else
            {
                foreach (DataGridViewRow gridRow in grid.Rows)
                {
                    row = "";
                    foreach (int column in columnsToExport)
                    {
                        row += string.Format(
                          "{1}{0}{1},", DelimitedField(gridRow.Cells[column].Value, delimiter), delimiter);
                    }

                    f.WriteLine(RemoveTrailingSeparator(row));
                }
            }

            // flush and close file
            f.Flush();
            f.Close();
        }
        #endregion

        #region EVENT LOG TO CSV

        /// <summary>
        /// Create a csv file (overwite or append) adding a header record
        /// if specified (entire row) based on the supplied EventLog (i.e. Application)
        /// </summary>
        /// <param name="mode">create file vs. create append</param>
        public static void EventLogToCsv(EventLog log, bool includeHeaderRecord,
              string fileName, FileMode mode)
        {
            // As in the grid export, a blocked overwrite throws.
            if ((File.Exists(fileName) && mode != FileMode.CreateNew && mode != FileMode.Append))
            {
                throw new UnauthorizedAccessException(
                    "File already exists and cannot be overwritten.  " +
                    "Set FileMode to CreateNew or Append, or choose a different file name.");
            }

            // Build Filestream
            StreamWriter f;
            if (!File.Exists(fileName) || mode == FileMode.CreateNew)
            {
                f = new StreamWriter(fileName);
            }
            else
            {
                f = File.AppendText(fileName);
            }

            f.AutoFlush = false;

            // create header line
            if (includeHeaderRecord)
            {
                f.WriteLine("Level,Date and Time,Source,Event ID,Task Category,Message");
            }

            // create data lines
            foreach (EventLogEntry entry in log.Entries)
            {
                // Date and time are joined by a space in one field; text fields holding commas,
                // quotes or line breaks are quoted.
                f.WriteLine(
                    string.Format("{0},{1} {2},{3},{4},{5},{6}",
                    entry.EntryType,
                    entry.TimeGenerated.ToShortDateString(),
                    entry.TimeGenerated.ToShortTimeString(),
                    CsvField(entry.Source),
                    entry.InstanceId,
                    CsvField(entry.Category),
                    CsvField(entry.Message)));
            }

            f.Flush();
            f.Close();
        }

        private static string RemoveTrailingSeparator(string line)
        {
            return line.EndsWith(",") ? line.Remove(line.Length - 1) : line;
        }

        private static string CsvField(object value)
        {
            string text = Convert.ToString(value);
            if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0)
                return text;
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        private static string DelimitedField(object value, string delimiter)
        {
            if (delimiter.Length == 0)
                return CsvField(value);
            return Convert.ToString(value).Replace(delimiter, delimiter + delimiter);
        }
        #endregion

        #region REGISTRY TO XML
        /// <summary>
        /// Opens the hive on machineName, where an empty name means the local machine, and writes
        /// its keys out as nested XML-style elements.
        /// </summary>
        public static void RegistryHiveAsXml(RegistryHive hive,
          string fileName, string machineName)
        {
            // Never overwrites: an existing file always throws.
            if ((File.Exists(fileName)))
            {
                throw new UnauthorizedAccessException(
                    "File already exists and cannot be overwritten.");
            }

            // Get main hive
            RegistryKey key = RegistryKey.OpenRemoteBaseKey(hive, machineName);

            // Build Filestream
            StreamWriter f;
            f = new StreamWriter(fileName);

            f.AutoFlush = false;

            // xml header tag
            f.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            f.WriteLine(string.Format("<hive name=\"{0}\">", hive));

            // create sub-key lines (recursive)
            foreach (string subKeyName in key.GetSubKeyNames())
            {
                // Top-level keys are indented one tab and their contents two.
                f.WriteLine("{0}<key name=\"{1}\">", '\t', SecurityElement.Escape(subKeyName));
                f.Write(GetSubKeyXml(key, subKeyName, 2));
                f.WriteLine(string.Format("{0}</key>", '\t'));
            }

            // finish and write
            f.WriteLine("</hive>");
            f.Flush();
            f.Close();
        }

        /// <summary>
        /// Gets the subkey content as an xml node and children
        /// </summary>
        private static string GetSubKeyXml(RegistryKey parentKey, string subKeyName,
          int indentLevel)
        {
            // Setup blank
            string stringContent = "";
            string tabs = "";

            // Determine number of tabs
            if (indentLevel > 0)
            {
                for (int x = 0; x < indentLevel; x++)
                { tabs += '\t'; }
            }

            // OpenSubKey returns null when the key cannot be opened, and the GetValueNames call
            // then throws.
            RegistryKey subKey = parentKey.OpenSubKey(subKeyName);
            // open child nodes of parent
            foreach (string valueName in subKey.GetValueNames())
            {
                // The unnamed default value is written as "(Default)".
                string xmlValueName = "(Default)";
                if (!string.IsNullOrEmpty(valueName))
                { xmlValueName = valueName; }

                // add start value tag
                stringContent += string.Format("{0}<value name=\"{1}\" type=\"{2}\">",
                    tabs, SecurityElement.Escape(xmlValueName), subKey.GetValueKind(valueName));

                // add actual value
                stringContent += string.Format("{0}{1}{2}", tabs, '\t',
                  RegistryValueText(subKey.GetValue(valueName, "")));

                // add end value tag
                stringContent += string.Format("{0}</value>{1}", tabs, Environment.NewLine);
            }

            // Recursively evaluate sub keys
            foreach (string subKeyNode in subKey.GetSubKeyNames())
            {
                // Each child key gets its own key element, with its contents one level deeper.
                stringContent += string.Format("{0}<key name=\"{1}\">{2}", tabs,
                    SecurityElement.Escape(subKeyNode), Environment.NewLine);
                stringContent += GetSubKeyXml(subKey, subKeyNode, indentLevel + 1);
                stringContent += string.Format("{0}</key>{1}", tabs, Environment.NewLine);
            }

            return stringContent;
        }

        private static string RegistryValueText(object value)
        {
            byte[] bytes = value as byte[];
            if (bytes != null)
                return BitConverter.ToString(bytes);
            string[] lines = value as string[];
            if (lines != null)
                return SecurityElement.Escape(string.Join(Environment.NewLine, lines));
            return SecurityElement.Escape(Convert.ToString(value));
        }
        #endregion
    }
}
