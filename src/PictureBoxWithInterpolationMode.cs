/*
 * Picture box that applies its InterpolationMode property to the Graphics object before the base
 * class paints.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace sprite_editor
{
    public class PictureBoxWithInterpolationMode : PictureBox
    {
        public InterpolationMode InterpolationMode { get; set; }
        protected override void OnPaint(PaintEventArgs paintEventArgs)
        {
            // Set before base.OnPaint, because the base draws the image with this Graphics;
            // setting it afterwards would not affect the drawn image.
            paintEventArgs.Graphics.InterpolationMode = InterpolationMode;
            base.OnPaint(paintEventArgs);
        }
    }
}
