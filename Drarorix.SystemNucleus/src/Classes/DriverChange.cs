/*
 * Pairs a driver's controller with the service status it should be brought to; both values come
 * from the constructor and stay settable.
 */
using Drarorix;
using Drarorix.Configuration.Machine;
using System.ServiceProcess;

namespace Drarorix.SystemNucleus.Classes
{
    class DriverChange
    {
        public DriverChange(DriverControllerEx service, ServiceControllerStatus desiredStatus)
        {
            DesiredStatus = desiredStatus;
            Service = service;
        }

        public ServiceControllerStatus DesiredStatus { get; set; }
        public DriverControllerEx Service { get;set; }
    }
}
