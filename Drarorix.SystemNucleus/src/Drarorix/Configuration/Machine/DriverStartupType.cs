namespace Drarorix.Configuration.Machine
{
    /// <summary>
    /// When a driver starts. The values are those of the driver view's Tags, not the registry's
    /// Start values.
    /// </summary>
    public enum DriverStartupType
    {
        Disabled = 0,
        DemandStart = 1,
        SystemStart = 2,
        BootStart = 3,
        AutomaticStart = 4
    }
}
