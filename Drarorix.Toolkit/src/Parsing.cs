using System;
namespace Drarorix.Toolkit
{
    /// <summary>
    /// Static manager for helping parse command line parameters.
    /// </summary>
    public class Parsing
    {
        /// <summary>
        /// Extracts the file name from the command line after double clicking an item in Explorer
        /// </summary>
        /// <param name="command">the command string</param>
        /// <returns>The file name</returns>
        public static string ExtractFileNameFromCommandLine(string command)
        {
            // Locate command
            string filepath = command;
            // Extract just the path
            if (!string.IsNullOrEmpty(filepath))
            {
                // A leading quote means the path ends at the next quote, so a second quote must
                // follow index 0; the path is taken without its quotes.
                if (filepath.StartsWith("\""))
                {
                    // Command+parameters in format: "C:\\Program Files x86\\Multi-Project.exe" "foo.txt"
                    filepath = filepath.Substring(1, filepath.IndexOf("\"", 1) - 1);
                }
                else if (filepath.Contains(" "))
                {
                    // Command+arguments in format: Multi-Project.exe foo.txt
                    filepath = filepath.Substring(0, filepath.IndexOf(" "));
                }
                else
                {
                    // No command/arguments in this format.
                    // Command in format: "Multi-Project.exe"
                    // Command in format: Multi-Project.exe
                    if (filepath.Contains("\""))
                        filepath = filepath.Substring(0, filepath.IndexOf("\""));
                    // else, we found the command.
                }
            }
            // Null or empty input comes back unchanged.
            return filepath;
        }
        /// <summary>
        /// Extracts the arguments from the command line string.
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static string ExtractArgumentsFromCommandLine(string command)
        {
            // Without arguments the result is an empty string, never null.
            string args = "";
            if (!string.IsNullOrEmpty(command))
            {
                // A quoted command with nothing after its closing quote has no arguments. Both
                // branches keep the separating space: "\"a.exe\" x.txt" and "a.exe x.txt" each give
                // " x.txt".
                if (command.StartsWith("\"") 
                    && command.LastIndexOf("\"") > 0)
                {
                    // Command in format: "C:\Program Files x86\Multi-Project.exe" c:\bar\foo.txt
                    args = command.Substring(command.IndexOf("\"", 1) + 1);
                }
                else if(command.Contains(" ") && command.Length > command.IndexOf(" ") + 1)
                {
                    // Command name in format: Multi-Project.exe c:\bar\foo.txt
                    args = command.Substring(command.IndexOf(" "));
                }
            }
            return args;
        }
    }
}
