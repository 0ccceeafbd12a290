/*
 * Battery and UPS instances come from PowerSupplies.OfType, and each class reads more files from
 * the folder path left in DeviceID before cutting DeviceID to the folder's name; fans come
 * straight from the thermal cooling devices.
 */
using System.Collections.Generic;
using System.Linq;

// Stands in for WMI's Win32_Battery, Win32_UninterruptiblePowerSupply and Win32_Fan classes: the
// batteries and UPS units the kernel lists under /sys/class/power_supply, and the fans among its
// cooling devices (/sys/class/thermal/cooling_device*, type "Fan").
namespace System.Management
{
    internal sealed class Win32_Battery : WmiProvider
    {
        // Chemistry codes of WMI by the kernel's technology names.
        private static readonly Dictionary<string, ushort> chemistry = new Dictionary<string, ushort>
        {
            { "NiCd", 3 }, { "NiMH", 4 }, { "Li-ion", 6 }, { "LiFe", 6 }, { "Li-poly", 8 }, { "LiMn", 6 }
        };

        public Win32_Battery() : base("Win32_Battery") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            foreach (var supply in PowerSupplies.OfType("Battery"))
            {
                string folder = (string)supply["DeviceID"];
                ushort code;
                supply["Chemistry"] = chemistry.TryGetValue(Sysfs.Read(folder + "/technology") ?? "", out code) ? code : (ushort)2;
                // 1 discharging, 2 on mains, 3 fully charged, 6 charging
                supply["BatteryStatus"] = (ushort)(Sysfs.Read(folder + "/status") == "Charging" ? 6 : Sysfs.Read(folder + "/status") == "Full" ? 3
                    : Sysfs.Read(folder + "/status") == "Discharging" ? 1 : 2);
                string energy = Sysfs.Read(folder + "/energy_full_design"), voltage = Sysfs.Read(folder + "/voltage_min_design");
                if (energy != null) supply["DesignCapacity"] = (uint)(long.Parse(energy) / 1000); // µWh to mWh
                if (voltage != null) supply["DesignVoltage"] = (ulong)(long.Parse(voltage) / 1000); // µV to mV
                supply["DeviceID"] = IO.Path.GetFileName(folder);
                yield return supply;
            }
        }
    }

    internal sealed class Win32_UninterruptiblePowerSupply : WmiProvider
    {
        public Win32_UninterruptiblePowerSupply() : base("Win32_UninterruptiblePowerSupply") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            foreach (var supply in PowerSupplies.OfType("UPS"))
            {
                // This is fixed true in this stub, where WMI reports whether a battery is
                // installed.
                supply["BatteryInstalled"] = true;
                supply["DeviceID"] = IO.Path.GetFileName((string)supply["DeviceID"]);
                yield return supply;
            }
        }
    }

    internal sealed class Win32_Fan : WmiProvider
    {
        public Win32_Fan() : base("Win32_Fan") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            foreach (string folder in Sysfs.Folders("/sys/class/thermal", "cooling_device*").Where(f => Sysfs.Read(f + "/type") == "Fan"))
            {
                var fan = Sysfs.Device(IO.Path.GetFileName(folder), "Fan");
                fan["ActiveCooling"] = true;
                yield return fan;
            }
        }
    }

    internal static class PowerSupplies
    {
        /// <summary>
        /// The supplies of a kernel type, DeviceID holding their folder until the caller names them.
        /// </summary>
        public static IEnumerable<IDictionary<string, object>> OfType(string type)
        {
            foreach (string folder in Sysfs.Folders("/sys/class/power_supply", "*").Where(f => Sysfs.Read(f + "/type") == type))
            {
                var supply = Sysfs.Device(folder, Sysfs.Read(folder + "/model_name") ?? IO.Path.GetFileName(folder));
                supply["Manufacturer"] = Sysfs.Read(folder + "/manufacturer");
                string capacity = Sysfs.Read(folder + "/capacity");
                if (capacity != null) supply["EstimatedChargeRemaining"] = ushort.Parse(capacity);
                yield return supply;
            }
        }
    }
}
