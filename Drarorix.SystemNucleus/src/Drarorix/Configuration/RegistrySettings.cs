using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using Microsoft.Win32;

namespace Drarorix.Configuration
{
    /// <summary>
    /// Settings that Windows keeps in the registry of a machine. A change is written at once when
    /// LiveUpdate is on; otherwise it waits in PendingChanges until SavePendingChanges.
    /// </summary>
    public abstract class RegistrySettings
    {
        protected const string PoliciesExplorer = @"Software\Microsoft\Windows\CurrentVersion\Policies\Explorer";
        protected const string PoliciesSystem = @"Software\Microsoft\Windows\CurrentVersion\Policies\System";
        protected const string ExplorerAdvanced = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";

        protected readonly string machineName;
        private readonly Collection<PendingChange> pendingChanges = new Collection<PendingChange>();

        protected RegistrySettings(string machineName, bool liveUpdate)
        {
            this.machineName = machineName;
            LiveUpdate = liveUpdate;
        }

        [Browsable(false)]
        public bool LiveUpdate { get; set; }

        [Browsable(false)]
        public Collection<PendingChange> PendingChanges
        {
            get { return pendingChanges; }
        }

        /// <summary>
        /// Writes every pending change, in the order made, and forgets them.
        /// </summary>
        public void SavePendingChanges()
        {
            foreach (PendingChange change in pendingChanges)
            {
                change.Save();
            }
            pendingChanges.Clear();
        }

        protected object GetValue(RegistryHive hive, string key, string name)
        {
            return ReadValue(machineName, hive, key, name);
        }

        protected string GetString(RegistryHive hive, string key, string name)
        {
            object value = GetValue(hive, key, name);
            return value == null ? null : value.ToString();
        }

        protected int GetInt(RegistryHive hive, string key, string name)
        {
            return ToInt(GetValue(hive, key, name));
        }

        /// <summary>
        /// True when the value is set to anything but 0; a missing value is false.
        /// </summary>
        protected bool GetFlag(RegistryHive hive, string key, string name)
        {
            return GetInt(hive, key, name) != 0;
        }

        /// <summary>
        /// Writes a value now (LiveUpdate) or queues it as a pending change.
        /// </summary>
        protected void SetValue(RegistryHive hive, string key, string name, object value, RegistryValueKind kind, string changeObject)
        {
            var changeType = GetValue(hive, key, name) == null ? PendingChangeType.Create : PendingChangeType.Modify;
            var change = new PendingChange(machineName, hive, key, name, value, kind, changeType, changeObject);
            if (LiveUpdate)
            {
                change.Save();
            }
            else
            {
                pendingChanges.Add(change);
            }
        }

        /// <summary>
        /// A value of a key of the machine's registry, or null when the key or value is missing.
        /// </summary>
        internal static object ReadValue(string machineName, RegistryHive hive, string key, string name)
        {
            using (var root = OpenBaseKey(machineName, hive))
            using (var subKey = root.OpenSubKey(key))
            {
                return subKey == null ? null : subKey.GetValue(name);
            }
        }

        /// <summary>
        /// A number kept as DWORD, as text (e.g. "20000") or as binary (little-endian); 0 when missing
        /// or unreadable.
        /// </summary>
        internal static int ToInt(object value)
        {
            int number;
            byte[] bytes = value as byte[];
            if (bytes != null)
            {
                number = 0;
                for (int i = System.Math.Min(bytes.Length, 4) - 1; i >= 0; i--)
                {
                    number = (number << 8) | bytes[i];
                }
                return number;
            }
            if (value is string)
            {
                return int.TryParse((string)value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) ? number : 0;
            }
            return value == null ? 0 : System.Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        internal static RegistryKey OpenBaseKey(string machineName, RegistryHive hive)
        {
            return SystemConfiguration.IsRemoteMachine(machineName)
                ? RegistryKey.OpenRemoteBaseKey(hive, machineName)
                : RegistryKey.OpenBaseKey(hive, RegistryView.Default);
        }

        internal static string HiveName(RegistryHive hive)
        {
            return hive == RegistryHive.CurrentUser ? "HKEY_CURRENT_USER" : "HKEY_LOCAL_MACHINE";
        }
    }
}
