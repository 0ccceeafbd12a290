/*
 * Wraps WMI hardware classes as typed .NET objects. Each class is built from one
 * ManagementBaseObject, which it hands to LogicalDevice. Each property reads a single WMI property
 * through the inherited Get, with a type argument equal to its declared type. Several property
 * names differ from the WMI names they read, so a property can't be renamed on the assumption that
 * its WMI name changes with it.
 */
using System;
using System.Management;

namespace Drarorix.Configuration.Hardware
{
    /// <summary>A keyboard (WMI Win32_Keyboard).</summary>
    public class Keyboard : LogicalDevice
    {
        /// <summary>
        /// Internal, so only this assembly wraps WMI objects; the same holds for every constructor
        /// below, and each passes its object unchanged to LogicalDevice.
        /// </summary>
        internal Keyboard(ManagementBaseObject wmi) : base(wmi) { }

        public string Layout { get { return Get<string>("Layout"); } }
        /// <summary>
        /// The property is spelled "Numberof", while the WMI property it reads is
        /// NumberOfFunctionKeys.
        /// </summary>
        public ushort NumberofFunctionKeys { get { return Get<ushort>("NumberOfFunctionKeys"); } }
    }

    /// <summary>A mouse or other pointing device (WMI Win32_PointingDevice).</summary>
    public class PointingDevice : LogicalDevice
    {
        internal PointingDevice(ManagementBaseObject wmi) : base(wmi) { }

        public ushort Handedness { get { return Get<ushort>("Handedness"); } }
        public string InfFilename { get { return Get<string>("InfFileName"); } }
        public string InfSection { get { return Get<string>("InfSection"); } }
        /// <summary>
        /// Exposed as Interface but read from DeviceInterface; InfFilename above likewise reads
        /// InfFileName.
        /// </summary>
        public ushort Interface { get { return Get<ushort>("DeviceInterface"); } }
        public ushort PointingType { get { return Get<ushort>("PointingType"); } }
    }

    /// <summary>An infrared device (WMI Win32_InfraredDevice).</summary>
    public class InfraredDevice : LogicalDevice
    {
        /// <summary>
        /// This class adds nothing to LogicalDevice, and neither do SoundDevice, ParallelPort and
        /// USBHub below.
        /// </summary>
        internal InfraredDevice(ManagementBaseObject wmi) : base(wmi) { }
    }

    /// <summary>A sound card (WMI Win32_SoundDevice).</summary>
    public class SoundDevice : LogicalDevice
    {
        internal SoundDevice(ManagementBaseObject wmi) : base(wmi) { }
    }

    /// <summary>A parallel port (WMI Win32_ParallelPort).</summary>
    public class ParallelPort : LogicalDevice
    {
        internal ParallelPort(ManagementBaseObject wmi) : base(wmi) { }
    }

    /// <summary>A USB hub (WMI Win32_USBHub).</summary>
    public class USBHub : LogicalDevice
    {
        internal USBHub(ManagementBaseObject wmi) : base(wmi) { }
    }

    /// <summary>A serial port (WMI Win32_SerialPort).</summary>
    public class SerialPort : LogicalDevice
    {
        internal SerialPort(ManagementBaseObject wmi) : base(wmi) { }

        /// <summary>In bits per second.</summary>
        public uint MaxBaudRate { get { return Get<uint>("MaxBaudRate"); } }
    }

    /// <summary>A monitor (WMI Win32_DesktopMonitor).</summary>
    public class DesktopMonitor : LogicalDevice
    {
        internal DesktopMonitor(ManagementBaseObject wmi) : base(wmi) { }

        /// <summary>
        /// These sizes come from the monitor's WMI object, separately from
        /// DesktopSettings.Resolution, which reads the primary screen through Windows Forms.
        /// </summary>
        public uint ScreenHeight { get { return Get<uint>("ScreenHeight"); } }
        public uint ScreenWidth { get { return Get<uint>("ScreenWidth"); } }
        public uint PixelsPerXLogicalInch { get { return Get<uint>("PixelsPerXLogicalInch"); } }
        public uint PixelsPerYLogicalInch { get { return Get<uint>("PixelsPerYLogicalInch"); } }
    }

    /// <summary>A cooling fan (WMI Win32_Fan).</summary>
    public class Fan : LogicalDevice
    {
        internal Fan(ManagementBaseObject wmi) : base(wmi) { }

        /// <summary>
        /// Requested as bool, like the flags of UninterruptiblePowerSupply.
        /// </summary>
        public bool ActiveCooling { get { return Get<bool>("ActiveCooling"); } }
    }

    /// <summary>A battery (WMI Win32_Battery).</summary>
    public class Battery : LogicalDevice
    {
        internal Battery(ManagementBaseObject wmi) : base(wmi) { }

