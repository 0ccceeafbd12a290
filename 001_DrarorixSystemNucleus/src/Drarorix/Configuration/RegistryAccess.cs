using System;
using Microsoft.Win32;

namespace Drarorix.Configuration
{
    /// <summary>
    /// Registry reads and writes shared by the views. Key paths written for the user start with the
    /// full hive name (HKEY_LOCAL_MACHINE\...), as regedit shows them.
    /// </summary>
    public static class RegistryAccess
    {
        private const string RegeditKey = @"Software\Microsoft\Windows\CurrentVersion\Applets\Regedit";

        /// <summary>
        /// Reads a value as text; a missing key or value gives the default.
        /// </summary>
        public static string GetRegStringValue(RegistryKey root, string subKey, string valueName, string defaultValue)
        {
            using (RegistryKey key = root.OpenSubKey(subKey))
            {
                object value = key == null ? null : key.GetValue(valueName);
                return value == null ? defaultValue : value.ToString();
            }
        }

        /// <summary>
        /// Makes regedit open at a key the next time it starts: regedit reopens the key named by
        /// its LastKey value, "Computer\" (or the remote machine's name) followed by the key path.
        /// </summary>
        public static void SetLastRegistryKey(string machineName, string registryKey)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegeditKey))
            {
                key.SetValue("LastKey", string.Format(@"{0}\{1}", IsLocalMachine(machineName) ? "Computer" : machineName, registryKey));
            }
        }

        /// <summary>
        /// True for an empty name, ".", "localhost" or this machine's name.
        /// </summary>
        internal static bool IsLocalMachine(string machineName)
        {
            return string.IsNullOrEmpty(machineName) || machineName == "." || string.Equals(machineName, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(machineName, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A hive of this machine or of a remote one. The local hives are shared: do not dispose them.
        /// </summary>
        internal static RegistryKey OpenBaseKey(RegistryHive hive, string machineName)
        {
            if (!IsLocalMachine(machineName))
            {
                return RegistryKey.OpenRemoteBaseKey(hive, machineName);
            }
            switch (hive)
            {
                case RegistryHive.CurrentUser:
                    return Registry.CurrentUser;
                case RegistryHive.ClassesRoot:
                    return Registry.ClassesRoot;
                default:
                    return Registry.LocalMachine;
            }
        }

        /// <summary>
        /// The full name of a hive, as it starts a key path.
        /// </summary>
        internal static string HiveName(RegistryHive hive)
        {
            switch (hive)
            {
                case RegistryHive.CurrentUser:
                    return "HKEY_CURRENT_USER";
                case RegistryHive.ClassesRoot:
                    return "HKEY_CLASSES_ROOT";
                default:
                    return "HKEY_LOCAL_MACHINE";
            }
        }
    }
}
