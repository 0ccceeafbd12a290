using System;
using System.Drawing;
using Drarorix.SystemNucleus.Properties;
using System.ComponentModel;

namespace Drarorix.SystemNucleus.Classes
{
    /// <summary>
    /// Class defines a Log Entry.
    /// </summary>
    public class SystemNucleusLogEntry
    {

        #region Private Variables
        /// <summary>
        /// Time Log was Written.
        /// </summary>
        private DateTime _logTime;

        /// <summary>
        /// Time event occurred.
        /// </summary>
        private DateTime _eventTime;

        /// <summary>
        /// The category of the event.
        /// </summary>
        private LogEntryCategory _category;

        /// <summary>
        /// The type of event.
        /// </summary>
        private LogEntryType _type;

        /// <summary>
        /// The message assocaiated witht he event.
        /// </summary>
        private string _message;

        /// <summary>
        /// Where was the event generated.
        /// </summary>
        private string _source;

        /// <summary>
        /// The User that initiated the event.
        /// </summary>
        private string _username;

        /// <summary>
        /// The machine the event ocurred on.
        /// </summary>
        private string _machine;

        /// <summary>
        /// An id number specific to the event type.
        /// </summary>
        private int _entryIndex;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="SystemNucleusLogEntry"/> class.
        /// </summary>
        /// <param name="eventTime">The event time.</param>
        /// <param name="entryCategory">The entry category.</param>
        /// <param name="entryType">Type of the entry.</param>
        /// <param name="message">The message.</param>
        public SystemNucleusLogEntry(DateTime eventTime, LogEntryCategory entryCategory, LogEntryType entryType,
            string message)
        {
            // Shorter constructors stamp the logged time with DateTime.Now (local time), pass null
            // for strings not supplied, and use 0 as the entry id.
            SetEntryValues(eventTime, DateTime.Now, entryCategory, entryType, message, null, null, null, 0);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemNucleusLogEntry"/> class.
        /// </summary>
        /// <param name="eventTime">The event time.</param>
        /// <param name="entryCategory">The entry category.</param>
        /// <param name="entryType">Type of the entry.</param>
        /// <param name="message">The message.</param>
        /// <param name="entryId">The entry id.</param>
        public SystemNucleusLogEntry(DateTime eventTime, LogEntryCategory entryCategory, LogEntryType entryType,
            string message, int entryId)
        {
            // Same as the four-argument form, but keeps the caller's entry id.
            SetEntryValues(eventTime, DateTime.Now, entryCategory, entryType, message, null, null, null, entryId);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemNucleusLogEntry"/> class.
        /// </summary>
        /// <param name="eventTime">The event time.</param>
        /// <param name="entryCategory">The entry category.</param>
        /// <param name="entryType">Type of the entry.</param>
        /// <param name="message">The message.</param>
        /// <param name="source">The source.</param>
        public SystemNucleusLogEntry(DateTime eventTime, LogEntryCategory entryCategory, LogEntryType entryType,
            string message, string source)
        {
            // Source is kept; user and machine stay null.
            SetEntryValues(eventTime, DateTime.Now, entryCategory, entryType, message, source, null, null, 0);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemNucleusLogEntry"/> class.
        /// </summary>
        /// <param name="eventTime">The event time.</param>
        /// <param name="entryCategory">The entry category.</param>
        /// <param name="entryType">Type of the entry.</param>
        /// <param name="message">The message.</param>
        /// <param name="source">The source.</param>
        /// <param name="entryId">The entry id.</param>
        public SystemNucleusLogEntry(DateTime eventTime, LogEntryCategory entryCategory, LogEntryType entryType,
            string message, string source, int entryId)
        {
            SetEntryValues(eventTime, DateTime.Now, entryCategory, entryType, message, source, null, null, entryId);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemNucleusLogEntry"/> class.
        /// </summary>
        /// <param name="eventTime">The event time.</param>
        /// <param name="entryCategory">The entry category.</param>
        /// <param name="entryType">Type of the entry.</param>
        /// <param name="message">The message.</param>
        /// <param name="source">The source.</param>
        /// <param name="userName">Name of the user.</param>
        public SystemNucleusLogEntry(DateTime eventTime, LogEntryCategory entryCategory, LogEntryType entryType,
            string message, string source, string userName)
        {
            // A string sixth argument selects this overload (userName); an int selects the entryId
            // overload.
            SetEntryValues(eventTime, DateTime.Now, entryCategory, entryType, message, source, userName, null, 0);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemNucleusLogEntry"/> class.
        /// </summary>
        /// <param name="eventTime">The event time.</param>
        /// <param name="entryCategory">The entry category.</param>
        /// <param name="entryType">Type of the entry.</param>
        /// <param name="message">The message.</param>
        /// <param name="source">The source.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="entryId">The entry id.</param>
        public SystemNucleusLogEntry(DateTime eventTime, LogEntryCategory entryCategory, LogEntryType entryType,
            string message, string source, string userName, int entryId)
        {
            SetEntryValues(eventTime, DateTime.Now, entryCategory, entryType, message, source, userName, null, entryId);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemNucleusLogEntry"/> class.
        /// </summary>
        /// <param name="eventTime">The event time.</param>
        /// <param name="entryCategory">The entry category.</param>
        /// <param name="entryType">Type of the entry.</param>
        /// <param name="message">The message.</param>
        /// <param name="source">The source.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="machineName">Name of the machine.</param>
        public SystemNucleusLogEntry(DateTime eventTime, LogEntryCategory entryCategory, LogEntryType entryType,
            string message, string source, string userName, string machineName)
        {
            // A machine name with no id leaves EntryId at 0.
            SetEntryValues(eventTime, DateTime.Now, entryCategory, entryType, message, source, userName, machineName, 0);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemNucleusLogEntry"/> class.
        /// </summary>
        /// <param name="eventTime">The event time.</param>
        /// <param name="entryCategory">The entry category.</param>
        /// <param name="entryType">Type of the entry.</param>
        /// <param name="message">The message.</param>
        /// <param name="source">The source.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="machineName">Name of the machine.</param>
        /// <param name="entryId">The entry id.</param>
        public SystemNucleusLogEntry(DateTime eventTime, LogEntryCategory entryCategory, LogEntryType entryType,
            string message, string source, string userName, string machineName, int entryId)
        {
            SetEntryValues(eventTime, DateTime.Now, entryCategory, entryType, message, source,
                userName, machineName, entryId);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemNucleusLogEntry"/> class.
        /// </summary>
        /// <param name="eventTime">The event time.</param>
        /// <param name="loggedTime">The logged time.</param>
        /// <param name="entryCategory">The entry category.</param>
        /// <param name="entryType">Type of the entry.</param>
        /// <param name="message">The message.</param>
        /// <param name="source">The source.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="machineName">Name of the machine.</param>
        public SystemNucleusLogEntry(DateTime eventTime, DateTime loggedTime, LogEntryCategory entryCategory, LogEntryType entryType,
            string message, string source, string userName, string machineName)
        {
            // Only the overloads taking loggedTime can set LogTime explicitly, for example when
            // rebuilding entries that were stored earlier.
            SetEntryValues(eventTime, loggedTime, entryCategory, entryType, message, source, userName, machineName, 0);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemNucleusLogEntry"/> class.
        /// </summary>
        /// <param name="eventTime">The event time.</param>
        /// <param name="loggedTime">The logged time.</param>
        /// <param name="entryCategory">The entry category.</param>
        /// <param name="entryType">Type of the entry.</param>
        /// <param name="message">The message.</param>
        /// <param name="source">The source.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="machineName">Name of the machine.</param>
        /// <param name="entryId">The entry id.</param>
        public SystemNucleusLogEntry(DateTime eventTime, DateTime loggedTime, LogEntryCategory entryCategory, LogEntryType entryType,
            string message, string source, string userName, string machineName, int entryId)
        {
            SetEntryValues(eventTime, loggedTime, entryCategory, entryType, message, source, userName, machineName, entryId);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Sets the entry values.
        /// </summary>
        /// <param name="eventTime">The event time.</param>
        /// <param name="loggedTime">The logged time.</param>
        /// <param name="entryCategory">The entry category.</param>
        /// <param name="entryType">Type of the entry.</param>
        /// <param name="message">The message.</param>
        /// <param name="source">The source.</param>
        /// <param name="userName">Name of the user.</param>
        /// <param name="machineName">Name of the machine.</param>
        /// <param name="entryId">The entry id.</param>
        private void SetEntryValues(DateTime eventTime, DateTime loggedTime, LogEntryCategory entryCategory, LogEntryType entryType,
            string message, string source, string userName, string machineName, int entryId)
        {
            // Every constructor sets all fields through this one method, so each field is assigned
            // exactly once per entry.
            _message = message;
            _eventTime = eventTime;
            _username = userName;
            _machine = machineName;
            _source = source;
            _category = entryCategory;
            _type = entryType;
            _logTime = loggedTime;
            _entryIndex = entryId;
        }

        /// <summary>
        /// Converts the category flags to a comma separated string.
        /// </summary>
        /// <param name="category">The category.</param>
        /// <returns></returns>
        private string LogEntryCategoryToString(LogEntryCategory category)
        {
            // Empty when no known flag is set, so an entry with no category shows a blank
            // Category.
            string cat = String.Empty;

            // Flags are tested in a fixed order, and the text follows that order rather than the
            // order the flags were combined.
            if ((category & LogEntryCategory.Application) != 0)
            {
                cat += "Application, ";
            }

            if ((category & LogEntryCategory.Drivers) != 0)
            {
                cat += "Drivers, ";
            }

            if ((category & LogEntryCategory.Programs) != 0)
            {
                // The displayed text differs from some flag names: Programs shows "Installed
                // Programs", and Inventory shows "System" below.
                cat += "Installed Programs, ";
            }

            if ((category & LogEntryCategory.Options) != 0)
            {
                cat += "Options, ";
            }

            if ((category & LogEntryCategory.PhysicalDisks) != 0)
            {
                cat += "Physical Drives, ";
            }

            if ((category & LogEntryCategory.LogicalDisks) != 0)
            {
                cat += "Logical Drives, ";
            }

            if ((category & LogEntryCategory.Processes) != 0)
            {
                cat += "Processes, ";
            }

            if ((category & LogEntryCategory.Security) != 0)
            {
                cat += "Security, ";
            }

            if ((category & LogEntryCategory.Services) != 0)
            {
                cat += "Services, ";
            }

            if ((category & LogEntryCategory.Startup) != 0)
            {
                cat += "Startup, ";
            }

            if ((category & LogEntryCategory.Volumes) != 0)
            {
                cat += "Storage Volumes, ";
            }

            if ((category & LogEntryCategory.Inventory) != 0)
            {
                cat += "System, ";
            }

            if ((category & LogEntryCategory.Com) != 0)
            {
                cat += "COM+, ";
            }

			// Trim removes the final space, then Trim(',') removes the trailing comma. For
			// example, Drivers | Services gives "Drivers, Services".
			cat = cat.Trim();

            return cat.Trim(',');
        }
        #endregion

        #region Accessors

        /// <summary>
        /// An id number specific to the event type.
        /// </summary>
        public int EntryId
        {
            get
            {
                return _entryIndex;
            }
        }

        /// <summary>
        /// Gets the date and time of the Machine Nucleus Log Entry.
        /// </summary>
        /// <value>The log time.</value>
        [CategoryAttribute("Event Properties"),
         DisplayName("Logged Time"),
         DescriptionAttribute("The date & time the event was logged.")]
        public DateTime LogTime
        {
            get
            {
                return _logTime;
            }
        }

        /// <summary>
        /// Gets the date and time of the Machine Nucleus Log entry.
        /// </summary>
        /// <value>The event time.</value>
        [CategoryAttribute("Event Properties"),
         DisplayName("Event Time"),
         DescriptionAttribute("The date & time the event occurred.")]
        public DateTime EventTime
        {
            get
            {
                return _eventTime;
            }
        }

        /// <summary>
        /// Gets the message.
        /// </summary>
        /// <value>The message.</value>
        [CategoryAttribute("Event Data")]
        public string Message
        {
            get
            {
                return _message;
            }
        }

        /// <summary>
        /// Gets the source.
        /// </summary>
        /// <value>The source.</value>
        [CategoryAttribute("Event Data")]
        public string Source
        {
            get
            {
                return _source;
            }
        }

        /// <summary>
        /// Gets the name of the user.
        /// </summary>
        /// <value>The name of the user.</value>
        [CategoryAttribute("Event Data"),
         DescriptionAttribute("Name of the user that caused the event to occur."),
         DisplayName("User Name")]

        public string UserName
        {
            get
            {
                return _username;
            }
        }

        /// <summary>
        /// Gets the name of the machine.
        /// </summary>
        /// <value>The name of the machine.</value>
        [CategoryAttribute("Event Data"),
         DescriptionAttribute("Name of the machine on which the event occurred."),
         DisplayName("Machine Name")]
        public string MachineName
        {
            get
            {
                return _machine;
            }
        }

        /// <summary>
        /// Gets the category.
        /// </summary>
        /// <value>The category.</value>
        [Browsable(false)]
        public LogEntryCategory Category
        {
            // Hidden from the property grid; CategoryString shows the same value as readable text.
            get
            {
                return _category;
            }
        }

        /// <summary>
        /// Gets the type of the entry.
        /// </summary>
        /// <value>The type of the entry.</value>
        [CategoryAttribute("Event Properties"),
         DescriptionAttribute("The type of event.  Possible values: Information, Warning, Error, Success, Failure"),
         DisplayName("Entry Type")]
        public LogEntryType EntryType
        {
            get
            {
                return _type;
            }
        }

        /// <summary>
        /// Converts the numeric LogEntryCategory to a string
        /// </summary>
        /// <value>The category string.</value>
        [CategoryAttribute("Event Properties"),
         DisplayName("Category")]
        public string CategoryString
        {
            // Rebuilt from the flags on every read, so it always matches Category.
            get
            {
                return LogEntryCategoryToString(_category);
            }
        }

        public static Image GetMessageTypeIcon(LogEntryType entryType)
        {
            // Maps each entry type to its icon. Success and Failure use the key and lock images,
            // not a tick or cross.
            switch (entryType)
            {
                case LogEntryType.Information:
                    return Resources.information;
                case LogEntryType.Warning:
                    return Resources.warning;
                case LogEntryType.Error:
                    return Resources.cross_circle;
                case LogEntryType.Success:
                    return Resources.key16;
                case LogEntryType.Failure:
                    return Resources._lock;
                // Any value outside the listed ones falls back to the information icon, so this
                // never returns null for an unmapped type.
                default:
                    return Resources.information;
            }
        }

        #endregion
    }
}
