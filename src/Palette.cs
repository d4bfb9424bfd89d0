using System.Drawing;

namespace sprite_editor
{
    /// <summary>
    /// A named set of colours that sprite colours are picked from. A null palette stands for the
    /// built-in Commodore 64 palette; project files keep a palette by its name.
    /// </summary>
    public class Palette
    {
        public string name;
        public Color[] colors;

        public static readonly Palette C64 = new Palette("C64", new Color[] {
            Color.FromArgb(0x00, 0x00, 0x00), Color.FromArgb(0xFF, 0xFF, 0xFF),
            Color.FromArgb(0x88, 0x00, 0x00), Color.FromArgb(0xAA, 0xFF, 0xEE),
            Color.FromArgb(0xCC, 0x44, 0xCC), Color.FromArgb(0x00, 0xCC, 0x55),
            Color.FromArgb(0x00, 0x00, 0xAA), Color.FromArgb(0xEE, 0xEE, 0x77),
            Color.FromArgb(0xDD, 0x88, 0x55), Color.FromArgb(0x66, 0x44, 0x00),
            Color.FromArgb(0xFF, 0x77, 0x77), Color.FromArgb(0x33, 0x33, 0x33),
            Color.FromArgb(0x77, 0x77, 0x77), Color.FromArgb(0xAA, 0xFF, 0x66),
            Color.FromArgb(0x00, 0x88, 0xFF), Color.FromArgb(0xBB, 0xBB, 0xBB) });

        /// <summary>
        /// The palettes offered by the palette picker.
        /// </summary>
        public static readonly Palette[] BuiltInPalettes = new Palette[] { C64 };

        public Palette(string name, Color[] colors)
        {
            this.name = name;
            this.colors = colors;
        }

        /// <summary>
        /// The built-in palette with that name, or null for an unknown or empty name.
        /// </summary>
        public static Palette GetBuiltInPalette(string name)
        {
            foreach (Palette p in BuiltInPalettes)
            {
                if (p.name == name)
                {
                    return p;
                }
            }
            return null;
        }
    }
}
