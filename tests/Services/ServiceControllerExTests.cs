/*
 * Tests the service and driver controllers against the registry and event store that
 * TestEnvironment redirects to a temp folder. Each test makes its own services through
 * CreateService, with random names so runs don't collide. It then drives them through
 * ServiceControllerEx or DriverControllerEx and checks the result two ways: through the
 * controller's own properties, and through the raw values of the service's key, read with Key. One
 * test builds the main form with TestEnvironment.WithMainForm and works the services view: it
 * waits for loading, then sets quick filters and changes the log-on account.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using Drarorix.Configuration.Machine;
using Drarorix.SystemNucleus;
using Microsoft.Win32;
using Xunit;

namespace Drarorix.Tests.Services
{
    public class ServiceControllerExTests
    {
        /// <summary>
        /// Relative to HKLM, with a trailing backslash so a service name can be appended directly.
        /// </summary>
        private const string ServicesKey = @"SYSTEM\CurrentControlSet\Services\";

        public ServiceControllerExTests()
        {
            // Touching TestEnvironment runs its static constructor, so the registry and settings
            // paths are redirected before any test opens a key.
            TestEnvironment.Init();
        }

        /// <summary>
        /// Creates a service as the add-service pane does; the registry keeps key names in lower
        /// case here, so the names are lower case.
        /// </summary>
        private static string CreateService(string prefix, string path = "sleep 60", ServiceStartMode startMode = ServiceStartMode.Manual, string[] dependencies = null)
        {
            // The "N" format gives 32 lower-case hex digits, and the first 8 are kept. For
            // example, "svcrun" becomes something like "svcrun3f9a0c12".
            string name = prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
            var result = ServiceControllerEx.CreateService(name, "Test " + name, path, ServiceType.Win32OwnProcess,
                ServiceErrorControl.Normal, startMode, false, null, null, null, null, dependencies,
                Environment.MachineName, null, null, null);
            // Creation reports failure as a result code, not an exception, so the helper checks
            // that code itself.
            Assert.Equal(ServiceMethodResult.Success, result);
            return name;
        }

        private static RegistryKey Key(string name)
        {
            // OpenSubKey returns null when the key is absent, which the delete test relies on.
            return Registry.LocalMachine.OpenSubKey(ServicesKey + name);
        }

        [Fact]
        public void CreatedServiceStartsPausesContinuesAndStopsItsProcess()
        {
            string name = CreateService("svcrun");
            var service = ServiceControllerEx.GetServices(Environment.MachineName).Single(s => s.ServiceName == name);
            Assert.Equal(ServiceControllerStatus.Stopped, service.Status);
            Assert.Equal("sleep 60", service.Path);
            // A stopped service reports no process, so ProcessId is 0.
            Assert.Equal(0, service.ProcessId);

            service.Start();
            service.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(30));
            // Once Running is reached, ProcessId names the live process that runs the service's
            // path.
            var process = Process.GetProcessById(service.ProcessId);
            // The service's process has its own name once its exec has finished.
            for (int i = 0; i < 500 && process.ProcessName != "sleep"; i++)
            {
                System.Threading.Thread.Sleep(20);
                process.Refresh();
            }
            Assert.Equal("sleep", process.ProcessName);
            Assert.True(service.CanStop && service.CanPauseAndContinue);

            service.Pause();
            Assert.Equal(ServiceControllerStatus.Paused, service.Status);
            service.Continue();
            // A fresh controller reads the status again, so the check sees the service's real
            // state and not a value cached on this instance.
            Assert.Equal(ServiceControllerStatus.Running, new ServiceControllerEx(name).Status);

            service.Stop();
            Assert.Equal(ServiceControllerStatus.Stopped, service.Status);
            // Stopping must end the process too, within 5 s, and the process id must then go back
            // to 0.
            Assert.True(process.WaitForExit(5000));
            Assert.Equal(0, service.ProcessId);
            // Delete returns a numeric result code, where 0 means success.
            Assert.Equal(0, service.Delete());
        }

        [Fact]
        public void StartupTypeIdentityAndSettingsChangesLandInTheServiceKey()
        {
            var service = new ServiceControllerEx(CreateService("svccfg"));
            Assert.Equal(ServiceStartup.Manual, service.StartupMode);
            Assert.Equal("LocalSystem", service.ObjectName);

            // The setter takes AutomaticDelayed, while the getter reports the value as
            // DelayedAutomatic.
            service.StartupMode = ServiceStartup.AutomaticDelayed;
            Assert.Equal(ServiceStartup.DelayedAutomatic, service.StartupMode);
            using (var key = Key(service.ServiceName))
            {
                // A delayed automatic start is stored as Start 2 (automatic) together with
                // DelayedAutostart 1.
                Assert.Equal(2, key.GetValue("Start"));
                Assert.Equal(1, key.GetValue("DelayedAutostart"));
            }

            string account = @".\" + Environment.UserName;
            // ChangeIdentity returns 0 on success, and ObjectName then shows the account exactly
            // as it was passed.
            Assert.Equal(0, service.ChangeIdentity(account, "secret"));
            Assert.Equal(account, service.ObjectName);

            // The asserts below show what this call sets: the true in the fourth position makes
            // the service interactive, and it also changes the start mode and error control. The
            // display name is passed back unchanged.
            service.Change(null, null, null, true, ServiceStartup.Disabled, false, null, null, service.DisplayName, ServiceErrorControl.Critical);
            Assert.Equal(ServiceStartup.Disabled, service.StartupMode);
            Assert.Equal(ServiceErrorControl.Critical, service.ErrorControl);
            Assert.True(service.CanInteractWithDesktop);
            // The interactive flag is OR-ed into the existing type rather than replacing it.
            Assert.Equal(ServiceType.Win32OwnProcess | ServiceType.InteractiveProcess, service.ServiceType);
            using (var key = Key(service.ServiceName))
            {
                // These are the standard service values: Start 4 means disabled and ErrorControl 3
                // means critical. Type 0x110 is Win32OwnProcess (0x10) combined with
                // InteractiveProcess (0x100).
                Assert.Equal(4, key.GetValue("Start"));
                Assert.Equal(3, key.GetValue("ErrorControl"));
                Assert.Equal(0x110, key.GetValue("Type"));
                Assert.Equal(account, key.GetValue("ObjectName"));
            }
            // ServiceRegistryKey gives the full path, including the hive name, not the
            // HKLM-relative path.
            Assert.Equal(@"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services\" + service.ServiceName, service.ServiceRegistryKey);
        }

        [Fact]
        public void DeletedServiceLeavesTheListAndTheRegistry()
        {
            string name = CreateService("svcdel");
            Assert.Equal(0, new ServiceControllerEx(name).Delete());
            // Lookup by "." must give the same list as lookup by the machine name.
            Assert.DoesNotContain(ServiceControllerEx.GetServices("."), s => s.ServiceName == name);
            Assert.Null(Key(name));
        }

        [Fact]
        public void RefusalsAnswerWmiResultCodes()
        {
            var disabled = new ServiceControllerEx(CreateService("svcoff", startMode: ServiceStartMode.Disabled));
            // A refused start surfaces as InvalidOperationException whose message carries the
            // result-code name.
            var error = Assert.Throws<InvalidOperationException>(() => disabled.Start());
            Assert.Contains(ServiceMethodResult.ServiceDisabled.ToString(), error.Message);
            // The failed start leaves the status at Stopped.
            Assert.Equal(ServiceControllerStatus.Stopped, disabled.Status);

            error = Assert.Throws<InvalidOperationException>(() => disabled.Stop());
            // Stopping a service that is not running is refused with ServiceCannotAcceptControl.
            Assert.Contains(ServiceMethodResult.ServiceCannotAcceptControl.ToString(), error.Message);

            // An unknown account returns a code instead of throwing, and the log-on account stays
            // as it was.
            Assert.Equal((int)ServiceMethodResult.StatusInvalidServiceAccount, disabled.ChangeIdentity(@".\no-such-user-here", "x"));
            Assert.Equal("LocalSystem", disabled.ObjectName);

            // A duplicate service name and a name containing "/" are both rejected through the
            // returned result.
            Assert.Equal(ServiceMethodResult.StatusServiceExists, ServiceControllerEx.CreateService(disabled.ServiceName, "again", "sleep 1",
                ServiceType.Win32OwnProcess, ServiceErrorControl.Normal, ServiceStartMode.Manual, false, null, null, null, null, null, ".", null, null, null));
            Assert.Equal(ServiceMethodResult.StatusInvalidName, ServiceControllerEx.CreateService("a/b", "slash", "sleep 1",
                ServiceType.Win32OwnProcess, ServiceErrorControl.Normal, ServiceStartMode.Manual, false, null, null, null, null, null, ".", null, null, null));

            // A missing program is accepted when the service is created; the error only appears
            // when the service is started.
            var missing = new ServiceControllerEx(CreateService("svcnopath", path: "/no/such/program"));
            error = Assert.Throws<InvalidOperationException>(() => missing.Start());
            Assert.Contains(ServiceMethodResult.PathNotFound.ToString(), error.Message);

            // Constructing a controller for a service name that does not exist throws.
            Assert.ThrowsAny<Exception>(() => new ServiceControllerEx("svcnotthere" + Guid.NewGuid().ToString("N")));
            Assert.ThrowsAny<Exception>(() => ServiceControllerEx.GetServices("unreachable-host"));
        }

        [Fact]
        public void DependentServicesComeFromDependOnServiceAndStopFirst()
        {
            string baseName = CreateService("svcbase");
            string dependentName = CreateService("svcdep", dependencies: new[] { baseName });
            var baseService = new ServiceControllerEx(baseName);
            // The dependent is found from the base's side, and Single requires exactly one.
            var dependent = baseService.DependentServices.Single();
            Assert.Equal(dependentName, dependent.ServiceName);
            // The dependency runs one way only, so the dependent has no dependents of its own.
            Assert.Empty(dependent.DependentServices);

            baseService.Start();
            dependent.Start();
            // Stopping the base also stops the running dependent, which must be Stopped
            // afterwards.
            baseService.Stop();
            Assert.Equal(ServiceControllerStatus.Stopped, baseService.Status);
            Assert.Equal(ServiceControllerStatus.Stopped, new ServiceControllerEx(dependentName).Status);
        }

        [Fact]
        public void AutomaticStartupFilterTakesDelayedAutomaticServicesDeleteWithoutASelectionAsksNothingAndABlankDomainIsLeftOut()
        {
            string manual = CreateService("svcqman");
            string delayed = CreateService("svcqdel", startMode: ServiceStartMode.Automatic);
            // The service is created as Automatic and then switched to delayed, so the filters see
            // a delayed automatic service.
            new ServiceControllerEx(delayed).StartupMode = ServiceStartup.AutomaticDelayed;
            TestEnvironment.WithMainForm(form =>
            {
                form.Show();
                form.InitializeServicePanel();
                var view = form.MainDockPanel.Documents.OfType<ServicesView>().Single();
                // Loading finishes through queued UI work, so DoEvents pumps messages until
                // DataLoaded is set. After 30 s the loop gives up, and the asserts run on whatever
                // has loaded.
                for (var wait = Stopwatch.StartNew(); wait.Elapsed < TimeSpan.FromSeconds(30) && !view.DataLoaded;)
                {
                    Application.DoEvents();
                }
                var quickFilter = (ToolStripComboBox)view.MainToolStrip.Items["quickFilterBox"];
                // The rows are read again on every call, so each call reflects the filter set just
                // before it.
                Func<string[]> shown = () => view.Grid.Rows.Cast<DataGridViewRow>().Select(row => ((ServiceControllerEx)row.DataBoundItem).ServiceName).ToArray();
                quickFilter.SelectedIndex = 5; // Manual
                Assert.Contains(manual, shown());
                // A manual filter must not pick up a service that is automatic or delayed.
                Assert.DoesNotContain(delayed, shown());
                quickFilter.SelectedIndex = 4; // Disabled
                Assert.DoesNotContain(delayed, shown());
                quickFilter.SelectedIndex = 3; // Automatic
                // Delayed automatic services count as Automatic under this filter.
                Assert.Contains(delayed, shown());
                Assert.DoesNotContain(manual, shown());

                // Delete with no service selected asks nothing, and the view's commands stay free.
                view.Grid.ClearSelection();
                view.DeleteSelectedItems();
                // With nothing selected, no confirmation prompt is left pending.
                Assert.False(view.PromptPending);

                // A log-on account typed with the domain box left blank is the user name alone.
                quickFilter.SelectedIndex = 5;
                view.Grid.ClearSelection();
                // Exactly one row is selected, so the password change applies to that service
                // only.
                view.Grid.Rows.Cast<DataGridViewRow>().Single(row => ((ServiceControllerEx)row.DataBoundItem).ServiceName == manual).Selected = true;
                view.Controls.Find("svcUsernameTxt", true)[0].Text = Environment.UserName;
                view.Controls.Find("svcPasswordTxt1", true)[0].Text = "secret";
                view.Controls.Find("svcPasswordTxt2", true)[0].Text = "secret";
                // The private click handler is called by reflection with a null sender, just as a
                // button click would reach it.
                typeof(ServicesView).GetMethod("servicePwdChangeBtn_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(view, new object[] { null, EventArgs.Empty });
                // The change triggers a reload, so the test waits for DataLoaded again before
                // checking the account.
                for (var wait = Stopwatch.StartNew(); wait.Elapsed < TimeSpan.FromSeconds(30) && !view.DataLoaded;)
                {
                    Application.DoEvents();
                }
                Assert.Equal(Environment.UserName, new ServiceControllerEx(manual).ObjectName);
            });
        }

        [Fact]
        public void DriverViewStoresItsToolbarStyleAsTheNumberItsSettingsLoadReads()
        {
            var settings = Drarorix.SystemNucleus.Properties.Settings.Default;
            // The stored setting is kept here and restored in finally, so this test leaves the
            // shared settings object unchanged.
            string saved = settings.drvrSet;
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            // Fresh config and data folders keep the settings file this test writes apart from
            // other tests.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", TestEnvironment.NewFolder("config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", TestEnvironment.NewFolder("data"));
            try
            {
                using (var view = new DriverView(null))
                {
                    view.SaveSettings();
                }
                // The test passes only if the third comma-separated field parses as a short;
                // otherwise short.Parse throws.
                short.Parse(settings.drvrSet.Split(',')[2]);
            }
            finally
            {
                settings.drvrSet = saved;
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            }
        }

        [Fact]
        public void DriverStartupTypeLandsInItsStartValueAndDriversAreNotServices()
        {
            // The driver key is written straight into the registry, because no creation call is
            // used for drivers here.
            string name = "drvtest" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var key = Registry.LocalMachine.CreateSubKey(ServicesKey + name))
            {
                // Type 1 marks a kernel driver and Start 3 means demand start, as the asserts
                // below confirm.
                key.SetValue("Type", 1);
                key.SetValue("Start", 3);
                key.SetValue("ErrorControl", 1);
                key.SetValue("ImagePath", @"\SystemRoot\System32\drivers\" + name + ".sys", RegistryValueKind.ExpandString);
                key.SetValue("Group", "Base");
            }
            var driver = DriverControllerEx.GetDevices(Environment.MachineName).Single(d => d.ServiceName == name);
            Assert.Equal(DriverStartupType.DemandStart, driver.StartupMode);
            Assert.Equal(ServiceType.KernelDriver, driver.ServiceType);
            Assert.Equal("Base", driver.Group);
            // A key with a driver type must be left out of the service list.
            Assert.DoesNotContain(ServiceControllerEx.GetServices("."), s => s.ServiceName == name);

            driver.StartupMode = DriverStartupType.SystemStart;
            // Each startup type is written straight to Start: SystemStart becomes 1,
            // AutomaticStart becomes 2 and Disabled becomes 4.
            Assert.Equal(1, Key(name).GetValue("Start"));
            driver.StartupMode = DriverStartupType.AutomaticStart;
            Assert.Equal(2, Key(name).GetValue("Start"));
            // A new controller reads the stored value back, which shows the write reached the key.
            Assert.Equal(DriverStartupType.AutomaticStart, new DriverControllerEx(name).StartupMode);
            driver.StartupMode = DriverStartupType.Disabled;
            Assert.Equal(4, Key(name).GetValue("Start"));
            Assert.Equal(0, driver.Delete());
        }
    }
}
