using System;
using System.Collections.Generic;
using Microsoft.Win32;

namespace Drarorix.Configuration.Machine
{
    /// <summary>
    /// A power plan of the machine, kept as a GUID subkey of the PowerSchemes key; the key's
    /// ActivePowerScheme value names the plan in use.
    /// </summary>
    public class PowerScheme
    {
        private const string SchemesKey = @"SYSTEM\CurrentControlSet\Control\Power\User\PowerSchemes";
        private readonly string machineName;

        private PowerScheme(string machineName, string id, RegistryKey scheme, bool active)
        {
            this.machineName = machineName;
            Id = id;
            Name = Text(scheme.GetValue("FriendlyName"));
            Description = Text(scheme.GetValue("Description"));
            isActive = active;
        }

        /// <summary>
        /// The power plans of a machine.
        /// </summary>
        public static List<PowerScheme> GetPowerSchemes(string machineName)
        {
            var schemes = new List<PowerScheme>();
            using (var key = SystemConfiguration.OpenMachineKey(machineName).OpenSubKey(SchemesKey))
            {
                if (key != null)
                {
                    string active = Convert.ToString(key.GetValue("ActivePowerScheme"));
                    foreach (string id in key.GetSubKeyNames())
                    {
                        using (var scheme = key.OpenSubKey(id))
                        {
                            schemes.Add(new PowerScheme(machineName, id, scheme, string.Equals(id, active, StringComparison.OrdinalIgnoreCase)));
                        }
                    }
                }
            }
            return schemes;
        }

        public string Id { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }

        private bool isActive;

        /// <summary>
        /// Whether the plan is in use; setting it true makes it the active plan.
        /// </summary>
        public bool IsActive
        {
            get { return isActive; }
            set
            {
                if (value)
                {
                    using (var key = SystemConfiguration.OpenMachineKey(machineName).OpenSubKey(SchemesKey, true))
                    {
                        key.SetValue("ActivePowerScheme", Id);
                    }
                }
                isActive = value;
            }
        }

        /// <summary>
        /// A name as stored: plain, or "@dll,-id,text" whose text follows the last comma.
        /// </summary>
        private static string Text(object value)
        {
            string text = Convert.ToString(value);
            return text.StartsWith("@") ? text.Substring(text.LastIndexOf(',') + 1) : text;
        }
    }
}
