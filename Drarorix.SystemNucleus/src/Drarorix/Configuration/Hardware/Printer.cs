/*
 * Pairs each printer a machine reports with its default job settings. GetPrinters first reads
 * every Win32_PrinterConfiguration into a dictionary keyed by Name. It then reads Win32_Printer
 * and hands each printer the configuration with the same Name, or null when there is none. The
 * printer's own values come through the inherited Get. Copies, Orientation, Color and the paper
 * and TrueType values come through the separate settings object.
 */
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace Drarorix.Configuration.Hardware
{
    /// <summary>
    /// A printer (WMI Win32_Printer) with its default job settings (the
    /// Win32_PrinterConfiguration of the same Name).
    /// </summary>
    public class Printer : WmiObject
    {
        /// <summary>
        /// Wraps the matching configuration so that its values can be read with the same Get as the
        /// printer's own.
        /// </summary>
        private readonly WmiObject settings;

        internal Printer(ManagementBaseObject printer, ManagementBaseObject settings) : base(printer)
        {
            this.settings = new WmiObject(settings);
        }

        internal static List<Printer> GetPrinters(string machine)
        {
            // Both queries go to the same machine. ToDictionary throws when two configurations
            // share a Name or a Name is null, so either case makes the whole call fail.
            var settings = Query(machine, "Win32_PrinterConfiguration", o => o).ToDictionary(o => (string)o["Name"]);
            return Query(machine, "Win32_Printer", o => new Printer(o, settings.ContainsKey((string)o["Name"]) ? settings[(string)o["Name"]] : null));
        }

        public string DriverName { get { return Get<string>("DriverName"); } }
        public string DeviceId { get { return Get<string>("DeviceID"); } }
        public string Comment { get { return Get<string>("Comment"); } }
        /// <summary>
        /// A raw number here, unlike LogicalDevice, which gives an enum for the same WMI property.
        /// </summary>
        public ushort Availability { get { return Get<ushort>("Availability"); } }
        public ushort CurrentLanguage { get { return Get<ushort>("CurrentLanguage"); } }
        public string JobDataType { get { return Get<string>("PrintJobDataType"); } }
        public uint JobsSinceLastReset { get { return Get<uint>("JobCountSinceLastReset"); } }
        public string PortName { get { return Get<string>("PortName"); } }
        public uint Priority { get { return Get<uint>("Priority"); } }
        public uint ResolutionHorizontal { get { return Get<uint>("HorizontalResolution"); } }
        public uint ResolutionVertical { get { return Get<uint>("VerticalResolution"); } }
        public string ShareName { get { return Get<string>("ShareName"); } }
        public string Status { get { return Get<string>("Status"); } }
        public bool EnableBIDI { get { return Get<bool>("EnableBIDI"); } }
        public bool Direct { get { return Get<bool>("Direct"); } }
        public bool IsDefault { get { return Get<bool>("Default"); } }
        public bool IsNetwork { get { return Get<bool>("Network"); } }
        public bool IsPublished { get { return Get<bool>("Published"); } }
        public bool IsQueued { get { return Get<bool>("Queued"); } }
        public bool IsShared { get { return Get<bool>("Shared"); } }
        public bool KeepPrintedJobs { get { return Get<bool>("KeepPrintedJobs"); } }
        public bool RawOnly { get { return Get<bool>("RawOnly"); } }
        public bool WorkOffline { get { return Get<bool>("WorkOffline"); } }
        /// <summary>
        /// These settings-backed values read from whichever configuration was matched when the list
        /// was built. A printer with no matching configuration has a settings wrapper built from
        /// null.
        /// </summary>
        public uint Copies { get { return settings.Get<uint>("Copies"); } }
        /// <summary>1 portrait, 2 landscape.</summary>
        public uint Orientation { get { return settings.Get<uint>("Orientation"); } }
        /// <summary>1 monochrome, 2 color.</summary>
        public uint Color { get { return settings.Get<uint>("Color"); } }
        public string PaperSize { get { return settings.Get<string>("PaperSize"); } }
        /// <summary>In tenths of a millimetre.</summary>
        public uint PaperLength { get { return settings.Get<uint>("PaperLength"); } }
        public uint PaperWidth { get { return settings.Get<uint>("PaperWidth"); } }
        /// <summary>
        /// Reads the configuration's TTOption value as a raw number.
        /// </summary>
        public uint TrueTypeOption { get { return settings.Get<uint>("TTOption"); } }
    }
}
