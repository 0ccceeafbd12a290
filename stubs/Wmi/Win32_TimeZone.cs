using System.Collections.Generic;

// Stands in for WMI's Win32_TimeZone class: this machine's time zone, as TimeZoneInfo.Local
// reads it from the system.
namespace System.Management
{
    /// <summary>
    /// Win32_TimeZone: one instance; Bias in minutes as WMI gives it.
    /// </summary>
    internal sealed class Win32_TimeZone : WmiProvider
    {
        public Win32_TimeZone() : base("Win32_TimeZone")
        {
        }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            var zone = TimeZoneInfo.Local;
            var instance = NewInstance();
            instance["Caption"] = zone.DisplayName;
            instance["Description"] = zone.DisplayName;
            instance["StandardName"] = zone.StandardName;
            instance["DaylightName"] = zone.DaylightName;
            instance["Bias"] = (int)zone.BaseUtcOffset.TotalMinutes;
            yield return instance;
        }
    }
}
