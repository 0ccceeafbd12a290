/*
 * Wraps one Win32_PhysicalMemory instance as typed properties. Nearly every property reads its WMI
 * property through the inherited Get, and Throughput is the one value worked out here from two
 * others. Enum-typed values are plain casts of the raw number.
 */
using System;
using System.Management;

namespace Drarorix.Configuration.Hardware
{
    /// <summary>
    /// A memory module (WMI Win32_PhysicalMemory).
    /// </summary>
    public class MemoryModule : WmiObject
    {
        internal MemoryModule(ManagementBaseObject wmi) : base(wmi) { }

        public string Name { get { return Get<string>("Name"); } }
        /// <summary>
        /// The raw bit mask is cast without any check, so combined bits read as a flag set. For
        /// example, a TypeDetail of 130 becomes Other | Synchronous, and any bits with no name stay
        /// in the number.
        /// </summary>
        public MemoryTypeDetail MemoryTypeDetail { get { return (MemoryTypeDetail)Get<ushort>("TypeDetail"); } }
        public ushort MemoryType { get { return Get<ushort>("MemoryType"); } }
        public ushort FormFactor { get { return Get<ushort>("FormFactor"); } }
        /// <summary>
        /// In bits. Throughput multiplies Speed by this width, so a width of 64 at a Speed of 3200
        /// gives 204800, and a width of 0 gives 0.
        /// </summary>
        public ushort DataWidth { get { return Get<ushort>("DataWidth"); } }
        public string Location { get { return Get<string>("DeviceLocator"); } }
        public string BankLabel { get { return Get<string>("BankLabel"); } }
        public string Tag { get { return Get<string>("Tag"); } }
        /// <summary>In bytes.</summary>
        public ulong Capacity { get { return Get<ulong>("Capacity"); } }
        /// <summary>In MHz.</summary>
        public uint Speed { get { return Get<uint>("Speed"); } }
        /// <summary>Megabits per second: the speed times the data width.</summary>
        public uint Throughput { get { return Speed * DataWidth; } }
        public string Manufacturer { get { return Get<string>("Manufacturer"); } }
        public string PartNumber { get { return Get<string>("PartNumber"); } }
        public string SerialNumber { get { return Get<string>("SerialNumber"); } }
    }

    /// <summary>
    /// The kind of memory chip (Win32_PhysicalMemory.TypeDetail bits).
    /// </summary>
    [Flags]
    public enum MemoryTypeDetail
    {
        Reserved = 1, Other = 2, Unknown = 4, FastPaged = 8, StaticColumn = 16, PseudoStatic = 32, Rambus = 64,
        Synchronous = 128, Cmos = 256, Edo = 512, WindowDram = 1024, CacheDram = 2048, NonVolatile = 4096
    }
}
