// Stands in for WMI's Win32_Service class: the services (Type 0x10 or 0x20) of the registry's
// HKLM\SYSTEM\CurrentControlSet\Services key, run as processes of this machine.
namespace System.Management
{
    /// <summary>
    /// Win32_Service: Name, DisplayName, Description, PathName, ServiceType, StartMode,
    /// DelayedAutoStart, ErrorControl, DesktopInteract, StartName, State, Started, AcceptStop,
    /// AcceptPause, Status, ProcessId; methods StartService, StopService, PauseService,
    /// ResumeService, ChangeStartMode, Change, Create (static), Delete.
    /// </summary>
    internal sealed class Win32_Service : Win32_BaseService
    {
        public Win32_Service() : base("Win32_Service", 0x30)
        {
        }
    }
}