        /// <summary>
        /// BatteryChemistry reads Chemistry, and ChargeStatus reads BatteryStatus.
        /// </summary>
        public ushort BatteryChemistry { get { return Get<ushort>("Chemistry"); } }
        public ushort ChargeStatus { get { return Get<ushort>("BatteryStatus"); } }
        /// <summary>In milliwatt-hours.</summary>
        public uint DesignCapacity { get { return Get<uint>("DesignCapacity"); } }
        /// <summary>In millivolts.</summary>
        public ulong DesignVoltage { get { return Get<ulong>("DesignVoltage"); } }
        public ushort EstimatedChargeRemaining { get { return Get<ushort>("EstimatedChargeRemaining"); } }
        public uint EstimatedRunTime { get { return Get<uint>("EstimatedRunTime"); } }
        public uint ExpectedBatteryLife { get { return Get<uint>("ExpectedBatteryLife"); } }
        public uint ExpectedLife { get { return Get<uint>("ExpectedLife"); } }
        /// <summary>
        /// MaxChargeTime reads MaxRechargeTime.
        /// </summary>
        public uint MaxChargeTime { get { return Get<uint>("MaxRechargeTime"); } }
        public string SmartBatteryVersion { get { return Get<string>("SmartBatteryVersion"); } }
        public uint TimeOnBattery { get { return Get<uint>("TimeOnBattery"); } }
        public uint TimeToFullCharge { get { return Get<uint>("TimeToFullCharge"); } }
    }

    /// <summary>A telephone modem (WMI Win32_POTSModem).</summary>
    public class Modem : LogicalDevice
    {
        internal Modem(ManagementBaseObject wmi) : base(wmi) { }

        public ushort AnswerMode { get { return Get<ushort>("AnswerMode"); } }
        public string AttachedTo { get { return Get<string>("AttachedTo"); } }
        public string ConfigurationDialog { get { return Get<string>("ConfigurationDialog"); } }
        /// <summary>
        /// Requested as DateTime; converting WMI's date value is left to Get, as for InstallDate of
        /// UninterruptiblePowerSupply.
        /// </summary>
        public DateTime DriverDate { get { return Get<DateTime>("DriverDate"); } }
        /// <summary>
        /// InfPath and InfSection read ModemInfPath and ModemInfSection, whereas
        /// PointingDevice.InfSection reads InfSection.
        /// </summary>
        public string InfPath { get { return Get<string>("ModemInfPath"); } }
        public string InfSection { get { return Get<string>("ModemInfSection"); } }
        public uint MaxBaudRateToPhone { get { return Get<uint>("MaxBaudRateToPhone"); } }
        public uint MaxBaudRateToSerialPort { get { return Get<uint>("MaxBaudRateToSerialPort"); } }
    }

    /// <summary>An uninterruptible power supply (WMI Win32_UninterruptiblePowerSupply).</summary>
    public class UninterruptiblePowerSupply : LogicalDevice
    {
        internal UninterruptiblePowerSupply(ManagementBaseObject wmi) : base(wmi) { }

        /// <summary>
        /// EstimatedChargeRemaining and EstimatedRunTime below use the same WMI names as in Battery
        /// but are read from this supply's object.
        /// </summary>
        public ushort ActiveInputVoltage { get { return Get<ushort>("ActiveInputVoltage"); } }
        public string CommandFile { get { return Get<string>("CommandFile"); } }
        public ushort EstimatedChargeRemaining { get { return Get<ushort>("EstimatedChargeRemaining"); } }
        public uint EstimatedRunTime { get { return Get<uint>("EstimatedRunTime"); } }
        public uint FirstMessageDelay { get { return Get<uint>("FirstMessageDelay"); } }
        public DateTime InstallDate { get { return Get<DateTime>("InstallDate"); } }
        /// <summary>
        /// Each of the eight range limits reads its own WMI value of the same name; frequency and
        /// voltage are kept apart for range 1 and range 2.
        /// </summary>
        public uint Range1InputFrequencyHigh { get { return Get<uint>("Range1InputFrequencyHigh"); } }
        public uint Range1InputFrequencyLow { get { return Get<uint>("Range1InputFrequencyLow"); } }
        public uint Range1InputVoltageHigh { get { return Get<uint>("Range1InputVoltageHigh"); } }
        public uint Range1InputVoltageLow { get { return Get<uint>("Range1InputVoltageLow"); } }
        public uint Range2InputFrequencyHigh { get { return Get<uint>("Range2InputFrequencyHigh"); } }
        public uint Range2InputFrequencyLow { get { return Get<uint>("Range2InputFrequencyLow"); } }
        public uint Range2InputVoltageHigh { get { return Get<uint>("Range2InputVoltageHigh"); } }
        public uint Range2InputVoltageLow { get { return Get<uint>("Range2InputVoltageLow"); } }
        /// <summary>
        /// SwitchingType reads TypeOfRangeSwitching.
        /// </summary>
        public ushort SwitchingType { get { return Get<ushort>("TypeOfRangeSwitching"); } }
        public ushort RemainingCapacityStatus { get { return Get<ushort>("RemainingCapacityStatus"); } }
        /// <summary>In milliwatts.</summary>
        public uint TotalOutputPower { get { return Get<uint>("TotalOutputPower"); } }
        /// <summary>
        /// The property is spelled UpsPort, but the WMI name it reads is UPSPort.
        /// </summary>
        public string UpsPort { get { return Get<string>("UPSPort"); } }
        public bool BatteryInstalled { get { return Get<bool>("BatteryInstalled"); } }
        public bool CanTurnOffRemotely { get { return Get<bool>("CanTurnOffRemotely"); } }
        public bool IsSwitchingSupply { get { return Get<bool>("IsSwitchingSupply"); } }
        public bool LowBatterySignal { get { return Get<bool>("LowBatterySignal"); } }
        public bool PowerFailSignal { get { return Get<bool>("PowerFailSignal"); } }
    }
}
