using System.ComponentModel;
using Microsoft.Win32;

namespace Drarorix.Configuration
{
    /// <summary>
    /// The user's screensaver settings (HKCU\Control Panel\Desktop).
    /// </summary>
    public class DesktopSettings : RegistrySettings
    {
        private const string Desktop = @"Control Panel\Desktop";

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
        [DisplayName("Screensaver"), Category("Screensaver")]
        public string ScreensaverExecutable
        {
            get { return GetString(RegistryHive.CurrentUser, Desktop, "SCRNSAVE.EXE"); }
        }

        [DisplayName("Password Protected On Resume"), Category("Screensaver")]
        public bool ScreensaverPasswordOnResume
        {
            get { return GetFlag(RegistryHive.CurrentUser, Desktop, "ScreenSaverIsSecure"); }
        }
    }
}
