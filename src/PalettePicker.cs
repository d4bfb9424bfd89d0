using System;
using System.Drawing;
using System.Windows.Forms;

namespace sprite_editor
{
    /// <summary>
    /// Dialog that picks a sprite colour by clicking one of the swatches of a palette. The palette
    /// itself is chosen among the built-in palettes.
    /// </summary>
    public partial class PalettePicker : Form
    {
        const int SwatchesPerRow = 8;

        Palette palette;

        /// <summary>
        /// Colour of the selected swatch; Color.Empty while none is selected.
        /// </summary>
        Color selectedColor;

        /// <summary>
        /// A null palette stands for the built-in one. The swatch equal to r,g,b starts selected.
        /// </summary>
        public PalettePicker(Palette palette, int r, int g, int b)
        {
            InitializeComponent();
            selectedColor = Color.FromArgb(r, g, b);
            foreach (Palette p in Palette.BuiltInPalettes)
            {
                cbPalette.Items.Add(p.name);
            }
            // Selecting the palette's entry shows its swatches.
            cbPalette.SelectedIndex = Array.IndexOf(Palette.BuiltInPalettes, palette ?? Palette.C64);
        }

        public Palette GetPalette()
        {
            return palette;
        }

        /// <summary>
        /// The colour of the selected swatch, or Color.Empty when none is selected.
        /// </summary>
        public Color GetSelectedColor()
        {
            return selectedColor;
        }

        /// <summary>
        /// Fills the swatch panel with the palette's colours. The swatch with the colour selected
        /// so far stays selected; if the palette has no such colour, nothing is selected.
        /// </summary>
        private void ShowSwatches()
        {
            Color wanted = selectedColor;
            selectedColor = Color.Empty;
            pnlSwatches.Controls.Clear();
            int rows = (palette.colors.Length + SwatchesPerRow - 1) / SwatchesPerRow;
            int size = Math.Min(pnlSwatches.ClientSize.Width / SwatchesPerRow, pnlSwatches.ClientSize.Height / rows);
            for (int i = 0; i < palette.colors.Length; i++)
            {
                Color c = palette.colors[i];
                Label swatch = new Label();
                swatch.Bounds = new Rectangle((i % SwatchesPerRow) * size, (i / SwatchesPerRow) * size, size - 4, size - 4);
                swatch.BackColor = c;
                swatch.ForeColor = (c.GetBrightness() < 0.5) ? Color.White : Color.Black;
                swatch.BorderStyle = BorderStyle.FixedSingle;
                swatch.TextAlign = ContentAlignment.MiddleCenter;
                swatch.Cursor = Cursors.Hand;
                swatch.Click += new EventHandler(Swatch_Click);
                pnlSwatches.Controls.Add(swatch);
                // ToArgb never matches Color.Empty (0) to an opaque palette colour.
                if (c.ToArgb() == wanted.ToArgb())
                {
                    SelectSwatch(swatch);
                }
            }
        }

        /// <summary>
        /// Marks the swatch with an X and takes its colour.
        /// </summary>
        private void SelectSwatch(Label swatch)
        {
            foreach (Control c in pnlSwatches.Controls)
            {
                c.Text = "";
            }
            swatch.Text = "X";
            selectedColor = swatch.BackColor;
        }

        private void Swatch_Click(object sender, EventArgs e)
        {
            SelectSwatch((Label)sender);
        }

        private void cbPalette_SelectedIndexChanged(object sender, EventArgs e)
        {
            palette = Palette.BuiltInPalettes[cbPalette.SelectedIndex];
            ShowSwatches();
        }
    }
}
