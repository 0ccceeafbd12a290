/*
 * Exposes one Win32_VideoController instance. It extends LogicalDevice, so the common device
 * values come from there, and this class adds the adapter, driver and current display mode. Each
 * getter reads one WMI property through Get.
 */
using System;
using System.Management;

namespace Drarorix.Configuration.Hardware
{
    /// <summary>
    /// A display adapter (WMI Win32_VideoController).
    /// </summary>
    public class VideoController : LogicalDevice
    {
        internal VideoController(ManagementBaseObject wmi) : base(wmi) { }

        /// <summary>
        /// Reads the same WMI property as the inherited PNPDeviceId, so both give one value.
        /// </summary>
        public string PnpDeviceId { get { return Get<string>("PNPDeviceID"); } }
        public string VideoProcessor { get { return Get<string>("VideoProcessor"); } }
        public string InstalledDisplayDrivers { get { return Get<string>("InstalledDisplayDrivers"); } }
        public DateTime DriverDate { get { return Get<DateTime>("DriverDate"); } }
        public string InfFile { get { return Get<string>("InfFilename"); } }
        /// <summary>In bytes.</summary>
        public uint AdapterRam { get { return Get<uint>("AdapterRAM"); } }
        public uint CurrentBitsPerPixel { get { return Get<uint>("CurrentBitsPerPixel"); } }
        /// <summary>
        /// Kept as a ulong because the count grows as 2 to the power of the bits per pixel: 32 bits
        /// give 4294967296, which is beyond the range of uint.
        /// </summary>
        public ulong CurrentNumberOfColors { get { return Get<ulong>("CurrentNumberOfColors"); } }
        public uint CurrentHorizontalResolution { get { return Get<uint>("CurrentHorizontalResolution"); } }
        public uint CurrentVerticalResolution { get { return Get<uint>("CurrentVerticalResolution"); } }
        public uint CurrentRefreshRate { get { return Get<uint>("CurrentRefreshRate"); } }
        public uint MaxRefreshRate { get { return Get<uint>("MaxRefreshRate"); } }
        public uint MinRefreshRate { get { return Get<uint>("MinRefreshRate"); } }
    }
}
