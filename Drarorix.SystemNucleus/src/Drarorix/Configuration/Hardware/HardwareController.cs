using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace Drarorix.Configuration.Hardware
{
    /// <summary>
    /// A floppy, IEEE 1394, IDE, PCMCIA, SCSI or USB controller (the WMI Win32_*Controller classes).
    /// </summary>
    public class HardwareController : LogicalDevice
    {
        private static readonly string[] classes = { "Win32_FloppyController", "Win32_1394Controller", "Win32_IDEController",
            "Win32_PCMCIAController", "Win32_SCSIController", "Win32_USBController" };

        internal HardwareController(ManagementBaseObject wmi) : base(wmi) { }

        internal static List<HardwareController> GetControllers(string machine)
        {
            return classes.SelectMany(c => Query(machine, c, o => new HardwareController(o))).ToList();
        }

        public string DriverName { get { return Get<string>("DriverName"); } }
        public ControllerProtocol Protocol { get { return (ControllerProtocol)Get<ushort>("ProtocolSupported"); } }
    }

    /// <summary>
    /// The protocol a controller uses to reach its devices (CIM ProtocolSupported values; SATA and
    /// RAID have no such value).
    /// </summary>
    public enum ControllerProtocol
    {
        AtaAtapi = 6,
        Floppy = 7,
        SCSI = 9,
        FibreChannel = 10,
        Ieee1394 = 12,
        SSA = 13,
        PCMCIA = 15,
        Usb = 16,
        Ide = 37,
        EnhancedAtaIde = 42,
        Sata = 1000,
        Raid = 1001
    }
}
