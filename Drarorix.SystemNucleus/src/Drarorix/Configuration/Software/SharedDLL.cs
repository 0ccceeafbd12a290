using System.Collections.Generic;
using Microsoft.Win32;

namespace Drarorix.Configuration.Software
{
    /// <summary>
    /// A DLL shared by installed programs, with the number of programs using it (a value of the
    /// SharedDLLs key: the file's full path and its count).
    /// </summary>
    public class SharedDLL
    {
        private SharedDLL(string path, int count)
        {
            int folderEnd = path.LastIndexOf('\\');
            Directory = path.Substring(0, folderEnd + 1);
            FileName = path.Substring(folderEnd + 1);
            Count = count;
        }

        internal static List<SharedDLL> GetSharedDlls(RegistryKey machineKey)
        {
            var dlls = new List<SharedDLL>();
            using (var key = machineKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\SharedDLLs"))
            {
                foreach (string path in key == null ? new string[0] : key.GetValueNames())
                {
                    dlls.Add(new SharedDLL(path, System.Convert.ToInt32(key.GetValue(path))));
                }
            }
            return dlls;
        }

        public string FileName { get; private set; }
        public string Directory { get; private set; }
        public int Count { get; private set; }
    }
}
