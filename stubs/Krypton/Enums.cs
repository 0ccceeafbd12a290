// Stands in for the enumerations of the Krypton Toolkit (ComponentFactory.Krypton.Toolkit).
using System;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum ButtonStyle { Alternate }

    public enum HeaderStyle { Primary, Secondary }

    /// <summary>
    /// No Inherit value here, unlike Krypton's InheritBool, which also has Inherit.
    /// </summary>
    public enum InheritBool { True, False }

    public enum LabelStyle { NormalPanel, TitleControl, ItalicPanel }

    public enum PaletteBackStyle { ControlClient, ControlAlternate, ControlRibbon, GridBackgroundList }

    public enum PaletteButtonSpecStyle { ArrowUp, ArrowDown, ArrowLeft, ArrowRight }

    public enum PaletteColorStyle { Switch33 }

    public enum PaletteContentStyle { LabelNormalControl }

    [Flags]
    public enum PaletteDrawBorders { None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8, All = 15 }

    public enum PaletteImageStyle { TileFlipY, TileFlipXY }

    public enum PaletteModeManager { Custom }

    public enum PaletteRelativeAlign { Near, Center }

    public enum PaletteState { Normal }

    public enum SeparatorStyle { HighProfile }

    public enum VisualOrientation { Top, Left, Right }
}
