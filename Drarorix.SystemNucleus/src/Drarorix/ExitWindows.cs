namespace Drarorix
{
    /// <summary>
    /// How a session ends: the user32 ExitWindowsEx flags, and Lock, which LockWorkStation
    /// carries out instead.
    /// </summary>
    public enum ExitWindows : uint
    {
        LogOff = 0x0,
        Reboot = 0x2,
        PowerOff = 0x8,
        Lock = 0x80000000
    }
}
