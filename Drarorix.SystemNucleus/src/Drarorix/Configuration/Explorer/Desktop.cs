namespace Drarorix.Configuration.Explorer
{
    /// <summary>
    /// The Windows desktop of the current user.
    /// </summary>
    public class Desktop
    {
    }
}
