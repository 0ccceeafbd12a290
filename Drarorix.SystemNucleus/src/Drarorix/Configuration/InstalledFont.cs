/*
 * Lists the font family names installed on this machine, read from an InstalledFontCollection.
 */
using System.Collections.Generic;
using System.Drawing.Text;
using System.Linq;

namespace Drarorix.Configuration
{
    /// <summary>
    /// A font family installed on this machine.
    /// </summary>
    public class InstalledFont
    {
        private InstalledFont(string name)
        {
            Name = name;
        }

        internal static List<InstalledFont> GetFonts()
        {
            using (var fonts = new InstalledFontCollection())
            {
                // ToList runs before the using block disposes the collection, so the lazy Select
                // never reads disposed families.
                return fonts.Families.Select(f => new InstalledFont(f.Name)).ToList();
            }
        }

        public string Name { get; private set; }
    }
}
