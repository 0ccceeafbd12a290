using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Win32;

namespace Drarorix.Configuration.Explorer
{
    /// <summary>
    /// An entry of the shell's context menus, registered under HKEY_CLASSES_ROOT for a file type
    /// or a class of objects: a verb (shell\&lt;verb&gt;\command) or a context-menu handler
    /// (shellex\ContextMenuHandlers\&lt;name&gt;, a COM class whose server is the command).
    /// </summary>
    public class ContextMenuHandler
    {
        public string Name { get; private set; }
        /// <summary>What the entry shows for: all files, folders, drives, a file type, ...</summary>
        public string Scope { get; private set; }
        /// <summary>The key under HKEY_CLASSES_ROOT the entry is registered for.</summary>
        public string HandledType { get; private set; }
        public string Command { get; private set; }
        /// <summary>The verb's key name; empty for a context-menu handler.</summary>
        public string Verb { get; private set; }
        public string RegistryLocation { get; private set; }

        public static Collection<ContextMenuHandler> GetContextMenuHandlers()
        {
            Collection<ContextMenuHandler> list = new Collection<ContextMenuHandler>();
            RegistryKey root = Registry.ClassesRoot;
            foreach (string type in root.GetSubKeyNames().Concat(new[] { @"Directory\Background" }))
            {
                using (RegistryKey shell = root.OpenSubKey(type + @"\shell"))
                {
                    foreach (string verb in shell == null ? new string[0] : shell.GetSubKeyNames())
                    {
                        using (RegistryKey verbKey = shell.OpenSubKey(verb))
                        using (RegistryKey command = verbKey.OpenSubKey("command"))
                        {
                            string text = verbKey.GetValue("") as string;
                            list.Add(new ContextMenuHandler(type, verbKey.Name,
                                string.IsNullOrEmpty(text) ? verb : text.Replace("&", ""),
                                command == null ? null : command.GetValue("") as string, verb));
                        }
                    }
                }
                using (RegistryKey handlers = root.OpenSubKey(type + @"\shellex\ContextMenuHandlers"))
                {
                    foreach (string name in handlers == null ? new string[0] : handlers.GetSubKeyNames())
                    {
                        using (RegistryKey handler = handlers.OpenSubKey(name))
                        {
                            // The class id is the key's value, or the key's name itself.
                            string clsid = name.StartsWith("{") ? name : handler.GetValue("") as string;
                            using (RegistryKey classKey = string.IsNullOrEmpty(clsid) ? null : root.OpenSubKey(@"CLSID\" + clsid))
                            using (RegistryKey server = classKey == null ? null : classKey.OpenSubKey("InprocServer32"))
                            {
                                string className = classKey == null ? null : classKey.GetValue("") as string;
                                list.Add(new ContextMenuHandler(type, handler.Name,
                                    name.StartsWith("{") && !string.IsNullOrEmpty(className) ? className : name,
                                    server == null ? null : server.GetValue("") as string, ""));
                            }
                        }
                    }
                }
            }
            return list;
        }

        private ContextMenuHandler(string handledType, string registryLocation, string name, string command, string verb)
        {
            HandledType = handledType;
            Scope = ScopeOf(handledType);
            RegistryLocation = registryLocation;
            Name = name;
            Command = command;
            Verb = verb;
        }

        private static string ScopeOf(string handledType)
        {
            // Key names are not case-sensitive.
            switch (handledType.ToLowerInvariant())
            {
                case "*": return "All files";
                case "allfilesystemobjects": return "Files and folders";
                case "directory":
                case "folder": return "Folders";
                case @"directory\background": return "Folder background";
                case "drive": return "Drives";
                default: return handledType.StartsWith(".") ? "Extension" : "File type";
            }
        }
    }
}
