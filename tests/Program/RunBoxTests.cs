using Drarorix.SystemNucleus;
using Xunit;

namespace Drarorix.Tests.Program
{
    public class RunBoxTests
    {
        [Fact]
        public void CommandSplitsAfterTheProgramWithNoBlankBeforeItsArguments()
        {
            // An argument with a dot stays an argument; the arguments are stored as parsed, so a
            // leading blank would store a command picked from the history a second time.
            var command = taskManMain.ParseCommandLine("notepad.exe /tmp/a.txt");
            Assert.Equal("notepad.exe", command["filename"]);
            Assert.Equal("/tmp/a.txt", command["arguments"]);
        }
    }
}
