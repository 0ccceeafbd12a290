namespace Drarorix.SystemNucleus.SystemAudit
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// An individual report entry from within a category sweep.
    /// </summary>
    public class ReportEntry
    {
        /// <summary>
        /// Pre-created so Values is never null for the first three constructors.
        /// </summary>
        private Dictionary<String, String> _values = new Dictionary<string, string>();

        #region Public Properties

        /// <summary>
        /// The name.
        /// </summary>
        /// <value>The name of the report entry.</value>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public string Value { get; set; }

        /// <summary>
        /// Gets the values of the report entry.
        /// </summary>
        /// <value>The values.</value>
        public Dictionary<String, String> Values
        {
            get
            {
                // Returns the live dictionary, so a caller's changes alter this entry.
                return this._values;
            }
        }

        /// <summary>
        /// The category.
        /// </summary>
        /// <value>The category of the report entry.</value>
        public string Category { get; set; }

        /// <summary>
        /// The small image.
        /// </summary>
        /// <value>The small icon.</value>
        public string SmallImageKey { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportEntry"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public ReportEntry(string name, string value)
        {
            // Category and SmallImageKey stay null with this constructor.
            this.Name = name;
            this.Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportEntry"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        /// <param name="category">The category.</param>
        public ReportEntry(string name, string value, string category)
        {
            // SmallImageKey stays null with this constructor.
            this.Name = name;
            this.Value = value;
            this.Category = category;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportEntry"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        /// <param name="category">The category.</param>
        /// <param name="smallIcon">The small icon.</param>
        public ReportEntry(string name, string value, string category, string smallIcon)
        {
            this.Name = name;
            this.Value = value;
            this.SmallImageKey = smallIcon;
            this.Category = category;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportEntry"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="values">The values.</param>
        /// <param name="category">The category.</param>
        public ReportEntry(string name, Dictionary<string, string> values, string category)
        {
            this.Name = name;
            // Replaces the default with the caller's own dictionary, not a copy. A null argument
            // makes Values null, and later changes by either side are shared. Value stays null.
            this._values = values;
            this.Category = category;
        }
        
        #endregion
    }
}
