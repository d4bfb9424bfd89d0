// TEMPORARY compile skeleton; replaced by SpriteEditor.cs + SpriteEditor.Designer.cs
using System;
using System.Windows.Forms;
namespace sprite_editor
{
    public class SpriteEditor : UserControl
    {
        public ToolStripStatusLabel positionLabel;
        public static int AlignHeight(int heightInPixels, SpriteByteAlignment alignment) { throw new NotImplementedException(); }
        public void LoadNewSpriteData(ref Sprite sprite, string index) { }
        public void LoadEmptySpriteData() { }
        public void UpdateSpriteID(string name) { }
        public bool IsEditingThis(Sprite s) { return false; }
        public bool IsImageEdtorVisible() { return false; }
        public bool IsImageRotationAvailable() { return false; }
        public bool GetMulticolorMode() { return false; }
        public void SetZoom(float z) { }
        public float GetZoom() { return 1; }
        public void FillWithColor(PixelColor c) { }
        public void FlipImage(bool horizontal) { }
        public void ShiftImage(ShiftDirection d, bool rollingAround) { }
        public void RotateImage(bool clockwise) { }
        public void SetImageShiftRollingAroundMode(bool mode) { }
        public void UpdateEditorSpriteData(Sprite captured) { }
        public ColorPicker GetColorPicker() { return null; }
        public event EventHandler SpriteDataUpdated, SpriteImageUpdated, ZoomChanged, ImageEditorHidden, ImageEditorShown,
            ImageRotationAvailable, ImageRotationUnavailable, MulticolorModeOn, MulticolorModeOff, ImageShiftModeChanged,
            ProjectChanged, ImportFromScreenshotRequestedForCurrentSprite;
    }
}
