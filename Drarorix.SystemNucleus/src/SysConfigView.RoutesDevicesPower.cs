/*
 * Turns the loaded systemConfig into report rows for the audit view, covering IP routes, printers,
 * motherboards, video controllers, network adapters and power. Each loader builds ReportEntry rows
 * per item, often under a per-item group name, and for some item kinds adds a ListViewGroup to the
 * shared groups collection when listGrpDictionary lacks that name. The flat row list is stored on
 * a named tree node's Tag, and an AuditSection holding per-item subsections is appended to
 * _netAuditData, _hwAuditData or _auditData. The keyed tree nodes and those audit containers must
 * exist before any loader runs. Each call appends another section rather than replacing one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Principal;
using Drarorix;
using Drarorix.Configuration.Machine;
using Drarorix.SystemNucleus.Resource;
using Drarorix.Configuration;
using Drarorix.Configuration.Hardware;
using Drarorix.Configuration.Network;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.SystemAudit;
using System.IO;
using WeifenLuo.WinFormsUI.Docking;

namespace Drarorix.SystemNucleus
{
    /// <summary>
    /// Main view control class. Allows the user to load, unload, and 
    /// display the information collected from the computer currently
    /// under audit
    /// </summary>

    public partial class SysConfigView : SystemNucleusViewBase
    {
        
        #region Load Methods

        /// <summary>
        /// Loads IP Route Tables section
        /// </summary>
        public void LoadIPRouteTables()
        {
            // Holds one entry per route and becomes both the tree node's Tag and the section's
            // entries; when systemConfig is null nothing is built and the node's Tag keeps
            // whatever it had.
            List<ReportEntry> routeEntries = new List<ReportEntry>();
            if (systemConfig != null)
            {
                //create the section
                AuditSection iprtSection = new AuditSection("IP Route Tables");
                // Incremented before use, so entry names run Route1, Route2 and onward, not from 0
                // as in the printer and motherboard loaders.
                int i = 0;
                foreach (IPRoute route in systemConfig.IPRoutes)
                {
                    //create a lv to hold our row.
                    Dictionary<string, string> d = new Dictionary<string, string>();
                    // Each route gets a fresh label-to-value dictionary that is handed whole to
                    // one ReportEntry, not one entry per field; the labels are distinct, so Add
                    // never meets a duplicate key.
                    d.Add("Destination", route.Destination);
                    // Age is divided by 60 and labelled minutes, rounded to two decimals: an Age
                    // of 90 gives "1.5 minutes" and 100 gives "1.67 minutes".
                    d.Add("Age", string.Format("{0} minutes",
                        Math.Round((Convert.ToDecimal(route.Age) / 60), 2)));
                    d.Add("Description", route.Description);
                    d.Add("Interface Index", route.InterfaceIndex.ToString());
                    d.Add("Mask", route.Mask);
                    // All five metrics share one cell, comma-separated in Metric1 to Metric5
                    // order.
                    d.Add("Metrics", string.Format("{0}, {1}, {2}, {3}, {4}",
                        route.Metric1, route.Metric2, route.Metric3, route.Metric4, route.Metric5));
                    d.Add("Next Hop", route.NextHop);
                    d.Add("Protocol", route.Protocol.ToString());
                    d.Add("Route Type", route.RouteType.ToString());
                    // Routes whose table type is neither IP4Routes nor IP4PersistedRoutes keep an
                    // empty group name.
                    string groupName = "";
                    switch (route.RouteTableType)
                    {
                        case IPRouteTableType.IP4Routes:
                            { groupName = "IP4Routes"; break; }
                        case IPRouteTableType.IP4PersistedRoutes:
                            { groupName = "IP4PersistedRoutes"; break; }
                        default:
                            { break; }
                    }
                    // The group name is passed as the entry's third argument; no ListViewGroup is
                    // created for routes in this method.
                    i++;
                    routeEntries.Add(new ReportEntry(
                            "Route" + i.ToString(), d, groupName));
                }
                // With no routes, a single placeholder with an empty name keeps the node and the
                // section from being empty.
                if (routeEntries.Count == 0)
                {
                    //no entries found
                    ReportEntry re =
                        new ReportEntry("", "No IP route table entries found");
                    routeEntries.Add(re);
                }
                // Both keys must exist: the string indexer of a TreeNodeCollection returns null
                // for a missing key, so the chained .Nodes or .Tag access would throw.
                auditTreeView.Nodes["networkNode"].Nodes["ipRouteNode"].Tag = routeEntries;
                // The section receives the same rows as the Tag, placeholder included.
                iprtSection.SectionEntries.AddRange(routeEntries);
                // Routes are filed under the network audit data, not the hardware data.
                _netAuditData.SubSections.Add(iprtSection);
            }

        }

        /// <summary>
        /// Builds the Printers section with one subsection per printer. Unlike the other loaders
        /// here, the section, the Tag and the hardware sub-section are set even when systemConfig
        /// or its Printers list is null, in which case they hold only the placeholder.
        /// </summary>
        public void LoadPrinters()
        {
            // A flat list across all printers for the tree node, while the section itself gets one
            // subsection per printer.
            List<ReportEntry> printerEntries = new List<ReportEntry>();
            AuditSection printerSection = new AuditSection("Printers");
            // Zero-based position of the printer, used in its group name: the first printer is
            // "Printer 0".
            int i = 0;
            if (systemConfig != null)
            {
                // A null Printers list is skipped and ends up showing the placeholder.
                if (systemConfig.Printers != null)
                {
                    //loop printers, print names, printer options,status
                    foreach (Printer printer in systemConfig.Printers)
                    {
                        // Groups are named by position in the list, not by device, and the same
                        // name titles the printer's subsection.
                        string itemGrpName = string.Format("Printer {0}", i);
                        //check if the group has been created
                        if (!listGrpDictionary.ContainsKey(itemGrpName))
                        {
                            //create the group
                            ListViewGroup lvg = new ListViewGroup();
                            // A group is added to the shared groups collection only when
                            // listGrpDictionary lacks the name; its header is the DeviceId, so the
                            // visible title differs from the "Printer N" name the rows carry.
                            lvg.Name = itemGrpName;
                            lvg.Header = printer.DeviceId;
                            groups.Add(lvg);
                        }
                        List<ReportEntry> thisPrinterEntries = new List<ReportEntry>();
                        thisPrinterEntries.Add(new ReportEntry("Driver Name",
                           printer.DriverName, itemGrpName));
                        thisPrinterEntries.Add(new ReportEntry("Device ID",
                           printer.DeviceId, itemGrpName));
                        thisPrinterEntries.Add(new ReportEntry("Comment",
                           printer.Comment, itemGrpName));
                        thisPrinterEntries.Add(new ReportEntry("Availability",
                           printer.Availability.ToString(), itemGrpName));
                        // A CurrentLanguage of 0 is treated as not set and the row is left out.
                        if (printer.CurrentLanguage != 0)
                        {
                            thisPrinterEntries.Add(new ReportEntry("Current Language",
                                printer.CurrentLanguage.ToString(), itemGrpName));
                        }
                        thisPrinterEntries.Add(new ReportEntry("Job Copies",
                            printer.Copies.ToString(), itemGrpName));
                        thisPrinterEntries.Add(new ReportEntry("Job Data Type",
                            printer.JobDataType, itemGrpName));
                        thisPrinterEntries.Add(new ReportEntry("Jobs Since Last Reset",
                            printer.JobsSinceLastReset.ToString(), itemGrpName));
                        thisPrinterEntries.Add(new ReportEntry("Orientation",
                            printer.Orientation.ToString(), itemGrpName));
                        thisPrinterEntries.Add(new ReportEntry("Output",
                            printer.Color.ToString(), itemGrpName));
                        // Stored length and width are divided by 10 before being labelled
                        // millimetres: values of 2970 and 2100 show as 297 and 210.
                        thisPrinterEntries.Add(new ReportEntry("Paper Size",
                            string.Format("{0}, Length: {1} mm, Width: {2} mm",
                            printer.PaperSize, printer.PaperLength / 10, printer.PaperWidth / 10),
                            itemGrpName));
                        thisPrinterEntries.Add(new ReportEntry("Port Name",
                            printer.PortName, itemGrpName));
                        thisPrinterEntries.Add(new ReportEntry("Priority",
                            printer.Priority.ToString(), itemGrpName));
                        // Horizontal first, then vertical, in one cell.
                        thisPrinterEntries.Add(new ReportEntry("Resolution (in points)",
                            string.Format("{0} W x {1} H",
                            printer.ResolutionHorizontal, printer.ResolutionVertical),
                            itemGrpName));
                        thisPrinterEntries.Add(new ReportEntry("Share Name",
                            printer.ShareName, itemGrpName));
                        thisPrinterEntries.Add(new ReportEntry(SystemNucleusResource.Status,
                            printer.Status, itemGrpName));
                        thisPrinterEntries.Add(new ReportEntry("TrueType Font Option",
                            printer.TrueTypeOption.ToString(), itemGrpName));
                        // Collects the option phrases; every phrase but the last ends with ", ",
                        // and the tail is stripped below.
                        string entryVal = "";
                        if (printer.EnableBIDI == true)
                        { entryVal += "Bidirectional, "; }
                        // One of these two branches always runs, so entryVal is never empty and
                        // the Printer Options row is always added.
                        if (printer.Direct == true)
                        { entryVal += "Direct printing (no spooling), "; }
                        else
                        { entryVal += "Spooling, "; }
                        if (printer.IsDefault == true)
                        { entryVal += "Default printer, "; }
                        if (printer.IsNetwork == true)
                        { entryVal += "Network, "; }
                        if (printer.IsPublished == true)
                        { entryVal += "Published in network directory service, "; }
                        if (printer.IsQueued == true)
                        { entryVal += "Job queueing, "; }
                        if (printer.IsShared == true)
                        { entryVal += "Shared, "; }
                        if (printer.KeepPrintedJobs == true)
                        { entryVal += "Keep printed jobs, "; }
                        if (printer.RawOnly == true)
                        { entryVal += "Only raw data is spooled, "; }
                        // As the last possible phrase it carries no trailing separator.
                        if (printer.WorkOffline == true)
                        { entryVal += "Queue jobs locally when printer is offline"; }
                        if (!string.IsNullOrEmpty(entryVal))
                        {
                            // Trim drops the trailing space and Trim(',') the trailing comma:
                            // "Spooling, Default printer, " becomes "Spooling, Default printer".
                            entryVal = entryVal.Trim();
                            thisPrinterEntries.Add(new ReportEntry("Printer Options",
                                entryVal.Trim(','), itemGrpName));
                        }
                        //bind this to the report
                        printerSection.SubSections.Add(
                            new AuditSection(itemGrpName, thisPrinterEntries));
                        // The same rows go into the printer's subsection and into the flat list
                        // for the tree node.
                        printerEntries.AddRange(thisPrinterEntries);
                        // Advanced only after the rows are built, so group names match list
                        // positions.
                        i++;
                    }
                }
            }
            //if no items found, notify user
            if (printerEntries.Count == 0)
            {
                //no entries found
                ReportEntry re =
                    new ReportEntry("", "No printers found.");
                // The placeholder goes into the flat list and into the section's own entries,
                // since there are no subsections to hold it.
                printerEntries.Add(re);
                printerSection.SectionEntries.Add(re);
            }

            // Printers hang under the hardware branch of the tree.
            auditTreeView.Nodes["hwNode"].Nodes["printerNode"].Tag = printerEntries;
            _hwAuditData.SubSections.Add(printerSection);
        }

        /// <summary>
        /// Builds the Motherboards section; when systemConfig is null neither the Tag nor the
        /// hardware data is touched.
        /// </summary>
        public void LoadMotherboard()
        {
            List<ReportEntry> mbEntries = new List<ReportEntry>();

            if (systemConfig != null)
            {
                //create the section
                AuditSection mbSection = new AuditSection("Motherboards");
                // Zero-based index used only in the subsection title "Motherboard 0", "Motherboard
                // 1", and so on.
                int i = 0;
                foreach (MotherBoard motherBoard in systemConfig.MotherBoards)
                {
                    List<ReportEntry> mb = new List<ReportEntry>();
                    // Every board's rows carry the fixed group name "Motherboard", so several
                    // boards share one group and are told apart only by their subsections; no
                    // ListViewGroup is created here.
                    mb.Add(new ReportEntry("Name", motherBoard.Name, "Motherboard"));
                    mb.Add(new ReportEntry("Description",
                        motherBoard.Description, "Motherboard"));
                    mb.Add(new ReportEntry("Product",
                        motherBoard.Product, "Motherboard"));
                    mb.Add(new ReportEntry("Manufacturer",
                        motherBoard.Manufacturer, "Motherboard"));
                    mb.Add(new ReportEntry("Serial Number",
                        motherBoard.SerialNumber, "Motherboard"));
                    mb.Add(new ReportEntry("Version",
                       motherBoard.Version, "Motherboard"));
                    mb.Add(new ReportEntry("Powered On",
                       motherBoard.PoweredOn.ToString(), "Motherboard"));
                    mb.Add(new ReportEntry(SystemNucleusResource.Status,
                       motherBoard.Status, "Motherboard"));
                    // Built like the printer options; the Properties row appears only when at
                    // least one flag is true. Removable plus Hot Swappable gives "Removable, Hot
                    // Swappable".
                    string mbProp = "";
                    if (motherBoard.Removable == true)
                    { mbProp += "Removable, "; }
                    if (motherBoard.Replaceable == true)
                    { mbProp += "Replaceable, "; }
                    if (motherBoard.HotSwappable == true)
                    { mbProp += "Hot Swappable, "; }
                    if (motherBoard.RequiresDaughterBoard == true)
                    { mbProp += "Requires Daughter Board"; }
                    if (!string.IsNullOrEmpty(mbProp))
                    {
                        // Trim then Trim(',') removes the trailing ", " left by any phrase other
                        // than the daughter-board one.
                        mbProp = mbProp.Trim();
                        mb.Add(new ReportEntry("Properties",
                            mbProp.Trim(','), "Motherboard"));
                    }
                    mbSection.SubSections.Add(new AuditSection(
                        string.Format("Motherboard {0}", i), mb));
                    // The same rows also feed the flat list for the tree node.
                    mbEntries.AddRange(mb);
                    i++;
                }
                // The placeholder goes into both the flat list and the section's own entries.
                if (mbEntries.Count == 0)
                {
                    //no entries found
                    ReportEntry re =
                        new ReportEntry("", "No motherboard information found.");
                    mbEntries.Add(re);
                    mbSection.SectionEntries.Add(re);
                }
                // Stored under the hardware branch, beside the printer and video nodes.
                auditTreeView.Nodes["hwNode"].Nodes["mbNode"].Tag = mbEntries;
                _hwAuditData.SubSections.Add(mbSection);
            }
        }

        /// <summary>
        /// Builds the Video Controllers section with one subsection per controller, keyed by
        /// DeviceId.
        /// </summary>
        public void LoadVideoControllers()
        {
            List<ReportEntry> videoEntries = new List<ReportEntry>();

            if (systemConfig != null)
            {
                //create the section
                AuditSection videoSection = new AuditSection("Video Controllers");
                foreach (VideoController controller in systemConfig.VideoControllers)
                {
                    // DeviceId is at once the group name, the group header and the subsection
                    // title.
                    string itemGrpName = controller.DeviceId;
                    //check if the group has been created
                    if (!listGrpDictionary.ContainsKey(controller.DeviceId))
                    {
                        //create the group
                        ListViewGroup lvg = new ListViewGroup();
                        lvg.Name = itemGrpName;
                        lvg.Header = controller.DeviceId;
                        // Added only when listGrpDictionary has no entry for this DeviceId.
                        groups.Add(lvg);
                    }
                    List<ReportEntry> vc = new List<ReportEntry>();
                    vc.Add(new ReportEntry("Name",
                        controller.Name, controller.DeviceId));
                    vc.Add(new ReportEntry("Device ID",
                        controller.DeviceId, controller.DeviceId));
                    vc.Add(new ReportEntry("PNP Device ID",
                        controller.PnpDeviceId, controller.DeviceId));
                    vc.Add(new ReportEntry(SystemNucleusResource.Status,
                        controller.Status, controller.DeviceId));
                    vc.Add(new ReportEntry("Video Processor",
                        controller.VideoProcessor, controller.DeviceId));
                    vc.Add(new ReportEntry("Installed Display Drivers",
                        controller.InstalledDisplayDrivers, controller.DeviceId));
                    // A DriverDate equal to DateTime.MinValue, the default of an unset DateTime,
                    // is left out; otherwise it is shown as a short date in the current culture.
                    if (controller.DriverDate != null && controller.DriverDate != DateTime.MinValue)
                    {
                        vc.Add(new ReportEntry("Driver Date",
                           controller.DriverDate.ToShortDateString(), controller.DeviceId));
                    }
                    vc.Add(new ReportEntry("Driver INF File",
                        controller.InfFile, controller.DeviceId));
                    // AdapterRam is divided by 1,000,000 and labelled MB, so 2,000,000,000 shows
                    // as "2000 MB RAM"; zero or negative values drop the row.
                    if (controller.AdapterRam > 0)
                    {
                        vc.Add(new ReportEntry("Adapter Memory",
                           string.Format("{0:N0} MB RAM",
                           (controller.AdapterRam / 1000000).ToString()), controller.DeviceId));
                    }
                    vc.Add(new ReportEntry("Availability",
                        controller.Availability.ToString(), controller.DeviceId));
                    // The color-depth row appears only when the bit depth is known, and it shows
                    // the bit depth beside the color count.
                    if (controller.CurrentBitsPerPixel > 0)
                    {
                        vc.Add(new ReportEntry("Current Color Depth",
                           string.Format("{0} bits per pixel, {1:N0} colors",
                           controller.CurrentBitsPerPixel,
                           controller.CurrentNumberOfColors),
                           controller.DeviceId));
                    }
                    // Only the horizontal value is checked, though the vertical value is shown as
                    // well.
                    if (controller.CurrentHorizontalResolution > 0)
                    {
                        vc.Add(new ReportEntry("Current Resolution (in pixels)",
                        string.Format("{0} W x {1} H",
                        controller.CurrentHorizontalResolution,
                        controller.CurrentVerticalResolution),
                        controller.DeviceId));
                    }
                    // Gated on MaxRefreshRate alone, yet the row also shows the current and
                    // minimum rates.
                    if (controller.MaxRefreshRate > 0)
                    {
                        vc.Add(new ReportEntry("Refresh Rate", string.Format("{0} Hz currently, {1} Hz max., {2} Hz min.",
                           controller.CurrentRefreshRate, controller.MaxRefreshRate,
                           controller.MinRefreshRate), controller.DeviceId));
                    }
                    // The subsection is titled by DeviceId, matching the group name the rows
                    // carry.
                    videoSection.SubSections.Add(new AuditSection(
                        controller.DeviceId, vc));
                    videoEntries.AddRange(vc);
                }
                // With no controllers, the placeholder goes into both the flat list and the
                // section's own entries.
                if (videoEntries.Count == 0)
                {
                    //no entries found
                    ReportEntry re =
                        new ReportEntry("", "No video controllers found.");
                    videoEntries.Add(re);
                    videoSection.SectionEntries.Add(re);
                }
                // The flat list becomes the Tag of the video node in the hardware branch.
                auditTreeView.Nodes["hwNode"].Nodes["videoNode"].Tag = videoEntries;
                _hwAuditData.SubSections.Add(videoSection);
            }
        }


        /// <summary>
        /// Builds the Network Connections section with one subsection per adapter, named by the
        /// adapter's Index.
        /// </summary>
        public void LoadNetConnections()
        {
            List<ReportEntry> netEntries = new List<ReportEntry>();

            if (systemConfig != null)
            {
                //create the section
                AuditSection connectionSection = new AuditSection("Network Connections");
                foreach (NetworkAdapter adapter in systemConfig.NetworkAdapters)
                {
                    // The group name comes from Index, while the group header below shows the
                    // Caption.
                    string itemGrpName =  "Connection" + adapter.Index;
                    //check if the group has been created
                    if (!listGrpDictionary.ContainsKey(itemGrpName))
                    {
                        //create the group
                        ListViewGroup lvg = new ListViewGroup();
                        lvg.Name = itemGrpName;
                        lvg.Header = adapter.Caption;
                        groups.Add(lvg);
                    }
                    List<ReportEntry> na = new List<ReportEntry>();
                    // Most text fields are added without a check, so empty values still appear as
                    // rows.
                    na.Add(new ReportEntry("Type",
                        adapter.AdapterType, itemGrpName));
                    na.Add(new ReportEntry("Product Name",
                        adapter.ProductName, itemGrpName));
                    na.Add(new ReportEntry("Manufacturer",
                        adapter.Manufacturer, itemGrpName));
                    na.Add(new ReportEntry("Caption",
                        adapter.Caption, itemGrpName));
                    na.Add(new ReportEntry("Description",
                        adapter.Description, itemGrpName));
                    na.Add(new ReportEntry("PNP Device ID",
                        adapter.PnpDeviceId, itemGrpName));
                    na.Add(new ReportEntry("Connection ID",
                        adapter.ConnectionId, itemGrpName));
                    na.Add(new ReportEntry("Device ID",
                        adapter.DeviceId.ToString(), itemGrpName));
                    na.Add(new ReportEntry("GUID",
                        adapter.Guid, itemGrpName));
                    na.Add(new ReportEntry("Service Name",
                        adapter.ServiceName, itemGrpName));
                    na.Add(new ReportEntry("Physical Adapter",
                        adapter.PhysicalAdapter.ToString(), itemGrpName));
                    na.Add(new ReportEntry("MAC Address",
                        adapter.MacAddress, itemGrpName));
                    // Flag rows such as this one appear only when the flag is true, so they never
                    // read False; DHCP, DNS registration and power management follow the same
                    // pattern.
                    if (adapter.IPEnabled != false)
                    {
                        na.Add(new ReportEntry("IP Enabled",
                            adapter.IPEnabled.ToString(), itemGrpName));
                    }
                    #region IP Addresses for bind
                    // Addresses are paired with subnets and gateways by position. Two addresses,
                    // two subnets and one gateway give IP Address 0, IP Subnet 0, Default IP
                    // Gateway 0, IP Address 1, IP Subnet 1.
                    if (adapter.IPAddresses.Count > 0)
                    {
                        for (int i = 0; i < adapter.IPAddresses.Count; i++)
                        {
                            na.Add(new ReportEntry(string.Format("IP Address {0}", i.ToString()),
                                adapter.IPAddresses[i],  itemGrpName));
                            // These bounds checks let the subnet and gateway lists be shorter than
                            // the address list; entries beyond the address count are never shown.
                            if (i < adapter.IPSubnets.Count)
                            {
                                na.Add(new ReportEntry(string.Format("IP Subnet {0}", i.ToString()),
                                 adapter.IPSubnets[i], itemGrpName));
                            }
                            if (i < adapter.DefaultIPGateway.Count)
                            {
                                na.Add(new ReportEntry(string.Format("Default IP Gateway {0}", i.ToString()),
                                 adapter.DefaultIPGateway[i], itemGrpName));
                            }
                        }
                    }
                    #endregion
                    if (adapter.DhcpEnabled != false)
                    {
                        na.Add(new ReportEntry("DHCP Enabled",
                            adapter.DhcpEnabled.ToString(), itemGrpName));
                    }
                    // Lease times are shown as short date plus short time in the current culture,
                    // and left out when they equal DateTime.MinValue.
                    if (adapter.DhcpLeaseObtained != null &&
                         adapter.DhcpLeaseObtained != DateTime.MinValue)
                    {
                        na.Add(new ReportEntry("DHCP Lease Obtained",
                             string.Format("{0} {1}",
                             adapter.DhcpLeaseObtained.ToShortDateString(),
                             adapter.DhcpLeaseObtained.ToShortTimeString()),
                             itemGrpName));
                    }
                    if (adapter.DhcpLeaseExpires != null &&
                        adapter.DhcpLeaseExpires != DateTime.MinValue)
                    {
                        na.Add(new ReportEntry("DHCP Lease Expires",
                             string.Format("{0} {1}",
                             adapter.DhcpLeaseExpires.ToShortDateString(),
                             adapter.DhcpLeaseExpires.ToShortTimeString()),
                             itemGrpName));
                    }
                    // Server, domain and name rows are added without a check, even when empty.
                    na.Add(new ReportEntry("DHCP Server",
                        adapter.DhcpServer, itemGrpName));
                    na.Add(new ReportEntry("DNS Domain",
                        adapter.DnsDomain, itemGrpName));
                    na.Add(new ReportEntry("DNS Name",
                        adapter.DnsName, itemGrpName));
                    if (adapter.DomainDnsRegistrationEnabled != false)
                    {
                        na.Add(new ReportEntry("Domain DNS Registration Enabled",
                            adapter.DomainDnsRegistrationEnabled.ToString(), itemGrpName));
                    }
                    if (adapter.FullDnsRegistrationEnabled != false)
                    {
                        na.Add(new ReportEntry("Full DNS Registration Enabled",
                            adapter.FullDnsRegistrationEnabled.ToString(), itemGrpName));
                    }
                    // Speed is divided by 1000 and labelled Kb/sec, so 100,000,000 shows as
                    // 100000; zero or negative speeds drop the row.
                    if (adapter.Speed > 0)
                    {
                        na.Add(new ReportEntry("Speed",
                           string.Format("{0:N0} Kb/sec.",
                           (adapter.Speed / 1000).ToString()), itemGrpName));
                    }
                    // The window size is shown as stored, and only when positive.
                    if (adapter.TcpWindowSize > 0)
                    {
                        na.Add(new ReportEntry("TCP Window Size",
                           string.Format("{0:N0} bytes",
                           (adapter.TcpWindowSize.ToString())), itemGrpName));
                    }
                    na.Add(new ReportEntry("Availability",
                        adapter.Availability.ToString(), itemGrpName));
                    if (adapter.PowerManagementSupported != false)
                    {
                        na.Add(new ReportEntry("Power Management Supported",
                            adapter.PowerManagementSupported.ToString(), itemGrpName));
                    }
                    // The subsection title is the "ConnectionN" group name, not the caption.
                    connectionSection.SubSections.Add(new AuditSection(
                        itemGrpName, na));
                    netEntries.AddRange(na);
                }
                // The placeholder goes into both the flat list and the section's own entries.
                if (netEntries.Count == 0)
                {
                    //no entries found
                    ReportEntry re =
                        new ReportEntry("", "No network connections found.");
                    netEntries.Add(re);
                    connectionSection.SectionEntries.Add(re);
                }
                // Network connections sit in the network branch of the tree, beside the route
                // table node.
                auditTreeView.Nodes["networkNode"].Nodes["netConnectNode"].Tag = netEntries;
                // Filed under the network audit data, like the route tables.
                _netAuditData.SubSections.Add(connectionSection);
            }
        }

        /// <summary>
        /// Loads "Power" Section
        /// </summary>
        public void LoadPower()
        {
            // No placeholder is needed: when systemConfig is set, the two system-wide rows are
            // always present.
            List<ReportEntry> powerEntries = new List<ReportEntry>();
            //create the section
            if (systemConfig != null)
            {
                AuditSection defSection = new AuditSection(
                    "Software");
                // The system-wide power and thermal states are grouped as "Power", apart from the
                // per-scheme groups.
                powerEntries.Add(new ReportEntry("Power Supply State",
                    systemConfig.SystemInformation.PowerSupplyState.ToString(), "Power"));
                powerEntries.Add(new ReportEntry("Thermal State",
                    systemConfig.SystemInformation.ThermalState.ToString(), "Power"));
                // The section is created with powerEntries before the scheme rows are appended to
                // that list below.
                AuditSection powerSection = new AuditSection("Power", powerEntries);
                foreach(PowerScheme scheme in systemConfig.PowerSchemes)
                {
                    // Both strings come from the scheme Id: Id 2 gives the group name
                    // "PowerScheme2" and the title "Power Scheme 2".
                    string itemGrpName = string.Format("PowerScheme{0}", scheme.Id);
                    string nodeTitle = string.Format("Power Scheme {0}", scheme.Id);
                    if (!listGrpDictionary.ContainsKey(itemGrpName))
                    {
                        //create the group
                        ListViewGroup lvg = new ListViewGroup();
                        lvg.Name = itemGrpName;
                        lvg.Header = nodeTitle;
                        // Added to the shared groups only when listGrpDictionary lacks this name.
                        groups.Add(lvg);
                    }
                    List<ReportEntry> pe = new List<ReportEntry>();
                    pe.Add(new ReportEntry("Name", scheme.Name, itemGrpName));
                    pe.Add(new ReportEntry("Description", scheme.Description, itemGrpName));
                    // IsActive is shown as True or False for every scheme.
                    pe.Add(new ReportEntry("Active Scheme",
                        scheme.IsActive.ToString(), itemGrpName));
                    // Each scheme's subsection is titled with nodeTitle, matching the group
                    // header.
                    powerSection.SubSections.Add(new AuditSection(nodeTitle,
                        pe));
                    // Scheme rows follow the two state rows in the flat list used for the tree
                    // node.
                    powerEntries.AddRange(pe);

                }
                // powerNode is looked up at the tree's root, and the section goes into the
                // top-level _auditData, not the hardware or network data.
                auditTreeView.Nodes["powerNode"].Tag = powerEntries;
                _auditData.SubSections.Add(powerSection);
            }
        }
        #endregion
    }

}
