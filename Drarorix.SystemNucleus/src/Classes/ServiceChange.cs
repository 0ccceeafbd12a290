/*
 * Pairs a ServiceControllerEx with a desired ServiceControllerStatus in a plain mutable holder;
 * the constructor neither checks nor acts on either value.
 */
using System.ServiceProcess;
using Drarorix.Configuration.Machine;

namespace Drarorix.SystemNucleus.Classes {
    public class ServiceChange {

        public ServiceChange(ServiceControllerEx service, ServiceControllerStatus desiredStatus) {
            DesiredStatus = desiredStatus;
            Service = service;
        }

        public ServiceControllerStatus DesiredStatus { get; set; }
        public ServiceControllerEx Service { get; set; }
    }
}
