/*
 * Reads a machine's TCP/IP parameters from the registry for display. Each getter re-reads the
 * value through the base class's GetValue or GetString, and no property here writes, so this class
 * never adds pending changes.
 */
using System.ComponentModel;
using Microsoft.Win32;

namespace Drarorix.Configuration
{
    /// <summary>
    /// The machine's TCP/IP parameters (HKLM\SYSTEM\CurrentControlSet\Services\Tcpip\Parameters).
    /// A value the machine does not set reads as null.
    /// </summary>
    public class NetworkSettings : RegistrySettings
    {
        private const string Tcpip = @"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters";

        internal NetworkSettings(string machineName, bool liveUpdate) : base(machineName, liveUpdate)
        {
        }

        [DisplayName("Host Name"), Category("DNS")]
        public string HostName
        {
            get { return GetString(RegistryHive.LocalMachine, Tcpip, "Hostname"); }
        }

        [DisplayName("Primary DNS Suffix"), Category("DNS")]
        public string PrimaryDnsSuffix
        {
            get { return GetString(RegistryHive.LocalMachine, Tcpip, "Domain"); }
        }

        [DisplayName("DNS Suffix Search List"), Category("DNS")]
        public string[] DnsSuffixSearchList
        {
            get
            {
                string list = GetString(RegistryHive.LocalMachine, Tcpip, "SearchList");
                // A comma-separated string such as "a.com,b.com" becomes {"a.com", "b.com"}; a
                // missing or empty value gives null, not an empty array.
                return string.IsNullOrEmpty(list) ? null : list.Split(',');
            }
        }

        [DisplayName("IP Routing Enabled"), Category("TCP/IP")]
        public bool? IPRoutingEnabled
        {
            // Any non-zero value means enabled: 1 gives true, 0 gives false, and a missing value
            // gives null.
            get { return Number("IPEnableRouter") == null ? (bool?)null : Number("IPEnableRouter") != 0; }
        }

        [DisplayName("Default Time To Live"), Category("TCP/IP")]
        public int? DefaultTtl
        {
            get { return Number("DefaultTTL"); }
        }

        private int? Number(string name)
        {
            object value = GetValue(RegistryHive.LocalMachine, Tcpip, name);
            // Unlike GetInt, which turns a missing value into 0, this keeps null, so an unset
            // parameter differs from zero.
            return value == null ? (int?)null : ToInt(value);
        }
    }
}
