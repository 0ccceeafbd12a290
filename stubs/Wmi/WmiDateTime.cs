// Part of the System.Management stand-in: writes times as WMI does, in the DMTF form
// "yyyyMMddHHmmss.ffffff+UUU" (local time and its offset from UTC in minutes).
namespace System.Management
{
    internal static class WmiDateTime
    {
        public static string ToDmtf(DateTime time)
        {
            time = time.ToLocalTime();
            int offset = (int)TimeZoneInfo.Local.GetUtcOffset(time).TotalMinutes;
            return time.ToString("yyyyMMddHHmmss.ffffff", Globalization.CultureInfo.InvariantCulture) + (offset < 0 ? "-" : "+") + Math.Abs(offset).ToString("000");
        }
    }
}
