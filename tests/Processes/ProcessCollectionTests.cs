using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using Drarorix.Configuration.Machine;
using Drarorix.SystemNucleus;
using Xunit;

namespace Drarorix.Tests.Processes
{
    public class ProcessCollectionTests
    {
        private static Process StartSleep()
        {
            var child = Process.Start(new ProcessStartInfo("sleep", "30") { UseShellExecute = false });
            // Until its exec has finished, the child's command line is the parent's, then empty.
            for (int i = 0; i < 100 && !File.ReadAllText("/proc/" + child.Id + "/cmdline").StartsWith("sleep"); i++)
            {
                System.Threading.Thread.Sleep(20);
            }
            return child;
        }

        [Fact]
        public void ChildProcessJoinsWithItsWmiValuesAndLeavesAfterItEnds()
        {
            // The WMI classes come from the program's own System.Management, not Mono's in the GAC.
            Assert.False(typeof(ManagementObject).Assembly.GlobalAssemblyCache);

            var processes = new ProcessCollection();
            var child = StartSleep();
            try
            {
                processes.UpdateProcesses();
                var item = processes.Single(p => p.Id == child.Id);
                Assert.Equal("sleep", item.ProcessName);
                Assert.EndsWith("sleep 30", item.CommandLine);
                Assert.Equal("sleep", Path.GetFileName(item.ExecutablePath));
                Assert.True(File.Exists(item.ExecutablePath));
                // Root's processes belong to the system account, as Windows gives it for its own.
                Assert.Equal(Environment.UserName == "root" ? @"NT AUTHORITY\SYSTEM"
                    : string.Format("{0}\\{1}", Environment.UserDomainName, Environment.UserName), item.Owner);
                Assert.Equal(@"NT AUTHORITY\SYSTEM", processes.Single(p => p.Id == 1).Owner);
                Assert.Contains(processes, p => p.Id == Process.GetCurrentProcess().Id);
            }
            finally
            {
                child.Kill();
                child.WaitForExit();
            }
            processes.UpdateProcesses();
            Assert.DoesNotContain(processes, p => p.Id == child.Id);
            Assert.Contains(processes, p => p.Id == Process.GetCurrentProcess().Id);
        }

        [Fact]
        public void PrioritySetOnAListedProcessReachesTheSystem()
        {
            var child = StartSleep();
            try
            {
                var processes = new ProcessCollection();
                processes.Single(p => p.Id == child.Id).PriorityClass = ProcessPriorityClass.BelowNormal;
                var fromSystem = ProcessEx.GetProcessById(child.Id);
                Assert.Equal(ProcessPriorityClass.BelowNormal, fromSystem.PriorityClass);
                Assert.EndsWith("sleep 30", fromSystem.CommandLine);
            }
            finally
            {
                child.Kill();
                child.WaitForExit();
            }
        }

        [Fact]
        public void GetProcessByIdOfAnEndedProcessGivesNull()
        {
            var child = StartSleep();
            child.Kill();
            child.WaitForExit();
            Assert.Null(ProcessEx.GetProcessById(child.Id));

            // An ended process whose parent has not reaped it yet counts as ended too.
            var parent = Process.Start(new ProcessStartInfo("sh", "-c 'sleep 30 & echo $!; exec sleep 30'") { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                var orphan = Process.GetProcessById(int.Parse(parent.StandardOutput.ReadLine()));
                // Killed before the shell has become sleep, the orphan would be reaped by the shell.
                for (int i = 0; i < 100 && !File.ReadAllText("/proc/" + parent.Id + "/cmdline").StartsWith("sleep"); i++)
                {
                    System.Threading.Thread.Sleep(20);
                }
                orphan.Kill();
                for (int i = 0; i < 100 && !File.ReadAllText("/proc/" + orphan.Id + "/stat").Contains(") Z "); i++)
                {
                    System.Threading.Thread.Sleep(20);
                }
                Assert.Null(ProcessEx.GetProcessById(orphan.Id));
            }
            finally
            {
                parent.Kill();
                parent.WaitForExit();
            }
        }

        [Fact]
        public void AStopAskedForWhileABatchRunsGetsANoticeAndTheBatchStopsItsProcess()
        {
            var child = StartSleep();
            try
            {
                TestEnvironment.WithMainForm(form =>
                {
                    form.Show();
                    form.InitializeProcessPanel(child.Id);
                    var view = form.MainDockPanel.Documents.OfType<ProcessesView>().Single();
                    Func<DataGridViewRow> row = () => view.Grid.Rows.Cast<DataGridViewRow>().SingleOrDefault(r => ((ProcessEx)r.DataBoundItem).Id == child.Id);
                    for (var wait = Stopwatch.StartNew(); wait.Elapsed < TimeSpan.FromSeconds(30) && !(view.DataLoaded && row() != null);)
                    {
                        Application.DoEvents();
                    }
                    view.Grid.ClearSelection();
                    row().Selected = true;
                    view.ConfirmStop = false;

                    view.StopSelectedItems();
                    view.StopSelectedItems();
                    Assert.True(view.PromptPending);
                    Assert.True(child.WaitForExit(10000));
                });
            }
            finally
            {
                if (!child.HasExited)
                {
                    child.Kill();
                }
            }
        }

        [Fact]
        public void PriorityMenuItemsGiveProcessPriorityClasses()
        {
            using (var view = new ProcessesView(null, Environment.MachineName))
            {
                var grid = view.Controls.Find("mainDataGrid", true).Single();
                var priority = (ToolStripMenuItem)grid.ContextMenuStrip.Items["priorityToolStripMenuItem"];
                foreach (ToolStripItem item in priority.DropDownItems)
                {
                    Assert.True(Enum.IsDefined(typeof(ProcessPriorityClass), Convert.ToInt32(item.Tag)), item.Text);
                }
                // Low is what Windows' Task Manager calls the idle class.
                Assert.Equal((int)ProcessPriorityClass.Idle, Convert.ToInt32(priority.DropDownItems["lowToolStripMenuItem"].Tag));
            }
        }
    }
}
