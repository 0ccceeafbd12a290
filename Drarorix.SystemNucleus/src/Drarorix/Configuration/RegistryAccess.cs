using System;
using System.IO;
using System.Linq;
using System.Text;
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
        /// True for no name or a name of this machine (see SystemConfiguration.IsRemoteMachine).
        /// </summary>
        internal static bool IsLocalMachine(string machineName)
        {
            return !SystemConfiguration.IsRemoteMachine(machineName);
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

        /// <summary>
        /// A REG_MULTI_SZ value, or defaultValue when the key or the value is missing.
        /// </summary>
        public static string[] GetRegMultiStringValue(RegistryKey hive, string subKey, string valueName, string[] defaultValue)
        {
            using (var key = hive.OpenSubKey(subKey))
            {
                return (key == null ? null : key.GetValue(valueName) as string[]) ?? defaultValue;
            }
        }

        /// <summary>
        /// Saves the whole registry to a .reg file, as the registry editor exports it (version
        /// 5.00, UTF-16).
        /// </summary>
        public static void BackupRegistry(string regFilePath)
        {
            Func<byte[], string> hex = bytes => string.Join(",", bytes.Select(b => b.ToString("x2")));
            Func<string, string> quote = text => "\"" + text.Replace(@"\", @"\\").Replace("\"", "\\\"") + "\"";
            Action<RegistryKey, TextWriter> export = null;
            export = (key, writer) =>
            {
                writer.WriteLine();
                writer.WriteLine("[{0}]", key.Name);
                foreach (string name in key.GetValueNames())
                {
                    object value = key.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                    if (value == null)
                    {
                        continue; // removed while the key was read
                    }
                    string data;
                    switch (key.GetValueKind(name))
                    {
                        case RegistryValueKind.String:
                            data = quote((string)value);
                            break;
                        case RegistryValueKind.DWord:
                            data = "dword:" + ((int)value).ToString("x8");
                            break;
                        case RegistryValueKind.QWord:
                            data = "hex(b):" + hex(BitConverter.GetBytes((long)value));
                            break;
                        case RegistryValueKind.ExpandString:
                            data = "hex(2):" + hex(Encoding.Unicode.GetBytes((string)value + "\0"));
                            break;
                        case RegistryValueKind.MultiString:
                            data = "hex(7):" + hex(Encoding.Unicode.GetBytes(string.Concat(((string[])value).Select(s => s + "\0")) + "\0"));
                            break;
                        default:
                            data = "hex:" + hex((byte[])value);
                            break;
                    }
                    writer.WriteLine("{0}={1}", name.Length == 0 ? "@" : quote(name), data);
                }
                foreach (string subKeyName in key.GetSubKeyNames())
                {
                    using (var subKey = key.OpenSubKey(subKeyName))
                    {
                        if (subKey != null)
                        {
                            export(subKey, writer);
                        }
                    }
                }
            };
            using (var writer = new StreamWriter(regFilePath, false, Encoding.Unicode))
            {
                writer.WriteLine("Windows Registry Editor Version 5.00");
                foreach (var hive in new[] { Registry.ClassesRoot, Registry.CurrentUser, Registry.LocalMachine, Registry.Users, Registry.CurrentConfig })
                {
                    export(hive, writer);
                }
            }
        }
    }
}
