/*
 * Shows one Win32_NetworkProtocol instance as typed, read-only properties that describe the
 * protocol's size limits and the delivery and transport features it supports. Each getter passes
 * its WMI property name to the inherited Get on every access, and each property chooses its own
 * target type.
 */
using System;
using System.Management;

namespace Drarorix.Configuration.Network
{
    /// <summary>
    /// A network protocol of the machine (WMI Win32_NetworkProtocol).
    /// </summary>
    public class Protocol : WmiObject
    {
        /// <summary>
        /// Internal, so instances come only from code in this assembly that already holds the WMI
        /// object.
        /// </summary>
        internal Protocol(ManagementBaseObject wmi) : base(wmi) { }

        public string Name { get { return Get<string>("Name"); } }
        public string Caption { get { return Get<string>("Caption"); } }
        public string Description { get { return Get<string>("Description"); } }
        public DateTime InstallDate { get { return Get<DateTime>("InstallDate"); } }
        /// <summary>
        /// The address and message sizes are the raw unsigned WMI numbers, with no unit conversion
        /// here.
        /// </summary>
        public uint MaxAddressSize { get { return Get<uint>("MaximumAddressSize"); } }
        public uint MinAddressSize { get { return Get<uint>("MinimumAddressSize"); } }
        public uint MaxMessageSize { get { return Get<uint>("MaximumMessageSize"); } }
        public bool ConnectionlessService { get { return Get<bool>("ConnectionlessService"); } }
        public bool GuaranteesDelivery { get { return Get<bool>("GuaranteesDelivery"); } }
        public bool GuaranteesSequencing { get { return Get<bool>("GuaranteesSequencing"); } }
        public bool MessageOriented { get { return Get<bool>("MessageOriented"); } }
        public bool PseudoStreamOriented { get { return Get<bool>("PseudoStreamOriented"); } }
        /// <summary>
        /// The C# name is shorter than the WMI field it reads, SupportsBroadcasting, so look up the
        /// string, not the property name, when tracing a value.
        /// </summary>
        public bool SupportsBroadcast { get { return Get<bool>("SupportsBroadcasting"); } }
        public bool SupportsConnectData { get { return Get<bool>("SupportsConnectData"); } }
        public bool SupportsDisconnectData { get { return Get<bool>("SupportsDisconnectData"); } }
        public bool SupportsEncryption { get { return Get<bool>("SupportsEncryption"); } }
        public bool SupportsExpeditedData { get { return Get<bool>("SupportsExpeditedData"); } }
        public bool SupportsFragmentation { get { return Get<bool>("SupportsFragmentation"); } }
        public bool SupportsGracefulClosing { get { return Get<bool>("SupportsGracefulClosing"); } }
        public bool SupportsGuaranteedBandwidth { get { return Get<bool>("SupportsGuaranteedBandwidth"); } }
        public bool SupportsMulticasting { get { return Get<bool>("SupportsMulticasting"); } }
        /// <summary>
        /// Reads the WMI field SupportsQualityofService, whose spelling and casing differ from the
        /// property name.
        /// </summary>
        public bool SupportsQOS { get { return Get<bool>("SupportsQualityofService"); } }
    }
}
