/*
 * GetInstances opens the Drivers32 key once and gives nothing when it is absent. For each value,
 * it takes the group from the name's prefix and reads the file named by the value's data into one
 * instance.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

// Stands in for WMI's Win32_CodecFile class: the audio (msacm.*) and video (vidc.*) codec drivers
// registered where Windows registers them (the registry's Drivers32 key), each with the file's
// attributes and times; a registered file that does not exist on this machine is not listed.
namespace System.Management
{
    internal sealed class Win32_CodecFile : WmiProvider
    {
        public Win32_CodecFile() : base("Win32_CodecFile") { }

        public override IEnumerable<IDictionary<string, object>> GetInstances()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Drivers32"))
            {
                foreach (string name in key == null ? new string[0] : key.GetValueNames())
                {
                    string group = name.StartsWith("msacm.", StringComparison.OrdinalIgnoreCase) ? "Audio"
                        : name.StartsWith("vidc.", StringComparison.OrdinalIgnoreCase) ? "Video" : null;
                    var file = new FileInfo(Convert.ToString(key.GetValue(name)));
                    if (group == null || !file.Exists)
                    {
                        continue;
                    }
                    var codec = NewInstance();
                    codec["Name"] = file.FullName;
                    codec["Path"] = file.DirectoryName + Path.DirectorySeparatorChar;
                    codec["FileName"] = Path.GetFileNameWithoutExtension(file.Name);
                    codec["Extension"] = file.Extension.TrimStart('.');
                    codec["Description"] = name;
                    codec["Group"] = group;
                    codec["FileSize"] = (ulong)file.Length;
                    codec["Archive"] = (file.Attributes & FileAttributes.Archive) != 0;
                    codec["Compressed"] = (file.Attributes & FileAttributes.Compressed) != 0;
                    codec["Hidden"] = (file.Attributes & FileAttributes.Hidden) != 0;
                    codec["System"] = (file.Attributes & FileAttributes.System) != 0;
                    codec["Readable"] = true;
                    codec["Writeable"] = !file.IsReadOnly;
                    codec["CreationDate"] = codec["InstallDate"] = ManagementDateTimeConverter.ToDmtfDateTime(file.CreationTime);
                    codec["LastAccessed"] = ManagementDateTimeConverter.ToDmtfDateTime(file.LastAccessTime);
                    codec["LastModified"] = ManagementDateTimeConverter.ToDmtfDateTime(file.LastWriteTime);
                    yield return codec;
                }
            }
        }
    }
}
