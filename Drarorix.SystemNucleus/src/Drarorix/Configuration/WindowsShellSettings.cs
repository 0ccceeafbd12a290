/*
 * Exposes Explorer and NTFS settings as read-only booleans, each taken from a policy, Explorer or
 * file-system value in the current user's or the local machine's hive through the RegistrySettings
 * helpers. The getters keep no state of their own and call the base class each time they are read.
 * The machine name and live-update choice given to the constructor go to that base unchanged.
 */
using Microsoft.Win32;

namespace Drarorix.Configuration
{
    /// <summary>
    /// Explorer and file-system settings, read from the registry values Windows keeps them in.
    /// </summary>
    public class WindowsShellSettings : RegistrySettings
    {
        /// <summary>
        /// Key of the NTFS options; only LocalMachine reads use it.
        /// </summary>
        private const string FileSystem = @"SYSTEM\CurrentControlSet\Control\FileSystem";

        /// <summary>
        /// Code outside this assembly cannot create it.
        /// </summary>
        internal WindowsShellSettings(string machineName, bool liveUpdate) : base(machineName, liveUpdate)
        {
        }

        /// <summary>
        /// AutoPlay is off for CD and DVD drives (bit 0x20 of NoDriveTypeAutoRun, user or machine policy).
        /// </summary>
        public bool AutoPlayCDDisabled
        {
            get
            {
                // Both hives count: their values are ORed before the mask, so the bit set in
                // either one disables AutoPlay. E.g. user 0x00 and machine 0xB5 give 0xB5 & 0x20 =
                // 0x20, true; machine 0x91 alone gives 0, false.
                return ((GetInt(RegistryHive.CurrentUser, PoliciesExplorer, "NoDriveTypeAutoRun")
                    | GetInt(RegistryHive.LocalMachine, PoliciesExplorer, "NoDriveTypeAutoRun")) & 0x20) != 0;
            }
        }

        public bool DisableLastAccessTimestampUpdate
        {
            get { return GetFlag(RegistryHive.LocalMachine, FileSystem, "NtfsDisableLastAccessUpdate"); }
        }

        public bool DisableFileAssociate
        {
            get { return GetFlag(RegistryHive.CurrentUser, PoliciesExplorer, "NoFileAssociate"); }
        }

        public bool EightDotThreeNameCreationDisabled
        {
            get { return GetFlag(RegistryHive.LocalMachine, FileSystem, "NtfsDisable8dot3NameCreation"); }
        }

        public bool HideFileExtensions
        {
            get { return GetFlag(RegistryHive.CurrentUser, ExplorerAdvanced, "HideFileExt"); }
        }

        public bool OpenWithWebServiceUserEnabled
        {
            // The registry value forbids the web service, so the property is its negation.
            get { return !GetFlag(RegistryHive.CurrentUser, PoliciesExplorer, "NoInternetOpenWith"); }
        }

        public bool OpenWithWebServiceMachineEnabled
        {
            get { return !GetFlag(RegistryHive.LocalMachine, PoliciesExplorer, "NoInternetOpenWith"); }
        }

        /// <summary>
        /// New shortcuts get no "Shortcut to" prefix: Explorer's "link" value is all zero bytes.
        /// </summary>
        public bool RemoveShortcutPrefix
        {
            get
            {
                object link = GetValue(RegistryHive.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Explorer", "link");
                // A null value reads as false rather than reaching ToInt; only a value that
                // converts to zero counts.
                return link != null && ToInt(link) == 0;
            }
        }

        public bool ShowProtectedSystemFiles
        {
            get { return GetFlag(RegistryHive.CurrentUser, ExplorerAdvanced, "ShowSuperHidden"); }
        }

        public bool ThumbnailCacheDisabled
        {
            get { return GetFlag(RegistryHive.CurrentUser, ExplorerAdvanced, "DisableThumbnailCache"); }
        }

        public bool DisableRecentDocumentsUser
        {
            get { return GetFlag(RegistryHive.CurrentUser, PoliciesExplorer, "NoRecentDocsHistory"); }
        }

        /// <summary>
        /// Unlike AutoPlayCDDisabled, the user and machine values stay in separate properties and
        /// are never combined.
        /// </summary>
        public bool DisableRecentDocumentsMachine
        {
            get { return GetFlag(RegistryHive.LocalMachine, PoliciesExplorer, "NoRecentDocsHistory"); }
        }

        /// <summary>
        /// Windows does not track the programs and documents the user opens (NoInstrumentation).
        /// </summary>
        public bool DisableTrackingCurrentUser
        {
            get { return GetFlag(RegistryHive.CurrentUser, PoliciesExplorer, "NoInstrumentation"); }
        }

        public bool DisableTrackingAllUsers
        {
            get { return GetFlag(RegistryHive.LocalMachine, PoliciesExplorer, "NoInstrumentation"); }
        }
    }
}
