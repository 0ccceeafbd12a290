namespace Drarorix.Configuration.Machine
{
    /// <summary>
    /// When a service starts. The values are the registry's Start values (the views' Tags hold
    /// them); delayed automatic start is an automatic one with DelayedAutostart set, and goes by
    /// two names.
    /// </summary>
    public enum ServiceStartup
    {
        Automatic = 2,
        Manual = 3,
        Disabled = 4,
        AutomaticDelayed = 5,
        DelayedAutomatic = AutomaticDelayed
    }
}
