using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Win32;

namespace Drarorix.Configuration.Software
{
    /// <summary>
    /// One installed program or update: an entry of an Uninstall key.
    /// </summary>
    public class InstallInfo
    {
        private const string UninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
        private const string X86UninstallKey = @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall";

        private RegistryHive _hive;
        private string _keyPath;

        public string Name { get; private set; }
        public string Publisher { get; private set; }
        public string Version { get; private set; }
        public string InstallDateString { get; private set; }

        /// <summary>
        /// Kilobytes; 0 when unknown.
        /// </summary>
        public long EstimatedSize { get; private set; }

        public string AboutLink { get; private set; }
        public string Contact { get; private set; }
        public string HelpLink { get; private set; }
        public string HelpPhone { get; private set; }
        public string UpdateLink { get; private set; }
        public string InstallPath { get; private set; }
        public string InstallSource { get; private set; }
        public string Uninstaller { get; private set; }
        public string ModifyPath { get; private set; }
        public string ReleaseType { get; private set; }
        public string Comments { get; private set; }
        public string DisplayIcon { get; private set; }

        /// <summary>
        /// True for an update of another program (the entry names a parent) or a release that is
        /// an update, hotfix or service pack.
        /// </summary>
        public bool IsUpdate { get; private set; }

        /// <summary>
        /// The updated program's name and Uninstall subkey name, for updates.
        /// </summary>
        public string ParentName { get; private set; }
        public string ParentKey { get; private set; }

        /// <summary>
        /// The entry's key, starting with the hive's full name.
        /// </summary>
        public string UninstallRegistryKey
        {
            get { return RegistryAccess.HiveName(_hive) + @"\" + _keyPath; }
        }

        /// <summary>
        /// The programs of the machine's and the current user's Uninstall keys (the 32-bit view
        /// included) that have a display name and are not system components.
        /// </summary>
        public static List<InstallInfo> GetInstalledPrograms(string machineName)
        {
            List<InstallInfo> programs = new List<InstallInfo>();
            ReadUninstallKey(RegistryHive.LocalMachine, UninstallKey, machineName, programs);
            ReadUninstallKey(RegistryHive.LocalMachine, X86UninstallKey, machineName, programs);
            ReadUninstallKey(RegistryHive.CurrentUser, UninstallKey, machineName, programs);
            return programs;
        }

        private static void ReadUninstallKey(RegistryHive hive, string keyPath, string machineName, List<InstallInfo> programs)
        {
            using (RegistryKey uninstall = RegistryAccess.OpenBaseKey(hive, machineName).OpenSubKey(keyPath))
            {
                if (uninstall == null)
                {
                    return;
                }
                foreach (string subKeyName in uninstall.GetSubKeyNames())
                {
                    using (RegistryKey entry = uninstall.OpenSubKey(subKeyName))
                    {
                        string name = Text(entry, "DisplayName");
                        if (name == null || Convert.ToInt32(entry.GetValue("SystemComponent", 0)) == 1)
                        {
                            continue;
                        }
                        InstallInfo info = new InstallInfo
                        {
                            _hive = hive,
                            _keyPath = keyPath + @"\" + subKeyName,
                            Name = name,
                            Publisher = Text(entry, "Publisher"),
                            Version = Text(entry, "DisplayVersion"),
                            InstallDateString = DateText(Text(entry, "InstallDate")),
                            EstimatedSize = Convert.ToInt64(entry.GetValue("EstimatedSize", 0)),
                            AboutLink = Link(Text(entry, "URLInfoAbout")),
                            Contact = Text(entry, "Contact"),
                            HelpLink = Link(Text(entry, "HelpLink")),
                            HelpPhone = Text(entry, "HelpTelephone"),
                            UpdateLink = Link(Text(entry, "URLUpdateInfo")),
                            InstallPath = Text(entry, "InstallLocation"),
                            InstallSource = Text(entry, "InstallSource"),
                            Uninstaller = Text(entry, "UninstallString"),
                            ModifyPath = Text(entry, "ModifyPath"),
                            ReleaseType = Text(entry, "ReleaseType"),
                            Comments = Text(entry, "Comments"),
                            DisplayIcon = IconPath(Text(entry, "DisplayIcon")),
                            ParentKey = Text(entry, "ParentKeyName"),
                            ParentName = Text(entry, "ParentDisplayName")
                        };
                        if (info.ParentName == null && info.ParentKey != null)
                        {
                            using (RegistryKey parent = uninstall.OpenSubKey(info.ParentKey))
                            {
                                info.ParentName = parent == null ? null : Text(parent, "DisplayName");
                            }
                        }
                        info.IsUpdate = info.ParentKey != null || info.ParentName != null || info.ReleaseType != null;
                        programs.Add(info);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the entry's key from the registry (the program itself stays).
        /// </summary>
        public void Delete()
        {
            RegistryAccess.OpenBaseKey(_hive, null).DeleteSubKeyTree(_keyPath);
        }

        /// <summary>
        /// Sets EstimatedSize to the size of every file under the install folder. An entry with no
        /// folder, or whose folder is missing, gets no size.
        /// </summary>
        public void EstimateSize()
        {
            if (!Directory.Exists(InstallPath))
            {
                return;
            }
            DirectoryInfo folder = new DirectoryInfo(InstallPath);
            EstimatedSize = folder.GetFiles("*", SearchOption.AllDirectories).Sum(f => f.Length) / 1024;
        }

        private static string Text(RegistryKey key, string valueName)
        {
            object value = key.GetValue(valueName);
            return value == null || value.ToString().Length == 0 ? null : value.ToString();
        }

        /// <summary>
        /// InstallDate is kept as yyyyMMdd; it is shown as a date, other text as it is.
        /// </summary>
        private static string DateText(string installDate)
        {
            DateTime date;
            return DateTime.TryParseExact(installDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                ? date.ToShortDateString() : installDate;
        }

        /// <summary>
        /// The views open links as absolute URIs; a link written without its scheme gets http://.
        /// </summary>
        private static string Link(string link)
        {
            return link == null || link.Contains("://") ? link : "http://" + link;
        }

        /// <summary>
        /// DisplayIcon is "path" or "path,index", the path maybe quoted; the icon is read from the path.
        /// </summary>
        private static string IconPath(string displayIcon)
        {
            if (displayIcon == null)
            {
                return null;
            }
            int comma = displayIcon.LastIndexOf(',');
            return (comma > 0 ? displayIcon.Substring(0, comma) : displayIcon).Trim('"');
        }
    }
}
