/*
 * Exposes the paths of the shell's folders as read-only string properties. Each property reads one
 * value name under the Shell Folders key through the base class's GetString. Current-user folders
 * come from HKEY_CURRENT_USER and all-users folders from HKEY_LOCAL_MACHINE. The Category and
 * DisplayName attributes group and label the properties for tools that read System.ComponentModel
 * metadata, such as a property grid. Every read goes through the base, which gets the machine name
 * and live-update choice.
 */
using System.ComponentModel;
using Microsoft.Win32;

namespace Drarorix.Configuration
{
    /// <summary>
    /// The shell's folders of the current user and of all users, as Explorer records them under
    /// Explorer\Shell Folders. A folder the machine does not record reads as null.
    /// </summary>
    public class SpecialFolderPaths : RegistrySettings
    {
        /// <summary>
        /// The path is relative to the hive's root. The same subkey path is used under both hives.
        /// </summary>
        private const string ShellFolders = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders";

        /// <summary>
        /// Only code in this assembly can create it. Both arguments go to the base unchanged.
        /// </summary>
        internal SpecialFolderPaths(string machineName, bool liveUpdate) : base(machineName, liveUpdate)
        {
        }

        [Category("Current User")]
        public string Desktop { get { return User("Desktop"); } }

        /// <summary>
        /// The registry names this folder "Personal", not "My Documents". Only the label shown to
        /// users uses the friendlier name.
        /// </summary>
        [DisplayName("My Documents"), Category("Current User")]
        public string MyDocuments { get { return User("Personal"); } }

        [DisplayName("My Music"), Category("Current User")]
        public string MyMusic { get { return User("My Music"); } }

        [DisplayName("My Pictures"), Category("Current User")]
        public string MyPictures { get { return User("My Pictures"); } }

        [Category("Current User")]
        public string Favorites { get { return User("Favorites"); } }

        [DisplayName("Start Menu"), Category("Current User")]
        public string StartMenu { get { return User("Start Menu"); } }

        [Category("Current User")]
        public string Programs { get { return User("Programs"); } }

        [Category("Current User")]
        public string Startup { get { return User("Startup"); } }

        /// <summary>
        /// "AppData" is the roaming application data folder's value name. The local one at 158 is
        /// "Local AppData", with a space.
        /// </summary>
        [DisplayName("Application Data"), Category("Current User")]
        public string ApplicationData { get { return User("AppData"); } }

        [DisplayName("Local Application Data"), Category("Current User")]
        public string LocalApplicationData { get { return User("Local AppData"); } }

        /// <summary>
        /// The label repeats the current user's "Desktop". Only the "All Users" category tells the
        /// two apart in a grouped view.
        /// </summary>
        [DisplayName("Desktop"), Category("All Users")]
        public string CommonDesktop { get { return AllUsers("Common Desktop"); } }

        [DisplayName("Documents"), Category("All Users")]
        public string CommonDocuments { get { return AllUsers("Common Documents"); } }

        [DisplayName("Programs"), Category("All Users")]
        public string CommonPrograms { get { return AllUsers("Common Programs"); } }

        [DisplayName("Startup"), Category("All Users")]
        public string CommonStartup { get { return AllUsers("Common Startup"); } }

        [DisplayName("Application Data"), Category("All Users")]
        public string CommonApplicationData { get { return AllUsers("Common AppData"); } }

        /// <summary>
        /// Reads one value name from the Shell Folders key of the current user's hive.
        /// </summary>
        private string User(string name)
        {
            return GetString(RegistryHive.CurrentUser, ShellFolders, name);
        }

        /// <summary>
        /// Reads the same key path, but from the machine hive, where the "Common …" value names
        /// live.
        /// </summary>
        private string AllUsers(string name)
        {
            return GetString(RegistryHive.LocalMachine, ShellFolders, name);
        }
    }
}
