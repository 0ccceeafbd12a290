namespace Drarorix.SystemNucleus.Controls
{
    /// <summary>
    /// The panel of a view's tool strip container that holds its tool strip. The numbers are
    /// stored in the views' settings.
    /// </summary>
    public enum MenuPosition
    {
        Top = 0,
        Right = 1,
        Bottom = 2,
        Left = 3
    }
}
