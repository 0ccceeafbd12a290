/*
 * Holds a file name, its arguments and a shortcut string; the empty constructor leaves all three
 * null, the other sets all three at once.
 */
using System.Xml.Serialization;

namespace Drarorix.SystemNucleus
{
    public class RunCommand
    {

        public RunCommand()
        {

        }

        public RunCommand(string fileName, string arguments, string shortcut)
        {
            FileName = fileName;
            Arguments = arguments;
            Shortcut = shortcut;
                
        }

        public string FileName { get; set; }
        public string Arguments { get; set; }
        public string Shortcut { get; set; }


    }
}
