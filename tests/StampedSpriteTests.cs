/*
 * Tests the screenshot capture panel and its window by building tiny bitmaps from letter rows,
 * mapping each of their colours to a sprite colour, and reading back what the panel captured.
 * Panel sets up a StampedSprite with cutter settings and mapped colours. Each test then calls
 * RefreshCapturePreview with a cutter position and an alignment flag. Captured and Row read the
 * private capturedSprite and turn one of its rows into a bit string. The last two tests drive
 * frmScreenshotEditor itself, setting its loaded image through reflection before calling
 * ShowScreenshot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace sprite_editor.Tests
{
    /// <summary>
    /// The capture panel of the screenshot window, fed small generated screenshots whose colours
    /// are all mapped, so ColorMapper never reaches its error message box.
    /// </summary>
    public class StampedSpriteTests
    {
        /// <summary>
        /// These are the four letter colours of Screenshot, and MapColors gives each one a pixel
        /// colour, so every pixel of a generated shot is mapped.
        /// </summary>
        static readonly Color Blue = Color.FromArgb(0, 0, 170);
        static readonly Color White = Color.FromArgb(255, 255, 255);
        static readonly Color Red = Color.FromArgb(136, 0, 0);
        static readonly Color Green = Color.FromArgb(0, 204, 85);

        /// <summary>
        /// A screenshot from rows of letters: B blue, W white, R red, G green.
        /// </summary>
        static Bitmap Screenshot(params string[] rows)
        {
            // The width is taken from the first row only, and any letter other than B, W or R is
            // drawn green.
            Bitmap bmp = new Bitmap(rows[0].Length, rows.Length);
            for (int y = 0; y < rows.Length; y++)
            {
                for (int x = 0; x < rows[y].Length; x++)
                {
                    char c = rows[y][x];
                    bmp.SetPixel(x, y, c == 'B' ? Blue : c == 'W' ? White : c == 'R' ? Red : Green);
                }
            }
            return bmp;
        }

        /// <summary>
        /// Blue is Background, red Multi1, green Multi2, white Character.
        /// </summary>
        static void MapColors(ColorMapper mapper, Bitmap screenshot)
        {
            mapper.InitializeFromImage(screenshot, null);
            mapper.MapColor(Blue, PixelColor.Background);
            mapper.MapColor(Red, PixelColor.Multi1);
            mapper.MapColor(Green, PixelColor.Multi2);
            // In hi-res any colour but Background sets a bit. In multicolor the pairs come out as
            // Background 00, Multi1 01, Multi2 10 and Foreground 11, as the multicolor test
            // checks.
            mapper.MapColor(White, PixelColor.Foreground);
        }

        static StampedSprite Panel(Bitmap screenshot, int widthInBytes, int heightInPixels, bool multicolor)
        {
            StampedSprite panel = new StampedSprite();
            // The arguments are bytes wide, pixels high and the multicolor flag, then four preview
            // colours. The tests read the last one, Cyan, back as the sprite's characterColor, and
            // the multicolor preview shows Black, Yellow, Orange and Cyan for pairs 00, 01, 10 and
            // 11.
            panel.SetCutterSettings(widthInBytes, heightInPixels, multicolor, Color.Black, Color.Yellow, Color.Orange, Color.Cyan, Palette.C64);
            MapColors(panel.GetColorMapper(), screenshot);
            return panel;
        }

        static Sprite Captured(StampedSprite panel)
        {
            // capturedSprite is private, and the tests expect it to be null after a refresh that
            // found an unmapped colour.
            return Private.Get<Sprite>(panel, "capturedSprite");
        }

        /// <summary>
        /// One sprite row as bits, a missing key read as 0.
        /// </summary>
        static string Row(Sprite sprite, int y)
        {
            StringBuilder bits = new StringBuilder();
            // Reads widthInBytes * 8 columns keyed "x,y" in the data table; in multicolor mode
            // this still gives one character per pixel column, so each pair is two characters.
            for (int x = 0; x < sprite.widthInBytes * 8; x++)
                bits.Append((string)sprite.data[x + "," + y] ?? "0");
            return bits.ToString();
        }

        [Fact]
        public void HiresCaptureReadsEveryColumnOfTheFrame()
        {
            Bitmap shot = Screenshot("WBRWBBBWBW",
                                     "BWBBWWWBWB");
            // A 1-byte by 2-row hi-res cutter placed at x 1, y 0 reads columns 1 to 8 of the
            // 10-wide shot: row 0 gives B R W B B B W B, so 01100010.
            StampedSprite panel = Panel(shot, 1, 2, false);

            panel.RefreshCapturePreview("shot.png", shot, 1, 0, false);
            Sprite sprite = Captured(panel);
            // Every colour but Background sets a hi-res pixel.
            Assert.Equal("01100010", Row(sprite, 0));
            Assert.Equal("10011101", Row(sprite, 1));
            Assert.Equal(1, sprite.widthInBytes);
            Assert.Equal(2, sprite.heightInPixels);
            Assert.False(sprite.multicolorMode);
            Assert.Equal(Color.Cyan.ToArgb(), sprite.characterColor.ToArgb());
            // The description holds both the file name and the cutter position.
            Assert.Contains("shot.png", sprite.description);
            Assert.Contains("1,0", sprite.description);

            // Aligned with one pixel, the frame covers the source one column further right.
            panel.RefreshCapturePreview("shot.png", shot, 1, 0, true);
            // Columns 2 to 9 of row 0 are R W B B B W B W, giving 11000101.
            Assert.Equal("11000101", Row(Captured(panel), 0));
        }

        [Fact]
        public void MulticolorCaptureReadsColumnPairsAndPreviewsThemInSpriteColors()
        {
            Bitmap shot = Screenshot("BBRRGGWW");
            // One byte wide in multicolor, the 8 columns form 4 pairs, BB, RR, GG and WW, which
            // read as 00, 01, 10 and 11.
            StampedSprite panel = Panel(shot, 1, 1, true);

            panel.RefreshCapturePreview("shot.png", shot, 0, 0, false);
            Sprite sprite = Captured(panel);
            Assert.True(sprite.multicolorMode);
            Assert.Equal("00011011", Row(sprite, 0));

            Bitmap preview = (Bitmap)Private.Get<PictureBox>(panel, "pbPreview").Image;
            // The preview is sampled at the middle of each quarter of its width and at half its
            // height, one sample per pair, so its scale does not matter.
            int pairWidth = preview.Width / 4;
            Color[] expected = { Color.Black, Color.Yellow, Color.Orange, Color.Cyan };
            for (int pair = 0; pair < 4; pair++)
                Assert.Equal(expected[pair].ToArgb(), preview.GetPixel(pair * pairWidth + pairWidth / 2, preview.Height / 2).ToArgb());
        }

        [Fact]
        public void CutterSizeChangesStayAtLeastOneAndAreReported()
        {
            StampedSprite panel = new StampedSprite();
            // A null palette is passed because this test only resizes the cutter.
            panel.SetCutterSettings(1, 1, false, Color.Black, Color.Yellow, Color.Orange, Color.Cyan, null);
            int changes = 0;
            panel.CutterSizeChanged += (s, e) => changes++;

            // Shrinking a 1-byte by 1-pixel cutter changes nothing and raises no
            // CutterSizeChanged, so the size stays 8 by 1 pixels.
            panel.ResizeCutter(ShiftDirection.Left);
            panel.ResizeCutter(ShiftDirection.Up);
            Assert.Equal(8, panel.GetWidthInPixels());
            Assert.Equal(1, panel.GetHeightInPixels());
            Assert.Equal(0, changes);

            // Each growth step adds one byte of width (8 pixels) or one pixel of height and raises
            // the event once, and checking multicolor raises it a third time.
            panel.ResizeCutter(ShiftDirection.Right);
            panel.ResizeCutter(ShiftDirection.Down);
            Assert.Equal(16, panel.GetWidthInPixels());
            Assert.Equal(2, panel.GetHeightInPixels());
            Private.Get<CheckBox>(panel, "chkMulticolor").Checked = true;
            Assert.True(panel.GetMulticolor());
            Assert.Equal(3, changes);
        }

        [Fact]
        public void CaptureEqualToAProjectSpriteNamesIt()
        {
            // The capture of WBWBWBWB is 10101010. The sprite named other differs in bit 1 of row
            // 0, while the one named checker matches it bit for bit.
            Bitmap shot = Screenshot("WBWBWBWB");
            StampedSprite panel = Panel(shot, 1, 1, false);
            panel.RefreshCapturePreview("shot.png", shot, 0, 0, false);

            Sprite other = Captured(panel).Clone();
            other.name = "other";
            other.data["1,0"] = "1";
            Sprite same = Captured(panel).Clone();
            same.name = "checker";
            // Each project sprite gets its cachedFingerprint filled from its own data before it is
            // registered.
            foreach (Sprite s in new[] { other, same })
                s.cachedFingerprint = s.GetFingerprintFromSpriteData();
            panel.RegisterProjectSprites(new List<Sprite> { other, same });

            // Refreshing again after registering runs the capture against the project sprites. The
            // status names only the matching one, in quotes.
            panel.RefreshCapturePreview("shot.png", shot, 0, 0, false);
            string status = Private.Get<Label>(panel, "lblStatus").Text;
            Assert.Contains("\"checker\"", status);
            Assert.DoesNotContain("other", status);
        }

        [Fact]
        public void UnmappedColorLeavesNoCapturedSprite()
        {
            Bitmap shot = Screenshot("WBWBWBWB");
            StampedSprite panel = Panel(shot, 1, 1, false);
            panel.RefreshCapturePreview("shot.png", shot, 0, 0, false);
            Assert.NotNull(Captured(panel));

            // Column 3 of row 0, inside the cutter's 8 columns, gets a colour the mapper was never
            // given.
            shot.SetPixel(3, 0, Color.FromArgb(1, 2, 3));
            // The failed refresh clears the earlier capture, the preview image and the capture
            // button rather than keeping the last good sprite.
            panel.RefreshCapturePreview("shot.png", shot, 0, 0, false);
            Assert.Null(Captured(panel));
            Assert.Null(Private.Get<PictureBox>(panel, "pbPreview").Image);
            Assert.False(Private.Get<Button>(panel, "btnCapture").Enabled);
            Assert.StartsWith("No preview", Private.Get<Label>(panel, "lblStatus").Text);
        }

        [Fact]
        public void ScreenshotAtZoomTwoIsDrawnTwoByTwoScreenPixelsAnImagePixel()
        {
            // The shot is 12 by 3, and each row is shifted one colour from the one above, so any
            // column or row offset in the drawing shows as a mismatch.
            Bitmap shot = Screenshot("BWRGBWRGBWRG",
                                     "WRGBWRGBWRGB",
                                     "RGBWRGBWRGBW");
            using (frmScreenshotEditor window = new frmScreenshotEditor())
            {
                window.Show();
                // The image is set directly rather than loaded from a file, and ShowScreenshot
                // then draws it.
                Private.Set(window, "imageLoaded", shot);
                Private.Call(window, "ShowScreenshot", true);
                PictureBox box = Private.Get<PictureBox>(window, "pictureBox1");
                // Aligned with one pixel, the picture starts one column in and repeats its last one.
                foreach (int shift in new[] { 0, 1 })
                {
                    Private.Get<ToolStripMenuItem>(window, "alignWithOnePixelToolStripMenuItem").Checked = shift == 1;
                    // The zoom is set after the menu item, so the drawing at zoom 2 reflects the
                    // shift being tested.
                    Private.Call(window, "SetZoom", 2f);
                    Bitmap drawn = new Bitmap(box.Width, box.Height);
                    box.DrawToBitmap(drawn, new Rectangle(0, 0, box.Width, box.Height));

                    // Grid and frame lines fall on even screen columns and rows only.
                    for (int y = 0; y < shot.Height; y++)
                        for (int x = 0; x < shot.Width; x++)
                            Assert.Equal(shot.GetPixel(Math.Min(x + shift, shot.Width - 1), y).ToArgb(), drawn.GetPixel(2 * x + 1, 2 * y + 1).ToArgb());
                }
            }
        }

        [Fact]
        public void MappingChangeRefreshesTheWindowsPreviewAndCaptureHandsTheSpriteOver()
        {
            Bitmap shot = Screenshot("BWWBWBBWW");
            using (frmScreenshotEditor window = new frmScreenshotEditor())
            {
                // The cutter is 1 byte by 1 pixel in hi-res, with a null palette.
                window.SetCutterSettings(1, 1, false, Color.Black, Color.Yellow, Color.Orange, Color.Cyan, null);
                window.Show();
                Private.Set(window, "imageLoaded", shot);
                Private.Set(window, "screenshotName", "shot.png");
                Private.Call(window, "ShowScreenshot", true);
                // The cutter moves to column 1 before the remapping, so the preview rebuilt on
                // ColorsChanged reads columns 1 to 8: W W B W B B W W gives 11010011.
                Private.Set(window, "cutterX", 1);
                StampedSprite panel = Private.Get<StampedSprite>(window, "stampedSprite1");
                MapColors(panel.GetColorMapper(), shot);
                // A mapping the temp file already held raises nothing, so the last one surely
                // changes: its ColorsChanged makes the window rebuild the preview.
                panel.GetColorMapper().MapColor(White, PixelColor.Background);
                panel.GetColorMapper().MapColor(White, PixelColor.Foreground);

                // Clicking capture sets the window's DialogResult to OK and leaves the sprite in
                // its public capturedSprite field.
                Private.Get<Button>(panel, "btnCapture").PerformClick();
                Assert.Equal(DialogResult.OK, window.DialogResult);
                Assert.Equal("11010011", Row(window.capturedSprite, 0));
            }
        }
    }
}
