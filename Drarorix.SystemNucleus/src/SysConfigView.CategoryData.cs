/*
 * Turns a list of configuration objects into report entries for the audit tree and list view. It
 * reflects over the first object's readable properties, applies Browsable and DisplayName
 * attributes to pick the shown properties and their labels, then reads those properties from every
 * object. Each object becomes one entry of label-to-text cells, with string collections joined by
 * commas. The entries go into the tree node's Tag and into an audit section, either straight into
 * the parent or as a new subsection. Small helpers turn boolean settings into Enabled, Disabled or
 * Hidden text, and handlers expand or collapse the tree and copy list rows to the clipboard.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Drarorix.SystemNucleus.Controls;
using Drarorix.Configuration;

using WeifenLuo.WinFormsUI.Docking;
using Drarorix.SystemNucleus.SystemAudit;
using System.Collections.Specialized;
using System.ComponentModel;
using Microsoft.Win32;

namespace Drarorix.SystemNucleus
{
    public partial class SysConfigView : SystemNucleusViewBase
    {
        /// <summary>
        /// Builds one entry per element of categoryObject; node and parentAuditSection are
        /// dereferenced unconditionally, so both must be non-null, while a null or empty list only
        /// yields the placeholder entry.
        /// </summary>
        public void LoadCollectionCategoryData(string auditSectionName, IList categoryObject, TreeNode node, AuditSection parentAuditSection, bool addEntriesToParent)
        {
            List<ReportEntry> entries = new List<ReportEntry>();
            Dictionary<string, string> sysConfigProperties = new Dictionary<string, string>();

            AuditSection auditSection = new AuditSection(auditSectionName);

            // A list view group named after the section is created unless listGrpDictionary
            // already holds that name.
            if (!listGrpDictionary.ContainsKey(auditSectionName))
            {
                ListViewGroup listGroup = new ListViewGroup();
                listGroup.Name = auditSectionName;
                listGroup.Header = auditSectionName;
                groups.Add(listGroup);
            }

            if (systemConfig != null && categoryObject != null)
            {
                if (categoryObject.Count > 0)
                {
                    // Only the first element's type decides the columns; later elements must
                    // expose properties with the same names, because InvokeMember looks each one
                    // up by name on that element's own type.
                    PropertyInfo[] configProps = categoryObject[0].GetType().GetProperties();

                    foreach (PropertyInfo configProp in configProps)
                    {
                        // These four names are bookkeeping flags and never become report cells.
                        if (configProp.CanRead && configProp.Name != "PendingChanges" && configProp.Name != "ChangesRequireAdminPrivileges" && configProp.Name != "LiveUpdate" && configProp.Name != "RebootRequired")
                        {
                            bool browsable = true;
                            // When several Browsable attributes are returned, the last one read
                            // decides.
                            if (configProp.IsDefined(typeof(BrowsableAttribute), false))
                            {
                                foreach (var attribute in configProp.GetCustomAttributes(typeof(BrowsableAttribute), true))
                                {
                                    browsable = (attribute as BrowsableAttribute).Browsable;
                                }
                            }
                            if (browsable)
                            {
                                string propName = "";
                                // The label is the DisplayName text when present, otherwise the
                                // raw property name; two properties ending up with the same label
                                // make dct.Add throw further down.
                                if (configProp.IsDefined(typeof(DisplayNameAttribute), false))
                                {
                                    foreach (var attribute in configProp.GetCustomAttributes(typeof(DisplayNameAttribute), true))
                                    {
                                        propName = (attribute as DisplayNameAttribute).DisplayName;
                                    }
                                }
                                else
                                {
                                    propName = configProp.Name;
                                }

                                // Keyed by property name for the InvokeMember lookup, valued by
                                // label for the cell; order follows the reflection order of the
                                // properties.
                                sysConfigProperties[configProp.Name] = propName;
                            }
                        }
                    }

                    foreach (object config in categoryObject)
                    {
                        var dct = new Dictionary<string, string>();
                        foreach (KeyValuePair<string, string> kvp in sysConfigProperties)
                        {
                            var value = config.GetType().InvokeMember(kvp.Key, BindingFlags.GetProperty, null, config, null);
                            // A null value gives an empty cell, so every entry in one category
                            // carries the same labels in the same order.
                            if (value != null)
                            {
                                string display = "";
                                // Only the exact StringCollection and string[] types are joined;
                                // any other type, including subclasses, falls through to ToString.
                                if (value.GetType() == typeof(StringCollection))
                                {
                                    StringCollection collection = (StringCollection)value;
                                    foreach (string item in collection)
                                    {
                                        if (collection.IndexOf(item) == collection.Count - 1)
                                            display += item;
                                        else
                                            display += string.Format("{0}, ", item);
                                    }
                                }
                                else if (value.GetType() == typeof(string[]))
                                {
                                    string[] collection = (string[])value;
                                    int i = 0;
                                    foreach (string item in collection)
                                    {
                                        // For {"x","y","z"} the upper bound is 2, so the separator
                                        // is added after x and y only, giving "x, y, z".
                                        if (i == collection.GetUpperBound(0))
                                            display += item;
                                        else
                                            display += string.Format("{0}, ", item);
                                        i++;
                                    }
                                }
                                else
                                    display = value.ToString();
                                dct.Add(kvp.Value, display);
                            }
                            else
                                dct.Add(kvp.Value, "");
                        }
                        // Entries are named Entry1, Entry2 and so on from the running count.
                        entries.Add(new ReportEntry("Entry" + (entries.Count + 1).ToString(), dct, auditSectionName));
                    }
                }
            }

            // Also covers a null systemConfig, so the tree node always carries at least one entry.
            if (entries.Count == 0)
            {
                ReportEntry entry = new ReportEntry("", "No data found for this category");
                entries.Add(entry);
            }

            // The same entry objects end up both on the node and in the audit section.
            node.Tag = entries;


            // When merging into the parent, the section created above is discarded; otherwise it
            // becomes a subsection holding these entries.
            if (addEntriesToParent)
            {
                parentAuditSection.SectionEntries.AddRange(entries);
            }
            else
            {
                auditSection.SectionEntries.AddRange(entries);

                parentAuditSection.SubSections.Add(auditSection);
            }
        }

        /// <summary>
        /// A true setting means the feature is turned off, so true maps to Disabled.
        /// </summary>
        private string GetDisabledDisplayValue(bool settingValue)
        {
            if (settingValue)
                return "Disabled";
            else
                return "Enabled";
        }

        /// <summary>
        /// Machine scope outranks user scope: (true, true) gives "Disabled for All Users", and only
        /// (false, false) gives "Enabled".
        /// </summary>
        private string GetDisabledDisplayValue(bool userValue, bool machineValue)
        {
            string disabledDisplay = "Enabled";

            if (machineValue)
                disabledDisplay = "Disabled for All Users";
            else if (userValue)
                disabledDisplay = "Disabled for Current User";

            return disabledDisplay;
        }

        private string GetEnabledDisplayValue(bool settingValue)
        {
            if (settingValue)
                return "Enabled";
            else
                return "Disabled";
        }

        /// <summary>
        /// Same precedence as the disabled variant, with true meaning the feature is on.
        /// </summary>
        private string GetEnabledDisplayValue(bool userValue, bool machineValue)
        {
            string enabledDisplay = "Disabled";

            if (machineValue)
                enabledDisplay = "Enabled for All Users";
            else if (userValue)
                enabledDisplay = "Enabled for Current User";

            return enabledDisplay;
        }

        /// <summary>
        /// Machine scope again wins; "Shown" results only when both values are false.
        /// </summary>
        private string GetHiddenDisplayValue(bool userValue, bool machineValue)
        {
            string hiddenDisplay = "Shown";

            if (machineValue)
                hiddenDisplay = "Hidden for All Users";
            else if (userValue)
                hiddenDisplay = "Hidden for Current User";

            return hiddenDisplay;
        }

        private void expandAllBtn_Click(object sender, EventArgs e)
        {
            auditTreeView.ExpandAll();
        }

        private void collapseAllBtn_Click(object sender, EventArgs e)
        {
            auditTreeView.CollapseAll();
        }

        /// <summary>
        /// Each list row becomes one line with its cells joined by ", ", the first cell written
        /// without a leading separator; cell text is not quoted, so a comma inside a cell reads as
        /// an extra column.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string csvString = "";
            foreach (ListViewItem item in auditListView.Items)
            {
                int i = 0;
                foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                {
                    if (i == 0)
                    {
                        csvString += subItem.Text;
                    }
                    else
                    {
                        csvString += ", " + subItem.Text;
                    }
                    i++;
                }
                csvString += Environment.NewLine;
            }

            // An empty list view puts an empty string on the clipboard.
            Clipboard.SetData(DataFormats.StringFormat, csvString);
        }

    }
}
