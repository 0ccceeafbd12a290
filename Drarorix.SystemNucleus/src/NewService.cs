/*
 * Holds the settings for a Windows service as plain settable properties with no checks. The
 * settings cover its names, path, error control, load order group, dependencies, account, desktop
 * interaction, start mode and type. ServiceTypeItem pairs shown text with the ServiceType value it
 * stands for.
 */
using System;
using System.ServiceProcess;
using Drarorix.Configuration.Machine;

namespace Drarorix.SystemNucleus
{
    internal class NewService
    {
        public string Name
        {
            get;
            set;
        }

        public string DisplayName
        {
            get;
            set;
        }

        public string Path
        {
            get;
            set;
        }

        public ServiceErrorControl ErrorControl
        {
            get;
            set;
        }

        public string LoadOrderGroup
        {
            get;
            set;
        }

        public string[] LoadOrderGroupDependencies
        {
            get;
            set;
        }

        public string[] ServiceDependencies
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        public string Password
        {
            get;
            set;
        }

        public bool DesktopInteract
        {
            get;
            set;
        }

        public ServiceStartMode StartMode
        {
            get;
            set;
        }

        public ServiceType Type
        {
            get;
            set;
        }
    }

    internal class ServiceTypeItem
    {
        /// <summary>
        /// Being private, this leaves the two-argument constructor as the only way to create an
        /// item from outside.
        /// </summary>
        private ServiceTypeItem() { }

        public ServiceTypeItem(string displayName, ServiceType type)
        {
            DisplayName = displayName;
            ItemType = type;
        }

        /// <summary>
        /// Protected setters let only this class or a derived one change the values set by the
        /// constructor.
        /// </summary>
        public string DisplayName { get; protected set; }

        public ServiceType ItemType { get; protected set; }
    }
}
