// Stands in for the input and label controls of the Krypton Toolkit (ComponentFactory.Krypton.Toolkit):
// each is its Windows Forms counterpart plus the Values and State members the designers set.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>Text and image a button, check box or label shows.</summary>
    public class ContentValues
    {
        private readonly Control _owner;
        private readonly Action<Image> _setImage;
        private Image _image;

        internal ContentValues(Control owner, Action<Image> setImage)
        {
            _owner = owner;
            _setImage = setImage;
        }

        public string Text
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }

        public Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                _setImage(value);
            }
        }
    }

    internal static class Styling
    {
        /// <summary>Gives the control the font and colour its content state holds.</summary>
        public static void ApplyText(Control control, PaletteContent content, PaletteContentText text)
        {
            Font font = content.TextFont(text);
            if (font != null)
            {
                control.Font = font;
            }
            Color color = content.TextColor(text, Color.Empty);
            if (!color.IsEmpty)
            {
                control.ForeColor = color;
            }
        }

        public static void ApplyInput(TextBoxBase box, PaletteTriple common, PaletteTriple normal)
        {
            ApplyText(box, common.Content, common.Content.ShortText);
            bool hidden = common.Border.Hidden || normal.Border.Hidden;
            box.BorderStyle = hidden ? BorderStyle.None : BorderStyle.Fixed3D;
        }

        public static void ApplyLabelStyle(Control control, LabelStyle style)
        {
            FontStyle fontStyle = style == LabelStyle.TitleControl ? FontStyle.Bold
                : style == LabelStyle.ItalicPanel ? FontStyle.Italic : FontStyle.Regular;
            if (control.Font.Style != fontStyle)
            {
                control.Font = new Font(control.Font, fontStyle);
            }
        }
    }

    public class KryptonButton : Button
    {
        public KryptonButton()
        {
            Values = new ContentValues(this, image => Image = image);
            StateCommon = new PaletteTriple { Changed = ApplyStyle };
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public ContentValues Values { get; private set; }
        public PaletteTriple StateCommon { get; private set; }
        public ButtonStyle ButtonStyle { get; set; }

        private void ApplyStyle()
        {
            PaletteContent content = StateCommon.Content;
            Styling.ApplyText(this, content, content.ShortText);
            if (content.IsSet("Padding"))
            {
                Padding p = content.Padding;
                Padding = new Padding(Math.Max(p.Left, 0), Math.Max(p.Top, 0), Math.Max(p.Right, 0), Math.Max(p.Bottom, 0));
            }
            ImageAlign = content.Image.ImageH == PaletteRelativeAlign.Near ? ContentAlignment.MiddleLeft : ContentAlignment.MiddleCenter;
            TextAlign = ImageAlign;
        }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            Values = new ContentValues(this, image => Image = image);
            StateCommon = new PaletteContent { Changed = () => Styling.ApplyText(this, StateCommon, StateCommon.ShortText) };
            AutoSize = true;
        }

        public ContentValues Values { get; private set; }
        public PaletteContent StateCommon { get; private set; }
    }

    public class KryptonRadioButton : RadioButton
    {
        private LabelStyle _labelStyle;

        public KryptonRadioButton()
        {
            Values = new ContentValues(this, image => Image = image);
            AutoSize = true;
        }

        public ContentValues Values { get; private set; }

        public LabelStyle LabelStyle
        {
            get { return _labelStyle; }
            set
            {
                _labelStyle = value;
                Styling.ApplyLabelStyle(this, value);
            }
        }
    }

    public class KryptonLabel : Label
    {
        private LabelStyle _labelStyle;

        public KryptonLabel()
        {
            Values = new ContentValues(this, image => Image = image);
            StateCommon = new PaletteContent { Changed = () => Styling.ApplyText(this, StateCommon, StateCommon.ShortText) };
            AutoSize = true;
            ImageAlign = ContentAlignment.MiddleLeft;
        }

        public ContentValues Values { get; private set; }
        public PaletteContent StateCommon { get; private set; }

        public LabelStyle LabelStyle
        {
            get { return _labelStyle; }
            set
            {
                _labelStyle = value;
                Styling.ApplyLabelStyle(this, value);
            }
        }
    }

    public class KryptonWrapLabel : Label
    {
    }

    /// <summary>A link label whose LinkClicked is a plain EventHandler.</summary>
    public class KryptonLinkLabel : LinkLabel
    {
        public KryptonLinkLabel()
        {
            Values = new ContentValues(this, image => Image = image);
            StateCommon = new PaletteContent { Changed = () => Styling.ApplyText(this, StateCommon, StateCommon.ShortText) };
            AutoSize = true;
        }

        public ContentValues Values { get; private set; }
        public PaletteContent StateCommon { get; private set; }

        public new event EventHandler LinkClicked;

        public AutoSizeMode AutoSizeMode
        {
            get { return GetAutoSizeMode(); }
            set { SetAutoSizeMode(value); }
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            if (LinkClicked != null)
            {
                LinkClicked(this, EventArgs.Empty);
            }
        }
    }

    public class KryptonTextBox : TextBox
    {
        public KryptonTextBox()
        {
            StateCommon = new PaletteTriple { Changed = ApplyStyle };
            StateNormal = new PaletteTriple { Changed = ApplyStyle };
            StateActive = new PaletteTriple();
            StateDisabled = new PaletteTriple();
        }

        public PaletteTriple StateCommon { get; private set; }
        public PaletteTriple StateNormal { get; private set; }
        public PaletteTriple StateActive { get; private set; }
        public PaletteTriple StateDisabled { get; private set; }

        private void ApplyStyle()
        {
            Styling.ApplyInput(this, StateCommon, StateNormal);
        }
    }

    public class KryptonMaskedTextBox : MaskedTextBox
    {
        public KryptonMaskedTextBox()
        {
            StateCommon = new PaletteTriple { Changed = () => Styling.ApplyInput(this, StateCommon, new PaletteTriple()) };
        }

        public PaletteTriple StateCommon { get; private set; }
    }

    public class KryptonComboBox : ComboBox, ISupportInitialize
    {
        public KryptonComboBox()
        {
            StateDisabled = new PaletteComboBoxState();
        }

        public PaletteComboBoxState StateDisabled { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>An entry of a KryptonListBox: short text, long text and image.</summary>
    public class KryptonListItem
    {
        public KryptonListItem()
            : this(string.Empty)
        {
        }

        public KryptonListItem(string shortText)
            : this(shortText, null)
        {
        }

        public KryptonListItem(string shortText, string longText)
        {
            ShortText = shortText;
            LongText = longText;
        }

        public string ShortText { get; set; }
        public string LongText { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }

        public override string ToString()
        {
            return ShortText;
        }
    }

    /// <summary>A list box that draws each KryptonListItem's image before its text.</summary>
    public class KryptonListBox : ListBox
    {
        public KryptonListBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = 18;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                KryptonListItem item = Items[e.Index] as KryptonListItem;
                Rectangle text = e.Bounds;
                if (item != null && item.Image != null)
                {
                    e.Graphics.DrawImage(item.Image, e.Bounds.Left + 1, e.Bounds.Top + 1, 16, 16);
                    text = new Rectangle(text.Left + 20, text.Top, text.Width - 20, text.Height);
                }
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, text, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            e.DrawFocusRectangle();
        }
    }

    public class KryptonCheckedListBox : CheckedListBox
    {
    }

    public class KryptonNumericUpDown : NumericUpDown
    {
    }

    public class KryptonDateTimePicker : DateTimePicker
    {
    }
}
