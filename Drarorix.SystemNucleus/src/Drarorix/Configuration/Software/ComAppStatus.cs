namespace Drarorix.Configuration.Software
{
    /// <summary>
    /// Whether a COM+ application runs: Available while a process of it is running.
    /// </summary>
    public enum ComAppStatus
    {
        Available,
        Unavailable
    }
}
