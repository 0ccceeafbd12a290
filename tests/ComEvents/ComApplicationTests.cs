/*
 * Tests COM application listing and control against an XML catalog that the constructor writes to
 * a new folder and names in COMADMIN_CATALOG. xUnit builds a new instance for each test, so every
 * test starts with the same two applications: a deleteable, changeable "Order Service" with one
 * component, and a "System Application" that is neither. Tests look applications up by name, act
 * on them and then list them again to see the effect. The view test drives the main form by
 * pumping messages and reads private fields of COMView through reflection.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using COMAdmin;
using Drarorix.Configuration.Software;
using Drarorix.SystemNucleus;
using Drarorix.SystemNucleus.Controls;
using Xunit;

namespace Drarorix.Tests.ComEvents
{
    public class ComApplicationTests
    {
        public ComApplicationTests()
        {
            TestEnvironment.Init();
            string catalog = Path.Combine(TestEnvironment.NewFolder("comadmin"), "catalog.xml");
            // The variable is set before the file is written, and both happen before any test
            // method runs.
            Environment.SetEnvironmentVariable("COMADMIN_CATALOG", catalog);
            File.WriteAllText(catalog,
                "<catalog><collection name=\"Applications\">" +
                App("{11111111-0000-0000-0000-000000000001}", "Order Service", "True", "True") +
                "<collection name=\"Components\"><object>" +
                "<value name=\"ProgID\">Orders.Queue</value><value name=\"CLSID\">{22222222-0000-0000-0000-000000000001}</value>" +
                "<value name=\"Description\">Queues orders</value><value name=\"ApplicationID\">{11111111-0000-0000-0000-000000000001}</value>" +
                "<value name=\"DLL\">orders.dll</value></object></collection></object>" +
                App("{11111111-0000-0000-0000-000000000002}", "System Application", "False", "False") + "</object>" +
                "</collection></catalog>");
        }

        /// <summary>
        /// Returns an unclosed object element so the caller can put a Components collection inside
        /// it. Order Service gets its collection followed by "&lt;/object&gt;"; System Application
        /// gets "&lt;/object&gt;" directly.
        /// </summary>
        static string App(string id, string name, string deleteable, string changeable)
        {
            return "<object><value name=\"ID\">" + id + "</value><value name=\"Name\">" + name + "</value>" +
                "<value name=\"Identity\">Interactive User</value><value name=\"Activation\">1</value>" +
                "<value name=\"Deleteable\">" + deleteable + "</value><value name=\"Changeable\">" + changeable + "</value>";
        }

        /// <summary>
        /// Single throws when the name is missing or listed twice, so a stray or lost application
        /// fails the test here.
        /// </summary>
        static ComApplication Find(string name)
        {
            return ComApplication.GetComApplications(Environment.MachineName).Single(a => a.Name == name);
        }

        [Fact]
        public void ApplicationsAreListedWithComponentsAndStartAndStopChangeTheirStatus()
        {
            ComApplication app = Find("Order Service");
            COMAdminCatalogObject component = app.Components.Single();
            Assert.Equal("Orders.Queue", component.Name);
            Assert.Equal("orders.dll", component.get_Value("DLL"));
            // The catalog's Activation value 1 is expected to read back as "Server".
            Assert.Equal("Server", app.Activation);
            Assert.Equal(ComAppStatus.Unavailable, app.Status);

            app.Start();
            ComApplication running = Find("Order Service");
            Assert.Equal(ComAppStatus.Available, running.Status);
            // ProcessId is text; int.Parse throws if Start left it empty, and GetProcessById
            // throws if no such process runs.
            Process process = Process.GetProcessById(int.Parse(running.ProcessId));

            running.Stop();
            // Allows 5000 ms for the process that Stop ends to exit.
            Assert.True(process.WaitForExit(5000));
            ComApplication stopped = Find("Order Service");
            Assert.Equal(ComAppStatus.Unavailable, stopped.Status);
            Assert.True(string.IsNullOrEmpty(stopped.ProcessId));
        }

        [Fact]
        public void DeleteRefusesAnApplicationThatIsNotDeleteable()
        {
            // Refused because the catalog marks this application Deleteable False; the deletable
            // one goes, and the listing for "." then holds only the other.
            Assert.Throws<InvalidOperationException>(() => Find("System Application").Delete());
            Find("Order Service").Delete();

            Assert.Equal(new[] { "System Application" }, ComApplication.GetComApplications(".").Select(a => a.Name));
        }

        [Fact]
        public void ChangeIdentityIsKeptInTheCatalogAndRefusedWhereNotChangeable()
        {
            Find("Order Service").ChangeIdentity("NT AUTHORITY\\LocalService", "");
            // Changeable False makes ChangeIdentity throw COMException, while Delete throws
            // InvalidOperationException.
            Assert.Throws<COMException>(() => Find("System Application").ChangeIdentity("NT AUTHORITY\\LocalService", ""));

            Assert.Equal("NT AUTHORITY\\LocalService", Find("Order Service").Identity);
            Assert.Equal("Interactive User", Find("System Application").Identity);
        }

        [Fact]
        public void ViewKeepsTypedCredentialsOverARefreshDeletesWhatThePromptListedAndLogsAFailedLoad()
        {
            // Starts one second early so log entries stamped at the very start still count.
            DateTime start = DateTime.Now.AddSeconds(-1);
            TestEnvironment.WithMainForm(form =>
            {
                form.Show();
                form.InitializeComPanel();
                var view = form.MainDockPanel.Documents.OfType<COMView>().Single();
                BindingFlags field = BindingFlags.Instance | BindingFlags.NonPublic;
                // Pumps messages until DataLoaded is true and the private loadWorker is idle,
                // giving up after 30 seconds.
                Action waitForLoad = () =>
                {
                    for (var wait = Stopwatch.StartNew(); wait.Elapsed < TimeSpan.FromSeconds(30)
                        && (!view.DataLoaded || ((BackgroundWorker)typeof(COMView).GetField("loadWorker", field).GetValue(view)).IsBusy);)
                    {
                        Application.DoEvents();
                    }
                };
                // Finds the grid row bound to the named application; Single throws if it is
                // absent.
                Func<string, DataGridViewRow> row = name => view.Grid.Rows.Cast<DataGridViewRow>().Single(r => ((ComApplication)r.DataBoundItem).Name == name);
                waitForLoad();

                // A user name typed for the shown application stays over a refresh.
                view.Grid.ClearSelection();
                row("Order Service").Selected = true;
                Control userName = view.Controls.Find("userNameBox", true)[0];
                userName.Text = "bob";
                view.LoadData(false);
                waitForLoad();
                Assert.Equal("bob", userName.Text);

                // Delete acts on the application the prompt listed, though the selection moves on.
                view.ConfirmDelete = true;
                // The prompt opens listing Order Service. The selection then moves to System
                // Application before OK is clicked through the private _cmdDialog, and only Order
                // Service must be gone afterwards.
                view.DeleteSelectedItems();
                view.Grid.ClearSelection();
                row("System Application").Selected = true;
                ((CommandDialog)typeof(COMView).GetField("_cmdDialog", field).GetValue(view)).OkButton.PerformClick();
                waitForLoad();
                Assert.Equal(new[] { "System Application" }, ComApplication.GetComApplications(".").Select(a => a.Name));

                // A load that fails leaves the list as it was and says why.
                view.MachineName = "othermachine";
                // Loading from "othermachine" must fail, keep the single remaining row and log an
                // error in the Com category since start.
                view.LoadData(true);
                waitForLoad();
                Assert.Equal(1, view.Grid.RowCount);
                Assert.Contains(form.DataAccess.GetLogEntriesSince(start), e => e.Category == LogEntryCategory.Com && e.EntryType == LogEntryType.Error);
            });
        }
    }
}
