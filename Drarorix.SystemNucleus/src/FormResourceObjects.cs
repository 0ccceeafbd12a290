using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Drarorix.SystemNucleus
{
    /// <summary>
    /// A tree node written in a form's .resx as plain text, "name|text".
    /// The designer code reads it with GetObject and casts it to TreeNode; the converter below
    /// turns the text into a TreeNode with both its Name (the key the form's code matches)
    /// and its Text. A binary-serialized TreeNode would not do here: Mono's TreeNode does not
    /// keep its Name through serialization.
    /// </summary>
    [TypeConverter(typeof(FormTreeNodeConverter))]
    public sealed class FormTreeNode : TreeNode
    {
        public FormTreeNode(string name, string text) : base(text)
        {
            Name = name;
        }
    }

    /// <summary>Turns "name|text" into a TreeNode.</summary>
    public sealed class FormTreeNodeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null)
                return base.ConvertFrom(context, culture, value);
            string[] parts = text.Split(new[] { '|' }, 2);
            return new FormTreeNode(parts[0], parts.Length > 1 ? parts[1] : parts[0]);
        }
    }
}
