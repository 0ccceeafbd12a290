using System;

namespace Drarorix.Configuration
{
    /// <summary>
    /// The machine's clock and time zone (WMI Win32_OperatingSystem.LocalDateTime, Win32_TimeZone).
    /// </summary>
    public class RegionalSettings
    {
        private readonly string machineName;

        internal RegionalSettings(string machineName)
        {
            this.machineName = machineName;
        }

        /// <summary>
        /// The machine's local time at the moment of reading.
        /// </summary>
        public DateTime CurrentDateTime
        {
            get { return new WmiValues(machineName, "Win32_OperatingSystem").Date("LocalDateTime"); }
        }

        public string TimeZoneDescription
        {
            get { return new WmiValues(machineName, "Win32_TimeZone").Text("Description"); }
        }
    }
}
