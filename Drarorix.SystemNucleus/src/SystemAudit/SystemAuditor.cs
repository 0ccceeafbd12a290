/*
 * Plain data holders for building reports: a titled table whose rows are string arrays keyed by
 * integer, with column info, and a titled audit section that nests subsections and holds entries.
 * A separate namespace adds a named, icon-bearing collection of tool items. Callers fill and read
 * the properties; none of these types has other behavior.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Diagnostics;
using System.ServiceProcess;
using System.Security.Principal;
using System.Collections;



namespace Drarorix.SystemNucleus.SystemAudit
{
    public class ReportTableDataSet
    {
        public ReportTableDataSet()
        {
        }

        /// <summary>
        /// No initializer, so this stays null until a caller assigns it.
        /// </summary>
        public IDictionary<int, string[]> DataRows { get; set; }
        public List<ReportColumnInfo> Columns { get; set; }
        public string Title { get; set; }
    }

    public class AuditSection
    {
        private Collection<AuditSection> _subSections;
        private List<ReportEntry> _sectionEntries;
        public AuditSection()
        {
            InitializeCollections();
        }

        public AuditSection(string sectionTitle)
        {
            InitializeCollections();
            this.SectionTitle = sectionTitle;
        }
        public AuditSection(string sectionTitle, List<ReportEntry> sectionEntries)
        {
            InitializeCollections();
            this.SectionTitle = sectionTitle;
            // The caller's list replaces the empty one just created, so later changes to either
            // are shared.
            this._sectionEntries = sectionEntries;
        }

        /// <summary>
        /// Every constructor calls this, so both lists are non-null after construction unless a
        /// setter or the entries argument supplies null.
        /// </summary>
        private void InitializeCollections()
        {
            _subSections = new Collection<AuditSection>();
            _sectionEntries = new List<ReportEntry>();
        }
        public string SectionTitle { get; set; }
        public Collection<AuditSection> SubSections
        {
            get
            {
                return _subSections;
            }
            set
            {
                _subSections = value;
            }
        }
        public List<ReportEntry> SectionEntries
        {
            get
            {
                return _sectionEntries;
            }
            set
            {
                _sectionEntries = value;
            }
        }
    }
}

namespace Drarorix.SystemNucleus.Database
{
    public class ToolMenuItemCollection : System.Collections.ObjectModel.Collection<ToolItem>
    {
        public string Name { get; set; }
        public System.Drawing.Image Icon { get; set; }
        public ToolMenuItemCollection()
        {
        }

    }
}
