// TEMPORARY compile skeleton; replaced by StampedSprite.cs + StampedSprite.Designer.cs
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace sprite_editor
{
    public class StampedSprite : UserControl
    {
        ColorMapper colorMapper = new ColorMapper();
        public ColorMapper GetColorMapper() { return colorMapper; }
        public void ResetColorMapper() { }
        public void SetCutterSettings(int widthInBytes, int heightInPixels, bool multicolor, Color background, Color multi1, Color multi2, Color character, Palette palette) { }
        public int GetWidthInPixels() { return 8; }
        public int GetHeightInPixels() { return 8; }
        public bool GetMulticolor() { return false; }
        public void ResizeCutter(ShiftDirection d) { }
        public void RefreshCapturePreview(string screenshotName, Bitmap screenshot, int cutterX, int cutterY, bool alignWithOnePixel) { }
        public void RegisterProjectSprites(List<Sprite> sprites) { }
        public void ResetCapturePreview() { }
        public event EventHandler CutterSizeChanged, SpriteCaptured, ColorsChanged;
    }
}
