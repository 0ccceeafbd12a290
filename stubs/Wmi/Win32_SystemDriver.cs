// Stands in for WMI's Win32_SystemDriver class: the drivers (Type 1 kernel, 2 file system) of the
// registry's HKLM\SYSTEM\CurrentControlSet\Services key; a started one runs its ImagePath as a
// process of this machine.
namespace System.Management
{
    /// <summary>
    /// Win32_SystemDriver: the properties and methods of Win32_Service but ProcessId and
    /// DelayedAutoStart.
    /// </summary>
    internal sealed class Win32_SystemDriver : Win32_BaseService
    {
        public Win32_SystemDriver() : base("Win32_SystemDriver", 0x03)
        {
        }
    }
}
