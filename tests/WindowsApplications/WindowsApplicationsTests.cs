/*
 * Checks the tool and application lists that WindowsApplications builds for each menu type, and
 * the power and shutdown calls it makes. The power and system-state tests point SN_STUB_LOG at a
 * fresh file through UseTempLog and compare the logged lines, one per call, in the order the
 * states are listed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Xunit;

namespace Drarorix.Tests.WindowsApps
{
    public class WindowsApplicationsTests
    {
        // The tool menus NotifyTray and the main form load; icons are not needed here.
        [Fact]
        public void EveryLoadedToolMenuListsToolsInNameOrder()
        {
            var apps = new WindowsApplications(false);
            foreach (ApplicationType menuType in new[] { ApplicationType.SystemTool, ApplicationType.SecurityTool, ApplicationType.NetworkTool,
                ApplicationType.DiagnosticTool, ApplicationType.ControlPanelTool, ApplicationType.AdminTool, ApplicationType.KnownApplication,
                ApplicationType.StartupApplication, ApplicationType.InstalledApplication, ApplicationType.ServiceApplication,
                ApplicationType.Driver, ApplicationType.Process, ApplicationType.SystemComponent })
            {
                var tools = new List<ApplicationInfo>(apps.GetApplicationsByType(menuType));
                // CompareAppNames must give the same order as a culture-aware, case-insensitive
                // sort of the names, which the last assertion checks.
                tools.Sort(WindowsApplications.CompareAppNames);

                Assert.NotEmpty(tools);
                // Every listed tool needs a non-empty executable path.
                Assert.All(tools, t => Assert.False(string.IsNullOrEmpty(t.ExecutablePath)));
                Assert.Equal(tools.Select(t => t.Name).OrderBy(n => n, StringComparer.CurrentCultureIgnoreCase), tools.Select(t => t.Name));
            }
        }
        [Fact]
        public void TheMainFormsSevenToolMenusGetSevenDifferentLists()
        {
            var apps = new WindowsApplications(false);
            // Each type's names are joined into one string; seven distinct strings mean no two of
            // these menus get the same list.
            var lists = new[] { ApplicationType.KnownApplication, ApplicationType.StartupApplication, ApplicationType.InstalledApplication,
                ApplicationType.ServiceApplication, ApplicationType.Driver, ApplicationType.Process, ApplicationType.SystemComponent }
                .Select(t => string.Join("|", apps.GetApplicationsByType(t).Select(a => a.Name)));
            Assert.Equal(7, lists.Distinct().Count());
        }

        [Fact]
        public void PowerStatesIssueSetSuspendState()
        {
            string log = UseTempLog();
            var apps = new WindowsApplications(false);
            // Each listed power state is applied through its flags.
            foreach (SystemPowerState state in apps.SystemPowerStates)
            {
                WindowsApplications.SetSystemState(state.StateFlags);
            }
            // Exactly two power states are expected: the first with hibernate=0, the second with
            // hibernate=1, neither forced and wake-up events left enabled.
            Assert.Equal(new[] { "SetSuspendState hibernate=0 force=0 wakeupEventsDisabled=0", "SetSuspendState hibernate=1 force=0 wakeupEventsDisabled=0" },
                File.ReadAllLines(log));
        }

        [Fact]
        public void SystemStatesLockOrCallExitWindowsEx()
        {
            string log = UseTempLog();
            var apps = new WindowsApplications(false);
            // As the menu click handlers do: Lock has its own call.
            foreach (SystemState state in apps.SystemStates)
            {
                if (state.StateFlags == ExitWindows.Lock)
                    WindowsApplications.LockWorkStation();
                else
                    WindowsApplications.WindowsStateChange(state.StateFlags);
            }
            // Lock must come first, then three ExitWindowsEx calls with flags 0x0, 0x2 and 0x8,
            // each with the same reason code, in the order of SystemStates.
            Assert.Equal(new[] { "LockWorkStation", "ExitWindowsEx flags=0x0 reason=0x80000000", "ExitWindowsEx flags=0x2 reason=0x80000000", "ExitWindowsEx flags=0x8 reason=0x80000000" },
                File.ReadAllLines(log));
        }

        [Fact]
        public void FileAssociationDuplicatesAreFoundByValue()
        {
            // Contains relies on ApplicationInfo equality by value: the executable path is
            // compared ignoring case, while different arguments make two entries unequal.
            var known = new Collection<ApplicationInfo> { new ApplicationInfo { Name = "Paint", ExecutablePath = "mspaint.exe", Arguments = "\"%1\"" } };
            Assert.Contains(new ApplicationInfo { Name = "Paint", ExecutablePath = "MSPAINT.EXE", Arguments = "\"%1\"" }, known);
            Assert.DoesNotContain(new ApplicationInfo { Name = "Paint", ExecutablePath = "mspaint.exe", Arguments = "/p \"%1\"" }, known);
        }

        private static string UseTempLog()
        {
            // A new folder per call, so each test reads only its own log lines.
            string log = Path.Combine(TestEnvironment.NewFolder("winhost"), "windows-host.log");
            Environment.SetEnvironmentVariable("SN_STUB_LOG", log);
            return log;
        }
    }
}
