using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;
using Microsoft.Win32;

namespace Drarorix.Configuration.Machine
{
    /// <summary>
    /// A service of a machine: the members of <see cref="ServiceController"/>, answered through
    /// WMI (Win32_Service), plus the service's configuration, which it can change. The values are
    /// those of the last read; the actions and WaitForStatus read them again.
    /// </summary>
    public class ServiceControllerEx : ServiceController
    {
        private const string ServicesKey = @"SYSTEM\CurrentControlSet\Services";

        private readonly string wmiClass;
        private string name;
        private ManagementObject service;
        private string[] dependOnService;

        /// <summary>
        /// The service of this machine with the given name; an unknown name fails with WMI's
        /// "Not found" when the service is first read.
        /// </summary>
        public ServiceControllerEx(string serviceName) : this("Win32_Service", ".", serviceName)
        {
        }

        protected ServiceControllerEx(string wmiClass, string machineName, string serviceName)
        {
            this.wmiClass = wmiClass;
            Machine = machineName;
            name = serviceName;
            Reload();
        }

        protected ServiceControllerEx(string wmiClass, string machineName, ManagementObject wmiService)
        {
            this.wmiClass = wmiClass;
            Machine = machineName;
            Load(wmiService);
        }

        /// <summary>
        /// The services of a machine ("." or its name; another machine must answer WMI).
        /// </summary>
        public static new ServiceControllerEx[] GetServices(string machineName)
        {
            return Query(machineName, "Win32_Service").Select(s => new ServiceControllerEx("Win32_Service", machineName, s)).ToArray();
        }

        /// <summary>
        /// Creates a service through Win32_Service.Create; the last three arguments are the
        /// account WMI connects to the machine with (null: the current one).
        /// </summary>
        public static ServiceMethodResult CreateService(string name, string displayName, string path, ServiceType serviceType,
            ServiceErrorControl errorControl, ServiceStartMode startMode, bool desktopInteract, string userName, string password,
            string loadOrderGroup, string[] loadOrderGroupDependencies, string[] serviceDependencies,
            string machineName, string connectionUserName, string connectionPassword, string connectionAuthority)
        {
            var options = connectionUserName == null ? null
                : new ConnectionOptions { Username = connectionUserName, Password = connectionPassword, Authority = connectionAuthority };
            var services = new ManagementClass(new ManagementScope(Scope(machineName), options), new ManagementPath("Win32_Service"), null);
            var parameters = services.GetMethodParameters("Create");
            parameters["Name"] = name;
            parameters["DisplayName"] = displayName;
            parameters["PathName"] = path;
            parameters["ServiceType"] = (byte)serviceType;
            parameters["ErrorControl"] = (byte)errorControl;
            parameters["StartMode"] = startMode.ToString();
            parameters["DesktopInteract"] = desktopInteract;
            parameters["StartName"] = userName;
            parameters["StartPassword"] = password;
            parameters["LoadOrderGroup"] = loadOrderGroup;
            parameters["LoadOrderGroupDependencies"] = loadOrderGroupDependencies;
            parameters["ServiceDependencies"] = serviceDependencies;
            return (ServiceMethodResult)Convert.ToInt32(services.InvokeMethod("Create", parameters, null)["ReturnValue"]);
        }

        /// <summary>
        /// The instances of a WMI class on a machine.
        /// </summary>
        protected static List<ManagementObject> Query(string machineName, string className)
        {
            using (var searcher = new ManagementObjectSearcher(new ManagementScope(Scope(machineName)), new ObjectQuery("SELECT * FROM " + className)))
            using (var found = searcher.Get())
            {
                return found.Cast<ManagementObject>().ToList();
            }
        }

        private static string Scope(string machineName)
        {
            return string.Format(@"\\{0}\root\cimv2", machineName);
        }

        /// <summary>
        /// The machine the service belongs to.
        /// </summary>
        protected string Machine { get; private set; }

        public new string ServiceName { get { return name; } }

        public new string DisplayName { get { return (string)service["DisplayName"]; } }

