/*
 * Tests for the palette picker and the colour-pixel remap dialog. The remap tests build one-row
 * sprites from strings of '1' and '0' characters with MakeSprite. They run them through SetSprite,
 * DoRemapping and GetData, and read the result back as a string with Row. Before any dialog is
 * built, the registry remap settings are reset to the identity "0,1,2,3". This is needed because a
 * stored choice is preselected in the combo boxes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace sprite_editor.Tests
{
    /// <summary>
    /// The dialogs are built and driven through their members, never shown modally.
    /// </summary>
    public class DialogTests
    {
        [Fact]
        public void PalettePickerOpenedForPaletteColourHasItSelected()
        {
            // Palette entry 2 is used only for its RGB, so that the picker has to find it in a
            // palette.
            Color red = Palette.C64.colors[2];
            using (PalettePicker picker = new PalettePicker(null, red.R, red.G, red.B))
            {
                // With a null palette the picker still settles on the C64 palette object itself,
                // not a copy, and selects the matching entry.
                Assert.Same(Palette.C64, picker.GetPalette());
                Assert.Equal(red.ToArgb(), picker.GetSelectedColor().ToArgb());
            }
        }

        [Fact]
        public void PalettePickerOpenedForOtherColourReturnsEmptyUntilSwatchChosen()
        {
            // The RGB 1,2,3 is used as a colour that stands for no entry, so nothing is selected
            // and the result is Color.Empty.
            using (PalettePicker picker = new PalettePicker(Palette.C64, 1, 2, 3))
            {
                Assert.Equal(Color.Empty, picker.GetSelectedColor());

                // Swatch 5 is expected to select palette colour 5, so the swatches are laid out in
                // palette order.
                Control swatch = Private.Get<Panel>(picker, "pnlSwatches").Controls[5];
                Private.Call(picker, "Swatch_Click", swatch, EventArgs.Empty);
                Assert.Equal(Palette.C64.colors[5].ToArgb(), picker.GetSelectedColor().ToArgb());
            }
        }

        /// <summary>
        /// A one-row sprite whose pixels are the given '1'/'0' characters; '0' leaves the key out.
        /// </summary>
        static Sprite MakeSprite(bool multicolor, string row)
        {
            // The width in bytes is row.Length / 8, so rows must be a multiple of 8 characters; a
            // 16-character row gives a 2-byte sprite.
            Sprite s = new Sprite { widthInBytes = row.Length / 8, heightInPixels = 1, multicolorMode = multicolor, data = new Hashtable() };
            for (int x = 0; x < row.Length; x++)
            {
                if (row[x] == '1') s.data[x + ",0"] = "1";
            }
            return s;
        }

        /// <summary>
        /// A missing key or any value other than "1" reads as '0', so pixels cleared by the remap
        /// need not be removed from the table.
        /// </summary>
        static string Row(Hashtable data, int width)
        {
            string row = "";
            for (int x = 0; x < width; x++)
            {
                row += (data[x + ",0"] as string) == "1" ? "1" : "0";
            }
            return row;
        }

        /// <summary>
        /// SetSprite has to come before DoRemapping, and GetData returns the remapped table, not
        /// the sprite's own.
        /// </summary>
        static string Remap(Sprite s, Color_Pixels_Remap dialog)
        {
            dialog.SetSprite(s);
            dialog.DoRemapping();
            return Row(dialog.GetData(), s.widthInBytes * 8);
        }

        [Fact]
        public void RemapMovesPixelsOfSwappedColours()
        {
            // Identity mappings keep a choice stored by an earlier run from being preselected;
            // each box's index is the colour its pixels become.
            ProjectFileSerializer.SetRegistrySetting("ColorPixelRemap", "0,1,2,3");
            ProjectFileSerializer.SetRegistrySetting("ColorPixelRemap_multi", "0,1,2,3");

            // Hi-res: Background and Character swapped inverts every pixel.
            Sprite hires = MakeSprite(false, "1100101000000000");
            using (Color_Pixels_Remap dialog = new Color_Pixels_Remap(hires))
            {
                // Background becomes Character (index 1) and Character becomes Background (index
                // 0), so "1100..." comes out as "0011...".
                Private.Get<ComboBox>(dialog, "cbBackground").SelectedIndex = 1;
                Private.Get<ComboBox>(dialog, "cbCharacter").SelectedIndex = 0;
                Assert.Equal("0011010111111111", Remap(hires, dialog));
            }

            // Multicolour pairs (bit0, bit1): Background 00, Multi 1 01, Multi 2 10, Character 11.
            // Multi 1 and Character swapped.
            Sprite multi = MakeSprite(true, "0001101100011011");
            using (Color_Pixels_Remap dialog = new Color_Pixels_Remap(multi))
            {
                // Trace: the pairs 00 01 10 11 become 00 11 10 01, because Multi 1 (01) turns into
                // Character (11) and Character turns into Multi 1.
                Private.Get<ComboBox>(dialog, "cbMulti1").SelectedIndex = 3;
                Private.Get<ComboBox>(dialog, "cbCharacter").SelectedIndex = 1;
                Assert.Equal("0011100100111001", Remap(multi, dialog));
            }
        }

        [Fact]
        public void RemapChoiceIsStoredAndReadBackPerMode()
        {
            ProjectFileSerializer.SetRegistrySetting("ColorPixelRemap", "0,1,2,3");
            ProjectFileSerializer.SetRegistrySetting("ColorPixelRemap_multi", "0,1,2,3");
            Sprite multi = MakeSprite(true, "00000000");
            Sprite hires = MakeSprite(false, "00000000");

            using (Color_Pixels_Remap dialog = new Color_Pixels_Remap(multi))
            {
                Private.Get<ComboBox>(dialog, "cbBackground").SelectedIndex = 2;
                Private.Get<ComboBox>(dialog, "cbMulti2").SelectedIndex = 0;
                // The OK handler is what stores the current choice for the dialog's mode; it also
                // sets DialogResult.
                Private.Call(dialog, "btnOK_Click", null, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            using (Color_Pixels_Remap dialog = new Color_Pixels_Remap(hires))
            {
                Private.Get<ComboBox>(dialog, "cbCharacter").SelectedIndex = 0;
                Private.Call(dialog, "btnOK_Click", null, EventArgs.Empty);
            }
            // Multicolour Background -> 2 and Multi 2 -> 0 give "2,1,0,3". The hi-res choice is
            // stored in four slots too, under its own key.
            Assert.Equal("2,1,0,3", ProjectFileSerializer.GetRegistrySetting("ColorPixelRemap_multi"));
            Assert.Equal("0,1,2,0", ProjectFileSerializer.GetRegistrySetting("ColorPixelRemap"));

            // Read back: the stored choice is preselected and remaps without touching the boxes.
            using (Color_Pixels_Remap dialog = new Color_Pixels_Remap(multi))
            {
                Assert.Equal("Multi 2", Private.Get<ComboBox>(dialog, "cbBackground").Text);
                // Background maps to Multi 2, pair 10, so a blank 16-pixel multicolour row becomes
                // eight "10" pairs.
                Assert.Equal("1010101010101010", Remap(MakeSprite(true, "0000000000000000"), dialog));
            }
            using (Color_Pixels_Remap dialog = new Color_Pixels_Remap(hires))
            {
                // The stored hi-res choice maps Character to Background, so all set pixels clear.
                Assert.Equal("00000000", Remap(MakeSprite(false, "11111111"), dialog));
            }

            // Puts back the identity mappings so that later tests start from it.
            ProjectFileSerializer.SetRegistrySetting("ColorPixelRemap", "0,1,2,3");
            ProjectFileSerializer.SetRegistrySetting("ColorPixelRemap_multi", "0,1,2,3");
        }
    }
}
