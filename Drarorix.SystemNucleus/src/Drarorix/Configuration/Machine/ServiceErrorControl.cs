namespace Drarorix.Configuration.Machine
{
    /// <summary>
    /// What Windows does when a service or driver fails to start at boot; the registry's
    /// ErrorControl values.
    /// </summary>
    public enum ServiceErrorControl
    {
        Ignore = 0,
        Normal = 1,
        Severe = 2,
        Critical = 3
    }
}
