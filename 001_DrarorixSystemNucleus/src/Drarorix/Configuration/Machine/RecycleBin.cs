using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Drarorix.Configuration.Machine
{
    /// <summary>
    /// The recycle-bin settings of a volume, kept for the user in a subkey of the BitBucket
    /// Volume key named by the volume's GUID.
    /// </summary>
    public class RecycleBin
    {
        private const string VolumesKey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\BitBucket\Volume";

        private RecycleBin(string guid, RegistryKey key)
        {
            VolumeGUID = guid;
            RegistryPath = key.Name;
            MaxCapacity = Convert.ToInt32(key.GetValue("MaxCapacity", 0));
            Bypass = Convert.ToInt32(key.GetValue("NukeOnDelete", 0)) != 0;
        }

        internal static List<RecycleBin> GetRecycleBins()
        {
            var bins = new List<RecycleBin>();
            using (var volumes = Registry.CurrentUser.OpenSubKey(VolumesKey))
            {
                foreach (string guid in volumes == null ? new string[0] : volumes.GetSubKeyNames())
                {
                    using (var key = volumes.OpenSubKey(guid))
                    {
                        bins.Add(new RecycleBin(guid, key));
                    }
                }
            }
            return bins;
        }

        public string VolumeGUID { get; private set; }
        /// <summary>The largest size of the bin, in MB.</summary>
        public int MaxCapacity { get; private set; }
        /// <summary>Whether deleted files skip the bin.</summary>
        public bool Bypass { get; private set; }
        public string RegistryPath { get; private set; }
    }
}
