/*
 * Builds the Windows section of the audit view from systemConfig. Operating system, memory, boot,
 * Explorer, Start Menu and taskbar settings, and installed patches each go into their own list of
 * ReportEntry values. Each list is then stored as the Tag of a fixed child node under the
 * "winNode" tree node, and also added to _winAuditData as either its top-level entries or a named
 * subsection. Fonts take a separate path through LoadCollectionCategoryData. When systemConfig is
 * null, every list stays empty, but the tree tags and audit sections are still assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Drarorix.Configuration.Hardware;
using Drarorix.Configuration.Software;
using Drarorix.SystemNucleus.SystemAudit;
using Drarorix.Configuration;
using Drarorix.SystemNucleus.Controls;

namespace Drarorix.SystemNucleus
{
    /// <summary>
    ///     A form for viewing the results of a system audit in a nice-looking
    ///     GUI.
    /// </summary>
    public partial class SysConfigView : SystemNucleusViewBase
    {
        // ------------------------------------------------------------
        #region Window Configuration Methods
        // ------------------------------------------------------------
        // Window Configuration Methods

        /// <summary>
        /// Loads data from the system audit for the Windows section.
        /// </summary>
        public void LoadWindowsInfo()
        {
            // Information for Windows itself
            List<ReportEntry> winEntries = new List<ReportEntry>();

            // Memory and process information
            List<ReportEntry> memEntries = new List<ReportEntry>();

            // Patch history
            List<ReportEntry> patchEntries = new List<ReportEntry>();

            // Boot configuration information
            List<ReportEntry> bootEntries = new List<ReportEntry>();

            // Explorer information.
            List<ReportEntry> explorerEntries = new List<ReportEntry>();

            // Start menu and taskbar
            List<ReportEntry> startMenuEntries = new List<ReportEntry>();

            // Numbers the patch entries. It counts only the patches that pass the filter in the
            // loop below, so it is both the running total and the suffix of the next entry name.
            int patchesCount = 0;

            #region Windows
            // Everything that reads systemConfig sits inside this guard. The Tag and _winAuditData
            // assignments after the block still run when it is null, so the view gets empty lists
            // rather than stale or missing ones.
            if (systemConfig != null)
            {
                // Load the Operating System information
                winEntries.Add(new ReportEntry("Name", systemConfig.OS.WindowsProductName, "Windows"));
                winEntries.Add(new ReportEntry("Edition", systemConfig.OS.Edition, "Windows"));
                winEntries.Add(new ReportEntry("Version", systemConfig.OS.WindowsVersion, "Windows"));
                // Numeric OS fields are turned into text with ToString so every ReportEntry value
                // here is a string, like the text fields around them.
                winEntries.Add(new ReportEntry("Major Version", systemConfig.OS.WindowsMajorVersion.ToString(), "Windows"));
                winEntries.Add(new ReportEntry("Minor Version", systemConfig.OS.WindowsMinorVersion.ToString(), "Windows"));
                winEntries.Add(new ReportEntry("Product ID", systemConfig.OS.ProductId, "Windows"));
                winEntries.Add(new ReportEntry("Product Suite", systemConfig.OS.OSProductSuite.ToString(), "Windows"));
                winEntries.Add(new ReportEntry("Product Suite Mask", systemConfig.OS.OSSuiteMask.ToString(), "Windows"));
                winEntries.Add(new ReportEntry("Serial Number", systemConfig.OS.OSSerialNumber, "Windows"));
                winEntries.Add(new ReportEntry("Service Pack", systemConfig.OS.WindowsServicePack, "Windows"));
                winEntries.Add(new ReportEntry("Service Pack Major Version", systemConfig.OS.WindowsServicePackMajorVersion.ToString(), "Windows"));
                winEntries.Add(new ReportEntry("Service Pack Minor Version", systemConfig.OS.WindowsServicePackMinorVersion.ToString(), "Windows"));
                winEntries.Add(new ReportEntry("Architecture", systemConfig.OS.OSArchitecture, "Windows"));
                winEntries.Add(new ReportEntry("Boot Device", systemConfig.OS.BootDevice, "Windows"));
                winEntries.Add(new ReportEntry("Build Number", systemConfig.OS.WindowsBuildNumber.ToString(), "Windows"));
                winEntries.Add(new ReportEntry("Build Type", systemConfig.OS.OSBuildType, "Windows"));
                winEntries.Add(new ReportEntry("Code Set", systemConfig.OS.OSCodeSet, "Windows"));
                winEntries.Add(new ReportEntry("Country Code", systemConfig.OS.OSCountryCode, "Windows"));
                winEntries.Add(new ReportEntry("Install Date", systemConfig.OS.OSInstallDate, "Windows"));
                winEntries.Add(new ReportEntry("Install Source Path", systemConfig.OS.WindowsInstallSourcePath, "Windows"));
                winEntries.Add(new ReportEntry("Locale", systemConfig.OS.Locale, "Windows"));
                winEntries.Add(new ReportEntry("Registered Owner", systemConfig.OS.WindowsOwner, "Windows"));
                winEntries.Add(new ReportEntry("Registered Organization", systemConfig.OS.WindowsOrganization, "Windows"));
                winEntries.Add(new ReportEntry("System Device", systemConfig.OS.SystemDevice, "Windows"));
                winEntries.Add(new ReportEntry("System Directory", systemConfig.OS.SystemRoot, "Windows"));
                winEntries.Add(new ReportEntry("System Drive", systemConfig.OS.SystemDrive, "Windows"));
                winEntries.Add(new ReportEntry("Windows Directory", systemConfig.OS.WindowsDirectory, "Windows"));

                // Memory
                memEntries.Add(new ReportEntry("Foreground Application Boost", systemConfig.OS.ForegroundApplicationBoost.ToString(), "Memory"));
                // Each memory figure is shown twice: once divided by 1000 and labelled MB with no
                // decimals, and once divided by 1,000,000 as a decimal rounded to two places and
                // labelled GB. For a raw value of 4,194,304 this gives "4,194 MB (4.19 GB)". The
                // same pattern is repeated for every size entry below.
                memEntries.Add(new ReportEntry("Free Physical Memory", string.Format("{0:N0} MB ({1:N} GB)", (systemConfig.OS.FreePhysicalMemory / 1000), Math.Round(Convert.ToDecimal(systemConfig.OS.FreePhysicalMemory) / 1000000, 2)), "Memory"));
                memEntries.Add(new ReportEntry("Free Space In Page Files", string.Format("{0:N0} MB ({1:N} GB)", (systemConfig.OS.FreeSpaceInPageFiles / 1000), Math.Round(Convert.ToDecimal(systemConfig.OS.FreeSpaceInPageFiles) / 1000000, 2)), "Memory"));
                memEntries.Add(new ReportEntry("Free Virtual Memory", string.Format("{0:N0} MB ({1:N} GB)", (systemConfig.OS.FreeVirtualMemory / 1000), Math.Round(Convert.ToDecimal(systemConfig.OS.FreeVirtualMemory) / 1000000, 2)), "Memory"));
                // Process counts go into the same memEntries list but carry the "Processes"
                // category, so this list mixes two categories. Only the "{0:N0}" group-separator
                // format is applied, with no unit scaling.
                memEntries.Add(new ReportEntry("Maximum Process Count", string.Format("{0:N0}", systemConfig.OS.MaxProcesses), "Processes"));
                memEntries.Add(new ReportEntry("Maximum Process Memory", string.Format("{0:N0} MB ({1:N} GB)", (systemConfig.OS.MaxProcessMemory / 1000), Math.Round(Convert.ToDecimal(systemConfig.OS.MaxProcessMemory) / 1000000, 2)), "Processes"));
                memEntries.Add(new ReportEntry("Page File Storage Size", string.Format("{0:N0} MB ({1:N} GB)", (systemConfig.OS.PageFileStorageSize / 1000), Math.Round(Convert.ToDecimal(systemConfig.OS.PageFileStorageSize) / 1000000, 2)), "Memory"));
                memEntries.Add(new ReportEntry("Process Count", string.Format("{0:N0}", systemConfig.OS.ProcessCount), "Processes"));
                memEntries.Add(new ReportEntry("Total Virtual Memory Size", string.Format("{0:N0} MB ({1:N} GB)", (systemConfig.OS.VirtualMemorySizeTotal / 1000), Math.Round(Convert.ToDecimal(systemConfig.OS.VirtualMemorySizeTotal) / 1000000, 2)), "Memory"));
                memEntries.Add(new ReportEntry("Total Visible Memory Size", string.Format("{0:N0} MB ({1:N} GB)", (systemConfig.OS.VisibleMemorySizeTotal / 1000), Math.Round(Convert.ToDecimal(systemConfig.OS.VisibleMemorySizeTotal) / 1000000, 2)), "Memory"));

                // Boot Configuration information
                bootEntries.Add(new ReportEntry("Boot Directory", systemConfig.SystemInformation.BootDirectory, "BootConfig"));
                bootEntries.Add(new ReportEntry("Configuration Path", systemConfig.SystemInformation.BootConfigurationPath, "BootConfig"));
                bootEntries.Add(new ReportEntry("Description", systemConfig.SystemInformation.BootDescription, "BootConfig"));
                // The boot device is read from the OS object, not from SystemInformation like its
                // neighbours, so the same value also appears in the Windows list above.
                bootEntries.Add(new ReportEntry("Boot Device", systemConfig.OS.BootDevice, "BootConfig"));
                bootEntries.Add(new ReportEntry("Last Drive", systemConfig.SystemInformation.BootLastDrive, "BootConfig"));
                bootEntries.Add(new ReportEntry("Scratch Directory", systemConfig.SystemInformation.BootScratchDirectory, "BootConfig"));
                bootEntries.Add(new ReportEntry("Temp Directory", systemConfig.SystemInformation.BootTemporaryDirectory, "BootConfig"));

                // Explorer Information
                explorerEntries.Add(new ReportEntry("Update Last Access Timestamp", (!systemConfig.WindowsShellSettings.DisableLastAccessTimestampUpdate).ToString(), "Explorer"));
                explorerEntries.Add(new ReportEntry("Allow File Associations", (!systemConfig.WindowsShellSettings.DisableFileAssociate).ToString(), "Explorer"));
                explorerEntries.Add(new ReportEntry("Create 8.3 Filenames", (!systemConfig.WindowsShellSettings.EightDotThreeNameCreationDisabled).ToString(), "Explorer"));
                explorerEntries.Add(new ReportEntry("Hide File Extensions", systemConfig.WindowsShellSettings.HideFileExtensions.ToString(), "Explorer"));
                // This value combines a per-user and a per-machine setting through
                // GetEnabledDisplayValue, passing the user value first and the machine value
                // second.
                explorerEntries.Add(new ReportEntry("'Open With...' Web Service", GetEnabledDisplayValue(systemConfig.WindowsShellSettings.OpenWithWebServiceUserEnabled, systemConfig.WindowsShellSettings.OpenWithWebServiceMachineEnabled), "Explorer"));
                explorerEntries.Add(new ReportEntry("Show 'Shortcut to' Prefix on Shortcuts", (!systemConfig.WindowsShellSettings.RemoveShortcutPrefix).ToString(), "Explorer"));
                explorerEntries.Add(new ReportEntry("Show Protected System Files", systemConfig.WindowsShellSettings.ShowProtectedSystemFiles.ToString(), "Explorer"));
                explorerEntries.Add(new ReportEntry("Cache Thumbnails", (!systemConfig.WindowsShellSettings.ThumbnailCacheDisabled).ToString(), "Explorer"));
                explorerEntries.Add(new ReportEntry("Auto Play CDs & DVDs", (!systemConfig.WindowsShellSettings.AutoPlayCDDisabled).ToString(), "Explorer"));
                // The Registry Editor and Task Manager restrictions are read directly from
                // systemConfig, not from WindowsShellSettings. They are combined as a user/machine
                // pair in the same argument order as the other two-argument calls.
                explorerEntries.Add(new ReportEntry("Tools: Registry Editor", GetDisabledDisplayValue(systemConfig.DisableRegistryEditorUser, systemConfig.DisableRegistryEditorMachine), "Explorer"));
                explorerEntries.Add(new ReportEntry("Tools: Task Manager", GetDisabledDisplayValue(systemConfig.DisableTaskManagerUser, systemConfig.DisableTaskManagerMachine), "Explorer"));

                // Start Menu Information
                startMenuEntries.Add(new ReportEntry("Recent Documents", GetDisabledDisplayValue(systemConfig.WindowsShellSettings.DisableRecentDocumentsUser, systemConfig.WindowsShellSettings.DisableRecentDocumentsMachine), "StartMenu"));
                // Here GetDisabledDisplayValue is called with a single flag rather than a
                // user/machine pair. Its text is merged with the configured program count into one
                // combined value.
                startMenuEntries.Add(new ReportEntry("Frequent Programs List", string.Format("Status: {0}; Maximum Programs: {1}", GetDisabledDisplayValue(systemConfig.StartMenuAndTaskbar.FrequentProgramsListDisabled), systemConfig.StartMenuAndTaskbar.FrequentProgramsListCount), "StartMenu"));
                startMenuEntries.Add(new ReportEntry("Group Similar Items on Taskbar", GetEnabledDisplayValue(systemConfig.StartMenuAndTaskbar.TaskbarGroupingEnabledUser, systemConfig.StartMenuAndTaskbar.TaskbarGroupingEnabledMachine), "Taskbar"));
                startMenuEntries.Add(new ReportEntry("Lock Taskbar", systemConfig.StartMenuAndTaskbar.LockTaskbar.ToString(), "Taskbar"));
                startMenuEntries.Add(new ReportEntry("Hide Inactive Icons (Notification Area Clean-up)", GetDisabledDisplayValue(systemConfig.StartMenuAndTaskbar.NotificationAreaCleanUpDisabledUser, systemConfig.StartMenuAndTaskbar.NotificationAreaCleanUpDisabledMachine), "Taskbar"));

                // These three accumulators collect Start Menu item names by how each item is
                // shown. Each name is appended with a trailing ", " separator, which is stripped
                // before display.
                string showAsLinks = "";
                string showAsMenus = "";
                string showAsHidden = "";

                // Trim removes these characters from both ends. That cuts the final ", " off each
                // accumulated list, and an accumulator that received nothing stays an empty
                // string.
                char[] trimChar = new char[] { ',', ' ' };

                // For the Hide* flags, true puts the item in the hidden list and false in the
                // links list. The Show* flags further down use the opposite sense. Each of these
                // boolean items lands in exactly one of the two lists and never in the menus list.
                if (systemConfig.StartMenuAndTaskbar.HideCommonProgramGroups)
                    showAsHidden += "Common (All Users) program groups, ";
                else
                    showAsLinks += "Common (All Users) program groups, ";

                if (systemConfig.StartMenuAndTaskbar.HideFind)
                    showAsHidden += "Find, ";
                else
                    showAsLinks += "Find, ";

                if (systemConfig.StartMenuAndTaskbar.HideLogOff)
                    showAsHidden += "Log Off, ";
                else
                    showAsLinks += "Log Off, ";

                if (systemConfig.StartMenuAndTaskbar.ShowFavorites)
                    showAsLinks += "Favorites, ";
                else
                    showAsHidden += "Favorites, ";

                if (systemConfig.StartMenuAndTaskbar.ShowRecentDocs)
                    showAsLinks += "Recent Documents, ";
                else
                    showAsHidden += "Recent Documents, ";

                if (systemConfig.StartMenuAndTaskbar.ShowRun)
                    showAsLinks += "Run, ";
                else
                    showAsHidden += "Run, ";

                // Network Places is hidden if either the machine or the user setting hides it. It
                // is listed as a link only when both are false.
                if (systemConfig.StartMenuAndTaskbar.HideMyNetworkPlacesMachine || systemConfig.StartMenuAndTaskbar.HideMyNetworkPlacesUser)
                    showAsHidden += "Network Places, ";
                else
                    showAsLinks += "Network Places, ";

                if (systemConfig.StartMenuAndTaskbar.ShowHelp)
                    showAsLinks += "Help, ";
                else
                    showAsHidden += "Help, ";

                if (systemConfig.StartMenuAndTaskbar.ShowPrinters)
                    showAsLinks += "Printers & Faxes, ";
                else
                    showAsHidden += "Printers & Faxes, ";

                if (systemConfig.StartMenuAndTaskbar.ShowSearch)
                    showAsLinks += "Search, ";
                else
                    showAsHidden += "Search, ";

                if (systemConfig.StartMenuAndTaskbar.ShowSetProgramDefaults)
                    showAsLinks += "Default Programs, ";
                else
                    showAsHidden += "Default Programs, ";

                // Items with a three-way display style can also land in the menus list. A value
                // other than the three handled cases matches no case, so the item appears in none
                // of the lists.
                switch (systemConfig.StartMenuAndTaskbar.ControlPanel)
                {
                    case StartMenuDisplayStyle.HiddenItem:
                        showAsHidden += "Control Panel, ";
                        break;

                    case StartMenuDisplayStyle.NavigateTo:
                        showAsLinks += "Control Panel, ";
                        break;

                    case StartMenuDisplayStyle.DisplayAsMenu:
                        showAsMenus += "Control Panel, ";
                        break;
                }

                switch (systemConfig.StartMenuAndTaskbar.ShowMyComputer)
                {
                    case StartMenuDisplayStyle.HiddenItem:
                        showAsHidden += "My Computer, ";
                        break;

                    case StartMenuDisplayStyle.NavigateTo:
                        showAsLinks += "My Computer, ";
                        break;

                    case StartMenuDisplayStyle.DisplayAsMenu:
                        showAsMenus += "My Computer, ";
                        break;
                }

                switch (systemConfig.StartMenuAndTaskbar.ShowMyDocs)
                {
                    case StartMenuDisplayStyle.HiddenItem:
                        showAsHidden += "My Documents, ";
                        break;

                    case StartMenuDisplayStyle.NavigateTo:
                        showAsLinks += "My Documents, ";
                        break;

                    case StartMenuDisplayStyle.DisplayAsMenu:
                        showAsMenus += "My Documents, ";
                        break;
                }

                switch (systemConfig.StartMenuAndTaskbar.ShowMyMusic)
                {
                    case StartMenuDisplayStyle.HiddenItem:
                        showAsHidden += "My Music, ";
                        break;

                    case StartMenuDisplayStyle.NavigateTo:
                        showAsLinks += "My Music, ";
                        break;

                    case StartMenuDisplayStyle.DisplayAsMenu:
                        showAsMenus += "My Music, ";
                        break;
                }

                switch (systemConfig.StartMenuAndTaskbar.ShowMyPictures)
                {
                    case StartMenuDisplayStyle.HiddenItem:
                        showAsHidden += "My Pictures, ";
                        break;

                    case StartMenuDisplayStyle.NavigateTo:
                        showAsLinks += "My Pictures, ";
                        break;

                    case StartMenuDisplayStyle.DisplayAsMenu:
                        showAsMenus += "My Pictures, ";
                        break;
                }

                // This follows the same three-way mapping as Control Panel and the other folder
                // items above. The order of these checks fixes the order in which names appear
                // within each list.
                switch (systemConfig.StartMenuAndTaskbar.ShowNetConnections)
                {
                    case StartMenuDisplayStyle.HiddenItem:
                        showAsHidden += "Network Connections, ";
                        break;

                    case StartMenuDisplayStyle.NavigateTo:
                        showAsLinks += "Network Connections, ";
                        break;

                    case StartMenuDisplayStyle.DisplayAsMenu:
                        showAsMenus += "Network Connections, ";
                        break;
                }

                // This entry is added after the switch blocks but before the three list entries.
                // It is a plain boolean rendered as "True" or "False".
                startMenuEntries.Add(new ReportEntry("Grey Shortcuts Created For Failed Installations", systemConfig.StartMenuAndTaskbar.GreyUnavailableMsiShortcuts.ToString(), "StartMenu"));
                // The accumulated names are written out here. For example, if only Find and Run
                // were shown as links, showAsLinks is "Find, Run, " and the entry value becomes
                // "Find, Run".
                startMenuEntries.Add(new ReportEntry("Items Displayed As Links", showAsLinks.Trim(trimChar), "StartMenu"));
                startMenuEntries.Add(new ReportEntry("Items Displayed As Menus", showAsMenus.Trim(trimChar), "StartMenu"));
                startMenuEntries.Add(new ReportEntry("Items Hidden", showAsHidden.Trim(trimChar), "StartMenu"));
                // StartMenuSpeed is inserted as-is with a "milliseconds" label. No conversion or
                // number formatting is applied.
                startMenuEntries.Add(new ReportEntry("Menu Delay", string.Format("{0} milliseconds", systemConfig.StartMenuAndTaskbar.StartMenuSpeed), "StartMenu"));
                startMenuEntries.Add(new ReportEntry("Show 'Run in Separate Memory Space' option on Run dialog", systemConfig.StartMenuAndTaskbar.ShowRunInSeparateMemorySpaceOption.ToString(), "StartMenu"));
                // This entry is categorised as "Taskbar" even though it is added after the Start
                // Menu entries, so both categories are interleaved in startMenuEntries.
                startMenuEntries.Add(new ReportEntry("Add toolbars to taskbar", GetDisabledDisplayValue(systemConfig.StartMenuAndTaskbar.TaskbarToolBarsDisabledUser, systemConfig.StartMenuAndTaskbar.TaskbarToolBarsDisabledMachine), "Taskbar"));

                foreach (Patch p in systemConfig.Patches)
                {
                    // The comparison upper-cases the ID with invariant culture, so any casing of
                    // "FILE 1" is excluded. Excluded patches produce no entry and do not advance
                    // patchesCount.
                    if (p.HotfixId.ToUpperInvariant() != "FILE 1")
                    {
                        // Each patch becomes a single entry whose value is a dictionary of its
                        // attributes rather than a string. The six keys are distinct literals, so
                        // Dictionary.Add never meets a duplicate key here.
                        Dictionary<string, string> attrs = new Dictionary<string, string>();
                        attrs.Add("Hotfix ID", p.HotfixId);
                        attrs.Add("Comments", p.Comments);
                        attrs.Add("Description", p.Description);
                        attrs.Add("Installed By", p.InstalledBy);
                        attrs.Add("Installed On", p.InstalledOn);
                        attrs.Add("Service Pack In Effect", p.ServicePackInEffect);

                        // The counter is incremented before it is used, so names start at
                        // "Patch1". For patches with IDs KB1, FILE 1 and KB2, the entries are
                        // Patch1 for KB1 and Patch2 for KB2.
                        patchesCount++;
                        patchEntries.Add(new ReportEntry("Patch" + patchesCount.ToString(), attrs, "Patches"));
                    }
                }
            }

            // TreeNodeCollection's string indexer looks nodes up by key and returns null when no
            // node has that key. These assignments therefore require the tree to already contain
            // "winNode" and each named child; otherwise setting Tag throws.
            auditTreeView.Nodes["winNode"].Tag = winEntries;
            auditTreeView.Nodes["winNode"].Nodes["winMemNode"].Tag = memEntries;
            auditTreeView.Nodes["winNode"].Nodes["patchNode"].Tag = patchEntries;
            auditTreeView.Nodes["winNode"].Nodes["bootNode"].Tag = bootEntries;
            auditTreeView.Nodes["winNode"].Nodes["explorerNode"].Tag = explorerEntries;
            auditTreeView.Nodes["winNode"].Nodes["startMenuNode"].Tag = startMenuEntries;

            // The Windows list becomes the section's own entries. The other lists are appended as
            // subsections in the order Memory & Processes, Boot Configuration, Explorer, then
            // whatever the font loader adds, then Start Menu & Taskbar and Windows Updates.
            _winAuditData.SectionEntries = winEntries;
            _winAuditData.SubSections.Add(new AuditSection("Memory & Processes", memEntries));
            _winAuditData.SubSections.Add(new AuditSection("Boot Configuration", bootEntries));
            _winAuditData.SubSections.Add(new AuditSection("Explorer", explorerEntries));
            // Fonts need systemConfig.Fonts, so this call is guarded separately, unlike the
            // list-based subsections. It receives the tree node and _winAuditData directly rather
            // than a prepared list. Calling it between the Explorer and Start Menu additions keeps
            // anything it adds to _winAuditData in that position.
            if (systemConfig != null)
                LoadCollectionCategoryData("Fonts", systemConfig.Fonts, auditTreeView.Nodes["winNode"].Nodes["fontNode"], _winAuditData, false);
            _winAuditData.SubSections.Add(new AuditSection("Start Menu & Taskbar", startMenuEntries));
            // The patch list is published under the title "Windows Updates", while its tree node
            // key is "patchNode" and its entries carry the "Patches" category.
            _winAuditData.SubSections.Add(new AuditSection("Windows Updates", patchEntries));

            #endregion
        }
        #endregion
    }
}
