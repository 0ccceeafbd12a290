using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using System.Drawing;

namespace Drarorix.SystemNucleus.SystemAudit
{
    /// <summary>
    /// Builds HTML or CSV text from grid data sets and audit sections. The style strings held in
    /// fields are rebuilt by each table call, so their values only apply to the table being
    /// written.
    /// </summary>
    public class ReportBuilder
    {
        private taskManMain _mainForm;
        private string _machineName;
        private Color _rowBackColor = Color.White;
        private Color _rowAltBackColor = Color.LightCyan;
        private Color _sectionHeaderBackColor = Color.Beige;
        private Color _titleBackColor = Color.DarkCyan;
        private Color _tableHeaderBackColor = Color.LightGray;
        private bool _showDate = true;
        private bool _rightAlignNumericValues = true;
        private string NumericField;
        private string TableStart;
        private string SectionHeader;
        private string columnHeaders;
        private string altRowColor;

        public ReportBuilder(taskManMain parent)
        {
            _mainForm = parent;
            // The machine name is read once, when the builder is created.
            _machineName = _mainForm.SelectedMachine;
        }

        /// <summary>
        /// HTML wraps every data set in one page. CSV writes each set's rows followed by a blank
        /// line. Any other format gives an empty string.
        /// </summary>
        public string BuildReport(ReportSaveInfo reportInfo)
        {
            string reportText = "";

            switch (reportInfo.Format)
            {
                case ReportFormat.Html:
                    reportText = GetHtmlHeader(_showDate, reportInfo.ReportName);

                    foreach (ReportTableDataSet dataSet in reportInfo.DataSets)
                    {
                        reportText += BuildHtmlTableFromDataSet(dataSet);
                    }

                    // Closes the center element and the body that GetHtmlHeader opens.
                    reportText += "</center></body></html>";

                    break;

                case ReportFormat.Csv:
                    foreach (ReportTableDataSet dataSet in reportInfo.DataSets)
                    {
                        reportText += BuildCsvRecordsFromDataSet(dataSet.DataRows);
                        reportText += Environment.NewLine;
                    }
                    break;
            }

            

            return reportText;

        }

        /// <summary>
        /// generates a report of the current audit data in the selected format.
        /// </summary>
        /// <param name="auditData">the audit data</param>
        /// <param name="format">the report format</param>
        /// <returns>the formatted report</returns>
        public string BuildAuditReport(AuditSection auditData, 
            ReportFormat format, string reportName)
        {
            string reportText = "";
            AuditSection mainSection;

            switch (format)
            {
                case ReportFormat.Html:
                    reportText = GetHtmlHeader(_showDate, reportName);

                    // display the main section
                    reportText += string.Format("<div><h3>{0}</h3>", WebUtility.HtmlEncode(auditData.SectionTitle));
                    // Only the title and entries are passed, so this table holds just the
                    // top-level entries. The sub-sections get their own headings in the loop
                    // below.
                    mainSection = new AuditSection(auditData.SectionTitle, auditData.SectionEntries);
                    reportText += BuildAuditHtmlSections(mainSection);
                    reportText += "</div>";

                    foreach(AuditSection auditSection in auditData.SubSections)
                    {
                        reportText += string.Format("<div><h3>{0}</h3>", WebUtility.HtmlEncode(auditSection.SectionTitle));
                        reportText += BuildAuditHtmlSections(auditSection);
                        reportText += "</div>";
                    }

                    reportText += "</center></body></html>";

                    break;

                case ReportFormat.Csv:
                    foreach (AuditSection auditSection in auditData.SubSections)
                    {
                        reportText += this.BuildCsvRecordsFromAuditData(auditSection);
                        reportText += Environment.NewLine;
                    }
                    break;
            }

            return reportText;
        }

        /// <summary>
        /// Writes one line per row, with each value quoted and comma-separated, e.g. {"a", "b"}
        /// gives "a","b". A null value gives an empty quoted field. Rows come out in the
        /// dictionary's enumeration order.
        /// </summary>
        private string BuildCsvRecordsFromDataSet(IDictionary<int, string[]> rowSet)
        {
            string reportRecords = "";
            string rowText;
            
            foreach (KeyValuePair<int, string[]> row in rowSet)
            {
                // build a line of comma-separated quoted strings.
                rowText = "";
                foreach (string rowColumn in row.Value)
                {
                    rowText += string.Format("\"{0}\",", (rowColumn ?? "").Replace("\"", "\"\""));
                }

                // trim off the trailing comma.
                reportRecords += rowText.Trim(new char[] { ',' }) + Environment.NewLine;
            }

            return reportRecords;
        }

