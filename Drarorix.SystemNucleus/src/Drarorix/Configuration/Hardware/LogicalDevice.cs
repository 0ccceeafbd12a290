using System.Management;

namespace Drarorix.Configuration.Hardware
{
    /// <summary>
    /// What every device of the machine reports (WMI CIM_LogicalDevice and the Win32 device
    /// classes); a member a class lacks reads as empty.
    /// </summary>
    public class LogicalDevice : WmiObject
    {
        internal LogicalDevice(ManagementBaseObject wmi) : base(wmi) { }

        public string Name { get { return Get<string>("Name"); } }
        public string DeviceId { get { return Get<string>("DeviceID"); } }
        public string Description { get { return Get<string>("Description"); } }
        public LogicalDeviceAvailability Availability { get { return (LogicalDeviceAvailability)Get<ushort>("Availability"); } }
        public string Manufacturer { get { return Get<string>("Manufacturer"); } }
        public string PNPDeviceId { get { return Get<string>("PNPDeviceID"); } }
        public bool PowerManagementSupported { get { return Get<bool>("PowerManagementSupported"); } }
        public string Status { get { return Get<string>("Status"); } }
        public ushort StatusInfo { get { return Get<ushort>("StatusInfo"); } }
    }

    /// <summary>
    /// A device's availability (CIM Availability values).
    /// </summary>
    public enum LogicalDeviceAvailability
    {
        Other = 1, Unknown, RunningOrFullPower, Warning, InTest, NotApplicable, PowerOff, OffLine, OffDuty,
        Degraded, NotInstalled, InstallError, PowerSaveUnknown, PowerSaveLowPowerMode, PowerSaveStandby,
        PowerCycle, PowerSaveWarning, Paused, NotReady, NotConfigured, Quiesced
    }
}
