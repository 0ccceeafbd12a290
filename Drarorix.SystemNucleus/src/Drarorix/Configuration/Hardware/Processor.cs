/*
 * Lists the local machine's processors from WMI's Win32_Processor and exposes each one's values as
 * typed properties. GetProcessors always queries ".", so unlike the other listings it takes no
 * machine name. Every getter reads one WMI property through the inherited Get. The enum-typed
 * getters cast the raw number, so a value the enum does not name still comes back as that number.
 */
using System.Collections.ObjectModel;
using System.Management;

namespace Drarorix.Configuration.Hardware
{
    /// <summary>
    /// A processor of the machine (WMI Win32_Processor).
    /// </summary>
    public class Processor : WmiObject
    {
        internal Processor(ManagementBaseObject wmi) : base(wmi) { }

        /// <summary>
        /// The processors of this machine.
        /// </summary>
        public static Collection<Processor> GetProcessors()
        {
            // The list from Query is wrapped in a Collection, which the caller may add to or
            // remove from without touching WMI.
            return new Collection<Processor>(Query(".", "Win32_Processor", o => new Processor(o)));
        }

        public string Name { get { return Get<string>("Name"); } }
        public string DeviceId { get { return Get<string>("DeviceID"); } }
        public string ProcessorId { get { return Get<string>("ProcessorId"); } }
        public ProcessorStatus CpuStatus { get { return (ProcessorStatus)Get<ushort>("CpuStatus"); } }
        public string Vendor { get { return Get<string>("Manufacturer"); } }
        public ProcessorType Type { get { return (ProcessorType)Get<ushort>("ProcessorType"); } }
        public ushort Family { get { return Get<ushort>("Family"); } }
        public ushort Revision { get { return Get<ushort>("Revision"); } }
        public ushort Level { get { return Get<ushort>("Level"); } }
        public string Stepping { get { return Get<string>("Stepping"); } }
        public string Description { get { return Get<string>("Description"); } }
        public string SocketType { get { return Get<string>("SocketDesignation"); } }
        /// <summary>
        /// VoltageCaps is a bit mask, but the enum has no Flags attribute. A value of 3 (five and
        /// 3.3 volts) therefore has no name and prints as 3.
        /// </summary>
        public ProcessorVoltageCapabilities VoltageCapabilities { get { return (ProcessorVoltageCapabilities)Get<uint>("VoltageCaps"); } }
        public ushort DataWidth { get { return Get<ushort>("DataWidth"); } }
        /// <summary>
        /// A percentage from 0 to 100.
        /// </summary>
        public ushort LoadPercentage { get { return Get<ushort>("LoadPercentage"); } }
        public string Status { get { return Get<string>("Status"); } }
        /// <summary>In MHz.</summary>
        public uint CurrentSpeed { get { return Get<uint>("CurrentClockSpeed"); } }
        /// <summary>
        /// In MHz, like CurrentSpeed.
        /// </summary>
        public uint MaximumSpeed { get { return Get<uint>("MaxClockSpeed"); } }
        /// <summary>In KB.</summary>
        public uint L2CacheSize { get { return Get<uint>("L2CacheSize"); } }
        public uint L2CacheSpeed { get { return Get<uint>("L2CacheSpeed"); } }
        /// <summary>
        /// In KB, like L2CacheSize.
        /// </summary>
        public uint L3CacheSize { get { return Get<uint>("L3CacheSize"); } }
        public uint L3CacheSpeed { get { return Get<uint>("L3CacheSpeed"); } }
        /// <summary>
        /// Core and logical processor counts are per processor. The machine's total is the sum over
        /// GetProcessors; for example, two processors of 8 cores each give 16.
        /// </summary>
        public int CoreCount { get { return Get<int>("NumberOfCores"); } }
        public int LogicalProcessorCount { get { return Get<int>("NumberOfLogicalProcessors"); } }
        public bool PowerManagementSupported { get { return Get<bool>("PowerManagementSupported"); } }
        public ushort UpgradeMethod { get { return Get<ushort>("UpgradeMethod"); } }
        /// <summary>
        /// The value 0 maps to x86, and codes such as 4, 7, 8, 10 and 11 have no name.
        /// </summary>
        public CpuArchitecture Architecture { get { return (CpuArchitecture)Get<ushort>("Architecture"); } }
    }

    /// <summary>
    /// The voltages a processor supports (Win32_Processor.VoltageCaps).
    /// </summary>
    public enum ProcessorVoltageCapabilities
    {
        None = 0,
        FiveVolts = 1,
        ThreeDotThreeVolts = 2,
        OtherVoltage = 4
    }

    /// <summary>
    /// Whether a processor is in use (Win32_Processor.CpuStatus).
    /// </summary>
    public enum ProcessorStatus
    {
        Unknown = 0,
        Enabled = 1,
        DisabledByUser = 2,
        DisabledByBios = 3,
        Idle = 4,
        /// <summary>
        /// The values 5 and 6 have no name and come back as plain numbers.
        /// </summary>
        Other = 7
    }

    /// <summary>
    /// A processor's role (Win32_Processor.ProcessorType).
    /// </summary>
    public enum ProcessorType
    {
        Other = 1,
        Unknown = 2,
        Central = 3,
        Math = 4,
        DSP = 5,
        Video = 6
    }

    /// <summary>
    /// A processor's architecture (Win32_Processor.Architecture).
    /// </summary>
    public enum CpuArchitecture
    {
        x86 = 0,
        MIPS = 1,
        Alpha = 2,
        PowerPC = 3,
        ARM = 5,
        ia64 = 6,
        x64 = 9,
        ARM64 = 12
    }
}
