/*
 * Each class builds one instance per matching kernel device folder, identified by kernel names
 * rather than Windows ones.
 */
using System.Collections.Generic;
using System.Linq;

// Stands in for WMI's Win32_SerialPort, Win32_ParallelPort, Win32_USBHub, Win32_POTSModem and
// Win32_InfraredDevice classes, from the kernel's device folders: serial ports with a UART
// (/sys/class/tty/ttyS*), parallel ports (/sys/class/parport), USB hubs (USB device class 09 under
// /sys/bus/usb/devices), USB CDC-ACM modems (/sys/class/tty/ttyACM*) and infrared receivers
// (/sys/class/rc).
namespace System.Management
{
    internal sealed class Win32_SerialPort : WmiProvider
    {
        public Win32_SerialPort() : base("Win32_SerialPort") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            // UART type 0 is a port the kernel reserves without hardware behind it.
            foreach (string folder in Sysfs.Folders("/sys/class/tty", "ttyS*").Where(f => Sysfs.Read(f + "/type") != "0"))
            {
                // DeviceID here is a tty name such as ttyS0, where WMI gives a COM port name such
                // as COM1.
                var port = Sysfs.Device(IO.Path.GetFileName(folder), IO.Path.GetFileName(folder));
                port["MaxBaudRate"] = uint.Parse(Sysfs.Read(folder + "/uartclk")) / 16;
                yield return port;
            }
        }
    }

    internal sealed class Win32_ParallelPort : WmiProvider
    {
        public Win32_ParallelPort() : base("Win32_ParallelPort") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            return Sysfs.Folders("/sys/class/parport", "parport*").Select(f => Sysfs.Device(IO.Path.GetFileName(f), IO.Path.GetFileName(f)));
        }
    }

    internal sealed class Win32_USBHub : WmiProvider
    {
        public Win32_USBHub() : base("Win32_USBHub") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            foreach (string folder in Sysfs.Folders("/sys/bus/usb/devices", "*").Where(f => Sysfs.Read(f + "/bDeviceClass") == "09"))
            {
                // The IDs keep sysfs's lowercase hex and end in the sysfs folder name, unlike the
                // uppercase hex of Windows PNP IDs.
                var hub = Sysfs.Device(string.Format("USB\\VID_{0}&PID_{1}\\{2}", Sysfs.Read(folder + "/idVendor"), Sysfs.Read(folder + "/idProduct"),
                    IO.Path.GetFileName(folder)), Sysfs.Read(folder + "/product"));
                hub["PNPDeviceID"] = hub["DeviceID"];
                hub["Manufacturer"] = Sysfs.Read(folder + "/manufacturer");
                yield return hub;
            }
        }
    }

    internal sealed class Win32_POTSModem : WmiProvider
    {
        public Win32_POTSModem() : base("Win32_POTSModem") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            foreach (string folder in Sysfs.Folders("/sys/class/tty", "ttyACM*"))
            {
                var modem = Sysfs.Device(IO.Path.GetFileName(folder), Sysfs.Read(folder + "/device/../product") ?? IO.Path.GetFileName(folder));
                modem["AttachedTo"] = IO.Path.GetFileName(folder);
                modem["Manufacturer"] = Sysfs.Read(folder + "/device/../manufacturer");
                yield return modem;
            }
        }
    }

    internal sealed class Win32_InfraredDevice : WmiProvider
    {
        public Win32_InfraredDevice() : base("Win32_InfraredDevice") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            return Sysfs.Folders("/sys/class/rc", "rc*").Select(f => Sysfs.Device(IO.Path.GetFileName(f), Sysfs.Uevent(f, "DEV_NAME") ?? IO.Path.GetFileName(f)));
        }
    }
}
