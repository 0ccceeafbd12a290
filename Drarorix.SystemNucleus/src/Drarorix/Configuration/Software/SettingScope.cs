namespace Drarorix.Configuration.Software
{
    /// <summary>
    /// Where a startup entry is kept: for the current user or for the machine, and for the Run or
    /// RunOnce keys. UseExisting asks for the place the entry already has.
    /// </summary>
    public enum SettingScope
    {
        User = 0,
        RunOnce = 1,
        Machine = 2,
        X86Machine = 3,
        RunOnceMachine = 4,
        UseExisting = 5
    }
}
