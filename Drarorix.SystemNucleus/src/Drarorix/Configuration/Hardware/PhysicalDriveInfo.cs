/*
 * Takes a snapshot of each disk drive a machine reports through WMI's Win32_DiskDrive.
 * GetPhysicalDrives runs the query through WmiAccess with the given machine and account. It then
 * hands each returned object to the private constructor, which copies every value into a read-only
 * property at once. Later changes on the machine do not show until the drives are read again.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace Drarorix.Configuration.Hardware
{
    /// <summary>
    /// A disk drive of a machine, as WMI's Win32_DiskDrive gives it.
    /// </summary>
    public class PhysicalDriveInfo
    {
        /// <summary>
        /// String values are cast directly, so a missing one reads as null. Numbers go through
        /// Convert, which turns a missing value into 0 and accepts whichever numeric type WMI boxes
        /// the value as.
        /// </summary>
        private PhysicalDriveInfo(ManagementObject drive)
        {
            Name = (string)drive["Name"];
            DeviceId = (string)drive["DeviceID"];
            Caption = (string)drive["Caption"];
            Model = (string)drive["Model"];
            Manufacturer = (string)drive["Manufacturer"];
            Description = (string)drive["Description"];
            MediaType = (string)drive["MediaType"];
            MediaLoaded = (bool)drive["MediaLoaded"];
            MachineName = (string)drive["SystemName"];
            Partitions = Convert.ToUInt32(drive["Partitions"]);
            Size = Convert.ToUInt64(drive["Size"]);
            BytesPerSector = Convert.ToUInt32(drive["BytesPerSector"]);
            TotalHeads = Convert.ToUInt32(drive["TotalHeads"]);
            TotalCylinders = Convert.ToUInt64(drive["TotalCylinders"]);
            TotalTracks = Convert.ToUInt64(drive["TotalTracks"]);
            TotalSectors = Convert.ToUInt64(drive["TotalSectors"]);
            TracksPerCylinder = Convert.ToUInt32(drive["TracksPerCylinder"]);
            SectorsPerTrack = Convert.ToUInt32(drive["SectorsPerTrack"]);
            ScsiPort = Convert.ToUInt32(drive["SCSIPort"]);
            ScsiBus = Convert.ToUInt32(drive["SCSIBus"]);
            ScsiTargetId = Convert.ToUInt32(drive["SCSITargetId"]);
            ScsiLogicalUnit = Convert.ToUInt32(drive["SCSILogicalUnit"]);
        }

        /// <summary>
        /// The disk drives of a machine, connecting as the given account (null: the current
        /// one).
        /// </summary>
        public static List<PhysicalDriveInfo> GetPhysicalDrives(string machineName, string userName, string password)
        {
            // ConvertAll keeps the order in which WMI returns the drives, and the list is empty
            // when the machine reports none.
            return WmiAccess.Query(machineName, userName, password, "Win32_DiskDrive").ConvertAll(d => new PhysicalDriveInfo(d));
        }

        /// <summary>The drive's device name, e.g. "\\.\PHYSICALDRIVE0".</summary>
        public string Name { get; private set; }

        public string DeviceId { get; private set; }

        public string Caption { get; private set; }

        public string Model { get; private set; }

        public string Manufacturer { get; private set; }

        public string Description { get; private set; }

        /// <summary>e.g. "Fixed hard disk media" or "Removable Media".</summary>
        public string MediaType { get; private set; }

        public bool MediaLoaded { get; private set; }

        public string MachineName { get; private set; }

        public uint Partitions { get; private set; }

        /// <summary>The size in bytes.</summary>
        public ulong Size { get; private set; }

        /// <summary>
        /// Size, cylinders, heads, tracks and sectors are all taken as WMI gives them; nothing here
        /// computes one from the others or checks that they agree.
        /// </summary>
        public uint BytesPerSector { get; private set; }

        public uint TotalHeads { get; private set; }

        public ulong TotalCylinders { get; private set; }

        public ulong TotalTracks { get; private set; }

        public ulong TotalSectors { get; private set; }

        public uint TracksPerCylinder { get; private set; }

        public uint SectorsPerTrack { get; private set; }

        /// <summary>
        /// Together, the four SCSI values give the drive's port, bus, target and logical unit
        /// address. A 0 can mean either that address or an empty value, since Convert reads a
        /// missing value as 0.
        /// </summary>
        public uint ScsiPort { get; private set; }

        public uint ScsiBus { get; private set; }

        public uint ScsiTargetId { get; private set; }

        public uint ScsiLogicalUnit { get; private set; }
    }
}
