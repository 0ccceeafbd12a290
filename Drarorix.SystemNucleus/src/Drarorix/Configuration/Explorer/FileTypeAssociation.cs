/*
 * Lists the file extensions registered under HKEY_CLASSES_ROOT, on this machine or a remote one,
 * and can delete them. GetFileTypeAssociations opens the hive through ClassesRoot and builds one
 * object for each key whose name starts with a dot. The constructor reads everything while that
 * key is still open and follows its default value to the ProgID key. DeleteAssociation reopens the
 * hive from the stored machine name and keeps no key open between calls.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using Drarorix.Toolkit.Visual;
using Microsoft.Win32;

namespace Drarorix.Configuration.Explorer
{
    /// <summary>
    /// A file extension registered under HKEY_CLASSES_ROOT with the file type (ProgID) it points
    /// at: content and perceived type, description, open command and icon.
    /// </summary>
    public class FileTypeAssociation
    {
        private readonly string _machineName;
        /// <summary>
        /// The extension key's default value, kept so DeleteAssociation can remove the ProgID key
        /// too; it is null or empty when the extension names no ProgID.
        /// </summary>
        private readonly string _progId;

        private FileTypeAssociation(string machineName, RegistryKey root, string name, RegistryKey extension)
        {
            _machineName = machineName;
            Extension = name;
            ContentType = extension.GetValue("Content Type") as string;
            PerceivedType = extension.GetValue("PerceivedType") as string;
            _progId = extension.GetValue("") as string;

            // An empty ProgID gives a null key, and OpenCommand and DefaultValue return null for a
            // null key, so the extension key's own command and icon are used instead.
            using (RegistryKey fileType = string.IsNullOrEmpty(_progId) ? null : root.OpenSubKey(_progId))
            {
                Description = fileType == null ? null : fileType.GetValue("") as string;
                Command = OpenCommand(fileType) ?? OpenCommand(extension);
                DefaultIconPath = DefaultValue(fileType, "DefaultIcon") ?? DefaultValue(extension, "DefaultIcon");
            }

            if (!string.IsNullOrEmpty(DefaultIconPath))
            {
                // "file,index": the index is optional and may be negative (a resource id).
                IconFile = DefaultIconPath;
                // For example, "%SystemRoot%\system32\imageres.dll,-102" splits at the last comma
                // into that file and index -102. "C:\a,b\x.ico" keeps the whole path, because
                // "b\x.ico" is not a number, and IconIndex stays 0.
                int comma = DefaultIconPath.LastIndexOf(',');
                int index;
                if (comma >= 0 && int.TryParse(DefaultIconPath.Substring(comma + 1), out index))
                {
                    IconFile = DefaultIconPath.Substring(0, comma);
                    IconIndex = index;
                }
                // Whitespace is trimmed before the quotes, so " \"x.dll\" " (left before ",1")
                // becomes x.dll. Variables such as %SystemRoot% are expanded afterwards.
                IconFile = Environment.ExpandEnvironmentVariables(IconFile.Trim().Trim('"'));
                // Only an .ico file that exists is loaded directly; anything else, including a
                // missing .ico, goes to IconExtractor with the parsed index.
                FileTypeIcon = IconFile.EndsWith(".ico", StringComparison.OrdinalIgnoreCase) && File.Exists(IconFile)
                    ? new Icon(IconFile)
                    : IconExtractor.ExtractIconFromFile(IconFile, IconIndex);
            }
        }

        public string Extension { get; private set; }
        public string ContentType { get; private set; }
        public string PerceivedType { get; private set; }
        public string Description { get; private set; }
        /// <summary>The command of the type's default verb (open unless the type names another).</summary>
        public string Command { get; private set; }
        public string DefaultIconPath { get; private set; }
        public string IconFile { get; private set; }
        public int IconIndex { get; private set; }
        public Icon FileTypeIcon { get; private set; }

        /// <summary>The extensions registered on the given machine (empty or "." for this one).</summary>
        public static Collection<FileTypeAssociation> GetFileTypeAssociations(string machineName)
        {
            Collection<FileTypeAssociation> list = new Collection<FileTypeAssociation>();
            RegistryKey root = ClassesRoot(machineName);
            foreach (string name in root.GetSubKeyNames())
            {
                if (name.StartsWith("."))
                {
                    using (RegistryKey extension = root.OpenSubKey(name))
                    {
                        if (extension != null)
                        {
                            list.Add(new FileTypeAssociation(machineName, root, name, extension));
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>Removes the extension's key and the key of the file type it points at.</summary>
        public void DeleteAssociation()
        {
            RegistryKey root = ClassesRoot(_machineName);
            // With false, a key that is already gone raises no error, which also applies to the
            // ProgID below.
            root.DeleteSubKeyTree(Extension, false);
            if (!string.IsNullOrEmpty(_progId))
            {
                root.DeleteSubKeyTree(_progId, false);
            }
        }

        private static RegistryKey ClassesRoot(string machineName)
        {
            // Empty, ".", and this machine's own name in any case all use the local hive; any
            // other name opens the remote hive.
            if (string.IsNullOrEmpty(machineName) || machineName == "."
                || machineName.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase))
            {
                return Registry.ClassesRoot;
            }
            return RegistryKey.OpenRemoteBaseKey(RegistryHive.ClassesRoot, machineName);
        }

        private static string OpenCommand(RegistryKey type)
        {
            string verb = DefaultValue(type, "shell");
            // For example, a shell default of "edit, open" picks "edit", and the command is read
            // from shell\edit\command; with no shell default, it is read from shell\open\command.
            verb = string.IsNullOrEmpty(verb) ? "open" : verb.Split(',')[0].Trim();
            return DefaultValue(type, @"shell\" + verb + @"\command");
        }

        private static string DefaultValue(RegistryKey key, string subKey)
        {
            if (key == null)
            {
                return null;
            }
            using (RegistryKey sub = key.OpenSubKey(subKey))
            {
                return sub == null ? null : sub.GetValue("") as string;
            }
        }
    }
}
