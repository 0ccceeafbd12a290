/*
 * Reads shell links written by ShortcutFile back through ShortcutInfo, for a local target with
 * Unicode strings, a network target with ANSI strings, and a file that is not a link.
 */
using System.IO;
using Drarorix.Configuration.Software;
using Xunit;

namespace Drarorix.Tests.Software
{
    public class ShortcutInfoTests
    {
        [Fact]
        public void ReadsTargetArgumentsAndWorkingFolderOfALink()
        {
            string lnk = Path.Combine(TestEnvironment.NewFolder("lnk"), "Agent.lnk");
            ShortcutFile.Write(lnk, @"C:\Tools\agent.exe", "/quiet /tray", @"C:\Tools");

            var shortcut = new ShortcutInfo(lnk);

            Assert.Equal(@"C:\Tools\agent.exe", shortcut.Target);
            Assert.Equal("/quiet /tray", shortcut.Arguments);
            Assert.Equal(@"C:\Tools", shortcut.WorkingDirectory);
        }

        [Fact]
        public void ReadsANetworkShareTargetWithAnsiStrings()
        {
            string lnk = Path.Combine(TestEnvironment.NewFolder("lnk"), "Share.lnk");
            // The network writer splits the target into \\server\apps and the suffix tool\run.exe,
            // so the reader must join the two parts back into one path.
            ShortcutFile.Write(lnk, @"\\server\apps\tool\run.exe", "-x", @"\\server\apps", network: true, unicode: false);

            var shortcut = new ShortcutInfo(lnk);

            Assert.Equal(@"\\server\apps\tool\run.exe", shortcut.Target);
            Assert.Equal("-x", shortcut.Arguments);
        }

        [Fact]
        public void AFileThatIsNotALinkIsRefused()
        {
            string file = Path.Combine(TestEnvironment.NewFolder("lnk"), "Broken.lnk");
            File.WriteAllText(file, "not a shell link");

            // A file without the link header must be refused with InvalidDataException.
            Assert.Throws<InvalidDataException>(() => new ShortcutInfo(file));
        }
    }
}
