/*
 * Tests how startup entries are collected from Run and RunOnce keys, startup-folder shortcuts,
 * logon tasks, services, drivers and browser helper objects, and how entries are disabled,
 * enabled, deleted or added. Entry names carry a per-instance id, so each test finds only what it
 * wrote. Values written under HKEY_CURRENT_USER through SetUserValue and recorded shortcut files
 * are removed by Dispose after each test, while machine-level values are not tracked. Find
 * re-reads the full list on every call, so each lookup reflects the state after the previous step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Drarorix.Configuration;
using Drarorix.Configuration.Software;
using Microsoft.Win32;
using Microsoft.Win32.TaskScheduler;
using Xunit;

namespace Drarorix.Tests.Software
{
    public class StartupItemTests : IDisposable
    {
        private const string MachineRun = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
        private const string UserRunOnce = @"Software\Microsoft\Windows\CurrentVersion\RunOnce";
        /// <summary>
        /// Static, so it is created once when the class is first used, and every test instance
        /// points TASKSCHEDULER_PATH at the same folder.
        /// </summary>
        private static readonly string Tasks = TestEnvironment.NewFolder("tasks");
        private readonly string _id = Guid.NewGuid().ToString("N");
        /// <summary>
        /// Each entry is "keyPath|name" of a value written under HKEY_CURRENT_USER, for Dispose to
        /// delete.
        /// </summary>
        private readonly List<string> _userValues = new List<string>();
        private readonly List<string> _files = new List<string>();

        public StartupItemTests()
        {
            TestEnvironment.Init();
            Environment.SetEnvironmentVariable("TASKSCHEDULER_PATH", Tasks);
        }

        public void Dispose()
        {
            foreach (string keyAndValue in _userValues)
            {
                // Splits at the last bar, so everything before it is the key path and everything
                // after it is the value name.
                int split = keyAndValue.LastIndexOf('|');
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyAndValue.Substring(0, split), true))
                {
                    // A key that no longer exists is skipped, and passing false to DeleteValue
                    // means a value that is already gone, for instance after a delete test, raises
                    // no error.
                    if (key != null)
                    {
                        key.DeleteValue(keyAndValue.Substring(split + 1), false);
                    }
                }
            }
            // File.Delete does not throw for a file that is already gone.
            _files.ForEach(File.Delete);
        }

        private static void SetValue(RegistryKey root, string keyPath, string name, object value)
        {
            using (RegistryKey key = root.CreateSubKey(keyPath))
            {
                key.SetValue(name, value);
            }
        }

        private void SetUserValue(string keyPath, string name, string value)
        {
            // Recorded before the write, so Dispose still tries to remove the value if the write
            // throws.
            _userValues.Add(keyPath + "|" + name);
            SetValue(Registry.CurrentUser, keyPath, name, value);
        }

        private static string UserStartupFolder()
        {
            // GetFolderPath returns an empty string when the platform defines no Startup folder,
            // so the path is then built under ApplicationData.
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Startup);
            return folder.Length > 0 ? folder : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Windows", "Start Menu", "Programs", "Startup");
        }

        private static StartupItem Find(string name)
        {
            // SingleOrDefault gives null when the entry is absent and throws if two entries share
            // the name.
            return StartupItem.GetStartupItems(Environment.MachineName).SingleOrDefault(i => i.Name == name);
        }

        private static void RegisterLogonTask(string name, string program)
        {
            using (TaskService ts = new TaskService())
            {
                TaskDefinition td = ts.NewTask();
                td.Triggers.Add(new LogonTrigger { UserId = Environment.UserDomainName + @"\" + Environment.UserName });
                td.Actions.Add(new ExecAction(program, "/min", Path.GetDirectoryName(program)));
                ts.RootFolder.RegisterTaskDefinition(name, td);
            }
        }

        [Fact]
        public void ListsRunRunOnceShortcutAndLogonTaskEntries()
        {
            // A quoted path followed by arguments; the expected executable path drops the quotes
            // and the /background argument.
            SetValue(Registry.LocalMachine, MachineRun, "Machine" + _id, @"""C:\Program Files\Agent\agent.exe"" /background");
            SetUserValue(UserRunOnce, "Once" + _id, @"C:\Setup\finish.exe /q");
            Directory.CreateDirectory(UserStartupFolder());
            string lnk = Path.Combine(UserStartupFolder(), "Link" + _id + ".lnk");
            _files.Add(lnk);
            ShortcutFile.Write(lnk, @"C:\Tools\notes.exe", "/tray", @"C:\Tools");
            RegisterLogonTask("Task" + _id, @"C:\Apps\sync.exe");

            var items = StartupItem.GetStartupItems(Environment.MachineName);

            StartupItem run = items.Single(i => i.Name == "Machine" + _id);
            Assert.Equal(StartupItemType.Run, run.ItemType);
            Assert.Equal(SettingScope.Machine, run.Scope);
            Assert.Equal(@"C:\Program Files\Agent\agent.exe", run.ExecutablePath);
            // Location is the full hive name joined to the key path.
            Assert.Equal(@"HKEY_LOCAL_MACHINE\" + MachineRun, run.Location);
            Assert.Equal("Registry Run", run.ItemTypeLabel);
            Assert.True(run.Enabled);
            StartupItem once = items.Single(i => i.Name == "Once" + _id);
            Assert.Equal(StartupItemType.Run, once.ItemType);
            Assert.Equal(SettingScope.RunOnce, once.Scope);
            // Without quotes, the executable path is expected to end at the first space, dropping
            // " /q".
            Assert.Equal(@"C:\Setup\finish.exe", once.ExecutablePath);
            // The shortcut's name is its file name without the .lnk extension.
            StartupItem shortcut = items.Single(i => i.Name == "Link" + _id);
            Assert.Equal(StartupItemType.Shortcut, shortcut.ItemType);
            Assert.Equal(SettingScope.User, shortcut.Scope);
            // The shortcut's command is its target and its arguments joined by one space.
            Assert.Equal(@"C:\Tools\notes.exe /tray", shortcut.Command);
            Assert.Equal(lnk, shortcut.Location);
            Assert.True(shortcut.Enabled);
            StartupItem task = items.Single(i => i.Name == "Task" + _id);
            Assert.Equal(StartupItemType.ScheduledTask, task.ItemType);
            Assert.Equal(SettingScope.User, task.Scope);
            Assert.Equal(@"C:\Apps\sync.exe", task.ExecutablePath);
            Assert.True(task.Enabled);
        }

        [Fact]
        public void DisablingThenEnablingARunEntryRestoresItAndDeleteRemovesIt()
        {
            SetValue(Registry.LocalMachine, MachineRun, "Toggle" + _id, @"C:\Agent\agent.exe -s");

            // Disabling a Run entry must take the value out of the Run key, while the listing
            // still shows the entry as disabled with its Machine scope kept.
            Find("Toggle" + _id).Enabled = false;

            Assert.Null(Registry.LocalMachine.OpenSubKey(MachineRun).GetValue("Toggle" + _id));
            StartupItem disabled = Find("Toggle" + _id);
            Assert.False(disabled.Enabled);
            Assert.Equal(SettingScope.Machine, disabled.Scope);

            // Enabling it again must write back the same command text.
            disabled.Enabled = true;

            Assert.Equal(@"C:\Agent\agent.exe -s", Registry.LocalMachine.OpenSubKey(MachineRun).GetValue("Toggle" + _id));
            StartupItem enabled = Find("Toggle" + _id);
            Assert.True(enabled.Enabled);

            // Delete must remove both the value and the listed item.
            enabled.Delete();

            Assert.Null(Registry.LocalMachine.OpenSubKey(MachineRun).GetValue("Toggle" + _id));
            Assert.Null(Find("Toggle" + _id));
        }

        [Fact]
        public void ADisabledEntryCanBeDeleted()
        {
            SetValue(Registry.LocalMachine, MachineRun, "Gone" + _id, @"C:\Agent\agent.exe");
            // Disabled first and then found again, so Delete is called on an item read in its
            // disabled state.
            Find("Gone" + _id).Enabled = false;

            Find("Gone" + _id).Delete();

            Assert.Null(Find("Gone" + _id));
        }

        [Fact]
        public void StartAtLogonEntryIsWrittenForTheUserOrRewrittenWhereItIs()
        {
            string name = "Nucleus" + _id;
            // AddStartupEntry writes under HKEY_CURRENT_USER here, so the value is recorded for
            // cleanup beforehand.
            _userValues.Add(StartupItem.startupKey + "|" + name);

            // With UseExisting and no existing entry of that name, the value must go to startupKey
            // under HKEY_CURRENT_USER.
            StartupItem.AddStartupEntry(name, @"""C:\SN\sn.exe""", StartupItemType.RegistryCurrentMachineRun, SettingScope.UseExisting);

            Assert.Equal(@"""C:\SN\sn.exe""", RegistryAccess.GetRegStringValue(Registry.CurrentUser, StartupItem.startupKey, name, ""));

            // After the delete, the missing value reads back as the supplied default "".
            StartupItem.DeleteStartupEntry(name, StartupItemType.RegistryCurrentMachineRun, SettingScope.UseExisting);

            Assert.Equal("", RegistryAccess.GetRegStringValue(Registry.CurrentUser, StartupItem.startupKey, name, ""));

            // When a Run value of that name already exists in HKEY_LOCAL_MACHINE, UseExisting must
            // overwrite it there and write nothing under HKEY_CURRENT_USER.
            SetValue(Registry.LocalMachine, MachineRun, name, "old");
            StartupItem.AddStartupEntry(name, "new", StartupItemType.Run, SettingScope.UseExisting);

            Assert.Equal("new", RegistryAccess.GetRegStringValue(Registry.LocalMachine, MachineRun, name, ""));
            Assert.Equal("", RegistryAccess.GetRegStringValue(Registry.CurrentUser, StartupItem.startupKey, name, ""));
        }

        [Fact]
        public void ALogonTaskIsDisabledAndDeletedThroughItsItem()
        {
            RegisterLogonTask("Switch" + _id, @"C:\Apps\sync.exe");

            // Disabling through the item must also disable the task in the scheduler, which the
            // separate TaskService checks.
            Find("Switch" + _id).Enabled = false;

            Assert.False(Find("Switch" + _id).Enabled);
            using (TaskService ts = new TaskService())
            {
                Assert.False(ts.GetTask("Switch" + _id).Enabled);
            }

            // Delete must unregister the task, so GetTask then returns null.
            Find("Switch" + _id).Delete();

            using (TaskService ts = new TaskService())
            {
                Assert.Null(ts.GetTask("Switch" + _id));
            }
        }

        [Fact]
        public void AShortcutOutsideTheStartupFoldersIsDisabledAndTakesItsScopeFromItsFolder()
        {
            // Shortcuts in a fresh folder, outside any startup folder, are expected to be listed
            // as disabled.
            string parent = TestEnvironment.NewFolder("disabled");
            string userLnk = Path.Combine(parent, "jane", "Notes.lnk");
            string machineLnk = Path.Combine(parent, "All Users", "Clock.lnk");
            Directory.CreateDirectory(Path.GetDirectoryName(userLnk));
            Directory.CreateDirectory(Path.GetDirectoryName(machineLnk));
            ShortcutFile.Write(userLnk, @"C:\Tools\notes.exe", "", @"C:\Tools");
            ShortcutFile.Write(machineLnk, @"C:\Tools\clock.exe", "", @"C:\Tools");

            // Built directly from the link files rather than found in the listing, because these
            // folders are not scanned.
            var user = new StartupItem(new ShortcutInfo(userLnk));
            var machine = new StartupItem(new ShortcutInfo(machineLnk));

            Assert.False(user.Enabled);
            // The scope follows the parent folder name: "All Users" gives Machine, and any other
            // name gives User, with that folder name as the user.
            Assert.Equal(SettingScope.User, user.Scope);
            Assert.Equal("jane", user.User);
            Assert.False(machine.Enabled);
            Assert.Equal(SettingScope.Machine, machine.Scope);
        }

        [Fact]
        public void ServicesDriversAndShellHandlersAreListedOnly()
        {
            // A browser helper object needs three parts: a CLSID key whose default value is the
            // name, an InprocServer32 default value giving the DLL path, and an empty key under
            // Browser Helper Objects.
            string clsid = "{" + Guid.NewGuid() + "}";
            SetValue(Registry.ClassesRoot, @"CLSID\" + clsid, "", "Helper " + _id);
            SetValue(Registry.ClassesRoot, @"CLSID\" + clsid + @"\InprocServer32", "", @"C:\Helper\helper.dll");
            // The created key is closed at once, because only its existence matters.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Browser Helper Objects\" + clsid).Close();
            string services = @"SYSTEM\CurrentControlSet\Services\";
            // Three service keys differ in Type and Start: the first is expected as a Windows
            // service, the second as a boot or system driver, and the third, with Start 3, must
            // not be listed.
            SetValue(Registry.LocalMachine, services + "svc" + _id, "Type", 0x10);
            SetValue(Registry.LocalMachine, services + "svc" + _id, "Start", 2);
            SetValue(Registry.LocalMachine, services + "svc" + _id, "ImagePath", @"C:\Svc\svc.exe -service");
            SetValue(Registry.LocalMachine, services + "drv" + _id, "Type", 1);
            SetValue(Registry.LocalMachine, services + "drv" + _id, "Start", 0);
            SetValue(Registry.LocalMachine, services + "manual" + _id, "Type", 0x10);
            SetValue(Registry.LocalMachine, services + "manual" + _id, "Start", 3);

            var items = StartupItem.GetStartupItems(Environment.MachineName);

            StartupItem helper = items.Single(i => i.Name == "Helper " + _id);
            Assert.Equal(StartupItemType.Browser, helper.ItemType);
            Assert.Equal(@"C:\Helper\helper.dll", helper.ExecutablePath);
            Assert.Equal(clsid, helper.AlternateIdentifier);
            // Services and drivers are matched by AlternateIdentifier, the service key name,
            // because no display name is set here.
            StartupItem service = items.Single(i => i.AlternateIdentifier == "svc" + _id);
            Assert.Equal(StartupItemType.WindowsService, service.ItemType);
            // The executable path drops the -service argument from ImagePath.
            Assert.Equal(@"C:\Svc\svc.exe", service.ExecutablePath);
            Assert.Equal(StartupItemType.BootOrSystemDriver, items.Single(i => i.AlternateIdentifier == "drv" + _id).ItemType);
            Assert.DoesNotContain(items, i => i.AlternateIdentifier == "manual" + _id);
            // These entry kinds are read-only, so Delete and any change to Enabled must throw
            // InvalidOperationException.
            Assert.True(helper.ReadOnly);
            Assert.Throws<InvalidOperationException>(() => helper.Delete());
            Assert.Throws<InvalidOperationException>(() => service.Enabled = false);
        }

        [Fact]
        public void GoingToAnEntryPointsRegeditAtItsKey()
        {
            const string regedit = @"Software\Microsoft\Windows\CurrentVersion\Applets\Regedit";
            // The existing LastKey value is saved so the finally block can put it back;
            // CreateSubKey also makes sure the key exists for the writable open there.
            object previous = Registry.CurrentUser.CreateSubKey(regedit).GetValue("LastKey");
            SetValue(Registry.LocalMachine, MachineRun, "Key" + _id, "agent.exe");
            try
            {
                // Uses the Location of the listed entry, so the test covers the path format that
                // the listing produces.
                RegistryAccess.SetLastRegistryKey(Environment.MachineName, Find("Key" + _id).Location);

                // LastKey is expected with a "Computer\" prefix ahead of the full hive name and
                // key path.
                Assert.Equal(@"Computer\HKEY_LOCAL_MACHINE\" + MachineRun, Registry.CurrentUser.OpenSubKey(regedit).GetValue("LastKey"));
            }
            finally
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regedit, true))
                {
                    // When no value existed before, the value is deleted rather than left set.
                    if (previous == null)
                    {
                        key.DeleteValue("LastKey", false);
                    }
                    else
                    {
                        key.SetValue("LastKey", previous);
                    }
                }
            }
        }
    }
}
