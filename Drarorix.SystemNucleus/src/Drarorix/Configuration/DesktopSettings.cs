using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Drarorix.Configuration
{
    /// <summary>
    /// The user's screensaver settings (HKCU\Control Panel\Desktop) and the primary screen's
    /// resolution.
    /// </summary>
    public class DesktopSettings : RegistrySettings
    {
        private const string Desktop = @"Control Panel\Desktop";
        private const int DmPelsWidth = 0x80000;
        private const int DmPelsHeight = 0x100000;
        private const int CdsUpdateRegistry = 1;

        /// <summary>
        /// DEVMODEW as ChangeDisplaySettingsW reads it (220 bytes); only the screen size is set.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct DEVMODE
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmDeviceName;
            public short dmSpecVersion;
            public short dmDriverVersion;
            public short dmSize;
            public short dmDriverExtra;
            public int dmFields;
            public int dmPositionX;
            public int dmPositionY;
            public int dmDisplayOrientation;
            public int dmDisplayFixedOutput;
            public short dmColor;
            public short dmDuplex;
            public short dmYResolution;
            public short dmTTOption;
            public short dmCollate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmFormName;
            public short dmLogPixels;
            public int dmBitsPerPel;
            public int dmPelsWidth;
            public int dmPelsHeight;
            public int dmDisplayFlags;
            public int dmDisplayFrequency;
            public int dmICMMethod;
            public int dmICMIntent;
            public int dmMediaType;
            public int dmDitherType;
            public int dmReserved1;
            public int dmReserved2;
            public int dmPanningWidth;
            public int dmPanningHeight;
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int ChangeDisplaySettingsW(ref DEVMODE devMode, int flags);

        internal DesktopSettings(string machineName, bool liveUpdate) : base(machineName, liveUpdate)
        {
        }

        /// <summary>
        /// A screensaver will start: it is enabled and one is chosen.
        /// </summary>
        [DisplayName("Screensaver Active"), Category("Screensaver")]
        public bool ScreensaverActive
        {
            get { return ScreensaverEnabled && !string.IsNullOrEmpty(ScreensaverExecutable); }
        }

        /// <summary>
        /// ScreenSaveActive: "1" when the screensaver is on.
        /// </summary>
        [DisplayName("Screensaver Enabled"), Category("Screensaver")]
        public bool ScreensaverEnabled
        {
            get { return GetFlag(RegistryHive.CurrentUser, Desktop, "ScreenSaveActive"); }
            set { SetValue(RegistryHive.CurrentUser, Desktop, "ScreenSaveActive", value ? "1" : "0", RegistryValueKind.String, "Screensaver Enabled"); }
        }

        /// <summary>
        /// The chosen screensaver program (SCRNSAVE.EXE), or null when none is chosen.
        /// </summary>
        // Not named "Screensaver": Mono's property grid drops a category named like one of its properties.
        [DisplayName("Screensaver Program"), Category("Screensaver")]
        public string ScreensaverExecutable
        {
            get { return GetString(RegistryHive.CurrentUser, Desktop, "SCRNSAVE.EXE"); }
        }

        [DisplayName("Password Protected On Resume"), Category("Screensaver")]
        public bool ScreensaverPasswordOnResume
        {
            get { return GetFlag(RegistryHive.CurrentUser, Desktop, "ScreenSaverIsSecure"); }
        }

        /// <summary>
        /// The primary screen's size in pixels. Setting it changes the display mode at once and
        /// keeps it for later sessions, as the display settings do (ChangeDisplaySettings);
        /// throws when the mode is refused. It does not wait for SavePendingChanges, so property
        /// grids show it read-only.
        /// </summary>
        [DisplayName("Resolution"), Category("Display"), ReadOnly(true)]
        public Size Resolution
        {
            get { return Screen.PrimaryScreen.Bounds.Size; }
            set
            {
                var mode = new DEVMODE();
                mode.dmSize = (short)Marshal.SizeOf(typeof(DEVMODE));
                mode.dmFields = DmPelsWidth | DmPelsHeight;
                mode.dmPelsWidth = value.Width;
                mode.dmPelsHeight = value.Height;
                int result = ChangeDisplaySettingsW(ref mode, CdsUpdateRegistry);
                if (result != 0)
                {
                    throw new InvalidOperationException(string.Format("The display mode {0} x {1} could not be set (error {2}).", value.Width, value.Height, result));
                }
            }
        }
    }
}
