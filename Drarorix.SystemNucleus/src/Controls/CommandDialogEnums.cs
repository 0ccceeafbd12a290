namespace Drarorix.SystemNucleus.Controls
{
    /// <summary>
    /// The set of buttons a <see cref="CommandDialog"/> shows. Names spelt differently for the
    /// same set share a value.
    /// </summary>
    public enum CommandDialogButtons
    {
        OK = 0,
        Ok = 0,
        OkOnly = 0,
        OKCancel = 1,
        OkCancel = 1,
        OK_Cancel = 1,
        DeleteIgnore = 2,
        Delete_Ignore = 2
    }

    /// <summary>
    /// The icon a <see cref="CommandDialog"/> shows. Names for the same icon share a value.
    /// </summary>
    public enum CommandDialogIcon
    {
        Information = 0,
        Info = 0,
        Question = 1,
        Question_Blue = 1,
        Warning = 2,
        Alert = 2,
        Exclamation_Yellow = 2,
        Error = 3,
        Stop = 3,
        Exclamation_Red = 3
    }

    /// <summary>
    /// The button a <see cref="CommandDialog"/> answer came from. Views store it as a number in
    /// their settings, where 0 means no answer kept.
    /// </summary>
    public enum CommandDialogResult
    {
        OK = 1,
        Cancel = 2,
        Delete = 3,
        Ignore = 4,
        Edit = 5
    }

    /// <summary>
    /// Whether a <see cref="CommandDialog"/> waits for the user or is busy with the answer given.
    /// </summary>
    public enum CommandDialogState
    {
        UserInputRequired = 0,
        Processing = 1
    }
}
