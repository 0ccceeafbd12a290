namespace Drarorix.Configuration.Machine
{
    /// <summary>
    /// The outcome of a disk check (WMI's Chkdsk).
    /// </summary>
    public enum CheckDiskReturnValue
    {
        /// <summary>The check ran to the end.</summary>
        Success,
        /// <summary>The volume was in use; the check runs when the machine next starts.</summary>
        Scheduled,
        /// <summary>The file system is unknown or cannot be checked.</summary>
        InvalidFileSystem,
        /// <summary>The check failed.</summary>
        Failed
    }
}