        public new ServiceControllerStatus Status
        {
            get { return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), ((string)service["State"]).Replace(" ", "")); }
        }

        /// <summary>
        /// When the service starts; setting it changes the service's start mode.
        /// </summary>
        public ServiceStartup StartupMode
        {
            get
            {
                switch ((string)service["StartMode"])
                {
                    case "Manual":
                        return ServiceStartup.Manual;
                    case "Disabled":
                        return ServiceStartup.Disabled;
                    default:
                        return (bool)service["DelayedAutoStart"] ? ServiceStartup.AutomaticDelayed : ServiceStartup.Automatic;
                }
            }
            set
            {
                Run("ChangeStartMode", new Dictionary<string, object> { { "StartMode", StartModeName(value) } });
                SetDelayedAutostart(value);
            }
        }

        public new bool CanStop { get { return (bool)service["AcceptStop"]; } }

        public new bool CanPauseAndContinue { get { return (bool)service["AcceptPause"]; } }

        /// <summary>
        /// Always false: WMI does not tell whether a service asks to hear of shutdown.
        /// </summary>
        public new bool CanShutdown { get { return false; } }

        public bool CanInteractWithDesktop { get { return (bool)service["DesktopInteract"]; } }

        /// <summary>
        /// What Windows does when the service fails to start; -1 for a value Windows does not know.
        /// </summary>
        public ServiceErrorControl ErrorControl
        {
            get { return (ServiceErrorControl)Array.IndexOf(Enum.GetNames(typeof(ServiceErrorControl)), service["ErrorControl"]); }
        }

        /// <summary>
        /// The account the service runs as, e.g. "LocalSystem", ".\user" or "user@domain".
        /// </summary>
        public string ObjectName { get { return (string)service["StartName"]; } }

        /// <summary>
        /// The id of the service's process; 0 when it does not run.
        /// </summary>
        public virtual int ProcessId { get { return Convert.ToInt32(service["ProcessId"]); } }

        /// <summary>
        /// The command line the service runs (the ImagePath); null when the service has none.
        /// </summary>
        public string Path { get { return (string)service["PathName"]; } }

        public string Description { get { return (string)service["Description"]; } }

        /// <summary>
        /// The load order group the service starts with.
        /// </summary>
        public string Group { get; private set; }

        public new ServiceType ServiceType
        {
            get
            {
                ServiceType type;
                switch ((string)service["ServiceType"])
                {
                    case "Kernel Driver":
                        type = ServiceType.KernelDriver;
                        break;
                    case "File System Driver":
                        type = ServiceType.FileSystemDriver;
                        break;
                    case "Own Process":
                        type = ServiceType.Win32OwnProcess;
                        break;
                    default:
                        type = ServiceType.Win32ShareProcess;
                        break;
                }
                return CanInteractWithDesktop ? type | ServiceType.InteractiveProcess : type;
            }
        }

        /// <summary>
        /// The service's registry key, e.g. "HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\Spooler".
        /// </summary>
        public string ServiceRegistryKey { get { return @"HKEY_LOCAL_MACHINE\" + ServicesKey + @"\" + name; } }

        /// <summary>
        /// The services whose DependOnService names this one.
        /// </summary>
        public new ServiceControllerEx[] DependentServices
        {
            get { return GetServices(Machine).Where(s => s.DependsOn(name)).ToArray(); }
        }

        /// <summary>
        /// The services and drivers of the machine that this one's DependOnService names.
        /// </summary>
        public new ServiceController[] ServicesDependedOn
        {
            get { return GetServices(Machine).Concat(DriverControllerEx.GetDevices(Machine)).Where(s => DependsOn(s.ServiceName)).ToArray(); }
        }

        /// <summary>
        /// No handle: the service is reached through WMI, and Mono's ServiceController has none.
        /// </summary>
        [Browsable(false)]
        public new SafeHandle ServiceHandle
        {
            get { throw new NotSupportedException("The service is controlled through WMI; it has no handle."); }
        }

        /// <summary>
        /// Whether the service's DependOnService names the given one.
        /// </summary>
        internal bool DependsOn(string serviceName)
        {
            return dependOnService.Contains(serviceName, StringComparer.OrdinalIgnoreCase);
        }

        public new void Start()
        {
            Run("StartService", null);
        }

        /// <summary>
        /// Stops the service, as ServiceController does after stopping the services that depend
        /// on it.
        /// </summary>
        public new void Stop()
        {
            foreach (var dependent in DependentServices.Where(s => s.Status != ServiceControllerStatus.Stopped))
            {
                dependent.Stop();
            }
            Run("StopService", null);
        }

        public new void Pause()
        {
            Run("PauseService", null);
        }

        public new void Continue()
        {
            Run("ResumeService", null);
        }

        /// <summary>
        /// Reads the service until it has the status; System.ServiceProcess.TimeoutException when
        /// the time runs out first.
        /// </summary>
        public new void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            var until = DateTime.UtcNow + timeout;
            Reload();
            while (Status != desiredStatus)
            {
                if (DateTime.UtcNow >= until)
                {
                    throw new System.ServiceProcess.TimeoutException("Time out has expired and the operation has not been completed.");
                }
                Thread.Sleep(250);
                Reload();
            }
        }

        /// <summary>
        /// Removes the service; a running one goes when it stops. Gives WMI's result, 0 for success.
        /// </summary>
        public int Delete()
        {
            return (int)Invoke("Delete", null);
        }

        /// <summary>
        /// Sets the account the service runs as ("domain\user") and its password. Gives WMI's
        /// result, 0 for success.
        /// </summary>
        public int ChangeIdentity(string userName, string password)
        {
            var result = Invoke("Change", new Dictionary<string, object> { { "StartName", userName }, { "StartPassword", password } });
            if (result == ServiceMethodResult.Success)
            {
                Reload();
            }
            return (int)result;
        }

        /// <summary>
        /// Changes the service's configuration; a null argument leaves that value as it is, and
        /// the account is changed only with changeIdentity. Throws when WMI refuses.
        /// </summary>
        public void Change(string pathName, string loadOrderGroup, string[] serviceDependencies, bool desktopInteract,
            ServiceStartup startMode, bool changeIdentity, string startName, string startPassword, string displayName,
            ServiceErrorControl errorControl)
        {
            var parameters = new Dictionary<string, object>
            {
                { "DisplayName", displayName }, { "PathName", pathName }, { "ErrorControl", (byte)errorControl },
                { "StartMode", StartModeName(startMode) }, { "DesktopInteract", desktopInteract },
                { "LoadOrderGroup", loadOrderGroup }, { "ServiceDependencies", serviceDependencies },
            };
            if (changeIdentity)
            {
                parameters["StartName"] = startName;
                parameters["StartPassword"] = startPassword;
            }
            Run("Change", parameters);
            SetDelayedAutostart(startMode);
        }

        /// <summary>
        /// Runs a method of the service and reads it again; throws when WMI refuses.
        /// </summary>
        protected void Run(string methodName, IDictionary<string, object> parameters)
        {
            var result = Invoke(methodName, parameters);
            if (result != ServiceMethodResult.Success)
            {
                throw new InvalidOperationException(string.Format("{0} of {1} on computer '{2}' failed: {3}", methodName, name, Machine, result));
            }
            Reload();
        }

        /// <summary>
        /// A value of the service as WMI gives it.
        /// </summary>
        protected object Value(string propertyName)
        {
            return service[propertyName];
        }

        private ServiceMethodResult Invoke(string methodName, IDictionary<string, object> parameters)
        {
            var inParameters = service.GetMethodParameters(methodName);
            foreach (var parameter in parameters ?? new Dictionary<string, object>())
            {
                inParameters[parameter.Key] = parameter.Value;
            }
            return (ServiceMethodResult)Convert.ToInt32(service.InvokeMethod(methodName, inParameters, null)["ReturnValue"]);
        }

        private void Reload()
        {
            Load(new ManagementObject(string.Format(@"{0}:{1}.Name='{2}'", Scope(Machine), wmiClass, name.Replace("'", @"\'"))));
        }

        /// <summary>
        /// Takes the service's WMI values, and from its registry key the load order group and
        /// the services it depends on, which WMI does not give.
        /// </summary>
        private void Load(ManagementObject wmiService)
        {
            service = wmiService;
            name = (string)service["Name"];
            using (var key = Registry.LocalMachine.OpenSubKey(ServicesKey + @"\" + name))
            {
                Group = key == null ? null : (string)key.GetValue("Group");
                dependOnService = (key == null ? null : key.GetValue("DependOnService") as string[]) ?? new string[0];
            }
        }

        private static string StartModeName(ServiceStartup startMode)
        {
            return startMode == ServiceStartup.AutomaticDelayed ? "Automatic" : startMode.ToString();
        }

        /// <summary>
        /// Delays an automatic start or not, in the DelayedAutostart value, which WMI cannot set.
        /// </summary>
        private void SetDelayedAutostart(ServiceStartup startMode)
        {
            if (startMode == ServiceStartup.Automatic || startMode == ServiceStartup.AutomaticDelayed)
            {
                using (var key = Registry.LocalMachine.OpenSubKey(ServicesKey + @"\" + name, true))
                {
                    key.SetValue("DelayedAutostart", startMode == ServiceStartup.AutomaticDelayed ? 1 : 0);
                }
                Reload();
            }
        }
    }
}
