/*
 * Gives the configuration's inventory collections as properties that each fetch their data on
 * first access and then keep it. Each getter passes Load a function that reads the data, mostly by
 * a WMI query on a class name, or by a type's own static reader, for MachineName. Load caches the
 * result in a dictionary keyed by the calling property's name. Later reads of that property return
 * the same stored object without reading again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using Drarorix.Configuration.Hardware;
using Drarorix.Configuration.Machine;
using Drarorix.Configuration.Network;
using Drarorix.Configuration.Software;

namespace Drarorix.Configuration
{
    /// <summary>
    /// The inventory collections of the machine, each read on first use.
    /// </summary>
    public partial class SystemConfiguration
    {
        /// <summary>
        /// This is keyed by property name, which Load gets from CallerMemberName. Each entry holds
        /// the boxed collection of one property.
        /// </summary>
        private readonly Dictionary<string, object> collections = new Dictionary<string, object>();

        /// <summary>
        /// Each WMI-backed getter names a WMI class and gives a function that wraps each returned
        /// object in the matching type.
        /// </summary>
        public List<Processor> Processors { get { return Load(() => WmiObject.Query(MachineName, "Win32_Processor", o => new Processor(o))); } }
        public List<MemoryModule> MemoryModules { get { return Load(() => WmiObject.Query(MachineName, "Win32_PhysicalMemory", o => new MemoryModule(o))); } }
        public List<MotherBoard> MotherBoards { get { return Load(() => WmiObject.Query(MachineName, "Win32_BaseBoard", o => new MotherBoard(o))); } }
        public List<VideoController> VideoControllers { get { return Load(() => WmiObject.Query(MachineName, "Win32_VideoController", o => new VideoController(o))); } }
        public List<Printer> Printers { get { return Load(() => Printer.GetPrinters(MachineName)); } }
        public List<HardwareController> HardwareControllers { get { return Load(() => HardwareController.GetControllers(MachineName)); } }
        public List<Keyboard> Keyboards { get { return Load(() => WmiObject.Query(MachineName, "Win32_Keyboard", o => new Keyboard(o))); } }
        public List<PointingDevice> PointingDevices { get { return Load(() => WmiObject.Query(MachineName, "Win32_PointingDevice", o => new PointingDevice(o))); } }
        public List<InfraredDevice> InfraredDevices { get { return Load(() => WmiObject.Query(MachineName, "Win32_InfraredDevice", o => new InfraredDevice(o))); } }
        public List<SoundDevice> SoundDevices { get { return Load(() => WmiObject.Query(MachineName, "Win32_SoundDevice", o => new SoundDevice(o))); } }
        public List<SerialPort> SerialPorts { get { return Load(() => WmiObject.Query(MachineName, "Win32_SerialPort", o => new SerialPort(o))); } }
        public List<ParallelPort> ParallelPorts { get { return Load(() => WmiObject.Query(MachineName, "Win32_ParallelPort", o => new ParallelPort(o))); } }
        public List<USBHub> USBHubs { get { return Load(() => WmiObject.Query(MachineName, "Win32_USBHub", o => new USBHub(o))); } }
        public List<DesktopMonitor> DesktopMonitors { get { return Load(() => WmiObject.Query(MachineName, "Win32_DesktopMonitor", o => new DesktopMonitor(o))); } }
        public List<Fan> Fans { get { return Load(() => WmiObject.Query(MachineName, "Win32_Fan", o => new Fan(o))); } }
        public List<Battery> Batteries { get { return Load(() => WmiObject.Query(MachineName, "Win32_Battery", o => new Battery(o))); } }
        public List<Modem> Modems { get { return Load(() => WmiObject.Query(MachineName, "Win32_POTSModem", o => new Modem(o))); } }
        public List<UninterruptiblePowerSupply> UninterruptiblePowerSupplies { get { return Load(() => WmiObject.Query(MachineName, "Win32_UninterruptiblePowerSupply", o => new UninterruptiblePowerSupply(o))); } }
        public List<NetworkAdapter> NetworkAdapters { get { return Load(() => NetworkAdapter.GetNetworkAdapters(MachineName)); } }
        public List<IPRoute> IPRoutes { get { return Load(() => IPRoute.GetRoutes(MachineName)); } }
        public List<UserAccount> UserAccounts { get { return Load(() => WmiObject.Query(MachineName, "Win32_UserAccount", o => new UserAccount(o))); } }
        public List<UserGroup> UserGroups { get { return Load(() => UserGroup.GetGroups(MachineName)); } }
        public List<UserSession> UserSessions { get { return Load(() => UserSession.GetSessions(MachineName)); } }
        public List<EnvironmentVariable> EnvironmentVariables { get { return Load(() => WmiObject.Query(MachineName, "Win32_Environment", o => new EnvironmentVariable(o))); } }
        public List<Share> Shares { get { return Load(() => WmiObject.Query(MachineName, "Win32_Share", o => new Share(o))); } }
        /// <summary>
        /// Fonts passes no machine name, unlike most getters here, and RecycleBins at 424 does the
        /// same.
        /// </summary>
        public List<InstalledFont> Fonts { get { return Load(() => InstalledFont.GetFonts()); } }
        public List<Codec> Codecs { get { return Load(() => WmiObject.Query(MachineName, "Win32_CodecFile", o => new Codec(o))); } }
        public List<Patch> Patches { get { return Load(() => WmiObject.Query(MachineName, "Win32_QuickFixEngineering", o => new Patch(o))); } }
        /// <summary>
        /// This reader gets an opened HKEY_LOCAL_MACHINE key from OpenMachineKey, not the machine
        /// name.
        /// </summary>
        public List<SharedDLL> SharedDlls { get { return Load(() => SharedDLL.GetSharedDlls(OpenMachineKey(MachineName))); } }
        public List<PowerScheme> PowerSchemes { get { return Load(() => PowerScheme.GetPowerSchemes(MachineName)); } }
        public List<RecycleBin> RecycleBins { get { return Load(() => RecycleBin.GetRecycleBins()); } }
        /// <summary>
        /// The two further arguments are passed as null, and the same holds for PhysicalDrives.
        /// </summary>
        public List<LogicalDriveInfo> LogicalDrives { get { return Load(() => LogicalDriveInfo.GetLogicalDrives(MachineName, null, null)); } }
        public List<PhysicalDriveInfo> PhysicalDrives { get { return Load(() => PhysicalDriveInfo.GetPhysicalDrives(MachineName, null, null)); } }
        /// <summary>
        /// ToList runs the sequence once at load time, so the cached value is a fixed list and
        /// later reads do not enumerate the source again.
        /// </summary>
        public List<ServiceControllerEx> Services { get { return Load(() => ServiceControllerEx.GetServices(MachineName).ToList()); } }
        public List<DriverControllerEx> Drivers { get { return Load(() => DriverControllerEx.GetDevices(MachineName).ToList()); } }
        public List<InstallInfo> InstalledPrograms { get { return Load(() => InstallInfo.GetInstalledPrograms(MachineName)); } }
        public List<StartupItem> StartupItems { get { return Load(() => StartupItem.GetStartupItems(MachineName)); } }
        /// <summary>
        /// Load infers its type argument from the reader, so this entry holds a
        /// Collection&lt;ComApplication&gt;, not a List.
        /// </summary>
        public Collection<ComApplication> ComApplications { get { return Load(() => ComApplication.GetComApplications(MachineName)); } }
        public List<Protocol> NetworkProtocols { get { return Load(() => WmiObject.Query(MachineName, "Win32_NetworkProtocol", o => new Protocol(o))); } }

        /// <summary>
        /// HKEY_LOCAL_MACHINE of a machine: this machine's own for "." or its name, else the
        /// remote machine's.
        /// </summary>
        internal static RegistryKey OpenMachineKey(string machine)
        {
            return RegistryAccess.OpenBaseKey(RegistryHive.LocalMachine, machine);
        }

        /// <summary>
        /// The collection a property holds, read the first time it is asked for.
        /// </summary>
        private T Load<T>(Func<T> read, [CallerMemberName] string property = null)
        {
            object value;
            // Take Processors: on the first access the key is absent, the WMI query runs, and its
            // list is stored. On the second access the key is found, and the same list comes back.
            // Changes a caller makes to that list are seen by every later reader.
            if (!collections.TryGetValue(property, out value))
            {
                // If read throws, the exception reaches the caller and nothing is stored, so the
                // next access tries again. A null result is stored like any value and returned
                // from then on.
                collections[property] = value = read();
            }
            // The cast holds because only one property writes each key, always with the same T.
            return (T)value;
        }
    }
}
