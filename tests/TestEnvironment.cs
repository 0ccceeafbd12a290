using System;
using System.IO;

namespace Drarorix.Tests
{
    /// <summary>
    /// Points Mono's machine registry (HKLM), event-log store, settings and data folders at a temp
    /// folder of this test run, as soon as the test assembly is loaded, before any test touches
    /// them, so no test reads or writes the user's own settings.
    /// </summary>
    public static class TestEnvironment
    {
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void OnLoad()
        {
            Init();
        }

        static readonly string root;

        static TestEnvironment()
        {
            root = Path.Combine(Path.GetTempPath(), "sn-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "registry"));
            Directory.CreateDirectory(Path.Combine(root, "eventlog"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(root, "registry"));
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(root, "eventlog"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(root, "data"));
        }

        /// <summary>The temp folder of this test run.</summary>
        public static string Init()
        {
            return root;
        }

        /// <summary>A new empty folder under the run's temp folder.</summary>
        public static string NewFolder(string name)
        {
            string path = Path.Combine(root, name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Creates the main form as SingleInstanceApplication.OnCreateMainForm does, runs check on
        /// it and closes it. The database and settings go to folders of this test run instead of
        /// the user's own (Mono takes ApplicationData and the settings folder from these variables).
        /// The open views that closing the form records are put back, so the next form starts
        /// with none of them.
        /// </summary>
        public static void WithMainForm(Action<Drarorix.SystemNucleus.taskManMain> check)
        {
            string folder = NewFolder("start");
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(folder, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(folder, "data"));
            var settings = Drarorix.SystemNucleus.Properties.Settings.Default;
            string docPanels = settings.docPanels;
            int selectedTab = settings.selectedTab;
            Drarorix.SystemNucleus.taskManMain form = null;
            try
            {
                form = new Drarorix.SystemNucleus.taskManMain();
                check(form);
            }
            finally
            {
                if (form != null)
                {
                    form.Close();
                    form.Dispose();
                }
                settings.docPanels = docPanels;
                settings.selectedTab = selectedTab;
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            }
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>Marks the method the runtime runs when the test assembly is loaded.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
