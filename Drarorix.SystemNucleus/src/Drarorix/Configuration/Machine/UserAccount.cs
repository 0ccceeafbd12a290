/*
 * Shows one Win32_UserAccount instance as typed, read-only properties, each passing its WMI
 * property name to the inherited Get on every access.
 */
using System.Management;

namespace Drarorix.Configuration.Machine
{
    /// <summary>
    /// A user account of the machine (WMI Win32_UserAccount).
    /// </summary>
    public class UserAccount : WmiObject
    {
        /// <summary>
        /// Internal, so only code in this assembly that already holds the WMI object creates
        /// accounts.
        /// </summary>
        internal UserAccount(ManagementBaseObject wmi) : base(wmi) { }

        public string Name { get { return Get<string>("Name"); } }
        public string FullName { get { return Get<string>("FullName"); } }
        public string Domain { get { return Get<string>("Domain"); } }
        public string Caption { get { return Get<string>("Caption"); } }
        public string SID { get { return Get<string>("SID"); } }
        public string Status { get { return Get<string>("Status"); } }
        public bool Disabled { get { return Get<bool>("Disabled"); } }
        /// <summary>
        /// The C# name differs from the WMI field, which is Lockout.
        /// </summary>
        public bool LockedOut { get { return Get<bool>("Lockout"); } }
        public string Description { get { return Get<string>("Description"); } }
        public bool IsLocalAccount { get { return Get<bool>("LocalAccount"); } }
        public bool PasswordExpires { get { return Get<bool>("PasswordExpires"); } }
    }
}
