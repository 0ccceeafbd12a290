/*
 * Builds the hardware part of a system audit from systemConfig, covering keyboards, UPS units,
 * pointing and infrared devices, sound devices, serial and parallel ports, USB hubs, monitors,
 * fans, batteries and modems. For each device it turns the properties into labelled ReportEntry
 * rows tagged with a per-device group name. Those rows are filed in two places: a flat
 * per-category list, and a per-device AuditSection nested under one of eleven category sections. A
 * ListViewGroup of the same name is also added to groups unless listGrpDictionary already holds
 * that name. Categories with no devices get a single "not found" row. Finally, the flat lists
 * become the Tags of the child nodes under the "hwNode" tree node, and the category sections are
 * appended to _hwAuditData.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Security.Principal;
using System.Windows.Forms;

using ComponentFactory.Krypton.Toolkit;
using Microsoft.Win32;
using WeifenLuo.WinFormsUI.Docking;

using Drarorix;
using Drarorix.SystemNucleus;
using Drarorix.Toolkit;
using Drarorix.SystemNucleus.Resource;
using Drarorix.SystemNucleus.Controls;
using Drarorix.SystemNucleus.SystemAudit;
using Drarorix.Configuration;
using Drarorix.Configuration.Hardware;

#endregion

namespace Drarorix.SystemNucleus
{
    #region Classes

    public partial class SysConfigView : SystemNucleusViewBase
    {
        #region LoadDevices

        /// <summary>
        /// The work runs only when systemConfig is set; with it null the call returns without
        /// touching groups, the tree node Tags or _hwAuditData. Nothing here clears those
        /// beforehand. Each call therefore adds more ListViewGroups to groups and appends another
        /// eleven category sections to _hwAuditData, while the node Tags are replaced with the
        /// newly built lists.
        /// </summary>
        public void LoadDevices()
        {
            // One flat list per category. Each ends up as the Tag of the matching tree node,
            // holding every row of every device in that category in load order. Serial and
            // parallel ports share portEntries, so both kinds appear in one list with serial rows
            // first.
            List<ReportEntry> keyboardEntries = new List<ReportEntry>(),
                mouseEntries = new List<ReportEntry>(),
                infraredEntries = new List<ReportEntry>(),
                soundEntries = new List<ReportEntry>(),
                portEntries = new List<ReportEntry>(),
                monitorEntries = new List<ReportEntry>(),
                usbHubEntries = new List<ReportEntry>(),
                fanEntries = new List<ReportEntry>(),
                modemEntries = new List<ReportEntry>(),
                batteryEntries = new List<ReportEntry>(),
                upsEntries = new List<ReportEntry>();

            // Without a configuration nothing below runs, and the lists declared above are simply
            // dropped.
            if (systemConfig != null)
            {
                // Category sections that each receive one sub-section per device, titled with the
                // device name. When the category has no devices, a section instead receives a
                // placeholder row in SectionEntries. Their declaration order here differs from the
                // order in which they are appended to _hwAuditData at the end.
                AuditSection keyboardSection = new AuditSection("Keyboards"),
                    mouseSection = new AuditSection("Pointing Devices"),
                    infraredSection = new AuditSection("Infrared Devices"),
                    soundSection = new AuditSection("Sound Devices"),
                    portSection = new AuditSection("Communication Ports"),
                    monitorSection = new AuditSection("Monitors"),
                    usbHubSection = new AuditSection("USB Hubs"),
                    fanSection = new AuditSection("Fans"),
                    modemSection = new AuditSection("Modems"),
                    batterySection = new AuditSection("Batteries"),
                    upsSection = new AuditSection("Uninterruptible Power Supplies");

                // LoadKeyboards

                int index = 0;

                // Each category loop follows the same pattern: derive a group name from a prefix
                // and a running index, create a ListViewGroup of that name if needed, build the
                // device's rows, then file them both as a sub-section and in the flat list.
                // Keyboards is iterated without a null check, so a null collection here would make
                // foreach throw.
                foreach (Keyboard keyboard in systemConfig.Keyboards)
                {
                    // Group names are a prefix plus the zero-based position, so the third keyboard
                    // gets "KB2". The prefix keeps names from different categories apart even when
                    // their indexes coincide.
                    string grpName = "KB" + index;

                    // A ListViewGroup is created only when listGrpDictionary has no entry under
                    // this name. The rows built below carry grpName either way.
                    if (!listGrpDictionary.ContainsKey(grpName))
                    {
                        ListViewGroup lvGroup = new ListViewGroup();
                        lvGroup.Name = grpName;
                        lvGroup.Header = keyboard.Name;

                        // The new group goes into groups; listGrpDictionary itself is not updated
                        // by this method.
                        groups.Add(lvGroup);
                    }

                    // A fresh list per device. It becomes the entry list of the device's
                    // sub-section, and its elements are also copied into keyboardEntries by
                    // AddRange.
                    List<ReportEntry> report = new List<ReportEntry>();

                    // Each ReportEntry takes a label, the display text and the group name.
                    // Numeric, boolean and enum properties are turned into text with ToString, so
                    // they show their raw value or enum member name.
                    report.Add(new ReportEntry("Device ID", keyboard.DeviceId, grpName));
                    report.Add(new ReportEntry("Description", keyboard.Description, grpName));
                    report.Add(new ReportEntry("Layout", keyboard.Layout, grpName));
                    report.Add(new ReportEntry("Number of Function Keys", keyboard.NumberofFunctionKeys.ToString(), grpName));
                    report.Add(new ReportEntry("Availability", keyboard.Availability.ToString(), grpName));
                    report.Add(new ReportEntry("Manufacturer", keyboard.Manufacturer, grpName));
                    report.Add(new ReportEntry("PNP Device ID", keyboard.PNPDeviceId, grpName));
                    report.Add(new ReportEntry("Power Management Supported", keyboard.PowerManagementSupported.ToString(), grpName));
                    // Only the Status label comes from SystemNucleusResource; the other labels are
                    // literal strings, in every category.
                    report.Add(new ReportEntry(SystemNucleusResource.Status, keyboard.Status, grpName));
                    report.Add(new ReportEntry("Status Info", keyboard.StatusInfo.ToString(), grpName));

                    // The sub-section is titled with the device name, mirroring the group header
                    // set above.
                    keyboardSection.SubSections.Add(new AuditSection(keyboard.Name, report));
                    keyboardEntries.AddRange(report);

                    // Incremented after the device is filed, so the next keyboard gets the next
                    // group name.
                    index++;
                }

                // LoadUninterruptiblePowerSupplies

                index = 0;

                // Only the UPS collection is checked for null. A null collection leaves upsEntries
                // empty, which later produces the "not found" row exactly as an empty collection
                // would.
                if (systemConfig.UninterruptiblePowerSupplies != null)
                {
                    foreach (UninterruptiblePowerSupply ups in systemConfig.UninterruptiblePowerSupplies)
                    {
                        // UPS groups use the "UPS" prefix with the index reset to zero just above,
                        // so the first unit is "UPS0".
                        string grpName = "UPS" + index;

                        if (!listGrpDictionary.ContainsKey(grpName))
                        {
                            ListViewGroup lvGroup = new ListViewGroup();
                            lvGroup.Name = grpName;
                            lvGroup.Header = ups.Name;

                            groups.Add(lvGroup);
                        }

                        List<ReportEntry> report = new List<ReportEntry>();

                        report.Add(new ReportEntry("Device ID", ups.DeviceId, grpName));
                        report.Add(new ReportEntry("Description", ups.Description, grpName));
                        report.Add(new ReportEntry("Availability", ups.Availability.ToString(), grpName));

                        report.Add(new ReportEntry("Active Input Voltage", ups.ActiveInputVoltage.ToString(), grpName));
                        report.Add(new ReportEntry("Command File", ups.CommandFile, grpName));

                        report.Add(new ReportEntry("Manufacturer", ups.Manufacturer, grpName));
                        report.Add(new ReportEntry("PNP Device ID", ups.PNPDeviceId, grpName));
                        report.Add(new ReportEntry("Power Management Supported", ups.PowerManagementSupported.ToString(), grpName));

                        report.Add(new ReportEntry(SystemNucleusResource.Status, ups.Status, grpName));
                        report.Add(new ReportEntry("Status Info", ups.StatusInfo.ToString(), grpName));

                        report.Add(new ReportEntry("Estimated Charge Remaining", ups.EstimatedChargeRemaining.ToString(), grpName));
                        report.Add(new ReportEntry("Estimated Run Time", ups.EstimatedRunTime.ToString(), grpName));
                        report.Add(new ReportEntry("First Message Delay", ups.FirstMessageDelay.ToString(), grpName));
                        // An InstallDate equal to default(DateTime), i.e. DateTime.MinValue, is
                        // treated as unset, and the row is left out rather than showing that
                        // minimum date.
                        if (ups.InstallDate != new DateTime())
                        {
                            report.Add(new ReportEntry("Install Date", ups.InstallDate.ToShortDateString(), grpName));
                        }
                        // Each of the four range rows packs a high and low pair into one string; a
                        // high of 60 and a low of 50 gives "High: 60 hertz, Low: 50 hertz".
                        // Voltage ranges are labelled in millivolts, and total output power
                        // further down in milliwatts.
                        report.Add(new ReportEntry("Range 1 Input Frequency", String.Format("High: {0} hertz, Low: {1} hertz", ups.Range1InputFrequencyHigh, ups.Range1InputFrequencyLow), grpName));
                        report.Add(new ReportEntry("Range 1 Input Voltage", String.Format("High: {0} millivolts, Low: {1} millivolts", ups.Range1InputVoltageHigh, ups.Range1InputVoltageLow), grpName));
                        report.Add(new ReportEntry("Range 2 Input Frequency", String.Format("High: {0} hertz, Low: {1} hertz", ups.Range2InputFrequencyHigh, ups.Range2InputFrequencyLow), grpName));
                        report.Add(new ReportEntry("Range 2 Input Voltage", String.Format("High: {0} millivolts, Low: {1} millivolts", ups.Range2InputVoltageHigh, ups.Range2InputVoltageLow), grpName));
                        report.Add(new ReportEntry("Range Switching Type", ups.SwitchingType.ToString(), grpName));
                        report.Add(new ReportEntry("Remaining Capacity Status", ups.RemainingCapacityStatus.ToString(), grpName));
                        // TotalOutputPower is first turned into text and then wrapped, so a value
                        // of 500 reads "500 milliwatts".
                        report.Add(new ReportEntry("Total Output Power", String.Format("{0} milliwatts", ups.TotalOutputPower.ToString()), grpName));
                        report.Add(new ReportEntry("UPS Port", ups.UpsPort, grpName));

                        // Two text accumulators: one for the battery state, and one for a
                        // comma-separated list of optional capabilities built from the flags
                        // below.
                        string batteryInstalled = "";
                        string othersSupported = "";

                        // Comparing with true compiles for both bool and bool? properties; if the
                        // flag is nullable, a null value takes the "Not Installed" branch.
                        if (ups.BatteryInstalled == true)
                        {
                            batteryInstalled += "Installed, ";
                        }
                        else
                        {
                            batteryInstalled += "Not Installed";
                        }

                        // Each capability appends its name followed by ", ". Only the last one,
                        // "Power Fail Signal", has no separator, so the string otherwise ends with
                        // ", ", which the trimming below removes.
                        if (ups.CanTurnOffRemotely == true)
                        {
                            othersSupported += "Remote Shutdown, ";
                        }

                        if (ups.IsSwitchingSupply == true)
                        {
                            othersSupported += "Switching Supply, ";
                        }

                        if (ups.LowBatterySignal == true)
                        {
                            othersSupported += "Low Battery Signal, ";
                        }

                        if (ups.PowerFailSignal == true)
                        {
                            othersSupported += "Power Fail Signal";
                        }

                        // The Battery row takes batteryInstalled as it stands; only
                        // othersSupported goes through the trimming that follows.
                        report.Add(new ReportEntry("Battery", batteryInstalled, grpName));
                        // Trim removes the trailing space first so that Trim(',') can then reach
                        // the trailing comma. For example, Remote Shutdown plus Low Battery Signal
                        // gives "Remote Shutdown, Low Battery Signal, ", then "Remote Shutdown,
                        // Low Battery Signal,", then "Remote Shutdown, Low Battery Signal".
                        othersSupported = othersSupported.Trim();

                        // When no capability flag is true the string is empty, and the Features
                        // row is omitted entirely.
                        if (!String.IsNullOrEmpty(othersSupported))
                        {
                            report.Add(new ReportEntry("Features", othersSupported.Trim(','), grpName));
                        }

                        // UPS units are filed under upsSection, which is the last section appended
                        // to _hwAuditData even though UPS data is loaded second.
                        upsSection.SubSections.Add(new AuditSection(ups.Name, report));
                        upsEntries.AddRange(report);

                        index++;
                    }
                }

                // LoadPointingDevices

                index = 0;

                // Pointing devices use the prefix "PD" with the index reset to zero, giving PD0,
                // PD1 and so on.
                foreach (PointingDevice pointer in systemConfig.PointingDevices)
                {
                    // These rows end up in mouseEntries, which is later attached to the node keyed
                    // "pointingNode".
                    string grpName = "PD" + index;

                    if (!listGrpDictionary.ContainsKey(grpName))
                    {
                        ListViewGroup lvGroup = new ListViewGroup();
                        lvGroup.Name = grpName;
                        lvGroup.Header = pointer.Name;

                        groups.Add(lvGroup);
                    }

                    List<ReportEntry> report = new List<ReportEntry>();

                    report.Add(new ReportEntry("Device ID", pointer.DeviceId, grpName));
                    report.Add(new ReportEntry("Description", pointer.Description, grpName));

                    // Availability is hidden when it equals LogicalDeviceAvailability.Unknown for
                    // pointing, infrared, sound, serial port, parallel port and USB hub devices.
                    // Keyboards, UPS units, monitors, fans, batteries and modems show it
                    // unconditionally.
                    if (pointer.Availability != LogicalDeviceAvailability.Unknown)
                    {
                        report.Add(new ReportEntry("Availability", pointer.Availability.ToString(), grpName));
                    }

                    report.Add(new ReportEntry("Manufacturer", pointer.Manufacturer, grpName));
                    report.Add(new ReportEntry("PNP Device ID", pointer.PNPDeviceId, grpName));
                    report.Add(new ReportEntry("Power Management Supported", pointer.PowerManagementSupported.ToString(), grpName));
                    report.Add(new ReportEntry(SystemNucleusResource.Status, pointer.Status, grpName));
                    report.Add(new ReportEntry("Status Info", pointer.StatusInfo.ToString(), grpName));
                    report.Add(new ReportEntry("Handedness", pointer.Handedness.ToString(), grpName));
                    report.Add(new ReportEntry("INF File Name", pointer.InfFilename, grpName));
                    report.Add(new ReportEntry("INF Section", pointer.InfSection, grpName));
                    report.Add(new ReportEntry("Interface", pointer.Interface.ToString(), grpName));
                    report.Add(new ReportEntry("Pointing Type", pointer.PointingType.ToString(), grpName));

                    mouseSection.SubSections.Add(new AuditSection(pointer.Name, report));
                    mouseEntries.AddRange(report);

                    index++;
                }

                // LoadInfraredDevices

                index = 0;

                // Infrared devices use the prefix "IR" with a freshly reset index.
                foreach (InfraredDevice infrared in systemConfig.InfraredDevices)
                {
                    string grpName = "IR" + index;

                    if (!listGrpDictionary.ContainsKey(grpName))
                    {
                        ListViewGroup lvGroup = new ListViewGroup();
                        lvGroup.Name = grpName;
                        lvGroup.Header = infrared.Name;

                        groups.Add(lvGroup);
                    }

                    List<ReportEntry> report = new List<ReportEntry>();

                    report.Add(new ReportEntry("Device ID", infrared.DeviceId, grpName));
                    report.Add(new ReportEntry("Description", infrared.Description, grpName));

                    if (infrared.Availability != LogicalDeviceAvailability.Unknown)
                    {
                        report.Add(new ReportEntry("Availability", infrared.Availability.ToString(), grpName));
                    }

                    report.Add(new ReportEntry("Manufacturer", infrared.Manufacturer, grpName));
                    report.Add(new ReportEntry("PNP Device ID", infrared.PNPDeviceId, grpName));
                    report.Add(new ReportEntry("Power Management Supported", infrared.PowerManagementSupported.ToString(), grpName));
                    report.Add(new ReportEntry(SystemNucleusResource.Status, infrared.Status, grpName));
                    report.Add(new ReportEntry("Status Info", infrared.StatusInfo.ToString(), grpName));

                    // Here the index is incremented before the device is filed rather than after.
                    // grpName was already computed, so this order has no effect on the rows or the
                    // sub-section.
                    index++;

                    infraredSection.SubSections.Add(new AuditSection(infrared.Name, report));
                    infraredEntries.AddRange(report);
                }

                // LoadSoundDevices

                index = 0;

                // Sound devices use the prefix "SD" with a freshly reset index.
                foreach (SoundDevice sound in systemConfig.SoundDevices)
                {
                    string grpName = "SD" + index;

                    if (!listGrpDictionary.ContainsKey(grpName))
                    {
                        ListViewGroup lvGroup = new ListViewGroup();
                        lvGroup.Name = grpName;
                        lvGroup.Header = sound.Name;

                        groups.Add(lvGroup);
                    }

                    List<ReportEntry> report = new List<ReportEntry>();

                    report.Add(new ReportEntry("Device ID", sound.DeviceId, grpName));
                    report.Add(new ReportEntry("Description", sound.Description, grpName));

                    if (sound.Availability != LogicalDeviceAvailability.Unknown)
                    {
                        report.Add(new ReportEntry("Availability", sound.Availability.ToString(), grpName));
                    }

                    report.Add(new ReportEntry("Manufacturer", sound.Manufacturer, grpName));
                    report.Add(new ReportEntry("PNP Device ID", sound.PNPDeviceId, grpName));
                    report.Add(new ReportEntry("Power Management Supported", sound.PowerManagementSupported.ToString(), grpName));
                    report.Add(new ReportEntry(SystemNucleusResource.Status, sound.Status, grpName));
                    report.Add(new ReportEntry("Status Info", sound.StatusInfo.ToString(), grpName));

                    soundSection.SubSections.Add(new AuditSection(sound.Name, report));
                    soundEntries.AddRange(report);

                    index++;
                }

                // LoadSerialPorts

                index = 0;

                // Serial ports are the first of two loops that feed portSection and portEntries;
                // their groups use the prefix "SP".
                foreach (SerialPort port in systemConfig.SerialPorts)
                {
                    string grpName = "SP" + index;

                    if (!listGrpDictionary.ContainsKey(grpName))
                    {
                        ListViewGroup lvGroup = new ListViewGroup();
                        lvGroup.Name = grpName;
                        lvGroup.Header = port.Name;

                        groups.Add(lvGroup);
                    }

                    List<ReportEntry> report = new List<ReportEntry>();

                    report.Add(new ReportEntry("Device ID", port.DeviceId, grpName));
                    report.Add(new ReportEntry("Description", port.Description, grpName));

                    if (port.Availability != LogicalDeviceAvailability.Unknown)
                    {
                        report.Add(new ReportEntry("Availability", port.Availability.ToString(), grpName));
                    }

                    report.Add(new ReportEntry("Manufacturer", port.Manufacturer, grpName));
                    report.Add(new ReportEntry("PNP Device ID", port.PNPDeviceId, grpName));
                    report.Add(new ReportEntry("Power Management Supported", port.PowerManagementSupported.ToString(), grpName));
                    report.Add(new ReportEntry(SystemNucleusResource.Status, port.Status, grpName));
                    report.Add(new ReportEntry("Status Info", port.StatusInfo.ToString(), grpName));
                    // Only serial ports get a Maximum Baud Rate row; the parallel ports below
                    // carry just the common rows.
                    report.Add(new ReportEntry("Maximum Baud Rate", port.MaxBaudRate.ToString(), grpName));

                    portSection.SubSections.Add(new AuditSection(port.Name, report));
                    portEntries.AddRange(report);

                    index++;
                }

                // LoadParallelPorts

                index = 0;

                // Parallel ports restart the index at zero but use the prefix "PP", so "SP0" and
                // "PP0" stay distinct while both land in the same portSection and portEntries.
                foreach (ParallelPort port in systemConfig.ParallelPorts)
                {
                    string grpName = "PP" + index;

                    if (!listGrpDictionary.ContainsKey(grpName))
                    {
                        ListViewGroup lvGroup = new ListViewGroup();
                        lvGroup.Name = grpName;
                        lvGroup.Header = port.Name;

                        groups.Add(lvGroup);
                    }

                    List<ReportEntry> report = new List<ReportEntry>();

                    report.Add(new ReportEntry("Device ID", port.DeviceId, grpName));
                    report.Add(new ReportEntry("Description", port.Description, grpName));

                    if (port.Availability != LogicalDeviceAvailability.Unknown)
                    {
                        report.Add(new ReportEntry("Availability", port.Availability.ToString(), grpName));
                    }

                    report.Add(new ReportEntry("Manufacturer", port.Manufacturer, grpName));
                    report.Add(new ReportEntry("PNP Device ID", port.PNPDeviceId, grpName));
                    report.Add(new ReportEntry("Power Management Supported", port.PowerManagementSupported.ToString(), grpName));
                    report.Add(new ReportEntry(SystemNucleusResource.Status, port.Status, grpName));
                    report.Add(new ReportEntry("Status Info", port.StatusInfo.ToString(), grpName));

                    portSection.SubSections.Add(new AuditSection(port.Name, report));
                    portEntries.AddRange(report);

                    index++;
                }

                // LoadUSBHubs

                index = 0;

                // USB hubs use the prefix "Hub" with a freshly reset index.
                foreach (USBHub hub in systemConfig.USBHubs)
                {
                    string grpName = "Hub" + index;

                    if (!listGrpDictionary.ContainsKey(grpName))
                    {
                        ListViewGroup lvGroup = new ListViewGroup();
                        lvGroup.Name = grpName;
                        lvGroup.Header = hub.Name;

                        groups.Add(lvGroup);
                    }

                    List<ReportEntry> report = new List<ReportEntry>();

                    report.Add(new ReportEntry("Device ID", hub.DeviceId, grpName));
                    report.Add(new ReportEntry("Description", hub.Description, grpName));

                    if (hub.Availability != LogicalDeviceAvailability.Unknown)
                    {
                        report.Add(new ReportEntry("Availability", hub.Availability.ToString(), grpName));
                    }

                    report.Add(new ReportEntry("Manufacturer", hub.Manufacturer, grpName));
                    report.Add(new ReportEntry("PNP Device ID", hub.PNPDeviceId, grpName));
                    report.Add(new ReportEntry("Power Management Supported", hub.PowerManagementSupported.ToString(), grpName));
                    report.Add(new ReportEntry(SystemNucleusResource.Status, hub.Status, grpName));
                    report.Add(new ReportEntry("Status Info", hub.StatusInfo.ToString(), grpName));

                    usbHubSection.SubSections.Add(new AuditSection(hub.Name, report));
                    usbHubEntries.AddRange(report);

                    index++;
                }

                // LoadDesktopMonitors

                index = 0;

                // Monitors use the prefix "Mon". This is the last category whose index is reset to
                // zero; the fan, battery and modem loops below keep counting from where the
                // previous loop stopped.
                foreach (DesktopMonitor monitor in systemConfig.DesktopMonitors)
                {
                    string grpName = "Mon" + index;

                    if (!listGrpDictionary.ContainsKey(grpName))
                    {
                        ListViewGroup lvGroup = new ListViewGroup();
                        lvGroup.Name = grpName;
                        lvGroup.Header = monitor.Name;

                        groups.Add(lvGroup);
                    }

                    List<ReportEntry> report = new List<ReportEntry>();

                    report.Add(new ReportEntry("Device ID", monitor.DeviceId, grpName));
                    report.Add(new ReportEntry("Description", monitor.Description, grpName));

                    // Monitors show Availability unconditionally, including the Unknown value.
                    report.Add(new ReportEntry("Availability", monitor.Availability.ToString(), grpName));
                    report.Add(new ReportEntry("Manufacturer", monitor.Manufacturer, grpName));
                    report.Add(new ReportEntry("PNP Device ID", monitor.PNPDeviceId, grpName));
                    report.Add(new ReportEntry("Power Management Supported", monitor.PowerManagementSupported.ToString(), grpName));
                    report.Add(new ReportEntry(SystemNucleusResource.Status, monitor.Status, grpName));
                    report.Add(new ReportEntry("Status Info", monitor.StatusInfo.ToString(), grpName));
                    // Dimension pairs are folded into single rows: 96 and 96 pixels per logical
                    // inch read "96 (X), 96 (Y)", and a 1920 by 1080 screen reads "1920 W x 1080
                    // H".
                    report.Add(new ReportEntry("Pixels per Logical Inch", String.Format("{0} (X), {1} (Y)", monitor.PixelsPerXLogicalInch, monitor.PixelsPerYLogicalInch), grpName));
                    report.Add(new ReportEntry("Screen Size (in pixels)", String.Format("{0} W x {1} H", monitor.ScreenWidth, monitor.ScreenHeight), grpName));

                    monitorSection.SubSections.Add(new AuditSection(monitor.Name, report));
                    monitorEntries.AddRange(report);
                    index++;
                }

                // LoadFans

                foreach (Fan fan in systemConfig.Fans)
                {
                    // index is not reset before this loop, so fan numbering continues from the
                    // monitor count; with two monitors the first fan is "Fan2". The loop leaves
                    // index at monitors plus fans, which the battery loop then picks up.
                    string grpName = "Fan" + index;

                    if (!listGrpDictionary.ContainsKey(grpName))
                    {
                        ListViewGroup lvGroup = new ListViewGroup();
                        lvGroup.Name = grpName;
                        // Unlike the other categories, the header appends the index to the device
                        // name. A fan named "CPU Fan" after two monitors gets the header "CPU Fan
                        // 2", while its sub-section below keeps the bare name.
                        lvGroup.Header = fan.Name + " " + index;

                        groups.Add(lvGroup);
                    }

                    List<ReportEntry> report = new List<ReportEntry>();

                    report.Add(new ReportEntry("Device ID", fan.DeviceId, grpName));
                    report.Add(new ReportEntry("Description", fan.Description, grpName));

                    report.Add(new ReportEntry("Availability", fan.Availability.ToString(), grpName));
                    report.Add(new ReportEntry("Manufacturer", fan.Manufacturer, grpName));
                    report.Add(new ReportEntry("PNP Device ID", fan.PNPDeviceId, grpName));
                    report.Add(new ReportEntry("Power Management Supported", fan.PowerManagementSupported.ToString(), grpName));
                    report.Add(new ReportEntry(SystemNucleusResource.Status, fan.Status, grpName));
                    report.Add(new ReportEntry("Status Info", fan.StatusInfo.ToString(), grpName));
                    report.Add(new ReportEntry("Active Cooling", fan.ActiveCooling.ToString(), grpName));

                    // The sub-section is filed under the bare fan.Name, so identically named fans
                    // produce sub-sections with the same title.
                    fanSection.SubSections.Add(new AuditSection(fan.Name, report));
                    fanEntries.AddRange(report);
                    index++;
                }

                // LoadBatteries
                foreach (Battery bat in systemConfig.Batteries)
                {
                    // Batteries continue the shared counter as well; with two monitors and one
                    // fan, the first battery is "Bat3".
                    string grpName = "Bat" + index;

                    if (!listGrpDictionary.ContainsKey(grpName))
                    {
                        ListViewGroup lvGroup = new ListViewGroup();
                        lvGroup.Name = grpName;
                        lvGroup.Header = bat.Name;

                        groups.Add(lvGroup);
                    }

                    List<ReportEntry> report = new List<ReportEntry>();

                    report.Add(new ReportEntry("Device ID", bat.DeviceId, grpName));
                    report.Add(new ReportEntry("Description", bat.Description, grpName));
                    report.Add(new ReportEntry("Availability", bat.Availability.ToString(), grpName));

                    report.Add(new ReportEntry("Manufacturer", bat.Manufacturer, grpName));
                    report.Add(new ReportEntry("PNP Device ID", bat.PNPDeviceId, grpName));
                    report.Add(new ReportEntry("Power Management Supported", bat.PowerManagementSupported.ToString(), grpName));

                    // Type shows BatteryChemistry, and the capacity, voltage, time and life rows
                    // below show their properties as raw ToString text with no units added.
                    report.Add(new ReportEntry("Type", bat.BatteryChemistry.ToString(), grpName));
                    report.Add(new ReportEntry("Charge Status", bat.ChargeStatus.ToString(), grpName));

                    report.Add(new ReportEntry(SystemNucleusResource.Status, bat.Status, grpName));
                    report.Add(new ReportEntry("Status Info", bat.StatusInfo.ToString(), grpName));

                    report.Add(new ReportEntry("Capacity", bat.DesignCapacity.ToString(), grpName));
                    report.Add(new ReportEntry("Voltage", bat.DesignVoltage.ToString(), grpName));
                    report.Add(new ReportEntry("Estimated Charge Remaining", bat.EstimatedChargeRemaining.ToString(), grpName));
                    report.Add(new ReportEntry("Estimated Run Time", bat.EstimatedRunTime.ToString(), grpName));
                    report.Add(new ReportEntry("Expected Battery Life", bat.ExpectedBatteryLife.ToString(), grpName));
                    report.Add(new ReportEntry("Expected Life", bat.ExpectedLife.ToString(), grpName));
                    report.Add(new ReportEntry("Maximum Charge Time", bat.MaxChargeTime.ToString(), grpName));
                    report.Add(new ReportEntry("Smart Battery Version", bat.SmartBatteryVersion, grpName));
                    report.Add(new ReportEntry("Time On Battery", bat.TimeOnBattery.ToString(), grpName));
                    report.Add(new ReportEntry("Time To Full Charge", bat.TimeToFullCharge.ToString(), grpName));

                    batterySection.SubSections.Add(new AuditSection(bat.Name, report));
                    batteryEntries.AddRange(report);
                    index++;
                }

                // LoadModems
                foreach (Modem modem in systemConfig.Modems)
                {
                    // Modems continue the same counter; with two monitors, one fan and one
                    // battery, the first modem is "Mdm4". The distinct prefixes keep these names
                    // apart whatever the numbering.
                    string grpName = "Mdm" + index;

                    if (!listGrpDictionary.ContainsKey(grpName))
                    {
                        ListViewGroup lvGroup = new ListViewGroup();
                        lvGroup.Name = grpName;
                        lvGroup.Header = modem.Name;

                        groups.Add(lvGroup);
                    }

                    List<ReportEntry> report = new List<ReportEntry>();

                    report.Add(new ReportEntry("Device ID", modem.DeviceId, grpName));
                    report.Add(new ReportEntry("Description", modem.Description, grpName));
                    report.Add(new ReportEntry("Availability", modem.Availability.ToString(), grpName));

                    report.Add(new ReportEntry("Manufacturer", modem.Manufacturer, grpName));
                    report.Add(new ReportEntry("PNP Device ID", modem.PNPDeviceId, grpName));
                    report.Add(new ReportEntry("Power Management Supported", modem.PowerManagementSupported.ToString(), grpName));

                    report.Add(new ReportEntry(SystemNucleusResource.Status, modem.Status, grpName));
                    report.Add(new ReportEntry("Status Info", modem.StatusInfo.ToString(), grpName));

                    report.Add(new ReportEntry("Answer Mode", modem.AnswerMode.ToString(), grpName));
                    report.Add(new ReportEntry("Attached To", modem.AttachedTo, grpName));
                    report.Add(new ReportEntry("Configuration Dialog", modem.ConfigurationDialog, grpName));
                    // DriverDate is always shown in the current culture's short date format, even
                    // when it holds the default DateTime. This differs from the UPS InstallDate,
                    // which is skipped when unset.
                    report.Add(new ReportEntry("Driver Date", modem.DriverDate.ToShortDateString(), grpName));
                    report.Add(new ReportEntry("Driver Inf Path", modem.InfPath, grpName));
                    report.Add(new ReportEntry("Driver Inf Section", modem.InfSection, grpName));


                    // Baud rates of zero or less are treated as not reported, and their rows are
                    // omitted; the serial-port rate below is checked the same way.
                    if (modem.MaxBaudRateToPhone > 0)
                    {
                        report.Add(new ReportEntry("Max Baud Rate To Phone", modem.MaxBaudRateToPhone.ToString(), grpName));
                    }

                    if(
                        modem.MaxBaudRateToSerialPort > 0)
                    {
                        report.Add(new ReportEntry("Max Baud Rate To Serial Port", modem.MaxBaudRateToSerialPort.ToString(), grpName));
                    }

                    modemSection.SubSections.Add(new AuditSection(modem.Name, report));
                    modemEntries.AddRange(report);
                    index++;
                }

                // HandleNoDevices

                if (keyboardEntries.Count == 0)
                {
                    // Every device adds at least its Device ID and Description rows, so a zero
                    // count means the category had no devices. For ports, both serial and parallel
                    // must have been empty; for UPS, a null collection counts as empty too. The
                    // placeholder uses the two-argument constructor, with an empty label and no
                    // group name.
                    ReportEntry noKeyboards = new ReportEntry("", "No keyboards found.");
                    keyboardEntries.Add(noKeyboards);
                    // The placeholder goes into SectionEntries rather than SubSections, so an
                    // empty category section holds one direct row and no device sub-sections. The
                    // same ReportEntry instance is shared with the flat list.
                    keyboardSection.SectionEntries.Add(noKeyboards);
                }

                if (infraredEntries.Count == 0)
                {
                    ReportEntry noInfrared = new ReportEntry("", "No infrared devices found.");
                    infraredEntries.Add(noInfrared);
                    infraredSection.SectionEntries.Add(noInfrared);
                }

                if (mouseEntries.Count == 0)
                {
                    ReportEntry noPointingDevices = new ReportEntry("", "No pointing devices found.");
                    mouseEntries.Add(noPointingDevices);
                    mouseSection.SectionEntries.Add(noPointingDevices);
                }

                // One placeholder covers both port kinds, because serial and parallel ports share
                // portEntries.
                if (portEntries.Count == 0)
                {
                    ReportEntry noPorts = new ReportEntry("", "No communication ports found.");
                    portEntries.Add(noPorts);
                    portSection.SectionEntries.Add(noPorts);
                }

                if (monitorEntries.Count == 0)
                {
                    ReportEntry noMonitors = new ReportEntry("", "No monitors found.");
                    monitorEntries.Add(noMonitors);
                    monitorSection.SectionEntries.Add(noMonitors);
                }

                if (soundEntries.Count == 0)
                {
                    ReportEntry noSoundDevices = new ReportEntry("", "No sound devices found.");
                    soundEntries.Add(noSoundDevices);
                    soundSection.SectionEntries.Add(noSoundDevices);
                }

                if (usbHubEntries.Count == 0)
                {
                    ReportEntry noHubs = new ReportEntry("", "No USB hubs found.");
                    usbHubEntries.Add(noHubs);
                    usbHubSection.SectionEntries.Add(noHubs);
                }

                if (modemEntries.Count == 0)
                {
                    ReportEntry noModems = new ReportEntry("", "No modems found.");
                    modemEntries.Add(noModems);
                    modemSection.SectionEntries.Add(noModems);
                }

                if (fanEntries.Count == 0)
                {
                    ReportEntry noFans = new ReportEntry("", "No fans found.");
                    fanEntries.Add(noFans);
                    fanSection.SectionEntries.Add(noFans);
                }

                if (batteryEntries.Count == 0)
                {
                    ReportEntry noBatteries = new ReportEntry("", "No batteries found.");
                    batteryEntries.Add(noBatteries);
                    batterySection.SectionEntries.Add(noBatteries);
                }

                if (upsEntries.Count == 0)
                {
                    ReportEntry noUPS = new ReportEntry("", "No uninterruptible power supplies found.");
                    upsEntries.Add(noUPS);
                    upsSection.SectionEntries.Add(noUPS);
                }

                // Set Node Tags

                auditTreeView.Nodes["hwNode"].Nodes["keyboardNode"].Tag = keyboardEntries;
                // Together with the line above, each category's flat list becomes the Tag of its
                // child node under "hwNode". The string indexer of TreeNodeCollection returns null
                // for a missing key, so "hwNode" and every named child must already exist, or the
                // assignment throws NullReferenceException.
                auditTreeView.Nodes["hwNode"].Nodes["infraredNode"].Tag = infraredEntries;
                auditTreeView.Nodes["hwNode"].Nodes["pointingNode"].Tag = mouseEntries;
                auditTreeView.Nodes["hwNode"].Nodes["portNode"].Tag = portEntries;
                auditTreeView.Nodes["hwNode"].Nodes["monitorNode"].Tag = monitorEntries;
                auditTreeView.Nodes["hwNode"].Nodes["soundNode"].Tag = soundEntries;
                auditTreeView.Nodes["hwNode"].Nodes["usbHubNode"].Tag = usbHubEntries;
                auditTreeView.Nodes["hwNode"].Nodes["batteryNode"].Tag = batteryEntries;
                auditTreeView.Nodes["hwNode"].Nodes["fanNode"].Tag = fanEntries;
                auditTreeView.Nodes["hwNode"].Nodes["modemNode"].Tag = modemEntries;
                auditTreeView.Nodes["hwNode"].Nodes["upsNode"].Tag = upsEntries;

                // Set Global AuditSection Variable

                _hwAuditData.SubSections.Add(keyboardSection);
                // Together with the line above, the category sections are appended after whatever
                // _hwAuditData already holds, in this order: keyboards, infrared, pointing, sound,
                // USB hubs, monitors, ports, batteries, fans, modems, UPS. _hwAuditData must
                // already be constructed before this method runs.
                _hwAuditData.SubSections.Add(infraredSection);
                _hwAuditData.SubSections.Add(mouseSection);
                _hwAuditData.SubSections.Add(soundSection);
                _hwAuditData.SubSections.Add(usbHubSection);
                _hwAuditData.SubSections.Add(monitorSection);
                _hwAuditData.SubSections.Add(portSection);
                _hwAuditData.SubSections.Add(batterySection);
                _hwAuditData.SubSections.Add(fanSection);
                _hwAuditData.SubSections.Add(modemSection);
                _hwAuditData.SubSections.Add(upsSection);
            }
        }

        #endregion
    }

    #endregion
}
