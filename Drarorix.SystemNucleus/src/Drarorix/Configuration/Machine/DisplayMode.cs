using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Drarorix.Configuration.Machine
{
    /// <summary>
    /// A display mode of the primary screen: size, colour depth and refresh rate (0 when the
    /// screen does not tell it).
    /// </summary>
    public class DisplayMode
    {
        private DisplayMode(Screen screen)
        {
            Width = screen.Bounds.Width;
            Height = screen.Bounds.Height;
            ColorDepth = screen.BitsPerPixel;
        }

        /// <summary>
        /// The modes the primary screen offers: here the one it shows.
        /// </summary>
        public static Collection<DisplayMode> GetDisplayModes()
        {
            return new Collection<DisplayMode> { GetCurrentMode() };
        }

        public static DisplayMode GetCurrentMode()
        {
            return new DisplayMode(Screen.PrimaryScreen);
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
        public int ColorDepth { get; private set; }
        public int Frequency { get; private set; }
    }
}
