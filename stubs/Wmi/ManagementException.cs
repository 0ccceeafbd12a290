// Stands in for System.Management.ManagementException: the error WMI reports for a bad class,
// query, path, property or method.
namespace System.Management
{
    /// <summary>
    /// The exception thrown when a WMI operation fails.
    /// </summary>
    public class ManagementException : SystemException
    {
        /// <summary>
        /// Creates the exception with WMI's message text, e.g. "Invalid class ".
        /// </summary>
        public ManagementException(string message) : base(message) { }
    }
}
