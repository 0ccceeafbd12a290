using System;

namespace Drarorix.CustomAttribute
{
    /// <summary>
    /// Gives an enum field the label shown for it in place of its member name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class FieldDisplayNameAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FieldDisplayNameAttribute"/> class.
        /// </summary>
        /// <param name="displayName">The label of the field.</param>
        public FieldDisplayNameAttribute(string displayName)
        {
            DisplayName = displayName;
        }

        /// <summary>
        /// Gets the label of the field.
        /// </summary>
        public string DisplayName { get; private set; }
    }
}
