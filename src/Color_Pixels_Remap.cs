using System;
using System.Collections;
using System.Windows.Forms;

namespace sprite_editor
{
    /// <summary>
    /// Dialog that moves the pixels of each colour to another colour. It offers the colours of the
    /// first selected sprite's mode; the choice is then applied to each sprite through SetSprite,
    /// DoRemapping and GetData. Colours are numbered 0 Background, 1 Multi 1, 2 Multi 2,
    /// 3 Character: in multicolour a pixel pair's number is bit0 * 2 + bit1, and in hi-res a set
    /// pixel is 3 and an unset one 0.
    /// </summary>
    public partial class Color_Pixels_Remap : Form
    {
        static readonly string[] ColorNames = { "Background", "Multi 1", "Multi 2", "Character" };

        bool multicolorMode;

        /// <summary>
        /// The colour numbers offered by the mode, in the order of the combo box items.
        /// </summary>
        int[] offeredColors;

        /// <summary>
        /// The target combo box of each colour number.
        /// </summary>
        ComboBox[] targetBoxes;

        Sprite sprite;
        Hashtable data;

        public Color_Pixels_Remap(Sprite first)
        {
            InitializeComponent();
            multicolorMode = first.multicolorMode;
            offeredColors = multicolorMode ? new int[] { 0, 1, 2, 3 } : new int[] { 0, 3 };
            targetBoxes = new ComboBox[] { cbBackground, cbMulti1, cbMulti2, cbCharacter };

            lbBackgroundColor.BackColor = first.backgroundColor;
            lbMulti1Color.BackColor = first.multi1Color;
            lbMulti2Color.BackColor = first.multi2Color;
            lbCharacterColor.BackColor = first.characterColor;

            if (!multicolorMode)
            {
                // Hi-res has no multicolours: their rows go and the Character row moves up.
                int shift = cbCharacter.Top - cbMulti1.Top;
                foreach (Control c in new Control[] { lbMulti1, lbMulti1Color, cbMulti1, lbMulti2, lbMulti2Color, cbMulti2 })
                {
                    c.Visible = false;
                }
                foreach (Control c in new Control[] { lbCharacter, lbCharacterColor, cbCharacter })
                {
                    c.Top -= shift;
                }
                this.Height -= shift;
            }

            string[] stored = ProjectFileSerializer.GetRegistrySetting(SettingName).Split(',');
            foreach (int color in offeredColors)
            {
                foreach (int target in offeredColors)
                {
                    targetBoxes[color].Items.Add(ColorNames[target]);
                }
                // A missing setting means no change.
                int storedTarget = (stored.Length == 4) ? Convert.ToInt32(stored[color]) : color;
                targetBoxes[color].SelectedIndex = Array.IndexOf(offeredColors, storedTarget);
            }
        }

        /// <summary>
        /// Registry setting that remembers the choice for the mode.
        /// </summary>
        string SettingName
        {
            get { return multicolorMode ? "ColorPixelRemap_multi" : "ColorPixelRemap"; }
        }

        /// <summary>
        /// The chosen target colour number of each colour number; colours the mode does not offer
        /// stay themselves.
        /// </summary>
        int[] GetTargets()
        {
            int[] targets = { 0, 1, 2, 3 };
            foreach (int color in offeredColors)
            {
                targets[color] = offeredColors[targetBoxes[color].SelectedIndex];
            }
            return targets;
        }

        /// <summary>
        /// The sprite the next DoRemapping reads.
        /// </summary>
        public void SetSprite(Sprite s)
        {
            sprite = s;
        }

        /// <summary>
        /// Builds the sprite's new pixel table (see GetData) with every pixel, or multicolour
        /// pixel pair, moved to its chosen colour. The sprite itself is not changed.
        /// </summary>
        public void DoRemapping()
        {
            int[] targets = GetTargets();
            data = new Hashtable();
            int step = multicolorMode ? 2 : 1;
            for (int y = 0; y < sprite.heightInPixels; y++)
            {
                for (int x = 0; x < sprite.widthInBytes * 8; x += step)
                {
                    if (multicolorMode)
                    {
                        int target = targets[(IsSet(x, y) ? 2 : 0) + (IsSet(x + 1, y) ? 1 : 0)];
                        data[x + "," + y] = ((target & 2) != 0) ? "1" : "0";
                        data[(x + 1) + "," + y] = ((target & 1) != 0) ? "1" : "0";
                    }
                    else
                    {
                        data[x + "," + y] = (targets[IsSet(x, y) ? 3 : 0] == 3) ? "1" : "0";
                    }
                }
            }
        }

        /// <summary>
        /// The pixel table made by the last DoRemapping.
        /// </summary>
        public Hashtable GetData()
        {
            return data;
        }

        private bool IsSet(int x, int y)
        {
            return (sprite.data[x + "," + y] as string) == "1";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ProjectFileSerializer.SetRegistrySetting(SettingName, String.Join(",", GetTargets()));
            this.DialogResult = DialogResult.OK;
        }
    }
}
