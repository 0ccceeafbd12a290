/*
 * Builds the report data behind the audit tree for three areas: users, groups and sessions; backup
 * and recovery settings with recycle bins; and hardware controllers. Each loader reads from
 * this.systemConfig and turns its items into ReportEntry lists. Each list is assigned to the Tag
 * of a named auditTreeView node and also copied into AuditSection objects, which are attached to
 * _auditData, _recoveryAuditData or _hwAuditData. The node keys must already exist in the tree
 * before a loader runs. Every call adds new sections with Add, so calling a loader twice puts its
 * sections into the report twice.
 */
namespace Drarorix.SystemNucleus
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using global::Drarorix;
    using global::Drarorix.Configuration;
    using global::Drarorix.Configuration.Hardware;
    using global::Drarorix.Configuration.Machine;
    using global::Drarorix.Configuration.Maintenance;
    using global::Drarorix.SystemNucleus.Controls;
    using global::Drarorix.SystemNucleus.Resource;
    using global::Drarorix.SystemNucleus.SystemAudit;
    
    public partial class SysConfigView : SystemNucleusViewBase
    {
        #region Public Members
        
        /// <summary>
        /// Does nothing when systemConfig is null: no node Tag is set and nothing is added to
        /// _auditData. Otherwise it makes three passes, over users, then sessions, then groups,
        /// counting as it goes, and then builds the summary entries from those counters.
        /// </summary>
        public void LoadUsersAndGroups()
        {
            // These lists hold the same ReportEntry objects that are copied into the sections
            // below. Each list is also stored in a node Tag, so the tree view and the report show
            // the same entries.
            var groupEntry = new List<ReportEntry>();
            var userEntry = new List<ReportEntry>();
            var summaryEntries = new List<ReportEntry>();
            var sessionEntry = new List<ReportEntry>();
            if (this.systemConfig != null)
            {
                // numUsers, numSessions and numGroups are raised before use, so they also serve as
                // 1-based key suffixes such as "User1" and "Group1".
                int numUsers = 0;
                int numGroups = 0;
                int uLocalAccounts = 0;
                int uDomainAccounts = 0;
                int uLockedOut = 0;
                int uNonExpirePW = 0;
                int uDisabled = 0;
                int numSessions = 0;
                int gLocalDomain = 0;
                int gRemoteDomain = 0;
                // Resulting shape: a "Users & Groups" section holds the summary entries, with the
                // accounts, groups and sessions sections beneath it in that order.
                AuditSection usersAndGroups = new AuditSection("Users & Groups");
                AuditSection usersSection = new AuditSection("User Accounts");
                AuditSection groupsSection = new AuditSection("User Groups");
                AuditSection sessionSection = new AuditSection("User Sessions");
                
                foreach (UserAccount user in this.systemConfig.UserAccounts)
                {
                    // Dictionary.Add throws on a repeated key, so every label added for one item
                    // must be distinct.
                    Dictionary<string, string> entries = new Dictionary<string, string>();
                    entries.Add("User Name", user.Name);
                    entries.Add("Full Name", user.FullName);
                    entries.Add("Domain", user.Domain);
                    entries.Add("Caption", user.Caption);
                    entries.Add("SID", user.SID);
                    // The status flags are appended to the account's own status text. For example,
                    // "OK" for an account that is both disabled and locked out becomes "OK,
                    // Disabled, Locked Out".
                    string userStatus = user.Status;
                    
                    if (user.Disabled)
                    {
                        userStatus += ", Disabled";
                    }
                    if (user.LockedOut)
                    {
                        userStatus += ", Locked Out";
                    }
                    entries.Add(SystemNucleusResource.Status, userStatus);
                    entries.Add("Description", user.Description);
                    
                    // Each account falls into exactly one of these two counters, so the local and
                    // non-local totals add up to numUsers.
                    if (user.IsLocalAccount)
                    {
                        uLocalAccounts++;
                    }
                    else
                    {
                        uDomainAccounts++;
                    }
                    
                    if (user.LockedOut)
                    {
                        uLockedOut++;
                    }
                    
                    if (user.PasswordExpires == false)
                    {
                        uNonExpirePW++;
                    }
                    
                    if (user.Disabled)
                    {
                        uDisabled++;
                    }
                    numUsers++;
                    // The group label "Users" is shared by every account entry and by the user
                    // rows of the summary.
                    userEntry.Add(new ReportEntry("User" + numUsers, entries, "Users"));
                }
                usersSection.SectionEntries.AddRange(userEntry);
                
                foreach (UserSession userSession in this.systemConfig.UserSessions)
                {
                    Dictionary<string, string> entries = new Dictionary<string, string>();
                    entries.Add("User Name", userSession.Name);
                    entries.Add("Logon ID", userSession.LogonId);
                    entries.Add("Logon Type", userSession.SessionLogonType.ToString());
                    // The start time is shown as the short date and short time of the current
                    // culture, joined by a single space.
                    entries.Add("Start Time", string.Format("{0} {1}", userSession.StartTime.ToShortDateString(), userSession.StartTime.ToShortTimeString()));
                    entries.Add(SystemNucleusResource.Status, userSession.Status);
                    entries.Add("Authentication Package", userSession.AuthenticationPackage);
                    numSessions++;
                    sessionEntry.Add(new ReportEntry("Session" + numSessions, entries, "Sessions"));
                }
                sessionSection.SectionEntries.AddRange(sessionEntry);
                char[] trimChars = new char[] { ' ', ',' };
                
                foreach (UserGroup group in this.systemConfig.UserGroups)
                {
                    Dictionary<string, string> entries = new Dictionary<string, string>();
                    entries.Add("Group Name", group.Name);
                    entries.Add("Domain", group.Domain);
                    entries.Add("Caption", group.Caption);
                    entries.Add("Description", group.Description);
                    entries.Add("Local Group", group.IsLocalAccount.ToString());
                    entries.Add("Security Identifier (SID)", group.SID);
                    entries.Add(SystemNucleusResource.Status, group.Status);
                    // A null GroupMembers gives an empty "Members" value rather than an error.
                    string members = string.Empty;
                    
                    if (group.GroupMembers != null)
                    {
                        foreach (string s in group.GroupMembers)
                        {
                            members += s + ", ";
                        }
                    }
                    entries.Add("Members", members.Trim(trimChars));
                    
                    // A group counts as local when its domain is not a remote machine or is ".".
                    // All other groups are counted in gRemoteDomain, which the summary shows as
                    // "Domain User Groups".
                    if (!SystemConfiguration.IsRemoteMachine(group.Domain) || group.Domain == ".")
                    {
                        gLocalDomain++;
                    }
                    else
                    {
                        gRemoteDomain++;
                    }
                    numGroups++;
                    groupEntry.Add(new ReportEntry("Group" + numGroups, entries, "Groups"));
                }
                groupsSection.SectionEntries.AddRange(groupEntry);
                summaryEntries.Add(new ReportEntry("Total User Accounts", numUsers.ToString(), "Users"));
                summaryEntries.Add(new ReportEntry("Local User Accounts", uLocalAccounts.ToString(), "Users"));
                summaryEntries.Add(new ReportEntry("Non-Local User Accounts", uDomainAccounts.ToString(), "Users"));
                summaryEntries.Add(new ReportEntry("Accounts Disabled", uDisabled.ToString(), "Users"));
                summaryEntries.Add(new ReportEntry("Accounts Locked Out", uLockedOut.ToString(), "Users"));
                summaryEntries.Add(new ReportEntry("Accounts with Non-expiring Passwords", uNonExpirePW.ToString(), "Users"));
                // This value is read from the OS data rather than from numSessions.
                summaryEntries.Add(new ReportEntry("Current User Session", this.systemConfig.OS.UserSessionCount.ToString(), "Users"));
                summaryEntries.Add(new ReportEntry("Total User Groups", numGroups.ToString(), "Groups"));
                summaryEntries.Add(new ReportEntry("Domain User Groups", gRemoteDomain.ToString(), "Groups"));
                summaryEntries.Add(new ReportEntry("Local User Groups", gLocalDomain.ToString(), "Groups"));
                // TreeNodeCollection's string indexer returns null for a missing key, so a missing
                // node key makes these Tag assignments throw NullReferenceException.
                this.auditTreeView.Nodes["userGrpMainNode"].Nodes["userNode"].Tag = userEntry;
                this.auditTreeView.Nodes["userGrpMainNode"].Nodes["groupNode"].Tag = groupEntry;
                // The parent node carries the summary, while its child nodes carry the detail
                // lists.
                this.auditTreeView.Nodes["userGrpMainNode"].Tag = summaryEntries;
                this.auditTreeView.Nodes["userGrpMainNode"].Nodes["sessionNode"].Tag = sessionEntry;
                usersAndGroups.SectionEntries.AddRange(summaryEntries);
                usersAndGroups.SubSections.Add(usersSection);
                usersAndGroups.SubSections.Add(groupsSection);
                usersAndGroups.SubSections.Add(sessionSection);
                // The section is appended to _auditData on every call, so repeated calls add a
                // duplicate "Users & Groups" section.
                _auditData.SubSections.Add(usersAndGroups);
            }
        }
        
        /// <summary>
        /// Unlike the other loaders, this one always tags its nodes and fills _recoveryAuditData.
        /// When systemConfig is null, both lists receive placeholder entries instead.
        /// </summary>
        public void LoadBackupAndRecovery()
        {
            var summaryEntries = new List<ReportEntry>();
            var recycleEntry = new List<ReportEntry>();
            AuditSection recycleBinSection = new AuditSection("Recycle Bins");
            
            if (this.systemConfig != null)
            {
                summaryEntries.Add(new ReportEntry("Debug File Path", this.systemConfig.RecoverySettings.DebugFilePath, "Recovery"));
                summaryEntries.Add(new ReportEntry("Mini Dump Directory", this.systemConfig.RecoverySettings.MiniDumpDirectory, "Recovery"));
                string recoveryProperties = string.Empty;
                
                if (this.systemConfig.RecoverySettings.KernelDumpOnly)
                {
                    recoveryProperties += "Kernel dump only, ";
                }
                
                if (this.systemConfig.RecoverySettings.SendAdminAlert)
                {
                    recoveryProperties += "Send admin alert, ";
                }
                
                if (this.systemConfig.RecoverySettings.WriteDebugInfo)
                {
                    recoveryProperties += "Write debug info, ";
                }
                
                if (this.systemConfig.RecoverySettings.WriteToSystemLog)
                {
                    recoveryProperties += "Write to system log, ";
                }
                
                if (this.systemConfig.RecoverySettings.OverwriteDebugFile)
                {
                    recoveryProperties += "Overwrite existing debug file";
                }
                
                if (!string.IsNullOrEmpty(recoveryProperties))
                {
                    // The whitespace must be trimmed first. Otherwise the trailing comma is not
                    // the last character and Trim(',') would leave it in place.
                    recoveryProperties = recoveryProperties.Trim();
                    summaryEntries.Add(new ReportEntry("Properties", recoveryProperties.Trim(new char[] { ',' }), "Recovery"));
                }
                summaryEntries.Add(new ReportEntry("Dr. Watson Crash Dump File", this.systemConfig.RecoverySettings.DrWatsonCrashDumpFile, "DrWatson"));
                summaryEntries.Add(new ReportEntry("Dr. Watson Dump Type", this.systemConfig.RecoverySettings.DrWatsonDumpType.ToString(), "DrWatson"));
                summaryEntries.Add(new ReportEntry("Dr. Watson Log Path", this.systemConfig.RecoverySettings.DrWatsonLogPath, "DrWatson"));
                summaryEntries.Add(new ReportEntry("Dr. Watson Instruction Count", this.systemConfig.RecoverySettings.DrWatsonInstructionCount.ToString(), "DrWatson"));
                summaryEntries.Add(new ReportEntry("Dr. Watson Max Errors Logged", this.systemConfig.RecoverySettings.DrWatsonMaxErrorsLogged.ToString(), "DrWatson"));
                summaryEntries.Add(new ReportEntry("Dr. Watson Sound Notification File", this.systemConfig.RecoverySettings.DrWatsonSoundNotificationFile, "DrWatson"));
                
                // Same joining pattern as the recovery flags, with "Visual Notification" as the
                // final phrase that carries no separator.
                string drWatsonProperties = string.Empty;
                
                if (this.systemConfig.RecoverySettings.DrWatsonAppendLog)
                {
                    drWatsonProperties += "Append log, ";
                }
                
                if (this.systemConfig.RecoverySettings.DrWatsonCreateCrashDump)
                {
                    drWatsonProperties += "Create crash dump, ";
                }
                
                if (this.systemConfig.RecoverySettings.DrWatsonDumpAllThreads)
                {
                    drWatsonProperties += "Dump all threads, ";
                }
                
                if (this.systemConfig.RecoverySettings.DrWatsonDumpSymbols)
                {
                    drWatsonProperties += "Dump symbols, ";
                }
                
                if (this.systemConfig.RecoverySettings.DrWatsonSoundNotification)
                {
                    drWatsonProperties += "Sound notification, ";
                }
                
                if (this.systemConfig.RecoverySettings.DrWatsonVisualNotification)
                {
                    drWatsonProperties += "Visual Notification";
                }
                
                if (!string.IsNullOrEmpty(drWatsonProperties))
                {
                    drWatsonProperties = drWatsonProperties.Trim();
                    summaryEntries.Add(new ReportEntry("Dr. Watson Enabled Settings", drWatsonProperties.Trim(new char[] { ',' }), "DrWatson"));
                }
                summaryEntries.Add(new ReportEntry("Recovery Console: Auto Admin Login", this.systemConfig.RecoverySettings.RecoveryConsoleAutoAdminLogOn.ToString(), "Recovery"));
                summaryEntries.Add(new ReportEntry("Recovery Console: Floppy Access", this.systemConfig.RecoverySettings.RecoveryConsoleFloppyAccess.ToString(), "Recovery"));
                summaryEntries.Add(new ReportEntry("System Restore", GetEnabledDisplayValue(this.systemConfig.RecoverySettings.SystemRestoreEnabled), "SysRestore"));
                // The delay is in seconds and is also shown in minutes. Convert.ToDecimal makes
                // the division decimal, so fractions survive: 90 seconds gives 1.5 minutes,
                // rounded to two places.
                summaryEntries.Add(new ReportEntry("System Restore: Reactivation Delay", string.Format("If disabled, System Restore will automatically be re-enabled after {0} seconds ({1} minutes)", this.systemConfig.RecoverySettings.SystemRestoreReactivationDelay, Math.Round(Convert.ToDecimal(this.systemConfig.RecoverySettings.SystemRestoreReactivationDelay) / 60, 2)), "SysRestore"));
                // The retention period is in seconds. Hours are shown with {0:N0} as a whole
                // number with group separators, and days with {1:N} to two decimals. For example,
                // 7776000 seconds shows as "2,160 hours (90.00 days)" in an English culture.
                summaryEntries.Add(new ReportEntry("System Restore: Restore Point Retention Period", string.Format("{0:N0} hours ({1:N} days)", Math.Round(Convert.ToDecimal(this.systemConfig.RecoverySettings.SystemRestoreRetentionPeriod) / 3600, 2), Math.Round((Convert.ToDecimal(this.systemConfig.RecoverySettings.SystemRestoreRetentionPeriod) / 86400), 2)), "SysRestore"));
                // The interval is in seconds, shown as minutes and hours. For example, 86400 gives
                // "every 1440 minutes (24 hours)".
                summaryEntries.Add(new ReportEntry("System Restore: Auto Interval", string.Format("Restore Point created every {0} minutes ({1} hours)", Math.Round(Convert.ToDecimal(this.systemConfig.RecoverySettings.SystemRestoreAutoInterval) / 60, 2), Math.Round(Convert.ToDecimal(this.systemConfig.RecoverySettings.SystemRestoreAutoInterval) / 3600, 2)), "SysRestore"));
                string sessionInterval = string.Empty;
                
                // A session interval of zero is shown as disabled text rather than as "0 seconds
                // (0 hours)".
                if (this.systemConfig.RecoverySettings.SystemRestoreSessionInterval == 0)
                {
                    sessionInterval = "Session Restore Point creation disabled";
                }
                else
                {
                    // For example, 3600 seconds gives "created 3600 seconds (1 hours) after system
                    // start".
                    sessionInterval = string.Format("Restore point created {0} seconds ({1} hours) after system start", this.systemConfig.RecoverySettings.SystemRestoreSessionInterval, Math.Round(Convert.ToDecimal(this.systemConfig.RecoverySettings.SystemRestoreSessionInterval) / 3600, 2));
                }
                summaryEntries.Add(new ReportEntry("System Restore: Session Interval", sessionInterval, "SysRestore"));
                // These three values are shown as stored, with only a unit appended.
                summaryEntries.Add(new ReportEntry("System Restore: Maximum % Disk Space Usage", string.Format("{0} %", this.systemConfig.RecoverySettings.SystemRestoreDiskPercent), "SysRestore"));
                summaryEntries.Add(new ReportEntry("System Restore: Maximum Disk Space Usage", string.Format("{0} MB", this.systemConfig.RecoverySettings.SystemRestoreSizeMax), "SysRestore"));
                summaryEntries.Add(new ReportEntry("System Restore: Minimum Disk Space Usage", string.Format("{0} MB", this.systemConfig.RecoverySettings.SystemRestoreSizeMin), "SysRestore"));
                string crashResponse = string.Empty;
                
                if (this.systemConfig.RecoverySettings.AutoRebootOnCrash)
                {
                    crashResponse = "Automatically reboot system";
                }
                else
                {
                    crashResponse = "Halt on error message ('blue screen')";
                }
                summaryEntries.Add(new ReportEntry("System Crash Response", crashResponse, "Recovery"));
                summaryEntries.Add(new ReportEntry("Windows Error Reporting Status", GetDisabledDisplayValue(this.systemConfig.ErrorReportingDisabled, this.systemConfig.ErrorReportingDisabledMachine), "Recovery"));
            }
            // Used as a 1-based suffix for the recycle bin keys, giving "RecycleBin1",
            // "RecycleBin2" and so on.
            int i = 0;
            
            if (this.systemConfig != null)
            {
                foreach (RecycleBin recycleBin in this.systemConfig.RecycleBins)
                {
                    Dictionary<string, string> entries = new Dictionary<string, string>();
                    entries.Add("Volume GUID", recycleBin.VolumeGUID);
                    entries.Add("Max. Capacity", recycleBin.MaxCapacity.ToString());
                    // The "Disabled" column shows the bin's Bypass flag.
                    entries.Add("Disabled", recycleBin.Bypass.ToString());
                    entries.Add("Registry Path", recycleBin.RegistryPath);
                    i++;
                    recycleEntry.Add(new ReportEntry("RecycleBin" + i, entries, "Recycle"));
                }
            }
            
            // This placeholder is only reached when systemConfig is null. It uses the two-argument
            // constructor, with the message as the name and no group label.
            if (summaryEntries.Count == 0)
            {
                ReportEntry summary = new ReportEntry("No backup & recovery information found.", string.Empty);
                summaryEntries.Add(summary);
            }
            
            // This placeholder is reached either when systemConfig is null or when it lists no
            // recycle bins.
            if (recycleEntry.Count == 0)
            {
                ReportEntry summary = new ReportEntry("no recycle bin information found.", string.Empty);
                recycleEntry.Add(summary);
            }
            // Both nodes are tagged in every case, so the tree always has something to show for
            // this area.
            this.auditTreeView.Nodes["recoverNode"].Tag = summaryEntries;
            this.auditTreeView.Nodes["recoverNode"].Nodes["recycleNode"].Tag = recycleEntry;
            recycleBinSection.SectionEntries.AddRange(recycleEntry);
            // Unlike the users loader, the summary entries go straight into the existing
            // _recoveryAuditData rather than into a newly created section. Repeated calls
            // therefore keep adding to its entry list.
            _recoveryAuditData.SectionEntries.AddRange(summaryEntries);
            _recoveryAuditData.SubSections.Add(recycleBinSection);
        }
        
        /// <summary>
        /// Does nothing unless systemConfig is non-null and has at least one hardware controller.
        /// In that case no node Tag is set and no placeholder is added. Otherwise it sorts each
        /// controller into one of six categories and tags the six child nodes of "hwNode".
        /// </summary>
        public void LoadHardwareControllers()
        {
            var floppyEntry = new List<ReportEntry>();
            var ieee1394Entry = new List<ReportEntry>();
            var ideEntry = new List<ReportEntry>();
            var pcmciaEntry = new List<ReportEntry>();
            var storageEntry = new List<ReportEntry>();
            var usbEntry = new List<ReportEntry>();
            AuditSection floppySection = new AuditSection("Floppy Controllers");
            AuditSection firewireSection = new AuditSection("IEEE 1394 Controllers");
            AuditSection ideSection = new AuditSection("IDE Controllers");
            AuditSection pcmciaSection = new AuditSection("PCMCIA Controllers");
            AuditSection storageSection = new AuditSection("Storage Controllers");
            AuditSection usbSection = new AuditSection("USB Controllers");
            
            if (this.systemConfig != null && this.systemConfig.HardwareControllers.Count > 0)
            {
                // Counts every controller, whether or not its protocol matches a category, so
                // groupId is 0-based and unique per controller: "Controller0", "Controller1" and
                // so on.
                int i = 0;
                
                foreach (HardwareController hw in this.systemConfig.HardwareControllers)
                {
                    string groupId = "Controller" + i.ToString();
                    
                    // A ListViewGroup is created, headed by the controller name, only when
                    // listGrpDictionary does not already hold this groupId. It is then added to
                    // this.groups. The entries below use the same groupId as their group label.
                    if (!this.listGrpDictionary.ContainsKey(groupId))
                    {
                        ListViewGroup grp = new ListViewGroup();
                        grp.Name = groupId;
                        grp.Header = hw.Name;
                        this.groups.Add(grp);
                    }
                    // One list instance per controller is used twice: as the entries of that
                    // controller's subsection and, through AddRange, in the category's flat list.
                    var entries = new List<ReportEntry>();
                    entries.Add(new ReportEntry("Device ID", hw.DeviceId, groupId));
                    entries.Add(new ReportEntry("Description", hw.Description, groupId));
                    entries.Add(new ReportEntry("Driver Name", hw.DriverName, groupId));
                    entries.Add(new ReportEntry("Manufacturer", hw.Manufacturer, groupId));
                    entries.Add(new ReportEntry("PNP Device ID", hw.PNPDeviceId, groupId));
                    entries.Add(new ReportEntry("Protocol", hw.Protocol.ToString(), groupId));
                    entries.Add(new ReportEntry("Availability", hw.Availability.ToString(), groupId));
                    entries.Add(new ReportEntry(SystemNucleusResource.Status, hw.Status, groupId));
                    entries.Add(new ReportEntry("STatus Info", hw.StatusInfo.ToString(), groupId));
                    
                    // Several protocols share a category. Ide, AtaAtapi and EnhancedAtaIde go to
                    // IDE, while SCSI, Sata, Raid, SSA and FibreChannel go to storage. A protocol
                    // outside every branch is placed in no category and appears nowhere in the
                    // output.
                    if (hw.Protocol == ControllerProtocol.Floppy)
                    {
                        floppySection.SubSections.Add(new AuditSection(hw.Name, entries));
                        floppyEntry.AddRange(entries);
                    }
                    else if (hw.Protocol == ControllerProtocol.Ieee1394)
                    {
                        ieee1394Entry.AddRange(entries);
                        firewireSection.SubSections.Add(new AuditSection(hw.Name, entries));
                    }
                    else if (hw.Protocol == ControllerProtocol.Ide || hw.Protocol == ControllerProtocol.AtaAtapi || hw.Protocol == ControllerProtocol.EnhancedAtaIde)
                    {
                        ideEntry.AddRange(entries);
                        ideSection.SubSections.Add(new AuditSection(hw.Name, entries));
                    }
                    else if (hw.Protocol == ControllerProtocol.PCMCIA)
                    {
                        pcmciaEntry.AddRange(entries);
                        pcmciaSection.SubSections.Add(new AuditSection(hw.Name, entries));
                    }
                    else if (hw.Protocol == ControllerProtocol.SCSI || hw.Protocol == ControllerProtocol.Sata || hw.Protocol == ControllerProtocol.Raid || hw.Protocol == ControllerProtocol.SSA || hw.Protocol == ControllerProtocol.FibreChannel)
                    {
                        storageEntry.AddRange(entries);
                        storageSection.SubSections.Add(new AuditSection(hw.Name, entries));
                    }
                    else if (hw.Protocol == ControllerProtocol.Usb)
                    {
                        usbEntry.AddRange(entries);
                        usbSection.SubSections.Add(new AuditSection(hw.Name, entries));
                    }
                    i++;
                }
                
                // Any empty category gets one placeholder entry, added to both the node list and
                // the section, so every category node shows something. Here the message is passed
                // as the second argument with an empty first argument, whereas the recovery
                // placeholders pass the message first.
                if (usbEntry.Count == 0)
                {
                    ReportEntry hwEntry = new ReportEntry(string.Empty, "No USB controllers found.");
                    usbEntry.Add(hwEntry);
                    usbSection.SectionEntries.Add(hwEntry);
                }
                
                if (storageEntry.Count == 0)
                {
                    ReportEntry hwEntry = new ReportEntry(string.Empty, "No storage controllers found.");
                    storageEntry.Add(hwEntry);
                    storageSection.SectionEntries.Add(hwEntry);
                }
                
                if (pcmciaEntry.Count == 0)
                {
                    ReportEntry hwEntry = new ReportEntry(string.Empty, "No PCMCIA controllers found.");
                    pcmciaEntry.Add(hwEntry);
                    pcmciaSection.SectionEntries.Add(hwEntry);
                }
                
                if (ideEntry.Count == 0)
                {
                    ReportEntry hwEntry = new ReportEntry(string.Empty, "No IDE controllers found.");
                    ideEntry.Add(hwEntry);
                    ideSection.SectionEntries.Add(hwEntry);
                }
                
                if (ieee1394Entry.Count == 0)
                {
                    ReportEntry hwEntry = new ReportEntry(string.Empty, "No IEEE 1394 (Firewire) controllers found.");
                    ieee1394Entry.Add(hwEntry);
                    firewireSection.SectionEntries.Add(hwEntry);
                }
                
                if (floppyEntry.Count == 0)
                {
                    ReportEntry hwEntry = new ReportEntry(string.Empty, "No floppy controllers found.");
                    floppyEntry.Add(hwEntry);
                    floppySection.SectionEntries.Add(hwEntry);
                }
                // The same node key rule applies here: a missing key under "hwNode" makes these
                // assignments throw NullReferenceException.
                this.auditTreeView.Nodes["hwNode"].Nodes["floppyNode"].Tag = floppyEntry;
                this.auditTreeView.Nodes["hwNode"].Nodes["firewireNode"].Tag = ieee1394Entry;
                this.auditTreeView.Nodes["hwNode"].Nodes["ideNode"].Tag = ideEntry;
                this.auditTreeView.Nodes["hwNode"].Nodes["pcmciaNode"].Tag = pcmciaEntry;
                this.auditTreeView.Nodes["hwNode"].Nodes["storageNode"].Tag = storageEntry;
                this.auditTreeView.Nodes["hwNode"].Nodes["usbNode"].Tag = usbEntry;
                // The sections are added in a fixed order: floppy, IEEE 1394, IDE, PCMCIA,
                // storage, USB. This order does not follow the order of the placeholder checks
                // above.
                _hwAuditData.SubSections.Add(floppySection);
                _hwAuditData.SubSections.Add(firewireSection);
                _hwAuditData.SubSections.Add(ideSection);
                _hwAuditData.SubSections.Add(pcmciaSection);
                _hwAuditData.SubSections.Add(storageSection);
                _hwAuditData.SubSections.Add(usbSection);
            }
        }
        #endregion Public Members
    }
}
