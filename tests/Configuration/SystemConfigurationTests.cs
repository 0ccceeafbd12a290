/*
 * Checks SystemConfiguration against this Linux machine. OS name, memory and boot time are
 * compared with /etc/os-release, /proc/meminfo and /proc/stat. Policy values written to the
 * registry must be read the way Windows stores them. Desktop changes stay pending until saved
 * unless LiveUpdate is on. Only other hosts count as remote. The System Audit view and its HTML
 * and CSV reports must place each value under the same column. Tests that write registry values
 * restore them in finally blocks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Drarorix.Configuration;
using Drarorix.Configuration.Maintenance;
using Drarorix.SystemNucleus;
using Drarorix.SystemNucleus.SystemAudit;
using Microsoft.Win32;
using Xunit;

namespace Drarorix.Tests.Configuration
{
    public class SystemConfigurationTests
    {
        /// <summary>
        /// Machine policy key; DisableTaskMgr is written here.
        /// </summary>
        private const string PoliciesSystem = @"Software\Microsoft\Windows\CurrentVersion\Policies\System";

        public SystemConfigurationTests()
        {
            TestEnvironment.Init();
        }

        /// <summary>
        /// Finds the single line that starts with the name plus a colon and returns its first run
        /// of digits, in kB as the file gives them. For "MemTotal:  16318480 kB" it returns
        /// 16318480. The colon keeps a prefix such as "MemTotal" from matching longer field names.
        /// Single throws unless exactly one line matches.
        /// </summary>
        private static ulong MemInfo(string name)
        {
            string line = File.ReadAllLines("/proc/meminfo").Single(l => l.StartsWith(name + ":"));
            return ulong.Parse(Regex.Match(line, @"\d+").Value);
        }

        [Fact]
        public void OperatingSystemAndMemoryAreThoseOfThisMachine()
        {
            var config = new SystemConfiguration(false);

            // PRETTY_NAME may or may not be quoted. The lazy group with optional quotes captures
            // the text either way, and Multiline lets ^ and $ match at each line of the file.
            string prettyName = Regex.Match(File.ReadAllText("/etc/os-release"), "^PRETTY_NAME=\"?(.*?)\"?$", RegexOptions.Multiline).Groups[1].Value;
            Assert.Equal(prettyName, config.OS.WindowsProductName);
            Assert.Equal(Environment.OSVersion.Version.Major, config.OS.WindowsMajorVersion);
            // The OS total is in kB as /proc gives it, while PhysicalMemoryTotal is in bytes:
            // 16318480 kB becomes 16710123520 bytes.
            Assert.Equal(MemInfo("MemTotal"), config.OS.VisibleMemorySizeTotal);
            Assert.Equal(MemInfo("MemTotal") * 1024, config.SystemInformation.PhysicalMemoryTotal);
            Assert.InRange(config.OS.FreePhysicalMemory.Value, 1UL, config.OS.VisibleMemorySizeTotal.Value);
            // The virtual total is RAM plus swap, both in kB.
            Assert.Equal(MemInfo("MemTotal") + MemInfo("SwapTotal"), config.OS.VirtualMemorySizeTotal);

            // Substring(6) drops the "btime " prefix. What is left is seconds since the Unix
            // epoch, compared as local time.
            long bootTime = long.Parse(File.ReadAllLines("/proc/stat").Single(l => l.StartsWith("btime ")).Substring(6));
            Assert.Equal(DateTimeOffset.FromUnixTimeSeconds(bootTime).LocalDateTime, config.OS.LastBootUpTime);
            Assert.InRange(config.Region.CurrentDateTime, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));

            // What this machine does not have stays empty.
            Assert.Null(config.OS.WindowsServicePack);
            // An absent domain role is expected to format as an empty string.
            Assert.Equal("", config.SystemInformation.DomainRole.ToString());
            // Only when the DMI folder is absent are the BIOS fields required to be empty;
            // otherwise they are not checked.
            if (!Directory.Exists("/sys/class/dmi/id"))
            {
                Assert.Null(config.SystemInformation.BiosName);
                Assert.Empty(config.SystemInformation.BiosVersions);
            }
        }

        [Fact]
        public void PolicyValuesAreReadAsWindowsKeepsThem()
        {
            using (var policies = Registry.LocalMachine.CreateSubKey(PoliciesSystem))
            using (var control = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control"))
            using (var signing = Registry.LocalMachine.CreateSubKey(@"Software\Microsoft\Driver Signing"))
            {
                // The values are written before the configuration is created. A DWord 1 must read
                // as true, the string "20000" as the int 20000, and the single binary byte 2 as
                // Behavior.Block.
                policies.SetValue("DisableTaskMgr", 1, RegistryValueKind.DWord);
                control.SetValue("WaitToKillServiceTimeout", "20000", RegistryValueKind.String);
                signing.SetValue("Policy", new byte[] { 2 }, RegistryValueKind.Binary);
                try
                {
                    var config = new SystemConfiguration(false);
                    Assert.True(config.DisableTaskManagerMachine);
                    Assert.False(config.DisableRegistryEditorMachine);
                    Assert.Equal(20000, config.ServiceShutdownTimeout);
                    Assert.Equal(Behavior.Block, config.SecurityPolicies.UnsignedDriverInstallBehaviorMachine);
                }
                finally
                {
                    // Only the values are deleted; the keys created above stay.
                    policies.DeleteValue("DisableTaskMgr");
                    control.DeleteValue("WaitToKillServiceTimeout");
                    signing.DeleteValue("Policy");
                }
            }
        }

        /// <summary>
        /// Read through a key of its own: under Mono a key handle goes stale once another handle
        /// to the same key is closed.
        /// </summary>
        private static object ScreenSaveActive()
        {
            using (var desktop = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop"))
            {
                // Returns null when the Desktop key itself is missing, the same as when the value
                // is missing.
                return desktop == null ? null : desktop.GetValue("ScreenSaveActive");
            }
        }

        /// <summary>
        /// A null value deletes the entry, so restoring an originally absent value leaves none
        /// behind.
        /// </summary>
        private static void SetScreenSaveActive(object value)
        {
            using (var desktop = Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop"))
            {
                if (value == null)
                {
                    desktop.DeleteValue("ScreenSaveActive");
                }
                else
                {
                    desktop.SetValue("ScreenSaveActive", value);
                }
            }
        }

        [Fact]
        public void ScreensaverChangeWaitsUntilSavedUnlessLiveUpdate()
        {
            // Notes whether Control Panel existed beforehand. If the test creates it, the finally
            // block removes the whole tree.
            bool hadControlPanel;
            using (var controlPanel = Registry.CurrentUser.OpenSubKey("Control Panel"))
            {
                hadControlPanel = controlPanel != null;
            }
            object original = ScreenSaveActive();
            SetScreenSaveActive("0");
            try
            {
                var config = new SystemConfiguration(false);
                // With LiveUpdate off, the setter leaves the registry at "0" and records exactly
                // one Modify change for the Desktop key.
                config.DesktopSettings.ScreensaverEnabled = true;
                Assert.Equal("0", ScreenSaveActive());
                var change = Assert.Single(config.PendingChanges);
                Assert.Equal(@"HKEY_CURRENT_USER\Control Panel\Desktop", change.Location);
                Assert.Equal(PendingChangeType.Modify, change.ChangeType);

                // Saving writes "1" and empties the pending list.
                config.DesktopSettings.SavePendingChanges();
                Assert.Equal("1", ScreenSaveActive());
                Assert.Empty(config.PendingChanges);

                config.DesktopSettings.ScreensaverEnabled = false;
                // Clearing drops the pending false, and the property reads true again, which is
                // the saved value.
                config.ClearPendingChanges();
                Assert.Empty(config.PendingChanges);
                Assert.True(config.DesktopSettings.ScreensaverEnabled);

                // With LiveUpdate on, the setter writes at once and nothing is queued.
                config.LiveUpdate = true;
                config.DesktopSettings.ScreensaverEnabled = false;
                Assert.Equal("0", ScreenSaveActive());
                Assert.Empty(config.PendingChanges);
            }
            finally
            {
                SetScreenSaveActive(original);
                if (!hadControlPanel)
                {
                    Registry.CurrentUser.DeleteSubKeyTree("Control Panel");
                }
            }
        }

        [Fact]
        public void OnlyOtherMachinesAreRemoteAndTheyAreNotReached()
        {
            // ".", localhost in any case, the loopback address and the machine name in either case
            // all count as local.
            foreach (string local in new[] { ".", "localhost", "LOCALHOST", "127.0.0.1", Environment.MachineName, Environment.MachineName.ToUpperInvariant() })
            {
                Assert.False(SystemConfiguration.IsRemoteMachine(local), local);
            }
            Assert.True(SystemConfiguration.IsRemoteMachine("fileserver01"));
            Assert.True(SystemConfiguration.IsRemoteMachine("10.1.2.3"));

            // Creating the configuration for a remote name does not throw. Reading OS does, with a
            // COMException.
            Assert.Throws<COMException>(() => new SystemConfiguration("fileserver01", false).OS);
        }

        [Fact]
        public void SystemAuditPlacesEachValueUnderItsColumnInTheViewAndTheReports()
        {
            // Two services, the second without a description.
            string service = "audit" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Two service keys, of which only the one ending in "a" gets a Description. Type 16 is
            // expected to show as Win32OwnProcess.
            foreach (string name in new[] { service + "a", service + "b" })
            {
                using (var key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\" + name))
                {
                    key.SetValue("Type", 16);
                    key.SetValue("ImagePath", "/bin/true");
                    if (name.EndsWith("a"))
                    {
                        key.SetValue("Description", "Described");
                    }
                }
            }
            try
            {
                TestEnvironment.WithMainForm(form =>
                {
                    form.Show();
                    // As the System Audit button opens it.
                    form.InitializeSystemPanel(false);
                    SysConfigView view = form.MainDockPanel.Documents.OfType<SysConfigView>().Single();
                    Stopwatch wait = Stopwatch.StartNew();
                    // Messages are pumped for up to 60 seconds until the view reports DataLoaded,
                    // since loading proceeds while this loop runs.
                    while (wait.Elapsed < TimeSpan.FromSeconds(60) && !view.DataLoaded)
                    {
                        Application.DoEvents();
                    }

                    TreeView tree = (TreeView)view.Controls.Find("auditTreeView", true).Single();
                    ListView list = (ListView)view.Controls.Find("auditListView", true).Single();
                    // Selecting the services node fills the list with one row per service.
                    tree.SelectedNode = tree.Nodes["swNode"].Nodes["svcNode"];
                    ListViewItem item = list.Items.Cast<ListViewItem>().Single(i => i.Text == service + "b");
                    // The missing description gives an empty cell under Description, and the
                    // following cells keep their columns.
                    Assert.Equal("", item.SubItems[list.Columns.IndexOfKey("Description")].Text);
                    Assert.Equal("Win32OwnProcess", item.SubItems[list.Columns.IndexOfKey("ServiceType")].Text);

                    // The reports hold the same row; the CSV heads it with the column names.
                    ReportBuilder builder = new ReportBuilder(form);
                    string html = builder.BuildAuditReport(view.AuditData, ReportFormat.Html, "Audit");
                    string csv = builder.BuildAuditReport(view.AuditData, ReportFormat.Csv, "Audit");
                    var cells = item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToList();
                    // Every cell HTML-encoded in its own td, with the row's closing tag straight
                    // after the last one. The report row therefore holds exactly these cells in
                    // this order.
                    Assert.Contains(string.Concat(cells.Select(c => "<td>" + WebUtility.HtmlEncode(c) + "</td>")) + "</tr>", html);
                    // The CSV header is the quoted column texts, joined with commas.
                    Assert.Contains(string.Join(",", list.Columns.Cast<ColumnHeader>().Select(c => "\"" + c.Text + "\"")) + Environment.NewLine, csv);
                    // Newlines on both sides make this match a whole CSV line.
                    Assert.Contains(Environment.NewLine + string.Join(",", cells.Select(c => "\"" + c + "\"")) + Environment.NewLine, csv);

                    // The System Settings groups are written with their entries, Multimedia once.
                    Assert.Contains("<td>Control Panel Access</td>", html);
                    Assert.Contains("\"Control Panel Access\",", csv);
                    // The Multimedia heading must appear exactly once.
                    Assert.Single(Regex.Matches(html, "<h3>Multimedia</h3>").Cast<Match>());
                });
            }
            finally
            {
                // Both service keys are removed even if the form test fails.
                Registry.LocalMachine.DeleteSubKeyTree(@"SYSTEM\CurrentControlSet\Services\" + service + "a");
                Registry.LocalMachine.DeleteSubKeyTree(@"SYSTEM\CurrentControlSet\Services\" + service + "b");
            }
        }
    }
}