        /// <summary>
        /// Writes the section's entries as the rows of a data set, then its sub-sections', depth
        /// first. Entries with Values give one row each, after a row of their keys when such an
        /// entry comes first; the others give a name and value row unless the value is empty.
        /// </summary>
        private string BuildCsvRecordsFromAuditData (AuditSection sectionData)
        {
            IDictionary<int, string[]> rowSet = new Dictionary<int, string[]>();

            foreach (ReportEntry entry in sectionData.SectionEntries)
            {
                if (entry.Values != null && entry.Values.Count > 0)
                {
                    if (rowSet.Count == 0)
                        rowSet.Add(0, new List<string>(entry.Values.Keys).ToArray());
                    rowSet.Add(rowSet.Count, new List<string>(entry.Values.Values).ToArray());
                }
                else if (!string.IsNullOrEmpty(entry.Value))
                {
                    rowSet.Add(rowSet.Count, new string[] { entry.Name, entry.Value });
                }
            }

            string csvText = BuildCsvRecordsFromDataSet(rowSet);

            foreach (AuditSection auditSection in sectionData.SubSections)
            {
                csvText += BuildCsvRecordsFromAuditData(auditSection);
            }

            return csvText;
        }

        /// <summary>
        /// Works depth first, so a section's own table comes before its sub-sections' tables. A
        /// section with no entries adds no table, but its sub-sections are still written.
        /// </summary>
        public string BuildAuditHtmlSections (AuditSection mainSection)
        {
            string sections = "";

            // Build a table for the section entries first, 
            // then creat another table for each sub-section
            if (mainSection.SectionEntries.Count > 0)
            {
                // This Count check guards BuildHtmlTableFromAuditData, which reads the first entry
                // without checking.
                sections += BuildHtmlTableFromAuditData(mainSection);
            }

            foreach (AuditSection auditSection in mainSection.SubSections)
            {
                sections += BuildAuditHtmlSections(auditSection);
            }

            return sections;
        }
            
        /// <summary>
        /// Needs at least one entry. The first entry decides the layout of the whole table. If it
        /// has Values, every entry becomes a row of its Values, with the first entry's keys as
        /// headers. Otherwise each entry becomes a name and value pair.
        /// </summary>
        private string BuildHtmlTableFromAuditData(AuditSection dataEntries)
        {
            bool tabularData = false;
            int tableWidthPixels = 500;
            int columnCount = 2;

            string reportContent = "";

            if (dataEntries.SectionEntries[0].Values != null && dataEntries.SectionEntries[0].Values.Count > 0)
            {
                tabularData = true;
                columnCount = dataEntries.SectionEntries[0].Values.Count;
                // Allows 140 pixels per column, e.g. 3 columns give a 420-pixel table.
                tableWidthPixels = dataEntries.SectionEntries[0].Values.Count * 140;
            }


            string tableTitle = WebUtility.HtmlEncode(dataEntries.SectionTitle);
            
            altRowColor = string.Format("style='background-color:{0}'", ConvertColorToHex(_rowAltBackColor));

            // Two pixels wider than the table to fit the 1-pixel border on each side, e.g. 422 for
            // a 420-pixel table.
            reportContent += string.Format("<div style='border-color:steelblue;border-width:1px;border-style:solid;width:{0}px;margin:16px 0 1px 0'>", 
                tableWidthPixels + 2);

            reportContent += "<div><table cellspacing='0' cellpadding='4' style='font-size:.7em;";
            reportContent += string.Format("width:{0}px;background-color:ffffff'>", tableWidthPixels);
            reportContent += string.Format("<tr><td colspan='{2}' style='text-align:left;background-color:{0};font-size:1em'><h5 style='margin:0'>{1}</h5></td></tr>",
                ConvertColorToHex(_sectionHeaderBackColor), tableTitle, columnCount);

            // Draw the column headers first
            if (tabularData)
            {
                reportContent += string.Format("<tr style='text-style:bold;background-color:{0}'>", 
                    ConvertColorToHex(_sectionHeaderBackColor));
                    
                foreach (KeyValuePair<string,string> columnData in dataEntries.SectionEntries[0].Values)
                {
                    reportContent += string.Format("<td>{0}</td>", WebUtility.HtmlEncode(columnData.Key));
                }
                reportContent += "</tr>";
            }

            // Counts only rows actually written, so skipped entries do not break the alternating
            // colours. The first row is always plain.
            int currentRow = 0;

            // Then populate the section entries.
            foreach (ReportEntry entryData in dataEntries.SectionEntries)
            {
                // Display tabular data.
                if (tabularData)
                {
                    //evaluate the row index.  if even row, skip to the next row
                    // otherwise proceed
                    if (currentRow % 2 == 0)
                    {
                        reportContent += "<tr>";
                    }
                    else
                    {
                        // we're on an alternate row so display the alternate
                        // row background color
                        reportContent += string.Format("<tr {0}>", altRowColor);
                    }

                    // build a string of the row values.
                    foreach (KeyValuePair<string,string> columnData in entryData.Values)
                    {
                        reportContent += string.Format("<td>{0}</td>", WebUtility.HtmlEncode(columnData.Value));
                    }

                    reportContent += "</tr>";
                    
                    currentRow++;
                }
                else
                {
                    // Name and value entries with a null or empty value are left out.
                    if (!string.IsNullOrEmpty(entryData.Value))
                    {

                        if (currentRow % 2 == 0)
                        {
                            reportContent += "<tr>";
                        }
                        else
                        {
                            // we're on an alternate row so display the alternate
                            // row background color
                            reportContent += string.Format("<tr {0}>", altRowColor);
                        }

                        reportContent += string.Format("<td>{0}</td><td>{1}</td>",
                            WebUtility.HtmlEncode(entryData.Name), WebUtility.HtmlEncode(entryData.Value));
                        reportContent += "</tr>";

                        currentRow++;
                    }
                }
            }

            reportContent += "</table></div></div>";
            return reportContent;
        }

