/*
 * Collects the programs Windows starts on its own as StartupItem objects, and lets the switchable
 * ones be enabled, disabled or deleted. GetStartupItems reads, in this order, each row of the
 * Sources table through ReadSource, then the Services key, then the key of disabled Run entries.
 * For the local machine only, it then reads the two startup folders and the Task Scheduler. Each
 * item records where it came from (kind, hive, key path, value name, machine name), and Enabled
 * and Delete use that record later to find the entry again. Disabling a Run value moves it into
 * the disabled-entries key, and enabling moves it back, so Location follows the entry.
 * AddStartupEntry and DeleteStartupEntry write this machine's registry, choosing their keys from
 * the same Sources table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Drarorix.CustomAttribute;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;

namespace Drarorix.Configuration.Software
{
    /// <summary>
    /// One program Windows starts by itself: a registry entry, a startup-folder shortcut, a service
    /// or driver, or a scheduled task that runs at logon or boot.
    /// </summary>
    public class StartupItem
    {
        /// <summary>
        /// The current user's (or the machine's) Run key.
        /// </summary>
        public const string startupKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// Where Windows keeps disabled Run entries: one subkey per entry, with the entry's hive
        /// ("HKLM"/"HKCU"), key, value name (item) and command.
        /// </summary>
        private const string DisabledKey = @"SOFTWARE\Microsoft\Shared Tools\MSConfig\startupreg";
        /// <summary>
        /// Read under HKEY_LOCAL_MACHINE by ReadServices, and also used to build the Location of
        /// each service item.
        /// </summary>
        private const string ServicesKey = @"SYSTEM\CurrentControlSet\Services";
        /// <summary>
        /// Nothing here reads this key: it is only put in front of task.Path, with no separator
        /// added, to form the Location of task items.
        /// </summary>
        private const string TaskTreeKey = @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Schedule\TaskCache\Tree";
        /// <summary>
        /// The User value given to machine-wide shortcuts. The shortcut constructor sets Scope by
        /// comparing User with this string, so a shortcut in any folder literally named "All Users"
        /// also gets Machine scope.
        /// </summary>
        private const string AllUsers = "All Users";

        /// <summary>
        /// Value: each value of the key is an entry. Single: one named value is the entry.
        /// Subkey: each subkey is an entry, its command in a named value or its class's server.
        /// </summary>
        private enum EntryKind { Value, Single, Subkey, Service, Task, Shortcut }

        /// <summary>
        /// One row of the Sources table: which key to open and how to turn what it holds into
        /// items. Its fields are readonly, so a row cannot change after the table is built.
        /// </summary>
        private sealed class Source
        {
            public readonly RegistryHive Hive;
            public readonly string Key;
            public readonly StartupItemType Type;
            public readonly SettingScope Scope;
            public readonly EntryKind Kind;
            /// <summary>
            /// For Single rows, the value that holds the entry. For Subkey rows, the value inside
            /// each subkey that holds the command, or null to use the class's in-process server
            /// instead.
            /// </summary>
            public readonly string ValueName;

            /// <summary>
            /// Kind defaults to Value and valueName to null, so most rows of the table give only
            /// hive, key, type and scope. ReadDisabled also builds rows this way, and those rows
            /// come out switchable.
            /// </summary>
            public Source(RegistryHive hive, string key, StartupItemType type, SettingScope scope, EntryKind kind = EntryKind.Value, string valueName = null)
            {
                Hive = hive;
                Key = key;
                Type = type;
                Scope = scope;
                Kind = kind;
                ValueName = valueName;
            }

            /// <summary>
            /// Run and policy Run entries can be disabled, enabled and deleted; the rest is listed only.
            /// </summary>
            public bool Switchable
            {
                // This test also filters the rows that AddStartupEntry, DeleteStartupEntry and
                // ReadDisabled use, and FromValue sets ReadOnly to its negation.
                get { return Kind == EntryKind.Value && (Type == StartupItemType.Run || Type == StartupItemType.Policy); }
            }
        }

        /// <summary>
        /// Rows are read in this order, so items are listed in this order. AddStartupEntry takes
        /// the first switchable row of a type with the given scope: for Run with RunOnceMachine, it
        /// picks the native RunOnce key before the Wow6432Node one.
        /// </summary>
        private static readonly Source[] Sources =
        {
            new Source(RegistryHive.CurrentUser, startupKey, StartupItemType.Run, SettingScope.User),
            new Source(RegistryHive.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\RunOnce", StartupItemType.Run, SettingScope.RunOnce),
            new Source(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", StartupItemType.Run, SettingScope.Machine),
            new Source(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\RunOnce", StartupItemType.Run, SettingScope.RunOnceMachine),
            new Source(RegistryHive.LocalMachine, @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Run", StartupItemType.Run, SettingScope.X86Machine),
            new Source(RegistryHive.LocalMachine, @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\RunOnce", StartupItemType.Run, SettingScope.RunOnceMachine),
            new Source(RegistryHive.CurrentUser, @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer\Run", StartupItemType.Policy, SettingScope.User),
            new Source(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\Explorer\Run", StartupItemType.Policy, SettingScope.Machine),
            new Source(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\SharedTaskScheduler", StartupItemType.SharedTaskScheduler, SettingScope.Machine),
            new Source(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Browser Helper Objects", StartupItemType.Browser, SettingScope.Machine, EntryKind.Subkey),
            new Source(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon", StartupItemType.Userinit, SettingScope.Machine, EntryKind.Single, "Userinit"),
            new Source(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon", StartupItemType.Logon, SettingScope.Machine, EntryKind.Single, "Shell"),
            new Source(RegistryHive.CurrentUser, @"Software\Microsoft\Windows NT\CurrentVersion\Winlogon", StartupItemType.Logon, SettingScope.User, EntryKind.Single, "Shell"),
            new Source(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Winlogon\Notify", StartupItemType.Notify, SettingScope.Machine, EntryKind.Subkey, "DllName"),
            new Source(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Windows", StartupItemType.AppInit, SettingScope.Machine, EntryKind.Single, "AppInit_DLLs"),
            new Source(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Shell Extensions\Approved", StartupItemType.ShellExtension, SettingScope.Machine),
            new Source(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\ShellIconOverlayIdentifiers", StartupItemType.IconHandler, SettingScope.Machine, EntryKind.Subkey),
            new Source(RegistryHive.ClassesRoot, @"Folder\shellex\ColumnHandlers", StartupItemType.ColumnHandler, SettingScope.Machine, EntryKind.Subkey),
            new Source(RegistryHive.ClassesRoot, @"*\shellex\ContextMenuHandlers", StartupItemType.ContextMenu, SettingScope.Machine, EntryKind.Subkey),
            new Source(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Internet Explorer\Toolbar", StartupItemType.ToolbarPlugin, SettingScope.Machine),
            new Source(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Internet Explorer\Extensions", StartupItemType.ToolbarButton, SettingScope.Machine, EntryKind.Subkey, "Exec"),
            new Source(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Active Setup\Installed Components", StartupItemType.InstalledComponent, SettingScope.Machine, EntryKind.Subkey, "StubPath"),
            new Source(RegistryHive.LocalMachine, @"SYSTEM\CurrentControlSet\Control\Session Manager", StartupItemType.BootExecute, SettingScope.Machine, EntryKind.Single, "BootExecute"),
            new Source(RegistryHive.LocalMachine, @"SYSTEM\CurrentControlSet\Control\Session Manager\KnownDLLs", StartupItemType.KnownDLL, SettingScope.Machine),
            new Source(RegistryHive.LocalMachine, @"SYSTEM\CurrentControlSet\Control\NetworkProvider\Order", StartupItemType.NetworkProvider, SettingScope.Machine, EntryKind.Single, "ProviderOrder"),
            new Source(RegistryHive.LocalMachine, @"SYSTEM\CurrentControlSet\Control\Print\Monitors", StartupItemType.PrintMonitor, SettingScope.Machine, EntryKind.Subkey, "Driver"),
            new Source(RegistryHive.LocalMachine, @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Drivers32", StartupItemType.Codec, SettingScope.Machine),
            new Source(RegistryHive.LocalMachine, @"SYSTEM\CurrentControlSet\Control\SecurityProviders", StartupItemType.SecurityProvider, SettingScope.Machine, EntryKind.Single, "SecurityProviders")
        };

        /// <summary>
        /// These five fields are set only by FromValue, for Value and Single entries. Enabled and
        /// Delete use them to reopen the registry value. Items built any other way leave them at
        /// their defaults.
        /// </summary>
        private EntryKind _kind;
        private RegistryHive _hive;
        private string _keyPath;
        private string _valueName;
        /// <summary>
        /// The machine the entry was read from, passed back to RegistryAccess.OpenBaseKey whenever
        /// Enabled or Delete writes the registry.
        /// </summary>
        private string _machineName;
        /// <summary>
        /// For registry values this is true when the value is in its own key and false when it is
        /// only in the disabled-entries key. For tasks it is the task's own Enabled flag.
        /// </summary>
        private bool _enabled;

        /// <summary>
        /// Used only through object initializers by the readers below, which set the private fields
        /// directly.
        /// </summary>
        private StartupItem()
        {
        }

        /// <summary>
        /// A shortcut in a startup folder (enabled) or elsewhere (disabled). A shortcut of the
        /// all-users folder, or of a folder named "All Users", is the machine's.
        /// </summary>
        public StartupItem(ShortcutInfo shortcut)
        {
            string folder = Path.GetDirectoryName(shortcut.ShortcutPath);
            // The all-users folder is chosen by the major version of the Windows this process runs
            // on.
            bool common = SamePath(folder, GetAllUserStartupFolder(Environment.OSVersion.Version.Major));
            bool own = SamePath(folder, UserStartupFolder());
            _kind = EntryKind.Shortcut;
            // A shortcut counts as enabled only when it sits directly in one of the two startup
            // folders; a file anywhere else is listed as disabled.
            _enabled = common || own;
            Name = Path.GetFileNameWithoutExtension(shortcut.ShortcutPath);
            // Command is rebuilt from target and arguments, quoting a target that contains a
            // space. If ShortcutInfo found no target, both Command and ExecutablePath stay null.
            Command = CommandLine(shortcut.Target, shortcut.Arguments);
            ExecutablePath = shortcut.Target;
            Location = shortcut.ShortcutPath;
            ItemType = StartupItemType.Shortcut;
            // A shortcut outside both startup folders is given its folder's last name as user. For
            // example, a folder ending in \Desktop gives User "Desktop".
            User = common ? AllUsers : own ? Environment.UserName : Path.GetFileName(folder);
            Scope = User == AllUsers ? SettingScope.Machine : SettingScope.User;
        }

        public string Name { get; private set; }

        /// <summary>
        /// The command line as Windows runs it.
        /// </summary>
        public string Command { get; private set; }

        public string ExecutablePath { get; private set; }

        /// <summary>
        /// The registry key (full hive name first) or the shortcut file that holds the entry.
        /// </summary>
        public string Location { get; private set; }

        /// <summary>
        /// This setter is public, unlike the others, so callers can relabel an item. Changing it
        /// does not move the entry.
        /// </summary>
        public StartupItemType ItemType { get; set; }

        public SettingScope Scope { get; private set; }

        /// <summary>
        /// The user the entry runs for, where one is known.
        /// </summary>
        public string User { get; set; }

        /// <summary>
        /// The class id, service name or task path behind the entry.
        /// </summary>
        public string AlternateIdentifier { get; private set; }

        /// <summary>
        /// True for entries that are only listed: they cannot be enabled, disabled or deleted here.
        /// </summary>
        public bool ReadOnly { get; private set; }

        public string ItemTypeLabel
        {
            get
            {
                // The label comes from the FieldDisplayNameAttribute on the enum member named by
                // ItemType.ToString(). If ItemType holds a number with no member, GetField returns
                // null and the plain number text is shown.
                FieldInfo field = typeof(StartupItemType).GetField(ItemType.ToString());
                FieldDisplayNameAttribute label = field == null ? null : (FieldDisplayNameAttribute)Attribute.GetCustomAttribute(field, typeof(FieldDisplayNameAttribute));
                return label == null ? ItemType.ToString() : label.DisplayName;
            }
        }

        /// <summary>
        /// Setting it moves a Run entry to the disabled entries' key and back, or switches a task
        /// off and on. Shortcuts are switched by moving their file.
        /// </summary>
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                // The unchanged-value check comes before CheckWritable, so assigning a read-only
                // item its current state does nothing instead of throwing.
                if (value == _enabled)
                {
                    return;
                }
                CheckWritable();
                // Shortcuts are not marked ReadOnly, so they pass CheckWritable and are rejected
                // here instead.
                if (_kind == EntryKind.Shortcut)
                {
                    throw new NotSupportedException("A shortcut is enabled or disabled by moving its file.");
                }
                if (_kind == EntryKind.Task)
                {
                    using (TaskService ts = new TaskService())
                    {
                        // The task is found again by its full path, kept in AlternateIdentifier by
                        // ReadTasks.
                        ts.GetTask(AlternateIdentifier).Enabled = value;
                    }
                }
                else if (value)
                {
                    // When enabling, the value is written back to its own key before the disabled
                    // copy is removed. If the write fails, the copy is still there and the entry
                    // is not lost.
                    using (RegistryKey key = RegistryAccess.OpenBaseKey(_hive, _machineName).CreateSubKey(_keyPath))
                    {
                        key.SetValue(_valueName, Command);
                    }
                    // Disabled copies always live under HKEY_LOCAL_MACHINE, in a subkey named by
                    // the value name alone, whichever hive the entry came from.
                    RegistryAccess.OpenBaseKey(RegistryHive.LocalMachine, _machineName).DeleteSubKeyTree(DisabledKey + @"\" + _valueName);
                }
                else
                {
                    // When disabling, the copy is written first and the original value is deleted
                    // after, for the same reason as when enabling.
                    using (RegistryKey key = RegistryAccess.OpenBaseKey(RegistryHive.LocalMachine, _machineName).CreateSubKey(DisabledKey + @"\" + _valueName))
                    {
                        // Only CurrentUser is recorded as "HKCU", and any other hive as "HKLM".
                        // ReadDisabled maps anything except "HKCU" back to LocalMachine.
                        key.SetValue("hkey", _hive == RegistryHive.CurrentUser ? "HKCU" : "HKLM");
                        key.SetValue("key", _keyPath);
                        key.SetValue("item", _valueName);
                        key.SetValue("command", Command);
                        key.SetValue("inimapping", "0");
                    }
                    using (RegistryKey key = RegistryAccess.OpenBaseKey(_hive, _machineName).OpenSubKey(_keyPath, true))
                    {
                        key.DeleteValue(_valueName);
                    }
                }
                _enabled = value;
                // Only value entries have a Location that depends on the state; a task keeps its
                // task-tree Location.
                if (_kind == EntryKind.Value)
                {
                    Location = ValueLocation(_hive, _keyPath, _valueName, value);
                }
            }
        }

        /// <summary>
        /// Removes the entry: the registry value (or its disabled copy), the task or the shortcut file.
        /// </summary>
        public void Delete()
        {
            // Single, Subkey and Service items are ReadOnly and stop here. So the default branch
            // below only ever sees switchable Value entries.
            CheckWritable();
            switch (_kind)
            {
                case EntryKind.Task:
                    using (TaskService ts = new TaskService())
                    {
                        // The task is deleted by Name from the folder that holds it, after finding
                        // the task by its path.
                        ts.GetTask(AlternateIdentifier).Folder.DeleteTask(Name);
                    }
                    break;
                case EntryKind.Shortcut:
                    File.Delete(Location);
                    break;
                default:
                    // An enabled entry is removed from its own key. A disabled one is removed by
                    // deleting its whole subkey under the disabled-entries key.
                    if (_enabled)
                    {
                        using (RegistryKey key = RegistryAccess.OpenBaseKey(_hive, _machineName).OpenSubKey(_keyPath, true))
                        {
                            key.DeleteValue(_valueName);
                        }
                    }
                    else
                    {
                        RegistryAccess.OpenBaseKey(RegistryHive.LocalMachine, _machineName).DeleteSubKeyTree(DisabledKey + @"\" + _valueName);
                    }
                    break;
            }
        }

        /// <summary>
        /// Every startup entry of a machine. Startup folders and scheduled tasks are read for this
        /// machine only.
        /// </summary>
        public static List<StartupItem> GetStartupItems(string machineName)
        {
            List<StartupItem> items = new List<StartupItem>();
            foreach (Source source in Sources)
            {
                // Each row's key is opened on the given machine; rows whose key is missing add
                // nothing.
                ReadSource(source, machineName, items);
            }
            ReadServices(machineName, items);
            // Disabled entries are read after the live ones, so each appears once: either live in
            // its key or as its disabled copy.
            ReadDisabled(machineName, items);
            // Startup folders and tasks are read from this process's own environment, so they are
            // skipped for any other machine.
            if (RegistryAccess.IsLocalMachine(machineName))
            {
                // The user's folder is listed before the all-users folder.
                foreach (string folder in new[] { UserStartupFolder(), GetAllUserStartupFolder(Environment.OSVersion.Version.Major) })
                {
                    if (Directory.Exists(folder))
                    {
                        // Each .lnk file is parsed with ShortcutInfo. A file there that is not a
                        // shell link throws InvalidDataException, which ends the whole listing.
                        items.AddRange(Directory.GetFiles(folder, "*.lnk").Select(f => new StartupItem(new ShortcutInfo(f))));
                    }
                }
                ReadTasks(items);
            }
            return items;
        }

        /// <summary>
        /// The startup folder of all users for a Windows major version (below 6, the All Users
        /// profile's; from 6 on, the one under ProgramData).
        /// </summary>
        public static string GetAllUserStartupFolder(int windowsMajorVersion)
        {
            // Version 6 is the threshold: for example, 5 gives %ALLUSERSPROFILE%\Start
            // Menu\Programs\Startup, and 10 gives the CommonApplicationData path.
            return windowsMajorVersion >= 6
                ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Microsoft", "Windows", "Start Menu", "Programs", "Startup")
                : Path.Combine(Environment.GetEnvironmentVariable("ALLUSERSPROFILE"), "Start Menu", "Programs", "Startup");
        }

        /// <summary>
        /// Writes a registry startup entry of this machine. With UseExisting, the entry is
        /// rewritten where it already is, or else written for the current user.
        /// </summary>
        public static void AddStartupEntry(string name, string command, StartupItemType type, SettingScope scope)
        {
            // Only switchable rows are candidates, so only Run and Policy have any rows. For any
            // other type the list is empty, and First below throws InvalidOperationException.
            Source[] sources = Sources.Where(s => s.Switchable && s.Type == type).ToArray();
            // With a given scope, the first candidate row with that scope is used: Run with
            // X86Machine writes the Wow6432Node Run key, while Policy with X86Machine has no row
            // and throws. With UseExisting, rows are tried in table order for a string value of
            // that name, falling back to the User row.
            Source target = scope != SettingScope.UseExisting ? sources.First(s => s.Scope == scope)
                : sources.FirstOrDefault(s => RegistryAccess.GetRegStringValue(RegistryAccess.OpenBaseKey(s.Hive, null), s.Key, name, null) != null)
                  ?? sources.First(s => s.Scope == SettingScope.User);
            // CreateSubKey creates the key if it does not exist, and SetValue replaces any value
            // of the same name.
            using (RegistryKey key = RegistryAccess.OpenBaseKey(target.Hive, null).CreateSubKey(target.Key))
            {
                key.SetValue(name, command);
            }
        }

        /// <summary>
        /// Removes a registry startup entry of this machine; with UseExisting, from every key of
        /// that type that holds it.
        /// </summary>
        public static void DeleteStartupEntry(string name, StartupItemType type, SettingScope scope)
        {
            // With UseExisting, every switchable row of the type is visited. A missing key is
            // skipped, and DeleteValue's false argument ignores a missing value. Copies in the
            // disabled-entries key are not touched.
            foreach (Source source in Sources.Where(s => s.Switchable && s.Type == type && (scope == SettingScope.UseExisting || s.Scope == scope)))
            {
                using (RegistryKey key = RegistryAccess.OpenBaseKey(source.Hive, null).OpenSubKey(source.Key, true))
                {
                    if (key != null)
                    {
                        key.DeleteValue(name, false);
                    }
                }
            }
        }

        private static void ReadSource(Source source, string machineName, List<StartupItem> items)
        {
            using (RegistryKey key = RegistryAccess.OpenBaseKey(source.Hive, machineName).OpenSubKey(source.Key))
            {
                if (key == null)
                {
                    return;
                }
                switch (source.Kind)
                {
                    case EntryKind.Value:
                        // The unnamed default value is not an entry, so empty names are skipped.
                        foreach (string valueName in key.GetValueNames().Where(n => n.Length > 0))
                        {
                            items.Add(FromValue(source, machineName, valueName, ValueText(key.GetValue(valueName)), true));
                        }
                        break;
                    case EntryKind.Single:
                        // ValueText joins a multi-string with spaces, so a list value such as
                        // BootExecute becomes one command line. An absent or empty value gives no
                        // item.
                        string text = ValueText(key.GetValue(source.ValueName));
                        if (!string.IsNullOrEmpty(text))
                        {
                            items.Add(FromValue(source, machineName, source.ValueName, text, true));
                        }
                        break;
                    case EntryKind.Subkey:
                        foreach (string subKeyName in key.GetSubKeyNames())
                        {
                            using (RegistryKey sub = key.OpenSubKey(subKeyName))
                            {
                                // The subkey's default value serves as title and may itself hold a
                                // class id.
                                string title = ValueText(sub.GetValue(""));
                                // The class id is the subkey name when it starts with "{".
                                // Otherwise it is the title when that starts with "{", and
                                // otherwise null. For example, a subkey "Overlay" whose default
                                // value is "{…}" takes its class id from the title.
                                string clsid = subKeyName.StartsWith("{") ? subKeyName : title != null && title.StartsWith("{") ? title : null;
                                string server;
                                string className = ClassName(clsid, machineName, out server);
                                // Without a ValueName, the command is the class's InprocServer32
                                // path, which stays null when there is no class id.
                                string command = source.ValueName == null ? server : ValueText(sub.GetValue(source.ValueName));
                                // Name prefers the registered class name, then the title unless it
                                // is just the class id, then the subkey name.
                                items.Add(new StartupItem
                                {
                                    _kind = EntryKind.Subkey,
                                    _enabled = true,
                                    ReadOnly = true,
                                    Name = className ?? (title == clsid ? null : title) ?? subKeyName,
                                    Command = command,
                                    ExecutablePath = GetExecutablePath(command),
                                    Location = RegistryAccess.HiveName(source.Hive) + @"\" + source.Key + @"\" + subKeyName,
                                    ItemType = source.Type,
                                    Scope = source.Scope,
                                    AlternateIdentifier = clsid ?? subKeyName
                                });
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// A value entry. A value named by a class id is shown by the class's name and server.
        /// </summary>
        private static StartupItem FromValue(Source source, string machineName, string valueName, string text, bool enabled)
        {
            string server;
            // ClassName returns at once for names not starting with "{", so ordinary value names
            // cost no registry lookup.
            string className = ClassName(valueName, machineName, out server);
            bool byClass = valueName.StartsWith("{");
            // For a class-id value, Name falls back from the class name to the value's data, then
            // to the value name, and Command is the server. For example, an unregistered "{…}"
            // value holding "Helper" gives Name "Helper" and a null Command.
            return new StartupItem
            {
                _kind = source.Kind,
                _hive = source.Hive,
                _keyPath = source.Key,
                _valueName = valueName,
                _machineName = machineName,
                _enabled = enabled,
                ReadOnly = !source.Switchable,
                Name = byClass ? className ?? text ?? valueName : valueName,
                Command = byClass ? server : text,
                ExecutablePath = GetExecutablePath(byClass ? server : text),
                Location = ValueLocation(source.Hive, source.Key, valueName, enabled),
                ItemType = source.Type,
                Scope = source.Scope,
                AlternateIdentifier = byClass ? valueName : null
            };
        }

        /// <summary>
        /// Services and drivers that start with the system (Start 0 to 2).
        /// </summary>
        private static void ReadServices(string machineName, List<StartupItem> items)
        {
            using (RegistryKey services = RegistryAccess.OpenBaseKey(RegistryHive.LocalMachine, machineName).OpenSubKey(ServicesKey))
            {
                if (services == null)
                {
                    return;
                }
                foreach (string name in services.GetSubKeyNames())
                {
                    using (RegistryKey service = services.OpenSubKey(name))
                    {
                        object start = service.GetValue("Start");
                        object type = service.GetValue("Type");
                        // Only DWORD Start and Type values count, and Start above 2 is skipped; so
                        // Start 3 or 4, or a missing value, adds nothing.
                        if (!(start is int) || !(type is int) || (int)start > 2)
                        {
                            continue;
                        }
                        string command = ValueText(service.GetValue("ImagePath"));
                        // ItemType: Type bits 0x30 give WindowsService. Otherwise Start 0 or 1
                        // gives FileSelect, Start 2 with Type 1 gives Kernel, and the rest
                        // FileSystem. For example, Start 2 with Type 0x10 gives WindowsService,
                        // and Start 2 with Type 2 gives FileSystem.
                        items.Add(new StartupItem
                        {
                            _kind = EntryKind.Service,
                            _enabled = true,
                            ReadOnly = true,
                            Name = ValueText(service.GetValue("DisplayName")) ?? name,
                            Command = command,
                            ExecutablePath = GetExecutablePath(command),
                            Location = RegistryAccess.HiveName(RegistryHive.LocalMachine) + @"\" + ServicesKey + @"\" + name,
                            ItemType = ((int)type & 0x30) != 0 ? StartupItemType.WindowsService
                                : (int)start < 2 ? StartupItemType.FileSelect
                                : (int)type == 1 ? StartupItemType.Kernel : StartupItemType.FileSystem,
                            Scope = SettingScope.Machine,
                            AlternateIdentifier = name
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Disabled Run entries, listed under the key and type they came from.
        /// </summary>
        private static void ReadDisabled(string machineName, List<StartupItem> items)
        {
            using (RegistryKey disabled = RegistryAccess.OpenBaseKey(RegistryHive.LocalMachine, machineName).OpenSubKey(DisabledKey))
            {
                if (disabled == null)
                {
                    return;
                }
                foreach (string name in disabled.GetSubKeyNames())
                {
                    using (RegistryKey entry = disabled.OpenSubKey(name))
                    {
                        // Each subkey was written by the Enabled setter's disabling branch, or in
                        // the same layout, with hkey, key, item and command values.
                        RegistryHive hive = ValueText(entry.GetValue("hkey")) == "HKCU" ? RegistryHive.CurrentUser : RegistryHive.LocalMachine;
                        string keyPath = ValueText(entry.GetValue("key"));
                        // The key is matched to a switchable row case-insensitively within the
                        // same hive. An unknown key gets a new Run row with scope from the hive,
                        // which is still switchable, so such entries can be re-enabled and
                        // deleted.
                        Source source = Sources.FirstOrDefault(s => s.Switchable && s.Hive == hive && string.Equals(s.Key, keyPath, StringComparison.OrdinalIgnoreCase))
                            ?? new Source(hive, keyPath, StartupItemType.Run, hive == RegistryHive.CurrentUser ? SettingScope.User : SettingScope.Machine);
                        // The value name comes from "item", or from the subkey name when that is
                        // empty. The item is built disabled, so its Location points at this
                        // subkey.
                        items.Add(FromValue(source, machineName, ValueText(entry.GetValue("item")) ?? name, ValueText(entry.GetValue("command")), false));
                    }
                }
            }
        }

        /// <summary>
        /// Scheduled tasks with a logon or boot trigger. A logon trigger for one user makes the
        /// task that user's.
        /// </summary>
        private static void ReadTasks(List<StartupItem> items)
        {
            using (TaskService ts = new TaskService())
            {
                foreach (Task task in ts.AllTasks)
                {
                    // Only the first logon or boot trigger is considered; tasks with neither are
                    // not startup items.
                    Trigger trigger = task.Definition.Triggers.FirstOrDefault(t => t is LogonTrigger || t is BootTrigger);
                    if (trigger == null)
                    {
                        continue;
                    }
                    // Only the first action supplies the command; a task without one gets null
                    // Command and ExecutablePath.
                    ExecAction action = task.Definition.Actions.FirstOrDefault();
                    // A logon trigger's user id makes the item user-scoped. A boot trigger, or a
                    // logon trigger whose UserId is null, gives Machine scope.
                    string user = trigger is LogonTrigger ? ((LogonTrigger)trigger).UserId : null;
                    // ReadOnly stays false, so tasks can be enabled, disabled and deleted through
                    // the Task Scheduler.
                    items.Add(new StartupItem
                    {
                        _kind = EntryKind.Task,
                        _enabled = task.Enabled,
                        Name = task.Name,
                        Command = action == null ? null : CommandLine(action.Path, action.Arguments),
                        ExecutablePath = action == null ? null : action.Path,
                        Location = TaskTreeKey + task.Path,
                        ItemType = StartupItemType.ScheduledTask,
                        Scope = user == null ? SettingScope.Machine : SettingScope.User,
                        User = user,
                        AlternateIdentifier = task.Path
                    });
                }
            }
        }

        private void CheckWritable()
        {
            if (ReadOnly)
            {
                // Every mutating member calls this first, before touching the registry, a task or
                // a file.
                throw new InvalidOperationException(string.Format("The startup entry {0} can only be listed, not changed.", Name));
            }
        }

        private static string ValueLocation(RegistryHive hive, string keyPath, string valueName, bool enabled)
        {
            // An enabled value is located by its own key, and a disabled one by its subkey under
            // the disabled-entries key. For example, a disabled Run value "Foo" gives the
            // HKEY_LOCAL_MACHINE name, then DisabledKey, then "\Foo".
            return enabled ? RegistryAccess.HiveName(hive) + @"\" + keyPath
                : RegistryAccess.HiveName(RegistryHive.LocalMachine) + @"\" + DisabledKey + @"\" + valueName;
        }

        /// <summary>
        /// The name and in-process server of a class id, from HKEY_CLASSES_ROOT\CLSID.
        /// </summary>
        private static string ClassName(string clsid, string machineName, out string server)
        {
            // server is null on every early return, so callers can use it without checking the
            // returned name.
            server = null;
            if (clsid == null || !clsid.StartsWith("{"))
            {
                return null;
            }
            using (RegistryKey key = RegistryAccess.OpenBaseKey(RegistryHive.ClassesRoot, machineName).OpenSubKey(@"CLSID\" + clsid))
            {
                if (key == null)
                {
                    return null;
                }
                using (RegistryKey inproc = key.OpenSubKey("InprocServer32"))
                {
                    // The server is the default value of InprocServer32; a class without that
                    // subkey has no server.
                    server = inproc == null ? null : ValueText(inproc.GetValue(""));
                }
                // The class's display name is the default value of its CLSID key, or null when
                // that is empty.
                return ValueText(key.GetValue(""));
            }
        }

        private static string ValueText(object value)
        {
            string[] lines = value as string[];
            // A multi-string is joined with single spaces, binary data gives null, and any other
            // value gives its ToString text (a DWORD 5 becomes "5").
            string text = lines != null ? string.Join(" ", lines) : value is byte[] ? null : value == null ? null : value.ToString();
            // Empty text is reported as null, so callers need only a null check.
            return string.IsNullOrEmpty(text) ? null : text;
        }

        /// <summary>
        /// The program of a command line: a quoted path, a path up to ".exe", a whole path that
        /// exists, or the first word.
        /// </summary>
        private static string GetExecutablePath(string command)
        {
            if (string.IsNullOrEmpty(command))
            {
                return null;
            }
            // Environment variables are expanded with this process's environment, even for entries
            // read from another machine.
            command = Environment.ExpandEnvironmentVariables(command.Trim());
            if (command.StartsWith("\""))
            {
                int end = command.IndexOf('"', 1);
                // A quoted command gives the text between the quotes, or everything after the
                // opening quote if there is no closing one. For example, "\"C:\Program
                // Files\A\a.exe\" /s" gives C:\Program Files\A\a.exe.
                return end > 0 ? command.Substring(1, end - 1) : command.Substring(1);
            }
            int exe = command.IndexOf(".exe", StringComparison.OrdinalIgnoreCase);
            if (exe > 0)
            {
                // The path runs up to and including the first ".exe" after the first character.
                // For example, "C:\Program Files\B\b.exe -min" gives "C:\Program Files\B\b.exe".
                return command.Substring(0, exe + 4);
            }
            int space = command.IndexOf(' ');
            // With no space, or when the whole text is an existing file, the whole command is the
            // path; otherwise the first word is. For example, "rundll32 shell32.dll,X" gives
            // "rundll32".
            return space < 0 || File.Exists(command) ? command : command.Substring(0, space);
        }

        private static string CommandLine(string path, string arguments)
        {
            if (path == null)
            {
                return null;
            }
            // Quoting a path with spaces lets GetExecutablePath find the program again through its
            // quoted branch. For example, C:\Program Files\a.exe with "/x" gives "\"C:\Program
            // Files\a.exe\" /x".
            string program = path.Contains(" ") ? "\"" + path + "\"" : path;
            return string.IsNullOrEmpty(arguments) ? program : program + " " + arguments;
        }

        /// <summary>
        /// The current user's startup folder; where the runtime names none (Mono on Linux), the
        /// folder Windows uses under the application data folder.
        /// </summary>
        public static string UserStartupFolder()
        {
            // GetStartupItems and the shortcut constructor both call this, so every shortcut
            // listed from this folder is judged enabled and is owned by Environment.UserName.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
            return folder.Length > 0 ? folder : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Windows", "Start Menu", "Programs", "Startup");
        }

        private static bool SamePath(string a, string b)
        {
            // Both paths are made absolute and their trailing separator is dropped, then compared
            // without regard to case. For example, C:\X\Startup\ matches c:\x\startup.
            return string.Equals(Path.GetFullPath(a).TrimEnd(Path.DirectorySeparatorChar), Path.GetFullPath(b).TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase);
        }
    }
}
