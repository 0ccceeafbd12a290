/*
 * Reads the current user's Add or Remove Programs policy values as boolean properties that have
 * getters only. Each property passes one value name to Policy, which looks it up in the same
 * Policies\Uninstall key under HKEY_CURRENT_USER through the inherited GetFlag.
 */
using Microsoft.Win32;

namespace Drarorix.Configuration
{
    /// <summary>
    /// The user's Add or Remove Programs policies (Policies\Uninstall).
    /// </summary>
    public class ControlPanelSettings : RegistrySettings
    {
        /// <summary>
        /// The path is relative to the hive and has no hive prefix, because Policy supplies
        /// RegistryHive.CurrentUser separately.
        /// </summary>
        private const string Uninstall = @"Software\Microsoft\Windows\CurrentVersion\Policies\Uninstall";

        /// <summary>
        /// Internal, so only code in this assembly creates instances; both arguments go unchanged
        /// to RegistrySettings.
        /// </summary>
        internal ControlPanelSettings(string machineName, bool liveUpdate) : base(machineName, liveUpdate)
        {
        }

        public bool AddProgramFromCDFloppyDisabled { get { return Policy("NoAddFromCDorFloppy"); } }

        public bool AddProgramFromInternetDisabled { get { return Policy("NoAddFromInternet"); } }

        public bool AddProgramFromNetworkDisabled { get { return Policy("NoAddFromNetwork"); } }

        public bool AddRemoveAddPageDisabled { get { return Policy("NoAddPage"); } }

        public bool AddRemoveChangeRemoveDisabled { get { return Policy("NoRemovePage"); } }

        public bool AddRemoveSetDefaultsDisabled { get { return Policy("NoChooseProgramsPage"); } }

        public bool AddRemoveSetupServiceDisabled { get { return Policy("NoServices"); } }

        public bool AddRemoveWindowsSetupDisabled { get { return Policy("NoWindowsSetupPage"); } }

        public bool HideAddRemovePrograms { get { return Policy("NoAddRemovePrograms"); } }

        public bool AddRemoveHideSupportInfo { get { return Policy("NoSupportInfo"); } }

        /// <summary>
        /// The hive and key are fixed here, so a new policy needs only a property that passes its
        /// value name.
        /// </summary>
        private bool Policy(string name)
        {
            return GetFlag(RegistryHive.CurrentUser, Uninstall, name);
        }
    }
}