        /// <summary>
        /// Opens the page, the title banner and a center element; callers must close the center,
        /// body and html. The date uses the current culture's short date and time formats.
        /// </summary>
        private string GetHtmlHeader(bool includeDate, string reportName)
        {
            string header = "";
            header = string.Format("<html><head><title>{0}</title></head>", WebUtility.HtmlEncode(reportName));
            header += "<body style='font-family:Arial,Helvetica;font-size:1em;background-color:gainsboro'>";
            
            header += string.Format(
                "<div style='background-color:darkcyan;color:white;padding: 12px'><h2 style='margin: 0'>{0}</h2>", 
                WebUtility.HtmlEncode(reportName));

           if (includeDate)
           {
                header += string.Format ("<span style='font-size:.7em'>report generated {0} {1}",
                    DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());
                header += "<br/>Created by <a style='color:cyan' href='http://www.vendor.example/projects.aspx'>System Nucleus</a></span></div><center>";
            }
            else
           {
                header += "<span style='font-size:.7em'>Created by <a style='color:cyan' href='http://www.vendor.example/projects.aspx'>System Nucleus</a></span></div><center>";
            }
            return header;
        }

        private string BuildHtmlTableFromDataSet(ReportTableDataSet dataSet)
        {
            string reportContent = "";

            // set up the numeric field style. if _rightAlignNumericValues is true,
            // then format the numeric field to right-align the number.
            NumericField = "<td>";
            if (_rightAlignNumericValues)
            {
                NumericField = "<td style='text-align:right'>";
            }
                
            // write the table header, section header and column header
            TableStart = "<div><table cellspacing='0' cellpadding='4' style='font-size:.7em;background-color:ffffff'>";
            SectionHeader = "<div style='border-color:steelblue;border-width:1px;border-style:solid;margin:16px 0 1px 0'>";
            columnHeaders = string.Format(
                "<tr style='font-weight:bold;background-color:{0};font-size:1.1em'>", 
                ConvertColorToHex(_tableHeaderBackColor));
            altRowColor = string.Format("style='background-color:{0}'", ConvertColorToHex(_rowAltBackColor));

            reportContent += string.Format("{0}{1}", SectionHeader, TableStart);
            // The title spans all columns: colspan is the header row's length, e.g. a header row
            // of four values gives 4.
            reportContent += string.Format(
                // table title/columns if applicable/colspan if necessary
                "<tr><td colspan='{2}' style='background-color:{3};text-align:center'><h2 style='margin:0'>{0}</h2></td></tr>{1}",
                WebUtility.HtmlEncode(dataSet.Title), columnHeaders, dataSet.DataRows[0].GetUpperBound(0) + 1,
                ConvertColorToHex(_sectionHeaderBackColor));

            // The entry with key 0 is the header row, as ConvertDataGridToDictionary builds it, so
            // every data set must have one.
            foreach (string columnValue in dataSet.DataRows[0])
            {
                reportContent += string.Format("<td>{0}</td>", WebUtility.HtmlEncode(columnValue));
            }
            reportContent += "</tr>";

            int row = 0;

            // skip the header (first) row
            foreach (KeyValuePair<int, string[]> dataRow in dataSet.DataRows)
            {
                // Key 0 is the header row, which is already written above.
                if (dataRow.Key > 0)
                {
                    //evaluate the row index.  if even row, skip to the next row
                    // otherwise proceed
                    if (row % 2 == 0)
                    {
                        reportContent += "<tr>";
                    }
                    else
                    {
                        // we're on an alternate row so display the alternate
                        // row background color
                        reportContent += string.Format("<tr {0}>", altRowColor);
                    }
                    
                    // Values are matched to Columns by position, so Columns must have the same
                    // order and count as each row's values.
                    int col = 0;
                    // iterate over the row value collection
                    // to build each column
                    foreach (string colString in dataRow.Value)
                    {
                        if (!string.IsNullOrEmpty(colString))
                        {
                            // check if the column is number type.
                            // if so, format the value with a thousands separator.
                            if (dataSet.Columns[col].DataType == typeof(System.Int32))
                            {
                                // N0 adds group separators and no decimals, e.g. 1234567 shows as
                                // 1,234,567 in en-US. A value that is not a whole number throws
                                // FormatException.
                                reportContent += string.Format("{1}{0:N0}</td>",
                                    Convert.ToInt32(colString), NumericField);
                            }
                            else if (dataSet.Columns[col].DataType == typeof(System.Int64))
                            {
                                reportContent += string.Format("{1}{0:N0}</td>",
                                    Convert.ToInt64(colString), NumericField);
                            }
                            else if (dataSet.Columns[col].DataType == typeof(System.DateTime))
                            {
                                // Compares with the unset DateTime as text in the current culture,
                                // in both the full and the short date form.
                                if (colString == new DateTime().ToString() ||
                                    colString == new DateTime().ToShortDateString())
                                {
                                    // empty datetimes are set to 1/1/0001 12:00:00 AM
                                    // no value to parse, so we draw an empty cell.
                                    // don't pad with spaces because it won't be visible.
                                    reportContent += "<td>&nbsp;</td>";
                                }
                                else
                                {
                                    reportContent += string.Format("<td>{0}</td>", WebUtility.HtmlEncode(colString));
                                }

                            }
                            else
                            {
                                reportContent += string.Format("<td>{0}</td>", WebUtility.HtmlEncode(colString));
                            }
                        }
                        else
                        {
                            // column value = null, so we draw an empty cell.
                            // don't pad with spaces because it won't be visible.
                            reportContent += "<td>&nbsp;</td>";
                        }
                        col++;
                    }

                    reportContent += "</tr>";
                    row++;
                }
            }

            reportContent += "</table></div></div>";
            return reportContent;
            
        }

