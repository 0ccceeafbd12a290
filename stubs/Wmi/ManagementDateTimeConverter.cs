using System.Globalization;

// Stands in for System.Management.ManagementDateTimeConverter: WMI's DMTF date-time text,
// "yyyyMMddHHmmss.ffffff+UUU" with the offset from UTC in minutes.
namespace System.Management
{
    /// <summary>
    /// Converts between DateTime and DMTF date-time strings.
    /// </summary>
    public static class ManagementDateTimeConverter
    {
        /// <summary>
        /// The local time that a DMTF string names.
        /// </summary>
        public static DateTime ToDateTime(string dmtfDate)
        {
            if (dmtfDate == null || dmtfDate.Length != 25)
            {
                throw new ArgumentOutOfRangeException("dmtfDate");
            }
            var time = DateTime.ParseExact(dmtfDate.Substring(0, 21), "yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture);
            int offset = int.Parse(dmtfDate.Substring(21), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
            return DateTime.SpecifyKind(time.AddMinutes(-offset), DateTimeKind.Utc).ToLocalTime();
        }

        /// <summary>
        /// The DMTF string of a time, with this machine's offset from UTC at that time.
        /// </summary>
        public static string ToDmtfDateTime(DateTime date)
        {
            var local = date.Kind == DateTimeKind.Utc ? date.ToLocalTime() : date;
            int offset = (int)TimeZoneInfo.Local.GetUtcOffset(local).TotalMinutes;
            return local.ToString("yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture)
                + (offset < 0 ? "-" : "+") + Math.Abs(offset).ToString("000", CultureInfo.InvariantCulture);
        }
    }
}
