// TEMPORARY compile skeleton; replaced by the real dialogs (X.cs + X.Designer.cs each)
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
namespace sprite_editor
{
    public class Color_Pixels_Remap : Form
    {
        public Color_Pixels_Remap(Sprite first) { }
        public void SetSprite(Sprite s) { }
        public void DoRemapping() { }
        public Hashtable GetData() { return new Hashtable(); }
    }
    public class AdvancedSettings : Form
    {
        public TextBox txtLineComment = new TextBox(), txtByteArrayType = new TextBox(), txtConstantDeclaration = new TextBox();
    }
    public class BorderSize : Form
    {
        public NumericUpDown udTopBorder = new NumericUpDown(), udSideBorder = new NumericUpDown();
        public BorderSize(int left, int top, frmScreenshotEditor screenshotEditor) { }
    }
    public class AboutBox : Form { }
    public class PalettePicker : Form
    {
        public PalettePicker(Palette palette, int r, int g, int b) { }
        public Palette GetPalette() { return null; }
        public Color GetSelectedColor() { return Color.Empty; }
    }
}
