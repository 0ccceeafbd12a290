/*
 * Builds the audit report data for hardware, storage volumes, physical drives, memory modules,
 * software and network protocols from the shared systemConfig field. Each Load method turns
 * configuration values into ReportEntry items made of a label, a value and a group key. It stores
 * the resulting list on the Tag of a named auditTreeView node and adds an AuditSection to one of
 * the shared audit-data objects (_hwAuditData, _auditData, _softwareAuditData or _netAuditData).
 * The per-device methods also add a ListViewGroup to groups, keyed the same way as their entries,
 * whenever listGrpDictionary lacks that key. Every method except LoadNetInfo does nothing when
 * systemConfig is null, and all of them need their tree nodes to exist under the keys they look
 * up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Principal;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Drarorix.Configuration;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.Resource;
using Drarorix.SystemNucleus.SystemAudit;
using Drarorix.Toolkit;

namespace Drarorix.SystemNucleus
{
  public partial class SysConfigView : SystemNucleusViewBase
  {
    /// <summary>
    /// Builds the single flat hardware summary; the third ReportEntry argument ("BIOS", "Memory",
    /// "DisksAndDrives", "Processors") groups rows, and the first two rows have no group. The same
    /// list becomes both the hwNode tag and _hwAuditData's section entries.
    /// </summary>
    public void LoadHardwareInfo()
    {
      List<ReportEntry> entries = new List<ReportEntry>();
      
      if (systemConfig != null)
      {
        // The setting records whether auto play is disabled, so it is negated to report whether it
        // is on; AutoPlayCDDisabled true shows "False".
        entries.Add(new ReportEntry("Auto Play CDs & DVDs", (!systemConfig.WindowsShellSettings.AutoPlayCDDisabled).ToString()));
        entries.Add(new ReportEntry("Total Video Controllers", systemConfig.VideoControllers.Count.ToString()));

        entries.Add(new ReportEntry("Name", systemConfig.SystemInformation.BiosName, "BIOS"));
        entries.Add(new ReportEntry("Manufacturer", systemConfig.SystemInformation.BiosVendor, "BIOS"));
        entries.Add(new ReportEntry("Serial Number", systemConfig.SystemInformation.BiosSerialNumber, "BIOS"));
        entries.Add(new ReportEntry("Version", systemConfig.SystemInformation.BiosVersion, "BIOS"));
        // The caption row is added only when it differs from the name, so identical values are not
        // listed twice.
        if (systemConfig.SystemInformation.BiosCaption != systemConfig.SystemInformation.BiosName)
        {
          entries.Add(new ReportEntry("Caption", systemConfig.SystemInformation.BiosCaption, "BIOS"));
        }
        entries.Add(new ReportEntry("Release Date", systemConfig.SystemInformation.BiosReleaseDate.ToShortDateString(), "BIOS"));
        entries.Add(new ReportEntry(SystemNucleusResource.Status, systemConfig.SystemInformation.BiosStatus, "BIOS"));
        // If reading or joining BiosVersions throws, only the Versions row is skipped; the rows
        // already added stay, and the catch hides the exception.
        try
        {
          string tempString = "";
          foreach (string s in systemConfig.SystemInformation.BiosVersions)
          {
            // Each version is appended as " value,", and the Trim on ',' then removes only the
            // final comma. {"A","B"} gives " A, B," and then " A, B", with the leading space kept;
            // an empty list gives an empty value.
            tempString += string.Format(" {0},", s);
          }
          entries.Add(new ReportEntry("Versions", tempString.Trim(new char[] { ',' }), "BIOS"));
        }
        catch { }
        // The total (in bytes, as in the overview) is divided by 1,000,000 and shown as decimal
        // megabytes. For example, 16,777,216,000 becomes "16,777 MB RAM". The integer division
        // drops any remainder.
        entries.Add(new ReportEntry("Physical Memory", string.Format("{0:N0} MB RAM", (systemConfig.SystemInformation.PhysicalMemoryTotal / 1000000)), "Memory"));
        entries.Add(new ReportEntry("Memory Modules", systemConfig.MemoryModules.Count.ToString(), "Memory"));

        entries.Add(new ReportEntry("Total Physical Drives", systemConfig.PhysicalDrives.Count.ToString(), "DisksAndDrives"));

        // Architecture, family and current speed come from the first processor only, so Processors
        // must hold at least one item when this runs.
        entries.Add(new ReportEntry("Architecture", systemConfig.Processors[0].Architecture.ToString(), "Processors"));
        entries.Add(new ReportEntry("Family", systemConfig.Processors[0].Family.ToString(), "Processors"));
        // Cores and logical processors are summed across all physical processors; two CPUs with 4
        // cores and 8 threads each report 8 cores and 16 logical processors.
        int coreCount = 0;
        int threadCountAll = 0;
        foreach (Configuration.Hardware.Processor p in systemConfig.Processors)
        {
          coreCount += p.CoreCount;
          threadCountAll += p.LogicalProcessorCount;
        }

        entries.Add(new ReportEntry("Total Physical Processors", systemConfig.Processors.Count.ToString(), "Processors"));
        entries.Add(new ReportEntry("Total Processor Cores", coreCount.ToString(), "Processors"));
        entries.Add(new ReportEntry("Total Logical Processors", threadCountAll.ToString(), "Processors"));
        entries.Add(new ReportEntry("Current Speed", string.Format("{0} MHz", systemConfig.Processors[0].CurrentSpeed.ToString()), "Processors"));

        if (entries.Count == 0)
        {
          ReportEntry reportEntry = new ReportEntry("", "No information available in this section.  Select a sub-section.");
          entries.Add(reportEntry);
        }        
        // The node tag and the audit data receive the same list instance.
        auditTreeView.Nodes["hwNode"].Tag = entries;
        _hwAuditData.SectionEntries = entries;
      }
    }
    
    /// <summary>
    /// Lists every logical drive as its own subsection under "Storage Volumes", while also
    /// flattening all drive rows into one list for volumeNode. Rows use the drive's DeviceId as
    /// group key, so the list view shows one group per drive. The section goes into _auditData, not
    /// _hwAuditData.
    /// </summary>
    public void LoadStorageVolumes()
    {
      List<ReportEntry> entries = new List<ReportEntry>();

      if (systemConfig != null)
      {
        AuditSection volumeSection = new AuditSection("Storage Volumes");

        foreach (Configuration.Machine.LogicalDriveInfo drive in systemConfig.LogicalDrives)
        {  
          // A group is created only when listGrpDictionary has no entry for this DeviceId; its
          // Name is the device id, which matches the rows' group key, and its Header is the
          // friendlier drive name.
          if (!listGrpDictionary.ContainsKey(drive.DeviceId))
          {
            ListViewGroup tempGrp = new ListViewGroup();
            tempGrp.Name = drive.DeviceId;
            tempGrp.Header = drive.Name;
            groups.Add(tempGrp);
          }

          List<ReportEntry> tempEntries = new List<ReportEntry>();
          tempEntries.Add(new ReportEntry("Name", drive.Name, drive.DeviceId));
          tempEntries.Add(new ReportEntry("Device ID", drive.DeviceId, drive.DeviceId));
          tempEntries.Add(new ReportEntry("Drive Type", drive.LogicalDriveType.ToString(), drive.DeviceId));
          tempEntries.Add(new ReportEntry("Media Type", drive.MediaType.ToString(), drive.DeviceId));
          tempEntries.Add(new ReportEntry("Label", drive.Label, drive.DeviceId));
          tempEntries.Add(new ReportEntry("Provider", drive.Provider, drive.DeviceId));
          tempEntries.Add(new ReportEntry("Serial Number", drive.SerialNumber, drive.DeviceId));
          tempEntries.Add(new ReportEntry("File System", drive.FileSystem, drive.DeviceId));
          // A drive that reports zero size gets neither a free-space row nor a size row.
          if (drive.Size != 0) {
            // Argument order is MB {0}, percent {1}, GB {2}. The GB figure uses decimal division
            // rounded to two places, so 123,456,789,012 bytes shows as 123.46 GB.
            tempEntries.Add(new ReportEntry("Free Space", string.Format("{0} MB ({2} GB), {1}%", (drive.FreeSpace / 1000000).ToString(), drive.PercentFreeSpace.ToString(), Math.Round(Convert.ToDecimal(drive.FreeSpace) / new decimal(1000000000), 2)), drive.DeviceId));
            tempEntries.Add(new ReportEntry("Size", string.Format("{0} MB ({1} GB)", (drive.Size / 1000000).ToString(), Math.Round(Convert.ToDecimal(drive.Size) / new decimal(1000000000), 2)), drive.DeviceId));          
          }
          // Each present feature appends "Label, ". Trim() drops the trailing space and Trim(',')
          // drops the trailing comma, so a compressed drive with quotas gives "Compressed, Disk
          // Quotas Supported". With no features, no row is added.
          string featureString = "";
          if (drive.IsCompressed)
          {
            featureString += "Compressed, ";
          }
          if (drive.SupportsCompression)
          {
            featureString += "Compression Supported, ";
          }
          if (drive.SupportsDiskQuotas)
          {
            featureString += "Disk Quotas Supported, ";
          }
          if (!string.IsNullOrEmpty(featureString))
          {
            featureString= featureString.Trim();
            tempEntries.Add(new ReportEntry("Features", featureString.Trim(new char[] { ',' }),drive.DeviceId));
          }
          // The subsection holds only this drive's rows, while entries collects the rows of all
          // drives for the tree node.
          volumeSection.SubSections.Add(new AuditSection(drive.Name,tempEntries));
          entries.AddRange(tempEntries);
        }

        // With no logical drives, the placeholder goes into both the flat list and the section's
        // own entries, so the tree node and the report both show it.
        if (entries.Count == 0)
        {
          ReportEntry reportEntry = new ReportEntry("", "No storage volume information found.");
          entries.Add(reportEntry);
          volumeSection.SectionEntries.Add(reportEntry);
        }
        auditTreeView.Nodes["volumeNode"].Tag = entries;
        _auditData.SubSections.Add(volumeSection);
      }
    }

    /// <summary>
    /// Works like LoadStorageVolumes for physical disks: one subsection per drive under "Disks
    /// &amp; Drives", and one flat list set on diskNode beneath hwNode. Here the group header is
    /// the DeviceId itself, and the section is added to _hwAuditData.
    /// </summary>
    public void LoadPhysicalDrives()
    {
      List<ReportEntry> entries = new List<ReportEntry>();

      if (systemConfig != null)
      {
        AuditSection physDriveSection = new AuditSection("Disks & Drives");
        foreach (Configuration.Hardware.PhysicalDriveInfo drive in systemConfig.PhysicalDrives)
        {
          if (!listGrpDictionary.ContainsKey(drive.DeviceId))
          {
            ListViewGroup tempGrp = new ListViewGroup();
            tempGrp.Name = drive.DeviceId;
            tempGrp.Header = drive.DeviceId;
            groups.Add(tempGrp);
          }

          List<ReportEntry> tempEntries = new List<ReportEntry>();
          tempEntries.Add(new ReportEntry("Media Type", drive.MediaType, drive.DeviceId));
          tempEntries.Add(new ReportEntry("Media Loaded", drive.MediaLoaded.ToString(), drive.DeviceId));
          tempEntries.Add(new ReportEntry("Model", drive.Model, drive.DeviceId));
          tempEntries.Add(new ReportEntry("Description", drive.Description, drive.DeviceId));
          tempEntries.Add(new ReportEntry("Device ID", drive.DeviceId, drive.DeviceId));
          tempEntries.Add(new ReportEntry("Partitions", drive.Partitions.ToString(), drive.DeviceId));
          // The byte size is divided by 1,000,000 for decimal megabytes and shown with thousands
          // separators.
          tempEntries.Add(new ReportEntry("Size", string.Format("{0:N0} MB", (drive.Size / 1000000)), drive.DeviceId));
          tempEntries.Add(new ReportEntry("Heads", drive.TotalHeads.ToString(), drive.DeviceId));
          tempEntries.Add(new ReportEntry("Cylinders", string.Format("{0:N0}", drive.TotalCylinders), drive.DeviceId));
          // Total tracks and tracks per cylinder share one row, and the sectors row below pairs
          // totals with per-track counts in the same way.
          tempEntries.Add(new ReportEntry("Tracks", string.Format("{0:N0}, {1:N0} per Cylinder", drive.TotalTracks, drive.TracksPerCylinder), drive.DeviceId));
          tempEntries.Add(new ReportEntry("Sectors", string.Format("{0:N0}, {1:N0} per Track", drive.TotalSectors, drive.SectorsPerTrack), drive.DeviceId));
          // Puts the total byte count with separators, a gigabyte figure and the sector size in
          // bytes on one row.
          tempEntries.Add(new ReportEntry("Bytes", string.Format("{0:N0} ({1:N0} GB), {2:N0} per Sector", drive.Size, Math.Round(Convert.ToDecimal(drive.Size / 1000000000), 2).ToString(), drive.BytesPerSector), drive.DeviceId));

          physDriveSection.SubSections.Add(new AuditSection(drive.Name, tempEntries));
          entries.AddRange(tempEntries);
        }

        if (entries.Count == 0)
        {
          ReportEntry reportEntry = new ReportEntry("", "No physical drive information found.");
          entries.Add(reportEntry);          
          physDriveSection.SectionEntries.Add(reportEntry);
        }
        auditTreeView.Nodes["hwNode"].Nodes["diskNode"].Tag = entries;
        _hwAuditData.SubSections.Add(physDriveSection);
      }
    }

    /// <summary>
    /// Lists each memory module as a subsection titled by its Tag and grouped by its Location. The
    /// flat list goes on memNode under hwNode, and the section is added to _hwAuditData.
    /// </summary>
    public void LoadMemory()
    {
      List<ReportEntry> entries = new List<ReportEntry>();

      if (systemConfig != null)
      {
        AuditSection memorySection = new AuditSection("Memory");
        
        foreach (Configuration.Hardware.MemoryModule m in systemConfig.MemoryModules)
        {
          // The group is keyed by Location, which every row of the module uses as its group key,
          // while the header shows the module's Tag.
          if (!listGrpDictionary.ContainsKey(m.Location))
          {
            ListViewGroup tempGrp = new ListViewGroup();
            tempGrp.Name = m.Location;
            tempGrp.Header = m.Tag;
            groups.Add(tempGrp);
          }

          List<ReportEntry> tempEntries = new List<ReportEntry>();
          tempEntries.Add(new ReportEntry("Name", m.Name, m.Location));
          // When the detail is known, the row shows the detail name, a space and then the base
          // type; otherwise only the base type is shown.
          if (m.MemoryTypeDetail != Configuration.Hardware.MemoryTypeDetail.Unknown)
          {
            tempEntries.Add(new ReportEntry("Type", string.Format("{0} {1}",m.MemoryTypeDetail.ToString(),m.MemoryType.ToString()), m.Location));
          }
          else
          {
            tempEntries.Add(new ReportEntry("Type", m.MemoryType.ToString(), m.Location));
          }
          tempEntries.Add(new ReportEntry("Form Factor", m.FormFactor.ToString(), m.Location));
          tempEntries.Add(new ReportEntry("Data Width", m.DataWidth.ToString(), m.Location));
          tempEntries.Add(new ReportEntry("Location", m.Location, m.Location));
          tempEntries.Add(new ReportEntry("Bank Label", m.BankLabel, m.Location));
          tempEntries.Add(new ReportEntry("Tag", m.Tag, m.Location));
          // Capacity in bytes is divided by 1,000,000 and formatted with thousands separators as
          // megabytes.
          tempEntries.Add(new ReportEntry("Capacity", string.Format("{0:N0} MB", (m.Capacity / 1000000)), m.Location));
          tempEntries.Add(new ReportEntry("Speed", string.Format("{0} MHz", m.Speed.ToString()), m.Location));
          tempEntries.Add(new ReportEntry("Throughput", string.Format("{0} Mb/sec.",m.Throughput.ToString()), m.Location));
          tempEntries.Add(new ReportEntry("Manufacturer", m.Manufacturer, m.Location));
          tempEntries.Add(new ReportEntry("Part Number", m.PartNumber, m.Location));
          tempEntries.Add(new ReportEntry("Serial Number", m.SerialNumber, m.Location));

          memorySection.SubSections.Add(new AuditSection(m.Tag, tempEntries));
          entries.AddRange(tempEntries);
        }

        if (entries.Count == 0)
        {
          ReportEntry reportEntry = new ReportEntry("","No physical memory information found.");
          entries.Add(reportEntry);
          memorySection.SectionEntries.Add(reportEntry);
        }
        auditTreeView.Nodes["hwNode"].Nodes["memNode"].Tag = entries;
        _hwAuditData.SubSections.Add(memorySection);
      }
    }

    /// <summary>
    /// Fills four lists: summary counts, one entry per installed program, one per COM application,
    /// and one per enabled startup item. Each detail entry carries a label-to-value dictionary
    /// under a numbered key. The lists go onto swNode and its child nodes and into
    /// _softwareAuditData.
    /// </summary>
    public void LoadSoftwareInfo()
    {
      List<ReportEntry> entries = new List<ReportEntry>();
      List<ReportEntry> appEntries = new List<ReportEntry>();
      List<ReportEntry> comEntries = new List<ReportEntry>();
      List<ReportEntry> startupEntries = new List<ReportEntry>();
      List<ReportEntry> softwareEntries = new List<ReportEntry>();

      if (systemConfig != null)
      {
        int count = 0;
        int updateCount = 0;
        foreach (Configuration.Software.InstallInfo ii in systemConfig.InstalledPrograms)
        {
          // The keys are fixed and distinct, so Add never meets a duplicate key; the values are
          // passed through as the item holds them.
          Dictionary<string, string> tempDictionary = new Dictionary<string, string>();
          tempDictionary.Add("Name", ii.Name);
          tempDictionary.Add("Publisher", ii.Publisher);
          tempDictionary.Add("Version", ii.Version);
          tempDictionary.Add("Install Date", ii.InstallDateString);
          tempDictionary.Add("Installed On", ii.InstallPath);
          tempDictionary.Add("Install Source", ii.InstallSource);
          tempDictionary.Add("Uninstaller", ii.Uninstaller);
          tempDictionary.Add("Modify Path", ii.ModifyPath);
          tempDictionary.Add("Contact", ii.Contact);
          tempDictionary.Add("About Link", ii.AboutLink);
          tempDictionary.Add("Update Link", ii.UpdateLink);
          tempDictionary.Add("Help Link", ii.HelpLink);
          tempDictionary.Add("Help Phone", ii.HelpPhone);
          tempDictionary.Add("Comments", ii.Comments);
          // Updates are counted inside the installed-program loop, so "Total Installed Programs"
          // includes them, and "Updates" is a subset of that total.
          if (ii.IsUpdate)
          {
            updateCount++;
          }
          count++;
          // count is incremented before the key is built, so numbering starts at 1; the third
          // program becomes "Program3".
          ReportEntry tempEntry = new ReportEntry("Program" + count.ToString(), tempDictionary, "Programs");
          appEntries.Add(tempEntry);
        }
        
        int comAppCount = 0;
        foreach (Configuration.Software.ComApplication comApp in systemConfig.ComApplications)
        {
          Dictionary<string, string> tempDictionary = new Dictionary<string, string>();
          tempDictionary.Add("Name", comApp.Name);
          tempDictionary.Add("Application Directory", comApp.ApplicationDirectory);
          tempDictionary.Add("ID", comApp.ID);
          tempDictionary.Add("Identity", comApp.Identity);
          tempDictionary.Add("Service Name", comApp.ServiceName);

          comAppCount++;
          ReportEntry tempEntry = new ReportEntry("COMApp" + comAppCount.ToString(), tempDictionary, "COMApps");
          comEntries.Add(tempEntry);
        }
        
        int startupCountTotal = 0;
        int startMenuCount = 0;
        int svcCount = 0;
        int driverCount = 0;
        int configFileCount = 0;
        int regCount = 0;
        int taskCount = 0;
        foreach (Configuration.Software.StartupItem si in systemConfig.StartupItems)
        {
          // Disabled startup items are skipped entirely, so they appear in no list and in none of
          // the startup totals.
          if (si.Enabled)
          {
            Dictionary<string, string> tempDictionary = new Dictionary<string, string>();
            string groupId = "";
            tempDictionary.Add("Name", si.Name);
            tempDictionary.Add("Type", si.ItemTypeLabel);
            tempDictionary.Add("Executable Path", si.ExecutablePath);
            tempDictionary.Add("Entry Location", si.Location);
            // The total is incremented before the key is built, so keys run "Startup1", "Startup2"
            // and so on over enabled items only.
            startupCountTotal++;
            // Maps each item type to one counter and one group id. The three driver types share
            // "Drivers" and both config-file types share "ConfigFile"; any type not listed,
            // including values added to the enum later, falls to "Registry".
            switch (si.ItemType)
            {
              case Configuration.Software.StartupItemType.StartMenuEntry:
                startMenuCount++;
                groupId = "StartMenu";
                break;
              case Configuration.Software.StartupItemType.Service:
                svcCount++;
                groupId = "Services";
                break;
              case Configuration.Software.StartupItemType.KernelDriver:
              case Configuration.Software.StartupItemType.SystemDriver:
              case Configuration.Software.StartupItemType.BootOrSystemDriver:
                driverCount++;
                groupId = "Drivers";
                break;
              case Configuration.Software.StartupItemType.ConfigFileEntry:
              case Configuration.Software.StartupItemType.WOWConfigFileEntry:
                configFileCount++;
                groupId = "ConfigFile";
                break;
              case Configuration.Software.StartupItemType.Task:
                taskCount++;
                groupId = "Tasks";
                break;
              default:
                regCount++;
                groupId = "Registry";
                break;
            }
            ReportEntry tempEntry = new ReportEntry("Startup" + startupCountTotal.ToString(), tempDictionary, groupId);
            startupEntries.Add(tempEntry);
          }
        }

        // Because each enabled item increments exactly one category counter, the six category
        // counts add up to Total Startups.
        entries.Add(new ReportEntry("Total Startups", startupCountTotal.ToString(), "Startups"));
        entries.Add(new ReportEntry("Configuration File Entries", configFileCount.ToString(), "Startups"));
        entries.Add(new ReportEntry("Drivers", driverCount.ToString(), "Startups"));
        entries.Add(new ReportEntry("Registry Entries", regCount.ToString(), "Startups"));
        entries.Add(new ReportEntry("Scheduled Tasks", taskCount.ToString(), "Startups"));
        entries.Add(new ReportEntry("Services", svcCount.ToString(), "Startups"));
        entries.Add(new ReportEntry("Start Menu Shortcuts", startMenuCount.ToString(), "Startups"));        

        entries.Add(new ReportEntry("COM Applications", comAppCount.ToString(), "Components"));
        // These counts cover the whole Drivers and Services collections, unlike the startup counts
        // above, which include only enabled startup items.
        entries.Add(new ReportEntry("Drivers", systemConfig.Drivers.Count.ToString(), "Components"));
        entries.Add(new ReportEntry("Services", systemConfig.Services.Count.ToString(), "Components"));

        entries.Add(new ReportEntry("Total Installed Programs", count.ToString(), "Programs"));
        entries.Add(new ReportEntry("Updates", updateCount.ToString(), "Programs"));

        auditTreeView.Nodes["swNode"].Tag = entries;
        auditTreeView.Nodes["swNode"].Nodes["appNode"].Tag = appEntries;
        auditTreeView.Nodes["swNode"].Nodes["comNode"].Tag = comEntries;
        auditTreeView.Nodes["swNode"].Nodes["startupNode"].Tag = startupEntries;
       
        // AddRange appends to any entries the section already holds, and it does not replace them.
        _softwareAuditData.SectionTitle = "Software";
        _softwareAuditData.SectionEntries.AddRange(entries);

        AuditSection appSection = new AuditSection("Programs", appEntries);
        AuditSection comSection = new AuditSection("COM Applications", comEntries);
        AuditSection startSection = new AuditSection("Startups", startupEntries);


        // Subsection adds are interleaved with the LoadCollectionCategoryData calls, which also
        // receive _softwareAuditData. This order decides where COM applications, programs and
        // startups sit relative to what those calls add.
        _softwareAuditData.SubSections.Add(comSection);
        LoadCollectionCategoryData("Drivers", systemConfig.Drivers, auditTreeView.Nodes["swNode"].Nodes["driverNode"], _softwareAuditData, false);
        _softwareAuditData.SubSections.Add(appSection);
        LoadCollectionCategoryData("Services", systemConfig.Services, auditTreeView.Nodes["swNode"].Nodes["svcNode"], _softwareAuditData, false);
        _softwareAuditData.SubSections.Add(startSection);
      }
    }

    /// <summary>
    /// Passes the network settings object, networkNode and _netAuditData to
    /// LoadSingleInstanceCategoryData. NetworkSettings is read without the null check the other
    /// methods use, so systemConfig must be set first.
    /// </summary>
    public void LoadNetInfo()
    {
      LoadSingleInstanceCategoryData("Network Settings", systemConfig.NetworkSettings,auditTreeView.Nodes["networkNode"],_netAuditData,true);
    }

    /// <summary>
    /// Lists each network protocol as a subsection titled by its name; the flat list goes on
    /// protocolNode under networkNode, and the section is added to _netAuditData.
    /// </summary>
    public void LoadNetProtocols()
    {
      List<ReportEntry> entries = new List<ReportEntry>();      

      if (systemConfig != null)
      {
        AuditSection protocolsSection = new AuditSection("Network Protocols");
        int protocolCount = 0;
        foreach (Configuration.Network.Protocol protocol in systemConfig.NetworkProtocols)
        {
          // Groups are keyed by position rather than by name, so two protocols with the same name
          // still get separate groups. protocolCount is incremented only at the loop's end, so the
          // first protocol is "Protocol0".
          string newGroup = string.Format("Protocol{0}",protocolCount);
          if (!listGrpDictionary.ContainsKey(newGroup))
          {
            ListViewGroup tempGrp = new ListViewGroup();
            tempGrp.Name = newGroup;
            tempGrp.Header = protocol.Name;
            groups.Add(tempGrp);
          }

          List<ReportEntry> tempEntries = new List<ReportEntry>();
          tempEntries.Add(new ReportEntry("Caption", protocol.Caption, newGroup));
          tempEntries.Add(new ReportEntry("Description", protocol.Description, newGroup));
          tempEntries.Add(new ReportEntry("Install Date", protocol.InstallDate.ToShortDateString(), newGroup));
          tempEntries.Add(new ReportEntry("Maximum Address Size",protocol.MaxAddressSize.ToString(), newGroup));
          tempEntries.Add(new ReportEntry("Maximum Message Size", protocol.MaxMessageSize.ToString(), newGroup));
          tempEntries.Add(new ReportEntry("Minimum Address Size", protocol.MinAddressSize.ToString(), newGroup));
          tempEntries.Add(new ReportEntry("Name", protocol.Name, newGroup));

          // Builds two separate strings: transport properties and supported features. Each true
          // flag appends "Label, ", and the trims further down remove the trailing separators.
          string propertyString = "";
          string featureString = "";
          if (protocol.ConnectionlessService)
          {
            propertyString += "Connectionless Service, ";
          }
          if (protocol.GuaranteesDelivery)
          {
            propertyString += "Guarantees Delivery, ";
          }
          if (protocol.GuaranteesSequencing)
          {
            propertyString += "Guarantees Sequencing, ";
          }
          if (protocol.MessageOriented)
          {
            propertyString += "Message Oriented, ";
          }
          if (protocol.PseudoStreamOriented)
          {
            propertyString += "Pseudo Stream Oriented, ";
          }

          if (protocol.SupportsBroadcast)
          {
            featureString += "Broadcast, ";
          }
          if (protocol.SupportsConnectData)
          {
            featureString += "Connect Data, ";
          }          
          if (protocol.SupportsDisconnectData)
          {
            featureString += "Disconnect Data, ";
          }
          if (protocol.SupportsEncryption)
          {
            featureString += "Encryption, ";
          }
          if (protocol.SupportsExpeditedData)
          {
            featureString += "Expedited Data, ";
          }
          if (protocol.SupportsFragmentation)
          {
            featureString += "Fragmentation, ";
          }
          if (protocol.SupportsGracefulClosing)
          {
            featureString += "Graceful Closing, ";
          }
          if (protocol.SupportsGuaranteedBandwidth)
          {
            featureString += "Guaranteed Bandwidth, ";
          }
          if (protocol.SupportsMulticasting)
          {
            featureString += "Multicasting, ";
          }
          if (protocol.SupportsQOS)
          {
            // Only this last feature is appended without a trailing comma; Multicasting plus QOS
            // gives "Multicasting, Quality Of Service (QOS)".
            featureString += "Quality Of Service (QOS)";
          }

          // Spaces are trimmed first so that a trailing comma becomes the last character, where
          // the later Trim on ',' can remove it.
          propertyString = propertyString.Trim(new char[] { ' ' });
          featureString = featureString.Trim(new char[] { ' ' });

          if (!string.IsNullOrEmpty(propertyString))
          {            
            // Connectionless plus guaranteed delivery yields "Connectionless Service, Guarantees
            // Delivery" after the trims. A protocol with no properties gets no row.
            tempEntries.Add(new ReportEntry("Properties", propertyString.Trim(new char[] { ',' }) ,newGroup));
          }

          if (!string.IsNullOrEmpty(featureString))
          {
            tempEntries.Add(new ReportEntry("Supported Features", featureString.Trim(new char[] { ',' }),newGroup));
          }
          
          protocolCount += 1;
          protocolsSection.SubSections.Add(new AuditSection(protocol.Name, tempEntries));
          entries.AddRange(tempEntries);
        }

        // The placeholder is added both to the node's list and to the section's own entries, so
        // both views report the absence.
        if (entries.Count == 0)
        {
          ReportEntry reportEntry = new ReportEntry("", "No network protocol information found");
          entries.Add(reportEntry);
          protocolsSection.SectionEntries.Add(reportEntry);
        }
        auditTreeView.Nodes["networkNode"].Nodes["protocolNode"].Tag = entries;
        _netAuditData.SubSections.Add(protocolsSection);
      }
    }
  }
}
