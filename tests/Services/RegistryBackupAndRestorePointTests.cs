/*
 * Exercises registry reading, registry export and restore-point creation against the per-run test
 * stores that TestEnvironment sets up. Each test instance gets a fresh folder, and the
 * restore-point store is pointed at a file inside it, so the restore-point test starts from an
 * empty list. The export test writes one value of each kind under a test key, exports the whole
 * registry to a .reg file and checks the text. The restore-point test switches the recovery
 * setting off and on and reads the stored point back through WMI.
 */
using System;
using System.IO;
using System.Linq;
using System.Management;
using System.Text;
using Drarorix.Configuration;
using Drarorix.Configuration.Maintenance;
using Microsoft.Win32;
using Xunit;

namespace Drarorix.Tests.Services
{
    public class RegistryBackupAndRestorePointTests
    {
        private readonly string folder;

        public RegistryBackupAndRestorePointTests()
        {
            TestEnvironment.Init();
            folder = TestEnvironment.NewFolder("restore");
            // Set per instance, after the folder exists, so a restore point made by one test is
            // not seen by another; the Single() check at the end depends on this.
            Environment.SetEnvironmentVariable("SYSTEMRESTORE_FILE", Path.Combine(folder, "points.txt"));
        }

        [Fact]
        public void LoadOrderGroupsAreReadFromServiceGroupOrder()
        {
            const string key = @"SYSTEM\CurrentControlSet\Control\ServiceGroupOrder";
            // A key path that does not exist must give the supplied default, here null, rather
            // than throw.
            Assert.Null(RegistryAccess.GetRegMultiStringValue(Registry.LocalMachine, key + "Missing", "List", null));
            using (var order = Registry.LocalMachine.CreateSubKey(key))
            {
                order.SetValue("List", new[] { "Boot Bus Extender", "System Bus Extender", "Base" });
            }
            // The lookup path differs in case from the one written ("System" against "SYSTEM"), so
            // this also checks that key names match case-insensitively.
            Assert.Equal(new[] { "Boot Bus Extender", "System Bus Extender", "Base" },
                RegistryAccess.GetRegMultiStringValue(Registry.LocalMachine, @"System\CurrentControlSet\Control\ServiceGroupOrder", "List", null));
        }

        [Fact]
        public void RegistryBackupWritesEveryValueKindAsTheRegistryEditorExportsIt()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\BackupTest"))
            {
                key.SetValue("", "default");
                key.SetValue("Text", @"C:\a ""b""");
                key.SetValue("Number", 255);
                key.SetValue("Path", "%SystemRoot%", RegistryValueKind.ExpandString);
                key.SetValue("List", new[] { "a", "b" });
                key.SetValue("Bytes", new byte[] { 1, 0xAB });
            }
            string file = Path.Combine(folder, "backup.reg");
            // Exports the whole machine registry; only the section for the test key is checked
            // below.
            RegistryAccess.BackupRegistry(file);

            var bytes = File.ReadAllBytes(file);
            // The file must start with the UTF-16 little-endian byte-order mark 0xFF 0xFE, and is
            // then read back as Unicode.
            Assert.Equal(new byte[] { 0xFF, 0xFE }, bytes.Take(2));
            string text = File.ReadAllText(file, Encoding.Unicode);
            Assert.StartsWith("Windows Registry Editor Version 5.00", text);
            // The header is found ignoring case, so the export may write the key path in any
            // casing; if the header is absent, IndexOf gives -1 and Substring throws, failing the
            // test.
            string section = text.Substring(text.IndexOf(@"[HKEY_LOCAL_MACHINE\software\backuptest]", StringComparison.OrdinalIgnoreCase));
            Assert.Contains("@=\"default\"", section);
            // Backslashes and double quotes in string data must be escaped with a backslash: C:\a
            // "b" becomes "C:\\a \"b\"".
            Assert.Contains("\"Text\"=\"C:\\\\a \\\"b\\\"\"", section);
            // A DWORD is written as eight lowercase hex digits, so 255 appears as 000000ff.
            Assert.Contains("\"Number\"=dword:000000ff", section);
            // An expandable string is written as hex(2) bytes: the UTF-16LE code units of
            // %SystemRoot%, left unexpanded, then a two-byte null terminator.
            Assert.Contains("\"Path\"=hex(2):25,00,53,00,79,00,73,00,74,00,65,00,6d,00,52,00,6f,00,6f,00,74,00,25,00,00,00", section);
            // A multi-string is written as hex(7): each string in UTF-16LE with its own null, then
            // one more null ending the list ("a", 0, "b", 0, 0).
            Assert.Contains("\"List\"=hex(7):61,00,00,00,62,00,00,00,00,00", section);
            // Binary data becomes comma-separated lowercase hex bytes.
            Assert.Contains("\"Bytes\"=hex:01,ab", section);
        }

        [Fact]
        public void RestorePointIsRefusedWhileSystemRestoreIsOffAndKeptOnceEnabled()
        {
            var recovery = new Recovery(true, Environment.MachineName);
            recovery.SystemRestoreEnabled = false;
            // A second Recovery must read back the value set through the first, so the enabled
            // flag is expected to be stored outside the object.
            Assert.False(new Recovery(false, Environment.MachineName).SystemRestoreEnabled);
            // While the setting is off, creating a restore point must throw
            // InvalidOperationException and store nothing.
            Assert.Throws<InvalidOperationException>(() => SystemRestorePoint.CreateRestorePoint("refused",
                SystemRestorePointEventType.BeginSystemChange, SystemRestorePointType.ModifySettings));

            recovery.SystemRestoreEnabled = true;
            Assert.True(recovery.SystemRestoreEnabled);
            // After the setting is switched back on, the same call must succeed and store one
            // point.
            SystemRestorePoint.CreateRestorePoint("Configuration changed by System Nucleus",
                SystemRestorePointEventType.BeginSystemChange, SystemRestorePointType.ModifySettings);

            var scope = new ManagementScope(@"root\default");
            using (var searcher = new ManagementObjectSearcher(scope, new ObjectQuery("SELECT * FROM SystemRestore")))
            {
                // Single() fails unless exactly one point exists, which proves the refused call
                // left nothing behind.
                var point = searcher.Get().Cast<ManagementObject>().Single();
                Assert.Equal("Configuration changed by System Nucleus", point["Description"]);
                // The stored type and event fields hold the numeric values of ModifySettings and
                // BeginSystemChange; the first point in a fresh store gets sequence number 1.
                Assert.Equal(12u, point["RestorePointType"]);
                Assert.Equal(100u, point["EventType"]);
                Assert.Equal(1u, point["SequenceNumber"]);
            }
        }
    }
}