        /// <summary>
        /// Gives the red, green and blue bytes as lowercase base-16 text, joined without a leading
        /// '#', e.g. Beige (245, 245, 220) gives "f5f5dc".
        /// </summary>
        private string ConvertColorToHex(Color colorToConvert)
        {
            string colorHex = "";
            string r = "";
            string g = "";
            string b = "";

            r = Convert.ToString(colorToConvert.R, 16);
            g = Convert.ToString(colorToConvert.G, 16);
            b = Convert.ToString(colorToConvert.B, 16);

            colorHex = string.Format("{0:00}{1:00}{2:00}", r, g, b);

            return colorHex;
        }

        // Static Methods

        public static void ExportDataGridToFile (DataGridView dataGrid, ReportFormat format, string fileName)
        {
        }

        /// <summary>
        /// Key 0 holds the visible column headers, and keys 1 to n hold the grid rows (only the
        /// selected ones when selectedRowsOnly is set) in Rows order. Every array has the header's
        /// length and column order.
        /// </summary>
        public static IDictionary<int, string[]> ConvertDataGridToDictionary (DataGridView grid, bool selectedRowsOnly)
        {
            // a report data set is a Dictionary of string arrays.
            // Each dictionary item contains an int index, which indicates
            // the index of the row in the data grid, and a string[] which holds
            // the string values for each visible column. Non-visible columns
            // are not added to the string[]
            IDictionary<int, string[]> reportResults = new Dictionary<int, string[]>();

            // the data grid index tracks the row index of the grid as
            // we copy the records from the grid to the dictionary.
            // start at row zero and increment the value for each row
            int dataGridIndex = 0;

            // first add the header row.
            // Build a list of the visible column headers, and their display indexes.
            // Sort the list by the index values so that the displayIndexes validate
            // that the column headers are consistent with the records(rows)
            List<ReportColumnInfo> gridColumns = GetColumnInfo(grid);

            // save the index of each column for use later in evaluating the column
            // data types.
            List<int> gridIndexes = new List<int>();
            List<string> headerText = new List<string>();
            foreach (ReportColumnInfo col in gridColumns)
            {
                headerText.Add(col.HeaderText);
                // The grid index is kept, not the display index, because cells are read by Index.
                gridIndexes.Add(col.Index);
            }

            // add the header row to the Dictionary
            reportResults.Add(dataGridIndex, headerText.ToArray());
            dataGridIndex++;

            // add the values of each grid row to the results
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (selectedRowsOnly && !row.Selected) { continue; }
                // resuse the column index array to iterate over the record set
                // parallel to the column headers.
                reportResults.Add(dataGridIndex,
                    ExtractRowData(row, gridIndexes).ToArray());
                dataGridIndex++;
            }

