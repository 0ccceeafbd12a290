using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Drarorix.Configuration.Machine
{
    /// <summary>
    /// The current user's recycle-bin settings for one volume, kept where Windows keeps them:
    /// HKCU\Software\Microsoft\Windows\CurrentVersion\Explorer\BitBucket\Volume\{GUID}, values
    /// MaxCapacity (MB) and NukeOnDelete.
    /// </summary>
    public class RecycleBin
    {
        private const string VolumesKey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\BitBucket\Volume\";
        private const ulong MB = 1024 * 1024, GB = 1024 * MB;

        /// <summary>
        /// Reads the settings of the volume with the given GUID ("{...}") and size in bytes.
        /// A volume the user has not set takes Windows' defaults: files are kept, in up to 10 %
        /// of the first 40 GB of the volume and 5 % of the rest.
        /// </summary>
        internal RecycleBin(string volumeGuid, ulong volumeSize)
        {
            VolumeGUID = volumeGuid;
            ulong defaultCapacity = (Math.Min(volumeSize, 40 * GB) / 10 + (volumeSize > 40 * GB ? (volumeSize - 40 * GB) / 20 : 0)) / MB;
            using (var key = Registry.CurrentUser.OpenSubKey(VolumesKey + volumeGuid))
            {
                MaxCapacity = 1000 * Convert.ToInt32(key == null ? defaultCapacity : key.GetValue("MaxCapacity", defaultCapacity));
                Bypass = key != null && Convert.ToInt32(key.GetValue("NukeOnDelete", 0)) != 0;
            }
        }

        /// <summary>
        /// The settings of every volume the user has set.
        /// </summary>
        internal static List<RecycleBin> GetRecycleBins()
        {
            var bins = new List<RecycleBin>();
            using (var volumes = Registry.CurrentUser.OpenSubKey(VolumesKey))
            {
                foreach (string guid in volumes == null ? new string[0] : volumes.GetSubKeyNames())
                {
                    bins.Add(new RecycleBin(guid, 0));
                }
            }
            return bins;
        }

        /// <summary>The volume's GUID, e.g. "{0f5b3c2e-...}".</summary>
        public string VolumeGUID { get; private set; }

        /// <summary>
        /// The most the recycle bin keeps, in thousandths of a MB (the registry keeps whole MB).
        /// </summary>
        public int MaxCapacity { get; set; }

        /// <summary>Whether deleted files skip the recycle bin and are removed at once.</summary>
        public bool Bypass { get; set; }

        /// <summary>The registry key the settings are kept in.</summary>
        public string RegistryPath
        {
            get { return Registry.CurrentUser.Name + @"\" + VolumesKey + VolumeGUID; }
        }

        /// <summary>
        /// Writes the settings to the registry.
        /// </summary>
        public void Save()
        {
            using (var key = Registry.CurrentUser.CreateSubKey(VolumesKey + VolumeGUID))
            {
                key.SetValue("MaxCapacity", (MaxCapacity + 500) / 1000, RegistryValueKind.DWord);
                key.SetValue("NukeOnDelete", Bypass ? 1 : 0, RegistryValueKind.DWord);
            }
        }
    }
}
