using System;
using System.Linq;
using System.Windows.Forms;
using Drarorix.Configuration;
using Drarorix.Configuration.Machine;
using Microsoft.Win32;
using Xunit;

namespace Drarorix.Tests.Inventory
{
    public class RegistryInventoryTests
    {
        /// <summary>
        /// These ids are the scheme key names, and a scheme's Id is its key name.
        /// </summary>
        private const string Balanced = "381b4222-f694-41f0-9685-ff5bb260df2e";
        private const string Saver = "a1841308-3541-4fab-bc81-f71556f20b4a";

        public RegistryInventoryTests()
        {
            TestEnvironment.Init();
        }

        [Fact]
        public void ChoosingAPowerSchemeMakesItTheActiveOne()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Control\Power\User\PowerSchemes"))
            {
                key.SetValue("ActivePowerScheme", Balanced);
                using (var scheme = key.CreateSubKey(Balanced))
                {
                    // The name shown is the text after the last comma of this resource string,
                    // here "Balanced".
                    scheme.SetValue("FriendlyName", @"@%SystemRoot%\system32\powrprof.dll,-2,Balanced");
                }
                using (var scheme = key.CreateSubKey(Saver))
                {
                    scheme.SetValue("FriendlyName", "Power saver");
                    scheme.SetValue("Description", "Saves energy");
                }
            }
            var schemes = PowerScheme.GetPowerSchemes(Environment.MachineName);
            Assert.True(schemes.Single(s => s.Name == "Balanced").IsActive);
            // Setting IsActive writes the active scheme, so a fresh configuration reads Saver as
            // active.
            schemes.Single(s => s.Name == "Power saver").IsActive = true;

            var reread = new SystemConfiguration(Environment.MachineName, false).PowerSchemes;
            // Ids are compared without regard to case.
            Assert.Equal(Saver, reread.Single(s => s.IsActive).Id, StringComparer.OrdinalIgnoreCase);
            Assert.Equal("Saves energy", reread.Single(s => s.IsActive).Description);
        }

        [Fact]
        public void SharedDllsSplitTheirWindowsPathAndKeepTheCount()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\SharedDLLs"))
            {
                // The value name is the full path and the DWord data is the count.
                key.SetValue(@"C:\Windows\System32\msvcr71.dll", 3, RegistryValueKind.DWord);
            }
            var dll = new SystemConfiguration(".", false).SharedDlls.Single(d => d.FileName == "msvcr71.dll");
            // The directory keeps its trailing backslash, and the file name is what follows it.
            Assert.Equal(@"C:\Windows\System32\", dll.Directory);
            Assert.Equal(3, dll.Count);
        }

        [Fact]
        public void CurrentDisplayModeIsThePrimaryScreens()
        {
            var mode = DisplayMode.GetCurrentMode();
            Assert.Equal(Screen.PrimaryScreen.Bounds.Width, mode.Width);
            Assert.Equal(Screen.PrimaryScreen.Bounds.Height, mode.Height);
            Assert.Equal(Screen.PrimaryScreen.BitsPerPixel, mode.ColorDepth);
            // The current mode must be one of the listed modes.
            Assert.Contains(DisplayMode.GetDisplayModes(), m => m.Width == mode.Width && m.Height == mode.Height);
        }
    }
}
