using Microsoft.Win32;

namespace Drarorix.Configuration
{
    /// <summary>
    /// Whether a pending change adds a registry value or replaces one.
    /// </summary>
    public enum PendingChangeType
    {
        Create,
        Modify
    }

    /// <summary>
    /// A registry value that a settings object will write when its changes are saved.
    /// </summary>
    public class PendingChange
    {
        private readonly string machineName;
        private readonly RegistryHive hive;
        private readonly string key;

        internal PendingChange(string machineName, RegistryHive hive, string key, string name, object value,
            RegistryValueKind valueType, PendingChangeType changeType, string changeObject)
        {
            this.machineName = machineName;
            this.hive = hive;
            this.key = key;
            Name = name;
            Value = value;
            ValueType = valueType;
            ChangeType = changeType;
            ChangeObject = changeObject;
        }

        public string Name { get; private set; }

        public object Value { get; private set; }

        /// <summary>
        /// The full name of the key, e.g. "HKEY_CURRENT_USER\Control Panel\Desktop".
        /// </summary>
        public string Location
        {
            get { return RegistrySettings.HiveName(hive) + "\\" + key; }
        }

        public RegistryValueKind ValueType { get; private set; }

        public PendingChangeType ChangeType { get; private set; }

        /// <summary>
        /// The setting the change belongs to, e.g. "Screensaver Enabled".
        /// </summary>
        public string ChangeObject { get; private set; }

        /// <summary>
        /// Writes the value, creating its key when missing.
        /// </summary>
        internal void Save()
        {
            using (var root = RegistrySettings.OpenBaseKey(machineName, hive))
            using (var target = root.CreateSubKey(key))
            {
                target.SetValue(Name, Value, ValueType);
            }
        }
    }
}
