/*
 * Holds the settings for saving one report: format, target file or stream, report identity,
 * machine name, audit data, categories and the table data sets to include.
 */
using System;
using System.Collections.ObjectModel;

using System.IO;

namespace Drarorix.SystemNucleus.SystemAudit
{
    public class ReportSaveInfo
    {
        private Collection<ReportTableDataSet> _dataSets;

        /// <summary>
        /// Starts with an empty collection so callers can add data sets straight away.
        /// </summary>
        public ReportSaveInfo()
        {
            _dataSets = new Collection<ReportTableDataSet>();
        }

        public ReportFormat Format { get; set; }
        public String FileName { get; set; }
        public String ReportName { get; set; }
        public ReportType TypeOfReport { get; set; }

        public bool SelectedRowsOnly { get; set; }

        public Stream OutputStream { get; set; }

        public String MachineName { get; set; }

        public AuditSection AuditData { get; set; }

        public DataCategory[] ReportCategories { get; set; }

        public Collection<ReportTableDataSet> DataSets
        {
            get
            {
                return _dataSets;
            }
            // Stores the given collection as is, with no null check.
            set
            {
                _dataSets = value;
            }
        }
    }
}
