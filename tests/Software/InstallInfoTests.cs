/*
 * Checks how installed programs are read from the Uninstall key: which entries are listed, how
 * their values become properties, how an update is linked to its parent, how deleting removes the
 * entry, and how a size is computed from the install folder. Every entry name carries a
 * per-instance id, so lookups by name find only the entries that test wrote, even though the
 * listing covers the whole key.
 */
using System;
using System.IO;
using System.Linq;
using Drarorix.Configuration.Software;
using Microsoft.Win32;
using Xunit;

namespace Drarorix.Tests.Software
{
    public class InstallInfoTests
    {
        private const string Uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
        /// <summary>
        /// Random per instance, so each test's entries differ from each other and from any other
        /// entry under the Uninstall key.
        /// </summary>
        private readonly string _id = Guid.NewGuid().ToString("N");

        public InstallInfoTests()
        {
            TestEnvironment.Init();
        }

        /// <summary>
        /// namesAndValues alternates value name and value; SetValue picks the registry kind from
        /// the .NET type, so an int becomes a DWORD and a string a plain string.
        /// </summary>
        private void AddEntry(string subKey, params object[] namesAndValues)
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Uninstall + @"\" + subKey))
            {
                for (int i = 0; i < namesAndValues.Length; i += 2)
                {
                    key.SetValue((string)namesAndValues[i], namesAndValues[i + 1]);
                }
            }
        }

        [Fact]
        public void ListsAProgramAndItsUpdateThenDeletesTheEntry()
        {
            // The date is stored as yyyyMMdd text, the size as a number and the URL without a
            // scheme, to check how each one is converted.
            AddEntry("App" + _id, "DisplayName", "Editor " + _id, "Publisher", "Acme", "DisplayVersion", "2.1",
                "InstallDate", "20240315", "EstimatedSize", 2048, "URLInfoAbout", "www.acme.example", "UninstallString", @"""C:\Acme\uninst.exe"" /S");
            // Points back to the first entry by its subkey name, not by its display name.
            AddEntry("KB" + _id, "DisplayName", "Update for Editor " + _id, "ParentKeyName", "App" + _id, "ReleaseType", "Update");

            var programs = InstallInfo.GetInstalledPrograms(Environment.MachineName);
            InstallInfo app = programs.Single(p => p.Name == "Editor " + _id);
            InstallInfo update = programs.Single(p => p.Name == "Update for Editor " + _id);

            Assert.Equal("Acme", app.Publisher);
            Assert.Equal("2.1", app.Version);
            // Compared through ToShortDateString, so the expected text follows the current
            // culture.
            Assert.Equal(new DateTime(2024, 3, 15).ToShortDateString(), app.InstallDateString);
            Assert.Equal(2048, app.EstimatedSize);
            Assert.Equal("http://www.acme.example", app.AboutLink);
            Assert.Equal(@"""C:\Acme\uninst.exe"" /S", app.Uninstaller);
            // Compared ignoring case, so only the hive name and path are fixed, not their casing.
            Assert.Equal(@"HKEY_LOCAL_MACHINE\" + Uninstall + @"\App" + _id, app.UninstallRegistryKey, ignoreCase: true);
            Assert.False(app.IsUpdate);
            Assert.True(update.IsUpdate);
            // The update's ParentName must be the parent's DisplayName, found through the
            // ParentKeyName subkey.
            Assert.Equal("Editor " + _id, update.ParentName);

            // Deleting must remove the whole subkey, and a fresh listing must no longer contain
            // the program.
            app.Delete();

            Assert.Null(Registry.LocalMachine.OpenSubKey(Uninstall + @"\App" + _id));
            Assert.DoesNotContain(InstallInfo.GetInstalledPrograms(Environment.MachineName), p => p.Name == "Editor " + _id);
        }

        [Fact]
        public void EntriesWithoutANameAndSystemComponentsAreLeftOut()
        {
            AddEntry("NoName" + _id, "Publisher", "Acme " + _id);
            AddEntry("Hidden" + _id, "DisplayName", "Hidden " + _id, "SystemComponent", 1);

            var programs = InstallInfo.GetInstalledPrograms(Environment.MachineName);

            // An entry with no DisplayName and one with SystemComponent set to 1 must both be left
            // out of the listing.
            Assert.DoesNotContain(programs, p => p.Publisher == "Acme " + _id || p.Name == "Hidden " + _id);
        }

        [Fact]
        public void EstimateSizeSumsTheInstallFolderInKilobytesAndGivesNoneForAMissingFolder()
        {
            string folder = TestEnvironment.NewFolder("install");
            // 3072 bytes here plus 1024 in a subfolder make 4096 bytes, so a recursive sum in
            // kilobytes gives 4.
            File.WriteAllBytes(Path.Combine(folder, "a.bin"), new byte[3072]);
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            File.WriteAllBytes(Path.Combine(folder, "sub", "b.bin"), new byte[1024]);
            AddEntry("Sized" + _id, "DisplayName", "Sized " + _id, "InstallLocation", folder);
            InstallInfo info = InstallInfo.GetInstalledPrograms(Environment.MachineName).Single(p => p.Name == "Sized " + _id);
            // This install location does not exist.
            AddEntry("Gone" + _id, "DisplayName", "Gone " + _id, "InstallLocation", Path.Combine(folder, "missing"));
            InstallInfo gone = InstallInfo.GetInstalledPrograms(Environment.MachineName).Single(p => p.Name == "Gone " + _id);

            // EstimateSize runs after listing and replaces the size read from the registry; for a
            // missing folder it must give 0 rather than throw.
            info.EstimateSize();
            gone.EstimateSize();

            Assert.Equal(4, info.EstimatedSize);
            Assert.Equal(0, gone.EstimatedSize);
        }
    }
}
