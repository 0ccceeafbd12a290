// Stands in for the palette classes of the Krypton Toolkit (ComponentFactory.Krypton.Toolkit):
// the state chains (StateCommon.Content.ShortText.Font, ...) that controls and KryptonPalette expose.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    /// <summary>A node of a palette chain: keeps the values it is given and reports changes to its root.</summary>
    public class PaletteNode
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        private PaletteNode _parent;
        internal Action Changed;

        internal bool IsSet(string name)
        {
            return _values.ContainsKey(name);
        }

        /// <summary>
        /// An unset value gives the fallback the property passes, such as True for Draw, All for
        /// DrawBorders or Near for TextH, where Krypton gives Inherit for these until they are set.
        /// </summary>
        protected T Get<T>(T fallback, [CallerMemberName] string name = null)
        {
            object value;
            return _values.TryGetValue(name, out value) ? (T)value : fallback;
        }

        protected void Set(object value, [CallerMemberName] string name = null)
        {
            _values[name] = value;
            OnChanged();
        }

        protected internal T Node<T>([CallerMemberName] string name = null) where T : PaletteNode, new()
        {
            object value;
            if (!_values.TryGetValue(name, out value))
            {
                value = new T { _parent = this };
                _values[name] = value;
            }
            return (T)value;
        }

        internal void OnChanged()
        {
            if (Changed != null)
            {
                Changed();
            }
            if (_parent != null)
            {
                _parent.OnChanged();
            }
        }
    }

    public class PaletteBack : PaletteNode
    {
        public Color Color1 { get { return Get(Color.Empty); } set { Set(value); } }
        public Color Color2 { get { return Get(Color.Empty); } set { Set(value); } }
        public PaletteColorStyle ColorStyle { get { return Get(default(PaletteColorStyle)); } set { Set(value); } }
        public InheritBool Draw { get { return Get(InheritBool.True); } set { Set(value); } }
        public Image Image { get { return Get<Image>(null); } set { Set(value); } }
        public PaletteImageStyle ImageStyle { get { return Get(default(PaletteImageStyle)); } set { Set(value); } }
    }

    public class PaletteBorder : PaletteNode
    {
        public Color Color1 { get { return Get(Color.Empty); } set { Set(value); } }
        public InheritBool Draw { get { return Get(InheritBool.True); } set { Set(value); } }
        public PaletteDrawBorders DrawBorders { get { return Get(PaletteDrawBorders.All); } set { Set(value); } }

        internal bool Hidden
        {
            get { return (IsSet("Draw") && Draw == InheritBool.False) || (IsSet("DrawBorders") && DrawBorders == PaletteDrawBorders.None); }
        }
    }

    public class PaletteContentText : PaletteNode
    {
        public Font Font { get { return Get<Font>(null); } set { Set(value); } }
        public Color Color1 { get { return Get(Color.Empty); } set { Set(value); } }
        public Color Color2 { get { return Get(Color.Empty); } set { Set(value); } }
        public InheritBool Draw { get { return Get(InheritBool.True); } set { Set(value); } }
        public PaletteImageStyle ImageStyle { get { return Get(default(PaletteImageStyle)); } set { Set(value); } }
        public InheritBool MultiLine { get { return Get(InheritBool.True); } set { Set(value); } }
        public PaletteRelativeAlign MultiLineH { get { return Get(PaletteRelativeAlign.Near); } set { Set(value); } }
        public PaletteRelativeAlign TextH { get { return Get(PaletteRelativeAlign.Near); } set { Set(value); } }
        public PaletteRelativeAlign TextV { get { return Get(PaletteRelativeAlign.Center); } set { Set(value); } }
    }

    public class PaletteContentImage : PaletteNode
    {
        public PaletteRelativeAlign ImageH { get { return Get(PaletteRelativeAlign.Center); } set { Set(value); } }
    }

    /// <summary>Content of a state: short and long text, image, padding, and the text values of grid cells.</summary>
    public class PaletteContent : PaletteContentText
    {
        public PaletteContentText ShortText { get { return Node<PaletteContentText>(); } }
        public PaletteContentText LongText { get { return Node<PaletteContentText>(); } }
        public PaletteContentImage Image { get { return Node<PaletteContentImage>(); } }
        public Padding Padding { get { return Get(new Padding(-1)); } set { Set(value); } }

        public Color GetContentShortTextColor1(PaletteState state)
        {
            // The state argument is ignored: the result is ShortText.Color1 if set, else this
            // content's Color1, else WindowText, whereas Krypton's result depends on the state
            // given.
            return TextColor(ShortText, SystemColors.WindowText);
        }

        internal Color TextColor(PaletteContentText text, Color fallback)
        {
            if (text.IsSet("Color1"))
            {
                return text.Color1;
            }
            return IsSet("Color1") ? Color1 : fallback;
        }

        internal Font TextFont(PaletteContentText text)
        {
            return text.Font ?? Font;
        }
    }

    public class PaletteTriple : PaletteNode
    {
        public PaletteBack Back { get { return Node<PaletteBack>(); } }
        public PaletteBorder Border { get { return Node<PaletteBorder>(); } }
        public PaletteContent Content { get { return Node<PaletteContent>(); } }
    }

    public class PaletteComboBoxState : PaletteNode
    {
        public PaletteTriple ComboBox { get { return Node<PaletteTriple>(); } }
    }

    public class PaletteContextMenuState : PaletteNode
    {
        public PaletteTriple ItemImageColumn { get { return Node<PaletteTriple>(); } }
    }

    public class PaletteGrid : PaletteNode
    {
        public PaletteBack Background { get { return Node<PaletteBack>(); } }
        public PaletteBackStyle BackStyle { get { return Get(PaletteBackStyle.GridBackgroundList); } set { Set(value); } }
        public PaletteTriple DataCell { get { return Node<PaletteTriple>(); } }
        public PaletteTriple HeaderColumn { get { return Node<PaletteTriple>(); } }
        public PaletteTriple HeaderRow { get { return Node<PaletteTriple>(); } }
    }

    /// <summary>The states of one palette style.</summary>
    public class PaletteStates<T> : PaletteNode where T : PaletteNode, new()
    {
        public T StateCommon { get { return Node<T>(); } }
        public T StateNormal { get { return Node<T>(); } }
        public T StateDisabled { get { return Node<T>(); } }
        public T StateTracking { get { return Node<T>(); } }
    }

    public class PaletteButtonStyles : PaletteNode
    {
        public PaletteStates<PaletteTriple> ButtonAlternate { get { return Node<PaletteStates<PaletteTriple>>(); } }
        public PaletteStates<PaletteTriple> ButtonCommon { get { return Node<PaletteStates<PaletteTriple>>(); } }
        public PaletteStates<PaletteTriple> ButtonStandalone { get { return Node<PaletteStates<PaletteTriple>>(); } }
    }

    public class PaletteControlStyles : PaletteNode
    {
        public PaletteStates<PaletteTriple> ControlGroupBox { get { return Node<PaletteStates<PaletteTriple>>(); } }
    }

    public class PaletteGridStyles : PaletteNode
    {
        public PaletteStates<PaletteGrid> GridCommon { get { return Node<PaletteStates<PaletteGrid>>(); } }
        public PaletteStates<PaletteGrid> GridList { get { return Node<PaletteStates<PaletteGrid>>(); } }
    }

    public class PaletteHeaderStyles : PaletteNode
    {
        public PaletteStates<PaletteTriple> HeaderDockActive { get { return Node<PaletteStates<PaletteTriple>>(); } }
        public PaletteStates<PaletteTriple> HeaderPrimary { get { return Node<PaletteStates<PaletteTriple>>(); } }
    }

    public class PaletteInputControlStyles : PaletteNode
    {
        public PaletteStates<PaletteTriple> InputControlCommon { get { return Node<PaletteStates<PaletteTriple>>(); } }
        public PaletteStates<PaletteTriple> InputControlCustom1 { get { return Node<PaletteStates<PaletteTriple>>(); } }
        public PaletteStates<PaletteTriple> InputControlStandalone { get { return Node<PaletteStates<PaletteTriple>>(); } }
    }

    public class PaletteLabelStyles : PaletteNode
    {
        public PaletteStates<PaletteContent> LabelCustom1 { get { return Node<PaletteStates<PaletteContent>>(); } }
        public PaletteStates<PaletteContent> LabelCustom2 { get { return Node<PaletteStates<PaletteContent>>(); } }
        public PaletteStates<PaletteContent> LabelNormalControl { get { return Node<PaletteStates<PaletteContent>>(); } }
    }

    public class PalettePanelStyles : PaletteNode
    {
        public PaletteStates<PaletteBack> PanelAlternate { get { return Node<PaletteStates<PaletteBack>>(); } }
        public PaletteStates<PaletteBack> PanelClient { get { return Node<PaletteStates<PaletteBack>>(); } }
        public PaletteStates<PaletteBack> PanelCustom1 { get { return Node<PaletteStates<PaletteBack>>(); } }
    }

    public class PaletteSeparatorStyles : PaletteNode
    {
        public PaletteStates<PaletteTriple> SeparatorHighProfile { get { return Node<PaletteStates<PaletteTriple>>(); } }
    }

    /// <summary>The built-in values a palette falls back on.</summary>
    public class PaletteBase
    {
        public Color GetContentLongTextColor1(PaletteContentStyle style, PaletteState state)
        {
            // Always ControlText, whatever the style and state, where Krypton's base palette gives
            // a color for each style and state.
            return SystemColors.ControlText;
        }
    }

    /// <summary>A palette the controls can share: its styles keep what the designer sets.</summary>
    public class KryptonPalette : Component
    {
        private readonly PaletteNode _root = new PaletteNode();
        private readonly PaletteBase _base = new PaletteBase();

        public KryptonPalette()
        {
            _root.Changed = delegate { if (Changed != null) Changed(this, EventArgs.Empty); };
        }

        public KryptonPalette(IContainer container) : this()
        {
            container.Add(this);
        }

        internal event EventHandler Changed;

        public PaletteBase BasePalette { get { return _base; } }
        public PaletteButtonStyles ButtonStyles { get { return _root.Node<PaletteButtonStyles>(); } }
        public PaletteStates<PaletteTriple> Common { get { return _root.Node<PaletteStates<PaletteTriple>>(); } }
        public PaletteControlStyles ControlStyles { get { return _root.Node<PaletteControlStyles>(); } }
        public PaletteGridStyles GridStyles { get { return _root.Node<PaletteGridStyles>(); } }
        public PaletteHeaderStyles HeaderStyles { get { return _root.Node<PaletteHeaderStyles>(); } }
        public PaletteInputControlStyles InputControlStyles { get { return _root.Node<PaletteInputControlStyles>(); } }
        public PaletteLabelStyles LabelStyles { get { return _root.Node<PaletteLabelStyles>(); } }
        public PalettePanelStyles PanelStyles { get { return _root.Node<PalettePanelStyles>(); } }
        public PaletteSeparatorStyles SeparatorStyles { get { return _root.Node<PaletteSeparatorStyles>(); } }
    }

    /// <summary>Holds the palette every Krypton control falls back on.</summary>
    public class KryptonManager : Component
    {
        private static KryptonPalette _global;

        public KryptonManager()
        {
        }

        public KryptonManager(IContainer container)
        {
            container.Add(this);
        }

        internal static event EventHandler GlobalChanged;

        public KryptonPalette GlobalPalette
        {
            get { return _global; }
            set
            {
                if (_global != null)
                {
                    _global.Changed -= OnGlobalChanged;
                }
                _global = value;
                if (_global != null)
                {
                    _global.Changed += OnGlobalChanged;
                }
                OnGlobalChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Kept but never read: only GlobalPalette picks the palette, where Krypton also uses this
        /// mode to choose a built-in palette.
        /// </summary>
        public PaletteModeManager GlobalPaletteMode { get; set; }

        internal static KryptonPalette Current { get { return _global; } }

        private static void OnGlobalChanged(object sender, EventArgs e)
        {
            if (GlobalChanged != null)
            {
                GlobalChanged(sender, e);
            }
        }
    }
}
