using System;
using System.Windows.Forms;

namespace sprite_editor
{
    /// <summary>
    /// Dialog for the border of a screenshot that is cut off before capturing. The caller applies
    /// the values after OK; Apply shows them at once in the screenshot window.
    /// </summary>
    public partial class BorderSize : Form
    {
        frmScreenshotEditor screenshotEditor;

        public BorderSize(int left, int top, frmScreenshotEditor screenshotEditor)
        {
            InitializeComponent();
            udSideBorder.Value = left;
            udTopBorder.Value = top;
            this.screenshotEditor = screenshotEditor;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            screenshotEditor.ApplyBorderSizeChanges((int)udTopBorder.Value, (int)udSideBorder.Value);
        }
    }
}
