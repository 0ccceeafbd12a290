/*
 * Turns the settings in systemConfig into report rows for the audit view. Each Load method reads
 * one area into ReportEntry lists, and every entry carries a list-view group name. The list goes
 * on the matching auditTreeView node's Tag. An AuditSection built from the same entries is
 * appended to a parent section such as _winAuditData, _sysAuditData, _mediaAuditData or
 * _softwareAuditData. Some methods also add a ListViewGroup to groups when listGrpDictionary lacks
 * the name. LoadSingleInstanceCategoryData does this generically by reflection over a settings
 * object, and appending means call order decides subsection order within each parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Drarorix;
using Drarorix.Configuration;
using Drarorix.Configuration.Explorer;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.SystemAudit;

namespace Drarorix.SystemNucleus
{
	/// <summary>
	/// Main driving view for SystemNucleus displaying the System Audit information.
	/// </summary>
	public partial class SysConfigView : SystemNucleusViewBase
	{
        /// <summary>
        /// Puts every environment variable into one flat "Environment Variables" subsection of
        /// _winAuditData. Each variable also gets a list-view group keyed by its owner, so system
        /// and per-user variables can be shown apart.
        /// </summary>
        public void LoadEnvironmentVariables()
        {
            List<ReportEntry> variableEntries = new List<ReportEntry>();

            if (systemConfig != null)
            {
                int entryCount = 0;

                // Walks the variables in the collection's own order, so entries and any newly
                // created groups follow that order.
                foreach (EnvironmentVariable variable in systemConfig.EnvironmentVariables)
                {
                    // Strips angle brackets from both ends of the owner name so it can serve as a
                    // group key; for example "<owner>" becomes "owner".
                    string envVarName = variable.UserName.Trim(new char[] { '<', '>' });
                    // A group is created only when listGrpDictionary has no entry under this owner
                    // name, so that name is the key that prevents duplicate groups.
                    if (!listGrpDictionary.ContainsKey(envVarName))
                    {
                        ListViewGroup grp = new ListViewGroup();
                        grp.Name = envVarName;
                        // The header depends on the variable's IsSystemVariable flag rather than
                        // on the owner name, so the variable that creates an owner's group decides
                        // that group's header.
                        if (variable.IsSystemVariable)
                        {
                            grp.Header = "System Variables";
                        }
                        else
                        {
                            // An owner named "owner" gets the header "owner User Variables".
                            grp.Header = string.Format("{0} User Variables", envVarName);
                        }
                        groups.Add(grp);
                    }
                    // Each entry carries the stripped owner name as its group, matching grp.Name
                    // above, so the list view files it under that owner's group.
                    variableEntries.Add(new ReportEntry(variable.Name, variable.Value, envVarName));
                    entryCount += 1;
                }

                // Save info in Tag so that it will be saved later
                auditTreeView.Nodes["winNode"].Nodes["envVarNode"].Tag = variableEntries;

                // All variables land in this single section; the per-owner split exists only
                // through the group names on the entries.
                _winAuditData.SubSections.Add(new AuditSection("Environment Variables", variableEntries));
            }
        }

        /// <summary>
        /// Sorts codecs into an "Audio Codecs" and a "Video Codecs" section, with each codec as its
        /// own named subsection. It records the two totals in the multimedia root section and tags
        /// the three media tree nodes with flat entry lists.
        /// </summary>
        public void LoadCodecs()
        {
            List<ReportEntry> audioCodecEntries = new List<ReportEntry>();
            List<ReportEntry> videoCodecEntries = new List<ReportEntry>();     
            // Holds the two count rows; this same list object becomes the mediaNode Tag and is
            // copied into _mediaAuditData.SectionEntries.
            List<ReportEntry> mediaCategoryTotals = new List<ReportEntry>();
            int audioCount = 0;
            int videoCount = 0;
            // Position of the codec within systemConfig.Codecs, used to build a distinct group
            // name per codec; it advances for every codec, including those in neither group.
            int index = 0;

            if (systemConfig != null)
            {
                // CodecList object
                AuditSection videoCodecGroup = new AuditSection("Video Codecs");
                AuditSection audioCodecGroup = new AuditSection("Audio Codecs");

                foreach (Drarorix.Configuration.Codec codec in systemConfig.Codecs)
                {
                    // Group names come from position, not from the codec name, so two codecs with
                    // the same name still get separate groups: the first is "Codec0", the second
                    // "Codec1".
                    string groupName = string.Format("Codec{0}", index);
                    if (!listGrpDictionary.ContainsKey(groupName))
                    {
                        ListViewGroup grp = new ListViewGroup();
                        grp.Name = groupName;
                        grp.Header = codec.Name;
                        groups.Add(grp);
                    }

                    // A fresh row list per codec, used both as that codec's own subsection and as
                    // the source appended to the flat audio or video list.
                    List<ReportEntry> entries = new List<ReportEntry>();
                    entries.Add(new ReportEntry("Name", codec.Name, groupName));
                    entries.Add(new ReportEntry("Availability", codec.Availability.ToString(), groupName));
                    // Joins folder, file name and extension with a backslash and a dot; Path
                    // "dir", FileName "name" and Extension "ext" give "dir\name.ext".
                    entries.Add(new ReportEntry("Codec File", string.Format(@"{0}\{1}.{2}",
                        codec.Path, codec.FileName, codec.Extension), groupName));

                    // Build file settings string
                    string fileSettings = "";
                    // Each set attribute appends its word followed by ", ". Readable and writable
                    // collapse into a single access word, checked in the order both, read only,
                    // write only.
                    if (codec.Archive) fileSettings += "Archive, ";
                    if (codec.Compressed) fileSettings += "Compressed, ";
                    if (codec.Hidden) fileSettings += "Hidden, ";
                    if (codec.Readable && codec.Writeable)
                    {
                        fileSettings += "Read/Write, ";
                    }
                    else if (codec.Readable)
                    {
                        fileSettings += "Read Only, ";
                    }
                    else if (codec.Writeable)
                    {
                        fileSettings += "Write Only, ";
                    }
                    // The System flag comes last and is appended without a trailing separator.
                    if (codec.System) fileSettings += "System File";
                    // An empty string means no attribute was set, and then no properties row is
                    // added for the codec.
                    if (!string.IsNullOrEmpty(fileSettings))
                    {
                        // With only Archive and Readable set, the text is "Archive, Read Only, ".
                        // Trim removes the final space and Trim(',') the final comma, giving
                        // "Archive, Read Only". When System is set the text already ends in a
                        // word, so both trims leave it unchanged.
                        fileSettings = fileSettings.Trim();
                        entries.Add(new ReportEntry("Codec File Properties", fileSettings.Trim(new char[] { ',' }),
                            groupName));
                    }

                    // Device ID, file type and version rows are added for every codec, whatever
                    // their values.
                    entries.Add(new ReportEntry("Device ID", codec.DeviceId, groupName));
                    entries.Add(new ReportEntry("File Type", codec.FileType, groupName));
                    entries.Add(new ReportEntry("Version", codec.Version, groupName));
                    // A default DateTime, which is DateTime.MinValue, stands for an unknown date,
                    // so that row is left out instead of showing the minimum date.
                    if (codec.CreationDate != default(DateTime))
                    {
                        entries.Add(new ReportEntry("Creation Date", codec.CreationDate.ToShortDateString(),
                            groupName));
                    }
                    if (codec.InstallDate != default(DateTime))
                    {
                        entries.Add(new ReportEntry("Install Date", codec.InstallDate.ToShortDateString(),
                            groupName));
                    }
                    // The last-accessed and last-modified rows show both date and time, while the
                    // creation and install rows show only the date.
                    if (codec.LastAccessDate != default(DateTime))
                    {
                        entries.Add(new ReportEntry("Last Accessed", string.Format("{0} {1}",
                            codec.LastAccessDate.ToShortDateString(), codec.LastAccessDate.ToShortTimeString()),
                            groupName));
                    }
                    if (codec.LastModifiedDate != default(DateTime))
                    {
                        entries.Add(new ReportEntry("Last Modified", string.Format("{0} {1}",
                            codec.LastModifiedDate.ToShortDateString(), codec.LastModifiedDate.ToShortTimeString()),
                            groupName));
                    }

                    // Comparing the upper-cased group accepts any casing, such as "Audio" or
                    // "video". A codec whose group is neither still has its rows built, but they
                    // go into no section or list and do not count toward the totals.
                    switch (codec.Group.ToUpperInvariant())
                    {
                        case "AUDIO":
                            // The codec's rows appear twice: once as a subsection named after the
                            // codec, for the report, and once appended to the flat list that
                            // becomes the audio tree node's Tag.
                            audioCodecGroup.SubSections.Add(new AuditSection(codec.Name, entries));
                            audioCodecEntries.AddRange(entries);
                            audioCount += 1;
                            break;
                        case "VIDEO":
                            videoCodecGroup.SubSections.Add(new AuditSection(codec.Name, entries));
                            videoCodecEntries.AddRange(entries);
                            videoCount += 1;
                            break;
                    }
                    index += 1;
                }

                // The totals are recorded whether or not any codec matched, so an empty Codecs
                // collection still yields two rows reading "0".
                mediaCategoryTotals.Add(new ReportEntry("Total Audio Codecs", audioCount.ToString(), "Multimedia"));
                mediaCategoryTotals.Add(new ReportEntry("Total Video Codecs", videoCount.ToString(), "Multimedia"));
                _mediaAuditData.SectionEntries.AddRange(mediaCategoryTotals);

                // The placeholder is a single object placed in both the Tag list and the section,
                // built with the two-argument constructor that passes no group name.
                if (audioCodecEntries.Count == 0)
                {
                    // Add a message in case no codecs are found.
                    ReportEntry entry = new ReportEntry("", "No audio codecs found.");
                    audioCodecEntries.Add(entry);
                    audioCodecGroup.SectionEntries.Add(entry);
                }
                if (videoCodecEntries.Count == 0)
                {
                    // Add a message in case no codecs are found.
                    ReportEntry entry = new ReportEntry("", "No video codecs found.");
                    videoCodecEntries.Add(entry);
                    videoCodecGroup.SectionEntries.Add(entry);
                }

                // Save info in Tag so that it will be saved later
                auditTreeView.Nodes["mediaNode"].Tag = mediaCategoryTotals;
                // The media root node gets only the totals, while each codec node gets every row
                // of its kind in one flat list.
                auditTreeView.Nodes["mediaNode"].Nodes["audioCodecNode"].Tag = audioCodecEntries;
                auditTreeView.Nodes["mediaNode"].Nodes["videoCodecNode"].Tag = videoCodecEntries;

                // Audio is added before video, which fixes their order among _mediaAuditData's
                // subsections.
                _mediaAuditData.SubSections.Add(audioCodecGroup);
                _mediaAuditData.SubSections.Add(videoCodecGroup);
            }
        }

        /// <summary>
        /// Hands systemConfig.DesktopSettings to the reflection-based loader, attaching a "Desktop
        /// &amp; Display" subsection to AuditData instead of to one of the per-area sections.
        /// </summary>
        public void LoadDesktop()
        {
            LoadSingleInstanceCategoryData("Desktop & Display", systemConfig.DesktopSettings,
                auditTreeView.Nodes["desktopNode"], this.AuditData, false);
        }
        
        /// <summary>
        /// Builds a fixed set of Control Panel policy rows under the groups ControlPanel, AddRemove
        /// and Display, and adds them to _sysAuditData as one "Control Panels" subsection.
        /// </summary>
        public void LoadControlPanels()
        {
            List<ReportEntry> cpReportEntryList = new List<ReportEntry>();
            if (systemConfig != null)
            {
                AuditSection cpGroup = new AuditSection("Control Panels");

                // Rows backed by both a per-user and a per-machine flag pass the pair to
                // GetDisabledDisplayValue or GetHiddenDisplayValue, which produce the display
                // text. The Add/Remove rows pass a single flag from ControlPanelSettings.
                cpReportEntryList.Add(new ReportEntry("Control Panel Access", 
                    GetDisabledDisplayValue(systemConfig.DisableControlPanelAccessUser,
                        systemConfig.DisableControlPanelAccessMachine), "ControlPanel"));
                cpReportEntryList.Add(new ReportEntry("System Properties", 
                    GetHiddenDisplayValue(systemConfig.HideSystemPropertiesUser,
                        systemConfig.HideSystemPropertiesMachine), "ControlPanel"));

                cpReportEntryList.Add(new ReportEntry("Add Programs From CD or Floppy",
                    GetDisabledDisplayValue(systemConfig.ControlPanelSettings.AddProgramFromCDFloppyDisabled), "AddRemove"));
                cpReportEntryList.Add(new ReportEntry("Add Programs from the Internet",
                    GetDisabledDisplayValue(systemConfig.ControlPanelSettings.AddProgramFromInternetDisabled), "AddRemove"));
                cpReportEntryList.Add(new ReportEntry("Add Programs from the Network",
                    GetDisabledDisplayValue(systemConfig.ControlPanelSettings.AddProgramFromNetworkDisabled), "AddRemove"));
                cpReportEntryList.Add(new ReportEntry("Add Page",
                    GetDisabledDisplayValue(systemConfig.ControlPanelSettings.AddRemoveAddPageDisabled), "AddRemove"));
                cpReportEntryList.Add(new ReportEntry("Change/Remove",
                    GetDisabledDisplayValue(systemConfig.ControlPanelSettings.AddRemoveChangeRemoveDisabled), "AddRemove"));
                // These two rows show the raw value through ToString rather than through a
                // helper's wording.
                cpReportEntryList.Add(new ReportEntry("Hide Programs & Features",
                        systemConfig.ControlPanelSettings.HideAddRemovePrograms.ToString(), "AddRemove"));
                cpReportEntryList.Add(new ReportEntry("Hide Support Information",
                        systemConfig.ControlPanelSettings.AddRemoveHideSupportInfo.ToString(), "AddRemove"));
                cpReportEntryList.Add(new ReportEntry("Set Default Programs",
                    GetDisabledDisplayValue(systemConfig.ControlPanelSettings.AddRemoveSetDefaultsDisabled), "AddRemove"));
                cpReportEntryList.Add(new ReportEntry("Setup Service",
                    GetDisabledDisplayValue(systemConfig.ControlPanelSettings.AddRemoveSetupServiceDisabled), "AddRemove"));
                cpReportEntryList.Add(new ReportEntry("Windows Components/Features",
                    GetDisabledDisplayValue(systemConfig.ControlPanelSettings.AddRemoveWindowsSetupDisabled), "AddRemove"));

                cpReportEntryList.Add(new ReportEntry("Appearance Settings", 
                    GetHiddenDisplayValue(systemConfig.HideAppearanceSettingsUser,
                        systemConfig.HideAppearanceSettingsMachine), "Display"));
                cpReportEntryList.Add(new ReportEntry("Background Settings", 
                    GetHiddenDisplayValue(systemConfig.HideBackgroundSettingsUser,
                        systemConfig.HideBackgroundSettingsMachine), "Display"));
                cpReportEntryList.Add(new ReportEntry("Display Settings", 
                    GetHiddenDisplayValue(systemConfig.HideDisplaySettingsUser,
                        systemConfig.HideDisplaySettingsMachine), "Display"));
                cpReportEntryList.Add(new ReportEntry("Screensaver Settings", 
                    GetHiddenDisplayValue(systemConfig.HideScreensaverSettingsUser,
                        systemConfig.HideScreensaverSettingsMachine), "Display"));
                cpReportEntryList.Add(new ReportEntry("Theme Settings", 
                    GetHiddenDisplayValue(systemConfig.HideThemeSettingsUser,
                        systemConfig.HideThemeSettingsMachine), "Display"));

                if (cpReportEntryList.Count == 0)
                {
                    // Add a message in case no Control Panel information is found.
                    ReportEntry entry = new ReportEntry("", "No Control Panel information found.");
                    cpReportEntryList.Add(entry);
                }

                // Save info in Tag so that it will be saved later
                auditTreeView.Nodes["sysNode"].Nodes["cpNode"].Tag = cpReportEntryList;

                // The rows go straight into the section's own entries; unlike the codec loader, no
                // per-item subsections are created.
                cpGroup.SectionEntries.AddRange(cpReportEntryList);
                _sysAuditData.SubSections.Add(cpGroup);
            }
        }

        /// <summary>
        /// Lists performance, startup and shutdown settings as one "System Performance" subsection
        /// of _sysAuditData, grouped under Performance, StartLogOn and LogOffShutdown.
        /// </summary>
        public void LoadSystemPerformance()
        {
            List<ReportEntry> perfReportEntryList = new List<ReportEntry>();
            if (systemConfig != null)
            {
                AuditSection perfGroup = new AuditSection("System Performance");

                // Flags are shown with ToString, so boolean values read "True" or "False".
                perfReportEntryList.Add(new ReportEntry("Always unload related DLLs when process is terminated",
                    systemConfig.ALwaysUnloadDll.ToString(), "Performance"));
                perfReportEntryList.Add(new ReportEntry("Boot Optimization Enabled (Defrag when Idle)",
                        systemConfig.BootOptimizationEnabled.ToString(), "Performance"));
                // Formatting with "{0}" gives the value's ToString text, or an empty string when
                // the value is null.
                perfReportEntryList.Add(new ReportEntry("Foreground Application Boost",
                    string.Format("{0}", systemConfig.OS.ForegroundApplicationBoost), "Performance"));
                perfReportEntryList.Add(new ReportEntry("Prefetch State",
                        systemConfig.PrefetchState.ToString(), "StartLogOn"));
                // Each timeout is divided by 1000 as a decimal and formatted with no decimal
                // places. For example, 30000 gives "30 seconds". N0 also inserts the current
                // culture's group separator, so 1200000 gives "1,200 seconds" under en-US.
                perfReportEntryList.Add(new ReportEntry("Service Start Timeout",
                    string.Format("{0:N0} seconds", Convert.ToDecimal(systemConfig.ServiceStartTimeout)
                        / new decimal(1000)), "StartLogOn"));
                perfReportEntryList.Add(new ReportEntry("Application Shutdown Timeout",
                    string.Format("{0:N0} seconds", Convert.ToDecimal(systemConfig.AppShutdownTimeout)
                        / new decimal(1000)), "LogOffShutdown"));
                perfReportEntryList.Add(new ReportEntry("Auto Close User Processes",
                    systemConfig.ShutdownAutoClose.ToString(), "LogOffShutdown"));
                perfReportEntryList.Add(new ReportEntry("Hung Application Timeout",
                    string.Format("{0:N0} seconds", Convert.ToDecimal(systemConfig.HungAppTimeout)
                        / new decimal(1000)), "LogOffShutdown"));
                perfReportEntryList.Add(new ReportEntry("Service Shutdown Timeout",
                    string.Format("{0:N0} seconds", Convert.ToDecimal(systemConfig.ServiceShutdownTimeout)
                        / new decimal(1000)), "LogOffShutdown"));

                if (perfReportEntryList.Count == 0)
                {
                    // Add a message in case no data is found.
                    ReportEntry entry = new ReportEntry("", "No System Performance information found.");
                    perfReportEntryList.Add(entry);
                }

                // Save info in Tag so that it will be saved later
                auditTreeView.Nodes["sysNode"].Nodes["sysPerfNode"].Tag = perfReportEntryList;

                perfGroup.SectionEntries.AddRange(perfReportEntryList);
                _sysAuditData.SubSections.Add(perfGroup);
            }
        }
        
        /// <summary>
        /// Gathers security and privacy settings into one "System Security" subsection of
        /// _sysAuditData, grouped under Security, Privacy and startLogOnGrp.
        /// </summary>
        public void LoadSystemSecurity()
        {
            List<ReportEntry> secReportEntryList = new List<ReportEntry>();
            if (systemConfig != null)
            {
                AuditSection secGroup = new AuditSection("System Security");

                // Rows come from the SystemInformation, SecurityPolicies, StartMenuAndTaskbar,
                // WindowsShellSettings and DesktopSettings parts of systemConfig, interleaved in
                // display order rather than grouped by source.
                secReportEntryList.Add(new ReportEntry("Administrator Password Status",
                    systemConfig.SystemInformation.AdminPasswordStatus.ToString(), "Security"));
                secReportEntryList.Add(new ReportEntry("Cached Logon Count",
                    systemConfig.SecurityPolicies.CachedLogOnCount.ToString(), "Security"));
                secReportEntryList.Add(new ReportEntry("Clear Page File On Shutdown",
                    systemConfig.SecurityPolicies.ClearPageFileOnShutdown.ToString(), "Privacy"));
                secReportEntryList.Add(new ReportEntry("Clear Recent Documents On Log Off",
                    systemConfig.StartMenuAndTaskbar.ClearRecentDocsOnExit.ToString(), "Privacy"));
                secReportEntryList.Add(new ReportEntry("Do Not Require CTRL+ALT+DEL at Log On",
                    systemConfig.SecurityPolicies.CtrlAltDeleteDisabled.ToString(), "startLogOnGrp"));
                secReportEntryList.Add(new ReportEntry("Do Not Store Password Hashs",
                    systemConfig.SecurityPolicies.DisablePasswordHashStorage.ToString(), "Security"));
                // User Tracking and Windows Error Reporting each combine a current-user flag with
                // an all-users or machine flag through GetDisabledDisplayValue.
                secReportEntryList.Add(new ReportEntry("User Tracking",
                    GetDisabledDisplayValue(systemConfig.WindowsShellSettings.DisableTrackingCurrentUser,
                        systemConfig.WindowsShellSettings.DisableTrackingAllUsers), "Privacy"));
                // The level gets a "-bit" suffix, so a value of 256 is shown as "256-bit".
                secReportEntryList.Add(new ReportEntry("Windows Encryption Level",
                    string.Format("{0}-bit", systemConfig.OS.EncryptionLevel), "Security"));
                secReportEntryList.Add(new ReportEntry("Windows Error Reporting",
                    GetDisabledDisplayValue(systemConfig.ErrorReportingDisabled,
                        systemConfig.ErrorReportingDisabledMachine), "Security"));
                secReportEntryList.Add(new ReportEntry("Do not add Programs to Frequent Programs List",
                    systemConfig.StartMenuAndTaskbar.FrequentProgramsListDisabled.ToString(), "Privacy"));
                secReportEntryList.Add(new ReportEntry("Hide Last Username on Log On Prompt",
                    systemConfig.SecurityPolicies.HideLastUserName.ToString(), "startLogOnGrp"));
                secReportEntryList.Add(new ReportEntry("Include 'Anonymous' in the Everyone Group",
                    systemConfig.SecurityPolicies.IncludeAnonymousInEveryoneGroup.ToString(), "Security"));
                secReportEntryList.Add(new ReportEntry("Logon Style",
                    systemConfig.SecurityPolicies.LogOnType.ToString(), "Security"));
                secReportEntryList.Add(new ReportEntry("Power On Password Status",
                    systemConfig.SystemInformation.PowerOnPasswordStatus.ToString(), "startLogOnGrp"));
                secReportEntryList.Add(new ReportEntry("Require Password on Resume from Screensaver",
                    systemConfig.DesktopSettings.ScreensaverPasswordOnResume.ToString(), "Security"));
                secReportEntryList.Add(new ReportEntry("Show Logon Options",
                    systemConfig.SecurityPolicies.ShowLogOnOptions.ToString(), "Security"));
                secReportEntryList.Add(new ReportEntry("Shutdown with Log On",
                    systemConfig.SecurityPolicies.ShutdownWithoutLogOn.ToString(), "startLogOnGrp"));
                secReportEntryList.Add(new ReportEntry("Thumbnail Caching Disabled",
                    systemConfig.WindowsShellSettings.ThumbnailCacheDisabled.ToString(), "Privacy"));

                // The unsigned-driver row compares the per-user and machine behaviors by their
                // enum order. Behavior.Silently is only the starting text and remains only if none
                // of the three branches below applies.
                string unsignedState = Behavior.Silently.ToString();
                // Equal values collapse into one all-users text; if both are X, the row reads "All
                // Users: X".
                if (systemConfig.SecurityPolicies.UnsignedDriverInstallBehavior
                    == systemConfig.SecurityPolicies.UnsignedDriverInstallBehaviorMachine)
                {
                    unsignedState = string.Format("All Users: {0}", systemConfig.SecurityPolicies.UnsignedDriverInstallBehavior);
                }
                else if (systemConfig.SecurityPolicies.UnsignedDriverInstallBehaviorMachine
                    > systemConfig.SecurityPolicies.UnsignedDriverInstallBehavior)
                {
                    // When the machine value ranks higher, it alone is shown as applying to all
                    // users and the user value is omitted.
                    unsignedState = string.Format("All Users: {0}", systemConfig.SecurityPolicies.UnsignedDriverInstallBehaviorMachine);
                }
                else if (systemConfig.SecurityPolicies.UnsignedDriverInstallBehavior
                    > systemConfig.SecurityPolicies.UnsignedDriverInstallBehaviorMachine)
                {
                    // When the user value ranks higher, both are shown, user first and then the
                    // machine default.
                    unsignedState = string.Format("Current User: {0}; Machine Default: {1}",
                        systemConfig.SecurityPolicies.UnsignedDriverInstallBehavior,
                        systemConfig.SecurityPolicies.UnsignedDriverInstallBehaviorMachine);
                }
                secReportEntryList.Add(new ReportEntry("Unsigned Driver Install Behavior",
                    unsignedState, "Security"));
                secReportEntryList.Add(new ReportEntry("User Access Control (UAC) Enabled",
                    systemConfig.SecurityPolicies.UacEnabled.ToString(), "Security"));
                // The stored flag says the MRU is disabled, so it is negated to match the row's
                // "Enabled" wording.
                secReportEntryList.Add(new ReportEntry("Media Player MRU Enabled",
                    (!systemConfig.MediaPlayerMruDisabled).ToString(), "Privacy"));

                if (secReportEntryList.Count == 0)
                {
                    // Add a message in case no data is found.
                    ReportEntry entry = new ReportEntry("", "No System Security information found.");
                    secReportEntryList.Add(entry);
                }

                // Save info in Tag so that it will be saved later
                auditTreeView.Nodes["sysNode"].Nodes["sysSecNode"].Tag = secReportEntryList;

                secGroup.SectionEntries.AddRange(secReportEntryList);
                _sysAuditData.SubSections.Add(secGroup);
            }
        }

        /// <summary>
        /// Passes systemConfig.Shares to LoadCollectionCategoryData with the shareNode under
        /// networkNode, _netAuditData as parent and false as the last argument.
        /// </summary>
        public void LoadShares()
        {
            LoadCollectionCategoryData("Shares", systemConfig.Shares,
                auditTreeView.Nodes["networkNode"].Nodes["shareNode"], _netAuditData, false);
        }

        /// <summary>
        /// Turns each shared DLL into one entry whose value is a dictionary of file name, directory
        /// and count, all in the "DLLs" group. They are added as a "Shared DLLs" subsection of
        /// _softwareAuditData.
        /// </summary>
        public void LoadSharedDlls()
        {
            List<ReportEntry> dllReportEntryList = new List<ReportEntry>();

            if (systemConfig != null)
            {
                int dllCount = 0;
                AuditSection dllGroup = new AuditSection("Shared DLLs");

                foreach (Drarorix.Configuration.Software.SharedDLL s in systemConfig.SharedDlls)
                {
                    // A fresh dictionary per DLL holds exactly these three fixed keys, so Add
                    // meets no repeated key.
                    Dictionary<string, string> d = new Dictionary<string, string>();
                    d.Add("File Name", s.FileName);
                    d.Add("Directory", s.Directory);
                    d.Add("Count", s.Count.ToString());

                    // The counter is raised before the key is built, so keys start at one: "Dll1",
                    // "Dll2", and so on.
                    dllCount += 1;

                    dllReportEntryList.Add(new ReportEntry("Dll" + dllCount.ToString(), d, "DLLs"));
                }

                // With no shared DLLs, a placeholder entry built without a group name stands in
                // for the list.
                if (dllReportEntryList.Count == 0)
                {
                    // Add a message in case no shared DLLs are found.
                    ReportEntry entry = new ReportEntry("", "No Shared DLLs found");
                    dllReportEntryList.Add(entry);
                    dllGroup.SectionEntries.Add(entry);
                }

                // Save info in Tag so that it will be saved later
                auditTreeView.Nodes["swNode"].Nodes["dllNode"].Tag = dllReportEntryList;

                dllGroup.SectionEntries.AddRange(dllReportEntryList);
                _softwareAuditData.SubSections.Add(dllGroup);
            }
        }

        /// <summary>
        /// Runs the reflection-based loader over SpecialFolderPaths, adding a "Special Folders"
        /// subsection to _winAuditData.
        /// </summary>
        public void LoadSpecialFolders()
        {
            LoadSingleInstanceCategoryData("Special Folders", systemConfig.SpecialFolderPaths,
                auditTreeView.Nodes["winNode"].Nodes["folderNode"], _winAuditData, false);
        }

        /// <summary>
        /// Generic loader for a settings object with one instance: each readable, browsable,
        /// non-null property becomes one entry, labeled by its DisplayName, grouped by its Category
        /// and shown as text. The flag decides whether the entries join parentAuditSection directly
        /// or go into a new subsection named auditSectionName.
        /// </summary>
        public void LoadSingleInstanceCategoryData(string auditSectionName, object categoryObject,
            TreeNode node, AuditSection parentAuditSection, bool addEntriesToParent)
        {
            List<ReportEntry> categoryReportEntryList = new List<ReportEntry>();
            // The section object is created up front but attached to the parent only when
            // addEntriesToParent is false.
            AuditSection categoryAuditGroup = new AuditSection(auditSectionName);

            // A group named after the section is added whenever listGrpDictionary lacks that name,
            // even if no property later yields an entry.
            if (!listGrpDictionary.ContainsKey(auditSectionName))
            {
                ListViewGroup grp = new ListViewGroup();
                grp.Name = auditSectionName;
                grp.Header = auditSectionName;
                groups.Add(grp);
            }

            // Both systemConfig and the object must be non-null; otherwise the list stays empty
            // and only the placeholder below is produced.
            if (systemConfig != null && categoryObject != null)
            {
                // GetProperties with no binding flags returns the type's public properties, static
                // ones included.
                System.Reflection.PropertyInfo[] properties = categoryObject.GetType().GetProperties();

                foreach (System.Reflection.PropertyInfo info in properties)
                {
                    // Four bookkeeping properties are excluded by name, and CanRead keeps out
                    // write-only properties, whose values could not be read below.
                    if (info.CanRead && info.Name != "PendingChanges" && info.Name != "ChangesRequireAdminPrivileges"
                        && info.Name != "LiveUpdate" && info.Name != "RebootRequired")
                    {
                        // Properties are shown by default; a BrowsableAttribute can hide one, and
                        // if several are returned, the last one read decides.
                        bool isBrowsable = true;

                        if (info.IsDefined(typeof(BrowsableAttribute), false))
                        {
                            foreach (Attribute attr in info.GetCustomAttributes(typeof(BrowsableAttribute), true))
                            {
                                isBrowsable = (attr as BrowsableAttribute).Browsable;
                            }
                        }

                        if (isBrowsable)
                        {
                            // Reads the value by name through InvokeMember with GetProperty;
                            // exceptions thrown by the getter are not caught in this method.
                            object propValue = categoryObject.GetType().InvokeMember(info.Name,
                                System.Reflection.BindingFlags.GetProperty,
                                null, categoryObject, null);

                            // A null value produces no entry, so the property is absent from the
                            // report rather than shown blank.
                            if (propValue != null)
                            {
                                string propValueDisplayString = "";
                                // Only an exact StringCollection or string[] is joined into a
                                // list; any other type, including other collections, is shown
                                // through ToString.
                                if (propValue.GetType() == typeof(System.Collections.Specialized.StringCollection))
                                {
                                    System.Collections.Specialized.StringCollection strCol =
                                            (System.Collections.Specialized.StringCollection)propValue;
                                    foreach (string s in strCol)
                                    {
                                        // The last item is recognized by comparing its first index
                                        // with Count - 1, so {"a", "b", "c"} becomes "a, b, c".
                                        if (strCol.IndexOf(s) == strCol.Count - 1)
                                        {
                                            //Don't add a comman to the last value in the listing
                                            propValueDisplayString += s;
                                        }
                                        else
                                        {
                                            propValueDisplayString += string.Format("{0}, ", s);
                                        }
                                    }
                                }
                                else if (propValue.GetType() == typeof(string[]))
                                {
                                    string[] strArray = (string[])propValue;

                                    int currentIndex = 0;
                                    foreach (string s in strArray)
                                    {
                                        // GetUpperBound(0) is the last index of the
                                        // one-dimensional array, so a three-item array gets
                                        // separators after its first two items only; an empty
                                        // array leaves the text empty.
                                        if (currentIndex == strArray.GetUpperBound(0))
                                        {
                                            //Don't add a comma to the last value in the listing
                                            propValueDisplayString += s;
                                        }
                                        else
                                        {
                                            propValueDisplayString += string.Format("{0}, ", s);
                                        }
                                        currentIndex += 1;
                                    }
                                }
                                else
                                {
                                    // Other values use ToString, so a boolean reads "True" or
                                    // "False" and an enum shows its member name.
                                    propValueDisplayString = propValue.ToString();
                                }

                                string displayName = "";
                                // The label comes from the last DisplayNameAttribute read, and
                                // otherwise from the property's own name.
                                if (info.IsDefined(typeof(DisplayNameAttribute), false))
                                {
                                    foreach (System.Attribute attr in info.GetCustomAttributes(typeof(DisplayNameAttribute), true))
                                    {
                                        displayName = (attr as DisplayNameAttribute).DisplayName;
                                    }
                                }
                                else
                                {
                                    displayName = info.Name;
                                }

                                string groupName = "";
                                // Without a CategoryAttribute the group name stays empty, and that
                                // empty name is then handled like any other group name.
                                if (info.IsDefined(typeof(CategoryAttribute), false))
                                {
                                    foreach (System.Attribute attr in info.GetCustomAttributes(typeof(CategoryAttribute), true))
                                    {
                                        groupName = (attr as CategoryAttribute).Category;
                                    }
                                }

                                // add this si the group isn't already in the dict
                                if (!listGrpDictionary.ContainsKey(groupName))
                                {
                                    ListViewGroup grp = new ListViewGroup();
                                    grp.Name = groupName;
                                    grp.Header = groupName;
                                    groups.Add(grp);
                                }

                                // Entries follow the order GetProperties returns, which the
                                // runtime does not promise to match declaration order.
                                categoryReportEntryList.Add(new ReportEntry(displayName, propValueDisplayString, groupName));
                            }
                        }
                    }
                }
            }

            // An empty list, for whatever reason, gets one placeholder, so the node and the
            // section always receive at least one entry.
            if (categoryReportEntryList.Count == 0)
            {
                // Add a message in case no stuff is found.
                ReportEntry entry = new ReportEntry("", "No data found for this category");
                categoryReportEntryList.Add(entry);
            }

            // Save info in Tag so that it will be saved later
            node.Tag = categoryReportEntryList;

            // When true, the entries join parentAuditSection's own entries and categoryAuditGroup
            // is dropped; otherwise they fill that section, which is appended as the parent's last
            // subsection.
            if (addEntriesToParent)
            {
                parentAuditSection.SectionEntries.AddRange(categoryReportEntryList);
            }
            else
            {
                categoryAuditGroup.SectionEntries.AddRange(categoryReportEntryList);
                parentAuditSection.SubSections.Add(categoryAuditGroup);
            }
        }
    }
}
