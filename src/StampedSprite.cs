using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace sprite_editor
{
    /// <summary>
    /// Capture panel of the screenshot window: the capture frame's size and colour mode, the
    /// sprite colours, the screenshot's colour mapping and a preview of the sprite under the frame.
    /// </summary>
    public partial class StampedSprite : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The sprite built by the last successful RefreshCapturePreview, null while there is no
        /// preview.
        /// </summary>
        Sprite capturedSprite;

        List<Sprite> projectSprites = new List<Sprite>();

        /// <summary>
        /// True while SetCutterSettings fills the controls, so their change events stay quiet.
        /// </summary>
        bool isApplyingSettings = false;

        public event EventHandler CutterSizeChanged;
        public event EventHandler SpriteCaptured;
        public event EventHandler ColorsChanged;

        public StampedSprite()
        {
            InitializeComponent();
            ResetCapturePreview();
        }

        public ColorMapper GetColorMapper()
        {
            return colorMapper1;
        }

        public void ResetColorMapper()
        {
            colorMapper1.ResetColorMapper();
        }

        /// <summary>
        /// Takes the frame size, colour mode, sprite colours and palette for the next capture.
        /// Raises no events, as it is called before the window has a screenshot to align the
        /// frame with; the old preview is dropped because it no longer fits the settings.
        /// </summary>
        public void SetCutterSettings(int widthInBytes, int heightInPixels, bool multicolor, Color background,
                                      Color multi1, Color multi2, Color character, Palette palette)
        {
            isApplyingSettings = true;
            udWidth.Value = widthInBytes;
            udHeight.Value = heightInPixels;
            chkMulticolor.Checked = multicolor;
            colorPicker1.SetColor(PixelColor.Background, background);
            colorPicker1.SetColor(PixelColor.Multi1, multi1);
            colorPicker1.SetColor(PixelColor.Multi2, multi2);
            colorPicker1.SetColor(PixelColor.Foreground, character);
            colorPicker1.palette = palette;
            // Also refreshes the labels' text contrast for the colours just set.
            colorPicker1.SetMulticolorMode(multicolor);
            isApplyingSettings = false;

            ResetCapturePreview();
        }

        public int GetWidthInPixels()
        {
            return (int)udWidth.Value * 8;
        }

        public int GetHeightInPixels()
        {
            return (int)udHeight.Value;
        }

        public bool GetMulticolor()
        {
            return chkMulticolor.Checked;
        }

        /// <summary>
        /// Right and Left add or take away a byte of width, Down and Up a pixel row. The up-downs'
        /// limits keep both at least 1; their change events raise CutterSizeChanged.
        /// </summary>
        public void ResizeCutter(ShiftDirection direction)
        {
            if (direction == ShiftDirection.Right && udWidth.Value < udWidth.Maximum)
                udWidth.Value++;
            else if (direction == ShiftDirection.Left && udWidth.Value > udWidth.Minimum)
                udWidth.Value--;
            else if (direction == ShiftDirection.Down && udHeight.Value < udHeight.Maximum)
                udHeight.Value++;
            else if (direction == ShiftDirection.Up && udHeight.Value > udHeight.Minimum)
                udHeight.Value--;
        }

        /// <summary>
        /// The project's sprites, with cachedFingerprint set, that a capture is compared against.
        /// </summary>
        public void RegisterProjectSprites(List<Sprite> sprites)
        {
            projectSprites = sprites;
        }

        /// <summary>
        /// Builds the sprite under the frame at cutterX/cutterY through the colour mapping and
        /// shows it. With alignWithOnePixel the window draws the screenshot one pixel to the left,
        /// so the frame covers source pixels one column further right.
        /// </summary>
        public void RefreshCapturePreview(string screenshotName, Bitmap screenshot, int cutterX, int cutterY, bool alignWithOnePixel)
        {
            ResetCapturePreview();

            Sprite sprite = new Sprite();
            sprite.name = "captured";
            sprite.description = "Captured from " + screenshotName + " at " + cutterX.ToString() + "," + cutterY.ToString();
            sprite.widthInBytes = (int)udWidth.Value;
            sprite.heightInPixels = (int)udHeight.Value;
            sprite.multicolorMode = GetMulticolor();
            sprite.backgroundColor = colorPicker1.GetColor(PixelColor.Background);
            sprite.multi1Color = colorPicker1.GetColor(PixelColor.Multi1);
            sprite.multi2Color = colorPicker1.GetColor(PixelColor.Multi2);
            sprite.characterColor = colorPicker1.GetColor(PixelColor.Foreground);
            sprite.palette = colorPicker1.palette;
            sprite.zoomFactor = 1;
            sprite.data = new Hashtable();

            Hashtable colorMappingCache = colorMapper1.GetColorMappingCache();
            int sourceX = cutterX + (alignWithOnePixel ? 1 : 0);
            // A multicolour pixel is a pair of columns, read and written together.
            int step = sprite.multicolorMode ? 2 : 1;
            try
            {
                for (int y = 0; y < sprite.heightInPixels; y++)
                {
                    for (int x = 0; x < sprite.widthInBytes * 8; x += step)
                    {
                        Sprite.GetPixelColorByPosition(screenshot, sourceX + x, cutterY + y, x, y, sprite.multicolorMode, ref colorMappingCache, ref sprite.data);
                    }
                }
            }
            catch (Exception ex)
            {
                // An unmapped colour, or a frame reaching past the image, leaves no preview.
                lblStatus.Text = "No preview: " + ex.Message;
                return;
            }

            capturedSprite = sprite;
            pbPreview.Image = CreatePreviewImage(sprite);
            btnCapture.Enabled = true;

            lblStatus.Text = GetWidthInPixels().ToString() + " x " + GetHeightInPixels().ToString() + " pixels at " +
                             cutterX.ToString() + "," + cutterY.ToString();
            string fingerprint = sprite.GetFingerprintFromSpriteData();
            foreach (Sprite projectSprite in projectSprites)
            {
                if (projectSprite.cachedFingerprint == fingerprint)
                {
                    lblStatus.Text += Environment.NewLine + "Same as project sprite \"" + projectSprite.name + "\"";
                    break;
                }
            }
        }

        /// <summary>
        /// No preview and no captured sprite.
        /// </summary>
        public void ResetCapturePreview()
        {
            capturedSprite = null;
            pbPreview.Image = null;
            btnCapture.Enabled = false;
            lblStatus.Text = "Click the screenshot to place the capture frame.";
        }

        /// <summary>
        /// Draws the sprite in its own colours, each pixel a square as large as fits the preview
        /// box; multicolour pairs are read as the thumbnails read them.
        /// </summary>
        private Bitmap CreatePreviewImage(Sprite sprite)
        {
            int width = sprite.widthInBytes * 8;
            int scale = Math.Max(1, Math.Min(pbPreview.ClientSize.Width / width, pbPreview.ClientSize.Height / sprite.heightInPixels));
            Bitmap bmp = new Bitmap(width * scale, sprite.heightInPixels * scale, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            int step = sprite.multicolorMode ? 2 : 1;
            using (Graphics g = Graphics.FromImage(bmp))
            {
                for (int y = 0; y < sprite.heightInPixels; y++)
                {
                    for (int x = 0; x < width; x += step)
                    {
                        PixelColor pixelColor = SpriteEditor.GetPixelColor(sprite, x, y);
                        // The sprite's colours are the picker's, so the picker names each one.
                        using (SolidBrush brush = new SolidBrush(colorPicker1.GetColor(pixelColor)))
                            g.FillRectangle(brush, x * scale, y * scale, step * scale, scale);
                    }
                }
            }
            return bmp;
        }

        private void udWidth_ValueChanged(object sender, EventArgs e)
        {
            if (!isApplyingSettings)
                CutterSizeChanged?.Invoke(this, EventArgs.Empty);
        }

        private void udHeight_ValueChanged(object sender, EventArgs e)
        {
            if (!isApplyingSettings)
                CutterSizeChanged?.Invoke(this, EventArgs.Empty);
        }

        private void chkMulticolor_CheckedChanged(object sender, EventArgs e)
        {
            if (isApplyingSettings)
                return;
            colorPicker1.SetMulticolorMode(chkMulticolor.Checked);
            CutterSizeChanged?.Invoke(this, EventArgs.Empty);
        }

        private void colorPicker1_ColorChanged(object sender, EventArgs e)
        {
            ColorsChanged?.Invoke(this, EventArgs.Empty);
        }

        private void colorMapper1_MappingChanged(object sender, EventArgs e)
        {
            ColorsChanged?.Invoke(this, EventArgs.Empty);
        }

        private void btnCapture_Click(object sender, EventArgs e)
        {
            if (capturedSprite != null)
                SpriteCaptured?.Invoke(this, new SpriteCapturedEventArgs { Sprite = capturedSprite });
        }
    }
}
