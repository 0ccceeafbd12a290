using System.Collections.Generic;
using System.Linq;

// Stands in for WMI's controller classes (Win32_USBController, Win32_IDEController,
// Win32_SCSIController, Win32_1394Controller, Win32_PCMCIAController, Win32_FloppyController) and
// Win32_VideoController: the PCI devices of this machine (/sys/bus/pci/devices) whose PCI class
// is that kind of controller, named by the kernel driver bound to them.
namespace System.Management
{
    /// <summary>
    /// A controller class: the PCI class codes (class and subclass, hex) it covers and the CIM
    /// protocol it reports.
    /// </summary>
    internal abstract class PciDevices : WmiProvider
    {
        private readonly string[] pciClasses;
        private readonly ushort protocol;

        protected PciDevices(string className, ushort protocol, params string[] pciClasses) : base(className)
        {
            this.protocol = protocol;
            this.pciClasses = pciClasses;
        }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            foreach (string folder in Sysfs.Folders("/sys/bus/pci/devices", "*"))
            {
                string pciClass = Sysfs.Uevent(folder, "PCI_CLASS").PadLeft(6, '0');
                if (pciClasses.Any(pciClass.StartsWith))
                {
                    string[] ids = Sysfs.Uevent(folder, "PCI_ID").Split(':');
                    string driver = Sysfs.Uevent(folder, "DRIVER");
                    var device = Sysfs.Device(string.Format("PCI\\VEN_{0}&DEV_{1}\\{2}", ids[0], ids[1], Sysfs.Uevent(folder, "PCI_SLOT_NAME")),
                        driver ?? Sysfs.Uevent(folder, "PCI_SLOT_NAME"));
                    device["PNPDeviceID"] = device["DeviceID"];
                    device["DriverName"] = driver;
                    device["ProtocolSupported"] = protocol;
                    yield return device;
                }
            }
        }
    }

    internal sealed class Win32_USBController : PciDevices
    {
        public Win32_USBController() : base("Win32_USBController", 16, "0C03") { }
    }

    /// <summary>IDE and SATA (AHCI) controllers, which Windows lists as IDE ATA/ATAPI controllers.</summary>
    internal sealed class Win32_IDEController : PciDevices
    {
        public Win32_IDEController() : base("Win32_IDEController", 37, "0101", "0106") { }
    }

    /// <summary>SCSI, RAID, SAS and other mass-storage controllers.</summary>
    internal sealed class Win32_SCSIController : PciDevices
    {
        public Win32_SCSIController() : base("Win32_SCSIController", 9, "0100", "0104", "0107", "0180") { }
    }

    internal sealed class Win32_1394Controller : PciDevices
    {
        public Win32_1394Controller() : base("Win32_1394Controller", 12, "0C00") { }
    }

    /// <summary>CardBus bridges.</summary>
    internal sealed class Win32_PCMCIAController : PciDevices
    {
        public Win32_PCMCIAController() : base("Win32_PCMCIAController", 15, "0607") { }
    }

    internal sealed class Win32_FloppyController : PciDevices
    {
        public Win32_FloppyController() : base("Win32_FloppyController", 7, "0102") { }
    }

    /// <summary>Display controllers; the adapter's driver also names its InstalledDisplayDrivers.</summary>
    internal sealed class Win32_VideoController : PciDevices
    {
        public Win32_VideoController() : base("Win32_VideoController", 0, "03") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            return base.GetInstances().Select(d =>
            {
                d["InstalledDisplayDrivers"] = d["DriverName"];
                d.Remove("ProtocolSupported");
                return d;
            });
        }
    }
}
