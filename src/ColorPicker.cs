/*
 * Shows four clickable swatches for the background, multicolour 1, multicolour 2 and character
 * colours, and keeps the chosen colours in public fields. AlignControls applies those fields to
 * the labels, choosing black or white text for contrast. It also hides or shows the two
 * multicolour swatches and moves the character swatch depending on the mode. Clicking a swatch
 * opens a PalettePicker seeded with the current palette and colour. On OK it stores the returned
 * palette and any selected colour, redraws, and raises ColorChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sprite_editor
{
    public partial class ColorPicker : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Defines the way it is aligned
        /// </summary>
        bool multicolorMode = false;

        /// <summary>
        /// Current palette selected
        /// </summary>
        public Palette palette = null;

        /// <summary>
        /// Defaults shown until SetColor or a picker dialog replaces them.
        /// </summary>
        public Color backgroundColor = Color.White;
        public Color characterColor = Color.Black;
        public Color multi1Color = Color.Yellow;
        public Color multi2Color = Color.YellowGreen;

        public ColorPicker()
        {
            InitializeComponent();
            AlignControls();
        }

        public void SetMulticolorMode(bool mode)
        {
            multicolorMode = mode;
            AlignControls();
        }

        /// <summary>
        /// Returns Color.Empty for any value other than the four handled roles.
        /// </summary>
        public Color GetColor(PixelColor c)
        {
            if (c == PixelColor.Background) return backgroundColor;
            else if (c == PixelColor.Multi1) return multi1Color;
            else if (c == PixelColor.Multi2) return multi2Color;
            else if (c == PixelColor.Foreground) return characterColor;
            return Color.Empty;
        }

        /// <summary>
        /// Updates the field and the swatch background only; the text contrast colour is recomputed
        /// only by AlignControls.
        /// </summary>
        public void SetColor(PixelColor c, Color col)
        {
            if (c == PixelColor.Background)
            {
                backgroundColor = col;
                lbBackgroundColor.BackColor = col;
            }
            else if (c == PixelColor.Multi1)
            {
                multi1Color = col;
                lbMulti1Color.BackColor = col;
            }
            else if (c == PixelColor.Multi2)
            {
                multi2Color = col;
                lbMulti2Color.BackColor = col;
            }
            else if (c == PixelColor.Foreground)
            {
                characterColor = col;
                lbCharacterColor.BackColor = col;
            }
        }


        /// <summary>
        /// Controls are aligned regarding to multicolormode
        /// </summary>
        private void AlignControls()
        {
            // In single-colour mode the character swatch moves to the multicolour 1 slot at x =
            // 149, next to background.
            if (!multicolorMode)
            {
                lbMulti1Color.Visible = false;
                lbMulti2Color.Visible = false;
                lbCharacterColor.Left = lbMulti1Color.Left;
            }
            else
            {
                // Puts the character swatch one gap after multicolour 2: the gap is |149 - 296| -
                // 141 = 6, so Left = 296 + 141 + 6 = 443.
                lbCharacterColor.Left = lbMulti2Color.Left + lbMulti2Color.Width +
                    (Math.Abs(lbMulti1Color.Left - lbMulti2Color.Left) - lbMulti1Color.Width);
                lbMulti1Color.Visible = true;
                lbMulti2Color.Visible = true;
            }
            lbBackgroundColor.BackColor = backgroundColor;
            lbMulti1Color.BackColor = multi1Color;
            lbMulti2Color.BackColor = multi2Color;
            lbCharacterColor.BackColor = characterColor;

            // Dark backgrounds (brightness below 0.5) get white text, others black: Black gives
            // white text, while Yellow at exactly 0.5 gives black.
            lbBackgroundColor.ForeColor = (lbBackgroundColor.BackColor.GetBrightness() < 0.5) ? Color.White : Color.Black;
            lbMulti1Color.ForeColor = (lbMulti1Color.BackColor.GetBrightness() < 0.5) ? Color.White : Color.Black;
            lbMulti2Color.ForeColor = (lbMulti2Color.BackColor.GetBrightness() < 0.5) ? Color.White : Color.Black;
            lbCharacterColor.ForeColor = (lbCharacterColor.BackColor.GetBrightness() < 0.5) ? Color.White : Color.Black;
        }


        private void lbBackgroundColor_Click(object sender, EventArgs e)
        {
            PalettePicker frm = new PalettePicker(palette, backgroundColor.R, backgroundColor .G, backgroundColor .B);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The palette is taken back whenever the dialog returns OK, even if no colour was
                // selected.
                palette = frm.GetPalette();
                // An empty selection means no colour was picked, so the field and the display stay
                // unchanged.
                if (frm.GetSelectedColor() != Color.Empty)
                {
                    backgroundColor = frm.GetSelectedColor();
                    AlignControls();
                    // Refreshes the parent so controls drawn with this colour repaint.
                    this.Parent.Refresh();
                    ColorChanged.Invoke(this, new EventArgs());
                }
            }
            frm.Dispose();
        }

        private void lbMulti1Color_Click(object sender, EventArgs e)
        {
            PalettePicker frm = new PalettePicker(palette, multi1Color.R, multi1Color.G, multi1Color.B);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                palette = frm.GetPalette();
                if (frm.GetSelectedColor() != Color.Empty)
                {
                    multi1Color = frm.GetSelectedColor();
                    AlignControls();
                    this.Parent.Refresh();
                    ColorChanged.Invoke(this, new EventArgs());
                }
            }
            frm.Dispose();
        }

        private void lbMulti2Color_Click(object sender, EventArgs e)
        {
            PalettePicker frm = new PalettePicker(palette, multi2Color.R, multi2Color.G, multi2Color.B);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                palette = frm.GetPalette();
                if (frm.GetSelectedColor() != Color.Empty)
                {
                    multi2Color = frm.GetSelectedColor();
                    AlignControls();
                    this.Parent.Refresh();
                    ColorChanged.Invoke(this, new EventArgs());
                }
            }
            frm.Dispose();
        }

        private void lbCharacterColor_Click(object sender, EventArgs e)
        {
            PalettePicker frm = new PalettePicker(palette, characterColor.R, characterColor.G, characterColor.B);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                palette = frm.GetPalette();
                if (frm.GetSelectedColor() != Color.Empty)
                {
                    characterColor = frm.GetSelectedColor();
                    AlignControls();
                    this.Parent.Refresh();
                    ColorChanged.Invoke(this, new EventArgs());
                }
            }
            frm.Dispose();
        }

        public event EventHandler ColorChanged;
    }
}
