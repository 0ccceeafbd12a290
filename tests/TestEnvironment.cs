using System;
using System.IO;

namespace Drarorix.Tests
{
    /// <summary>
    /// Points Mono's machine registry (HKLM) and event-log store at a temp folder of this test run,
    /// as soon as the test assembly is loaded, before any test touches them.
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
