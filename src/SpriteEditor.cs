/*
 * A WinForms control that edits one sprite in place: it copies the sprite's settings into property
 * controls, draws its pixels as a zoomable grid, and turns mouse input and menu clicks into writes
 * on the sprite's pixel dictionary, keyed "x,y". While the controls are being filled, isLoading is
 * set so their change handlers write nothing back. Picture edits are reported through
 * SpriteImageUpdated and ProjectChanged, and setting edits through SpriteDataUpdated and
 * ProjectChanged. A mouse stroke gathers its pixel changes and reports them once, on mouse up.
 * Many public methods use the sprite without a null check, so they need a sprite loaded by
 * LoadNewSpriteData first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace sprite_editor
{
    /// <summary>
    /// Edits one sprite of the project: its pixels on the "Image" tab and its settings on the
    /// "Properties" tab. The sprite object is edited in place, so every change reaches the
    /// project's list item directly.
    /// </summary>
    public partial class SpriteEditor : UserControl
    {
        /// <summary>
        /// Screen size of one sprite pixel at zoom 1.
        /// </summary>
        private const int PixelSize = 16;

        /// <summary>
        /// Status bar label that shows the pixel under the pointer; set by the main window.
        /// </summary>
        public ToolStripStatusLabel positionLabel;

        /// <summary>
        /// The sprite being edited, held by reference and shared with the caller; it is null after
        /// LoadEmptySpriteData, and the paint and mouse-down and mouse-move handlers return early
        /// in that case.
        /// </summary>
        private Sprite sprite;
        /// <summary>
        /// Set while ShowSpriteSettings fills the controls; every property handler returns at once
        /// while it is true, so filling neither writes values back nor raises change events.
        /// </summary>
        private bool isLoading = false;
        /// <summary>
        /// Set when the left or right button goes down on the grid and cleared on mouse up; while
        /// it is set, mouse moves paint as well.
        /// </summary>
        private bool isPainting = false;
        /// <summary>
        /// Records that the current stroke changed at least one pixel, so MouseUp raises the change
        /// events once per stroke rather than once per pixel.
        /// </summary>
        private bool isImageChanged = false;
        /// <summary>
        /// Written by SetImageShiftRollingAroundMode and reported through ImageShiftModeChanged.
        /// </summary>
        private bool isShiftRollingAround = true;
        /// <summary>
        /// Pixel under the pointer when the Ctrl+right menu was opened; the row and column menu
        /// items act on it.
        /// </summary>
        private Point menuPixel;
        private Pen gridPen = new Pen(Color.LightGray);

        /// <summary>
        /// The combo boxes hold the enum values themselves, so ShowSpriteSettings can select an
        /// item by value and the handlers can cast SelectedItem straight back to the enum.
        /// </summary>
        public SpriteEditor()
        {
            InitializeComponent();
            foreach (SpriteByteAlignment alignment in Enum.GetValues(typeof(SpriteByteAlignment)))
            {
                cbByteOrder.Items.Add(alignment);
            }
            foreach (SoftwareSpriteRenderingPrecision precision in Enum.GetValues(typeof(SoftwareSpriteRenderingPrecision)))
            {
                cbPrecision.Items.Add(precision);
            }
            // Starting with no sprite makes the paint and mouse handlers return early until a
            // sprite is loaded.
            LoadEmptySpriteData();
        }

        /// <summary>
        /// Height of the sprite's binary data: character-based sprites take whole 8-pixel
        /// characters, e.g. 21 becomes 24; other byte orders keep the height.
        /// </summary>
        public static int AlignHeight(int heightInPixels, SpriteByteAlignment alignment)
        {
            if (alignment == SpriteByteAlignment.CharacterBased)
            {
                // Integer division rounds down after adding 7, so 24 stays 24, 25 becomes 32 and 0
                // stays 0.
                return (heightInPixels + 7) / 8 * 8;
            }
            return heightInPixels;
        }

        /// <summary>
        /// Opens the sprite itself for editing (not a copy) and shows all its settings.
        /// </summary>
        public void LoadNewSpriteData(ref Sprite sprite, string index)
        {
            // Only the reference is kept, so every later edit lands in the caller's sprite object.
            this.sprite = sprite;
            lblSpriteID.Text = sprite.name;
            lblIndex.Text = "Index: " + index;

            colorPicker1.SetColor(PixelColor.Background, sprite.backgroundColor);
            colorPicker1.SetColor(PixelColor.Multi1, sprite.multi1Color);
            colorPicker1.SetColor(PixelColor.Multi2, sprite.multi2Color);
            colorPicker1.SetColor(PixelColor.Foreground, sprite.characterColor);
            colorPicker1.palette = sprite.palette;
            // Fills the property controls, sizes the grid and raises the colour-mode and rotation
            // events for the new sprite.
            ShowSpriteSettings();

            // Lets listeners read the new sprite's own zoom through GetZoom.
            ZoomChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Leaves the editor with no sprite.
        /// </summary>
        public void LoadEmptySpriteData()
        {
            sprite = null;
            lblSpriteID.Text = "";
            lblIndex.Text = "";
            // A zero-size box takes no space; the paint handler also returns early while the
            // sprite is null.
            pbImage.Size = new Size(0, 0);
        }

        public void UpdateSpriteID(string name)
        {
            lblSpriteID.Text = name;
        }

        public bool IsEditingThis(Sprite s)
        {
            // Compares identity, not contents, so a different sprite with the same pixels does not
            // match; with no sprite loaded the answer is false even when s is null.
            return sprite != null && ReferenceEquals(sprite, s);
        }

        public bool IsImageEdtorVisible()
        {
            return tabControl1.SelectedTab == tpImage;
        }

        /// <summary>
        /// Only square sprites can be turned a quarter.
        /// </summary>
        public bool IsImageRotationAvailable()
        {
            // Width in pixels is widthInBytes * 8: a sprite 3 bytes wide is 24 pixels wide, so it
            // can be rotated only when it is 24 pixels high.
            return sprite != null && sprite.widthInBytes * 8 == sprite.heightInPixels;
        }

        public bool GetMulticolorMode()
        {
            return sprite != null && sprite.multicolorMode;
        }

        /// <summary>
        /// Scales the pixel grid; the zoom is kept in the sprite.
        /// </summary>
        public void SetZoom(float zoom)
        {
            // The zoom is stored in the sprite, so each sprite keeps its own; a sprite must be
            // loaded.
            sprite.zoomFactor = zoom;
            ResizeImage();
            ZoomChanged?.Invoke(this, EventArgs.Empty);
        }

        public float GetZoom()
        {
            return sprite.zoomFactor;
        }

        public void FillWithColor(PixelColor color)
        {
            // Each image tool below changes the sprite first and then repaints and reports through
            // OnImageChanged.
            sprite.FillSpriteWithColor(color);
            OnImageChanged();
        }

        public void FlipImage(bool horizontal)
        {
            sprite.FlipImage(horizontal);
            OnImageChanged();
        }

        public void ShiftImage(ShiftDirection direction, bool rollingAround)
        {
            sprite.ShiftImage(direction, rollingAround);
            OnImageChanged();
        }

        public void RotateImage(bool clockwise)
        {
            sprite.RotateImage(clockwise);
            OnImageChanged();
        }

        public void SetImageShiftRollingAroundMode(bool mode)
        {
            isShiftRollingAround = mode;
            // The event carries the new mode in its Value.
            ImageShiftModeChanged?.Invoke(this, new CustomEventArgs { Value = isShiftRollingAround });
        }

        /// <summary>
        /// Puts a re-captured sprite's pixels, size and colour mode into the edited sprite.
        /// </summary>
        public void UpdateEditorSpriteData(Sprite captured)
        {
            // Clearing first keeps keys the captured sprite lacks from surviving from the old
            // picture; entries are copied one by one, so the edited sprite keeps its own
            // dictionary.
            sprite.data.Clear();
            foreach (string key in captured.data.Keys)
            {
                sprite.data[key] = captured.data[key];
            }
            // Only pixels, size and colour mode are taken over; colours, name, byte order and
            // description stay as they were.
            sprite.widthInBytes = captured.widthInBytes;
            sprite.heightInPixels = captured.heightInPixels;
            sprite.multicolorMode = captured.multicolorMode;
            ShowSpriteSettings();

            OnImageChanged();
            // Raised in addition to OnImageChanged's events because size and colour mode are
            // settings too.
            SpriteDataUpdated?.Invoke(this, EventArgs.Empty);
        }

        public ColorPicker GetColorPicker()
        {
            return colorPicker1;
        }

        /// <summary>
        /// Repaints the grid too: Mono's Refresh repaints only direct children, and the grid sits
        /// inside the tab page.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            pbImage.Refresh();
        }

        /// <summary>
        /// Fills the property controls and the grid from the sprite and tells the main window its
        /// colour mode and rotation availability.
        /// </summary>
        private void ShowSpriteSettings()
        {
            // Controls are filled under isLoading, so their handlers see it set and return without
            // writing back.
            isLoading = true;
            nudWidth.Value = sprite.widthInBytes;
            nudHeight.Value = sprite.heightInPixels;
            chkMulticolor.Checked = sprite.multicolorMode;
            cbByteOrder.SelectedItem = sprite.byteAlignment;
            chkPrerender.Checked = sprite.prerenderSoftwareSprite;
            cbPrecision.SelectedItem = sprite.renderingPrecision;
            // The precision choice is enabled only while pre-rendering is on, the same rule
            // chkPrerender_CheckedChanged applies.
            cbPrecision.Enabled = sprite.prerenderSoftwareSprite;
            txtDescription.Text = sprite.description;
            isLoading = false;

            // Runs after isLoading is cleared and raises the mode and rotation events itself.
            ShowColorMode();
            ResizeImage();
            RaiseRotationEvent();
        }

        private void ShowColorMode()
        {
            colorPicker1.SetMulticolorMode(sprite.multicolorMode);
            // The drawing-colour buttons are shown only in multicolour, the only mode in which
            // GetDrawingColor reads them.
            pnlDrawingColor.Visible = sprite.multicolorMode;
            if (sprite.multicolorMode)
            {
                MulticolorModeOn?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                MulticolorModeOff?.Invoke(this, EventArgs.Empty);
            }
        }

        private void RaiseRotationEvent()
        {
            if (IsImageRotationAvailable())
            {
                ImageRotationAvailable?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                ImageRotationUnavailable?.Invoke(this, EventArgs.Empty);
            }
        }

        private float GetPixelSize()
        {
            // At zoom 1.5 one sprite pixel covers 24 screen pixels.
            return PixelSize * sprite.zoomFactor;
        }

        private void ResizeImage()
        {
            // The extra pixel fits the closing grid line at width * size. A sprite 3 bytes wide
            // and 21 high at zoom 1 gives 24 * 16 + 1 = 385 by 21 * 16 + 1 = 337.
            pbImage.Size = new Size((int)(sprite.widthInBytes * 8 * GetPixelSize()) + 1, (int)(sprite.heightInPixels * GetPixelSize()) + 1);
            pbImage.Invalidate();
        }

        /// <summary>
        /// Repaints the grid and tells the main window that the picture changed.
        /// </summary>
        private void OnImageChanged()
        {
            // Invalidate only queues a repaint; the grid is redrawn on the next paint.
            pbImage.Invalidate();
            SpriteImageUpdated?.Invoke(this, new SpriteRemappedArgs { Sprite = sprite });
            ProjectChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnDataChanged()
        {
            SpriteDataUpdated?.Invoke(this, EventArgs.Empty);
            ProjectChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Colour of a sprite's pixel; in multicolour the colour of its pair, read as the
        /// thumbnails read it. The capture window's preview reads pixels through it too.
        /// </summary>
        internal static PixelColor GetPixelColor(Sprite sprite, int x, int y)
        {
            if (!sprite.multicolorMode)
            {
                // Any stored value other than "1" reads as background.
                return ((string)sprite.data[x.ToString() + "," + y.ToString()] == "1") ? PixelColor.Foreground : PixelColor.Background;
            }
            // Multicolour pixels are decoded by Form1.GetMultiPixelColor from the same dictionary.
            return Form1.GetMultiPixelColor(x, y, sprite.data);
        }

        /// <summary>
        /// Writes a colour at a pixel (a pair of pixels in multicolour); true when it changed.
        /// </summary>
        private bool SetPixelColor(int x, int y, PixelColor color)
        {
            // The early return skips needless writes and tells PaintAt that nothing changed.
            if (GetPixelColor(sprite, x, y) == color)
            {
                return false;
            }
            string y1 = "," + y.ToString();
            if (!sprite.multicolorMode)
            {
                sprite.data[x.ToString() + y1] = (color == PixelColor.Background) ? "0" : "1";
                return true;
            }
            // Clearing the low bit moves to the left pixel of the pair: 5 becomes 4, and 4 stays
            // 4.
            x = x & ~1;
            // Each pair holds two bits: Background 00, Multi1 01, Multi2 10, Foreground 11, with
            // the left pixel first.
            sprite.data[x.ToString() + y1] = (color == PixelColor.Multi2 || color == PixelColor.Foreground) ? "1" : "0";
            sprite.data[(x + 1).ToString() + y1] = (color == PixelColor.Multi1 || color == PixelColor.Foreground) ? "1" : "0";
            return true;
        }

        private PixelColor GetDrawingColor()
        {
            // In single colour, or with the character button checked, the foreground is drawn;
            // otherwise the checked multicolour button decides, and background is drawn when
            // neither is checked.
            if (!sprite.multicolorMode || rbCharacter.Checked)
            {
                return PixelColor.Foreground;
            }
            if (rbMulti1.Checked)
            {
                return PixelColor.Multi1;
            }
            if (rbMulti2.Checked)
            {
                return PixelColor.Multi2;
            }
            return PixelColor.Background;
        }

        /// <summary>
        /// The sprite pixel under a point of the grid, or false outside the sprite.
        /// </summary>
        private bool GetPixelAt(Point p, out int x, out int y)
        {
            // Floor instead of truncation matters left of the grid: X = -5 at size 16 gives -0.31,
            // which floors to -1 and is rejected, whereas truncation would give 0 and paint pixel
            // 0.
            x = (int)Math.Floor(p.X / GetPixelSize());
            y = (int)Math.Floor(p.Y / GetPixelSize());
            return x >= 0 && y >= 0 && x < sprite.widthInBytes * 8 && y < sprite.heightInPixels;
        }

        private void PaintAt(MouseEventArgs e)
        {
            int x, y;
            if (!GetPixelAt(e.Location, out x, out y))
            {
                return;
            }
            // The right button always paints background, whatever colour is selected.
            PixelColor color = (e.Button == MouseButtons.Right) ? PixelColor.Background : GetDrawingColor();
            if (SetPixelColor(x, y, color))
            {
                // No events are raised here; MouseUp reports the whole stroke at once.
                isImageChanged = true;
                pbImage.Invalidate();
            }
        }

        private void pbImage_Paint(object sender, PaintEventArgs e)
        {
            if (sprite == null)
            {
                return;
            }
            Graphics g = e.Graphics;
            float size = GetPixelSize();
            int width = sprite.widthInBytes * 8;
            // In multicolour only even x positions are read, and each pair is drawn as one
            // double-width cell.
            int step = sprite.multicolorMode ? 2 : 1;
            // The whole area is filled with the background colour first, so only non-background
            // pixels need drawing.
            using (SolidBrush brush = new SolidBrush(sprite.backgroundColor))
            {
                g.FillRectangle(brush, 0, 0, width * size, sprite.heightInPixels * size);
                for (int y = 0; y < sprite.heightInPixels; y++)
                {
                    for (int x = 0; x < width; x += step)
                    {
                        PixelColor color = GetPixelColor(sprite, x, y);
                        if (color == PixelColor.Background)
                        {
                            continue;
                        }
                        if (color == PixelColor.Multi1)
                        {
                            // One brush is recoloured for each pixel and disposed once by the
                            // using block.
                            brush.Color = sprite.multi1Color;
                        }
                        else if (color == PixelColor.Multi2)
                        {
                            brush.Color = sprite.multi2Color;
                        }
                        else
                        {
                            brush.Color = sprite.characterColor;
                        }
                        g.FillRectangle(brush, x * size, y * size, step * size, size);
                    }
                }
            }
            // Vertical lines follow the cell step, so multicolour shows wide cells; the <= bound
            // draws the closing line on the right and bottom edges.
            for (int x = 0; x <= width; x += step)
            {
                g.DrawLine(gridPen, x * size, 0, x * size, sprite.heightInPixels * size);
            }
            for (int y = 0; y <= sprite.heightInPixels; y++)
            {
                g.DrawLine(gridPen, 0, y * size, width * size, y * size);
            }
        }

        /// <summary>
        /// Left paints the drawing colour, right paints background; Ctrl+right opens the row and
        /// column menu instead.
        /// </summary>
        private void pbImage_MouseDown(object sender, MouseEventArgs e)
        {
            if (sprite == null)
            {
                return;
            }
            // Ctrl+right is checked before painting, so it never paints; the menu opens only over
            // a pixel inside the sprite.
            if (e.Button == MouseButtons.Right && (ModifierKeys & Keys.Control) != 0)
            {
                int x, y;
                if (GetPixelAt(e.Location, out x, out y))
                {
                    menuPixel = new Point(x, y);
                    cmGrid.Show(pbImage, e.Location);
                }
                return;
            }
            // Other buttons, such as the middle one, are ignored.
            if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
            {
                isPainting = true;
                PaintAt(e);
            }
        }

        private void pbImage_MouseMove(object sender, MouseEventArgs e)
        {
            if (sprite == null)
            {
                return;
            }
            int x, y;
            if (GetPixelAt(e.Location, out x, out y))
            {
                // positionLabel must be set before the pointer moves over a loaded sprite. Outside
                // the sprite the label keeps its last text.
                positionLabel.Text = "Pixel: " + x.ToString() + ", " + y.ToString() + "; Byte: " + sprite.GetByteIndexForPos(x, y).ToString();
            }
            if (isPainting)
            {
                // PaintAt ignores positions outside the sprite, so a drag may leave and re-enter
                // the grid.
                PaintAt(e);
            }
        }

        private void pbImage_MouseUp(object sender, MouseEventArgs e)
        {
            // With no sprite loaded isImageChanged stays false, so nothing is reported.
            isPainting = false;
            if (isImageChanged)
            {
                isImageChanged = false;
                OnImageChanged();
            }
        }

        private void pbImage_MouseLeave(object sender, EventArgs e)
        {
            positionLabel.Text = "";
        }

        private void mnuInsertRow_Click(object sender, EventArgs e)
        {
            // The pixel chosen when the menu opened sets the row; true inserts and false deletes,
            // as in the other menu handlers.
            sprite.AddRemoveRowFromSprite(menuPixel.X, menuPixel.Y, true);
            OnImageChanged();
        }

        private void mnuDeleteRow_Click(object sender, EventArgs e)
        {
            sprite.AddRemoveRowFromSprite(menuPixel.X, menuPixel.Y, false);
            OnImageChanged();
        }

        private void mnuInsertColumn_Click(object sender, EventArgs e)
        {
            sprite.AddRemoveColumnFromSprite(menuPixel.X, menuPixel.Y, true);
            OnImageChanged();
        }

        private void mnuDeleteColumn_Click(object sender, EventArgs e)
        {
            sprite.AddRemoveColumnFromSprite(menuPixel.X, menuPixel.Y, false);
            OnImageChanged();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Listeners learn whether the Image tab is now showing.
            if (IsImageEdtorVisible())
            {
                ImageEditorShown?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                ImageEditorHidden?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The picker's colours and palette become the sprite's.
        /// </summary>
        private void colorPicker1_ColorChanged(object sender, EventArgs e)
        {
            // All picker colours and its palette are copied on every change, so the sprite always
            // matches the picker.
            sprite.backgroundColor = colorPicker1.backgroundColor;
            sprite.multi1Color = colorPicker1.multi1Color;
            sprite.multi2Color = colorPicker1.multi2Color;
            sprite.characterColor = colorPicker1.characterColor;
            sprite.palette = colorPicker1.palette;
            OnImageChanged();
        }

        private void btnCapture_Click(object sender, EventArgs e)
        {
            // The editor does not capture anything itself; it passes its sprite in the event, and
            // UpdateEditorSpriteData takes a captured sprite back in.
            ImportFromScreenshotRequestedForCurrentSprite?.Invoke(this, new SpriteScreenshotRequestArgs { Sprite = sprite });
        }

        private void nudSize_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }
            // Serves both size controls and reads both values. Availability is compared before and
            // after so the rotation event is raised only on a change, e.g. 3 bytes by 21 becomes
            // available when the height is set to 24.
            bool wasRotationAvailable = IsImageRotationAvailable();
            sprite.widthInBytes = (int)nudWidth.Value;
            sprite.heightInPixels = (int)nudHeight.Value;
            ResizeImage();
            if (wasRotationAvailable != IsImageRotationAvailable())
            {
                RaiseRotationEvent();
            }
            SpriteDataUpdated?.Invoke(this, EventArgs.Empty);
            OnImageChanged();
        }

        private void chkMulticolor_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }
            // The same dictionary is read a different way: in multicolour two neighbouring mono
            // pixels become one pair.
            sprite.multicolorMode = chkMulticolor.Checked;
            ShowColorMode();
            SpriteDataUpdated?.Invoke(this, EventArgs.Empty);
            OnImageChanged();
        }

        private void cbByteOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }
            // The byte order changes only the data layout, not the picture, so no repaint is
            // needed.
            sprite.byteAlignment = (SpriteByteAlignment)cbByteOrder.SelectedItem;
            OnDataChanged();
        }

        private void chkPrerender_CheckedChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }
            sprite.prerenderSoftwareSprite = chkPrerender.Checked;
            cbPrecision.Enabled = chkPrerender.Checked;
            OnDataChanged();
        }

        private void cbPrecision_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }
            sprite.renderingPrecision = (SoftwareSpriteRenderingPrecision)cbPrecision.SelectedItem;
            OnDataChanged();
        }

        private void txtDescription_TextChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }
            // Every keystroke marks the project changed.
            sprite.description = txtDescription.Text;
            OnDataChanged();
        }

        /// <summary>
        /// All events are raised with ?.Invoke, so none needs a listener. SpriteImageUpdated
        /// carries the sprite in SpriteRemappedArgs, and the capture request carries it in
        /// SpriteScreenshotRequestArgs.
        /// </summary>
        public event EventHandler SpriteDataUpdated;
        public event EventHandler SpriteImageUpdated;
        public event EventHandler ZoomChanged;
        public event EventHandler ImageEditorHidden;
        public event EventHandler ImageEditorShown;
        public event EventHandler ImageRotationAvailable;
        public event EventHandler ImageRotationUnavailable;
        public event EventHandler MulticolorModeOn;
        public event EventHandler MulticolorModeOff;
        public event EventHandler ImageShiftModeChanged;
        public event EventHandler ProjectChanged;
        public event EventHandler ImportFromScreenshotRequestedForCurrentSprite;
    }
}