            return reportResults;
        }

        /// <summary>
        /// Returns one entry per index, in the given order. Null cell values and unset dates become
        /// null entries, which the builders write as empty cells.
        /// </summary>
        private static List<string> ExtractRowData(
            DataGridViewRow row, List<int> columnIndexes)
        {
            List<string> rowData = new List<string>();

            foreach (int index in columnIndexes)
            {
                // read the cell value 
                if (row.Cells[index].Value != null)
                {
                    if (row.Cells[index].ValueType == typeof(System.DateTime))
                    {
                        if (row.Cells[index].Value.ToString() == new DateTime().ToString())
                        {
                            // empty dates show "1/1/0001 12:00:00 AM",
                            // so no value is added for them.
                            rowData.Add(null);

                        }
                        else
                        {
                            // Dates use the formatted text so the report matches what the grid
                            // shows.
                            rowData.Add(row.Cells[index].FormattedValue.ToString());
                        }
                    }
                    else
                    {
                        rowData.Add(row.Cells[index].Value.ToString());
                    }
                }
                else
                {
                    rowData.Add(null);
                }
            }

            return rowData;
        }

        // Collect the visible, non-image columns of the grid in display order
        public static List<ReportColumnInfo> GetColumnInfo(DataGridView grid)
        {
            List<ReportColumnInfo> reportColumns = new List<ReportColumnInfo>();

            ReportColumnInfo columnInfo;
            foreach (DataGridViewColumn column in grid.Columns)
            {
                // Hidden columns and image columns are left out of the report.
                if (column.Visible == true && column.CellType != typeof(DataGridViewImageCell))
                {
                    // add the column to the results, retaining the display index
                    columnInfo = new ReportColumnInfo();
                    columnInfo.DataType = column.ValueType;
                    columnInfo.DisplayIndex = column.DisplayIndex;
                    columnInfo.Index = column.Index;
                    columnInfo.Name = column.Name;
                    columnInfo.HeaderText = column.HeaderText;

                    reportColumns.Add(columnInfo);
                }
            }

            // sort the collection by display index.
            reportColumns.Sort(CompareDisplayIndexes);

            return reportColumns;
        }

        /// <summary>
        /// Orders columns ascending by DisplayIndex, so the report follows the column order the
        /// user sees after reordering.
        /// </summary>
        public static int CompareDisplayIndexes (ReportColumnInfo col1, ReportColumnInfo col2)
        {
            // sort the collection in display order.
            if (col1.DisplayIndex > col2.DisplayIndex)
            {
                return 1;
            }
            else if (col1.DisplayIndex < col2.DisplayIndex)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
    }
}
