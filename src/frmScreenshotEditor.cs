using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Text;


namespace sprite_editor
{
    /// <summary>
    /// Form for displaying screenshot and capturing sprites from them.
    /// </summary>
    public partial class frmScreenshotEditor : Form
    {
        private string screenshotName;
        private string fileNameOpened;
        private int topBorderSize;
        private int leftBorderSize;
        private float zoomFactor = 1;
        private Image imageLoaded;
        private Pen gridPen = new Pen(Color.LightGray);
        private int cutterX;
        private int cutterY;
        private bool isCutterDragging = false;
        private int cutterDragOffsetX;
        private int cutterDragOffsetY;
        private bool isCutterDraggable = false;
        private int lastMouseX;
        private int lastMouseY;
        public Sprite capturedSprite;
        private List<Sprite> projectSprites = new List<Sprite>();
        private Hashtable charMatchCountsBySpriteName = new Hashtable();
        private List<ScreenshotCharacterMatch> characterMatches;


        /// <summary>
        /// Constructor
        /// </summary>
        public frmScreenshotEditor()
        {
            InitializeComponent();

            ShowScreenshot(false);
            ResetCutter();
            // Gives the capture panel its minimum width of 260 and the screenshot the rest.
            splitContainer1.SplitterDistance = splitContainer1.Width - splitContainer1.Panel2MinSize;
            
        }


        

        

        
        /// <summary>
        /// Menu File -> Close Screenshot
        /// </summary>
        private void closeScreenshotToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing without DialogResult.OK means no sprite is handed back.
            this.Close();
        }




        

        

        /// <summary>
        /// Form Event: Loading
        /// </summary>
        private void frmScreenshotEditor_Load(object sender, EventArgs e)
        {
            // Mono's ShowDialog, unlike Windows', keeps the DialogResult of the last showing, so
            // each showing starts with no result.
            this.DialogResult = DialogResult.None;
            RefreshMRUMenu();
            // The clipboard timer first ticks after one second, so the button state is set once
            // here.
            btnLoadFromClipboard.Enabled = ClipboardHasImage();
            MatchCharactersFromSpriteSet(false);
        }


        


      


       /// <summary>
       /// Shows or hides screenshot content and current cutter
       /// </summary>
        private void ShowScreenshot(bool show)
        {
            pictureBox1.Visible = show;
            pnlNoImage.Visible = !show;
            // The clipboard is polled only while the no-image panel, which holds the clipboard
            // button, is visible.
            tmCheckClipboard.Enabled = !show;
            stampedSprite1.Enabled = show;
            editToolStripMenuItem.Visible = show;
            viewToolStripMenuItem.Visible = show;
            if (!show)
            {
                this.Text = "Capture Sprite from Screenshot";
                stampedSprite1.GetColorMapper().ResetColorMapper();
                imageLoaded = null;
                // Matches are cleared after imageLoaded is null, so no marks remain from the
                // closed image.
                MatchCharactersFromSpriteSet(false);
                ResetCutter();
            }

        }



        /// <summary>
        /// Opens a new screenshot image from file
        /// </summary>
        private void btnOpenFromFile_Click(object sender, EventArgs e)
        {
            OpenScreenshotFromFile();
        }

        /// <summary>
        /// Opens a new screenshot image from file
        /// </summary>
        private void OpenScreenshotFromFile()
        {
            // Cancelling leaves the current screenshot and its borders untouched.
            if (this.openFileDialog1.ShowDialog() == DialogResult.Cancel)
                return;

            // Borders start at zero for a newly chosen file; the load then adopts what the colour
            // mapper reports for it.
            topBorderSize = 0;
            leftBorderSize = 0;

            LoadScreenshotFromFile(openFileDialog1.FileName);
        }



        /// <summary>
        /// Crop an image
        /// </summary>
        public Bitmap CropImage(Bitmap source, Rectangle section)
        {
            // The section's size sets the result. DrawImage copies that source rectangle unscaled
            // to the origin, in pixel units.
            Bitmap bmp = new Bitmap(section.Width, section.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(source, 0, 0, section, GraphicsUnit.Pixel);
                return bmp;
            }
        }




        /// <summary>
        /// Loads and displays a new screenshot image from file
        /// </summary>
        private void LoadScreenshotFromFile(string fileName)
        {
            LoadScreenshotFromFile(fileName, false);
        }

        /// <summary>
        /// Loads and displays a new screenshot image from file
        /// </summary>
        private void LoadScreenshotFromFile(string fileName,bool isReload)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Matches from the previous image are cleared before imageLoaded is replaced.
                MatchCharactersFromSpriteSet(false);

                // check image size
                using (Bitmap tmpImage = new Bitmap(fileName))
                {
                    // A Bitmap opened from a file keeps that file locked until it is disposed.
                    // Copying it lets tmpImage be disposed at the end of the using block, which
                    // leaves the file free.
                    Bitmap image = new Bitmap(tmpImage);
                    // The crop drops leftBorderSize columns and topBorderSize rows. Example: a
                    // 384x272 file with left 32 and top 35 gives a 352x237 image taken from
                    // (32,35). Borders as large as the image make a zero or negative size, so the
                    // Bitmap in CropImage throws and the outer catch reports it.
                    Rectangle image_section = new Rectangle(new Point(leftBorderSize, topBorderSize), new Size(image.Width - leftBorderSize, image.Height - topBorderSize));
                    Bitmap croppedImage = CropImage(image, image_section);
                    image.Dispose();

                    imageLoaded = croppedImage;
                }
                // The limit applies to the cropped first read, in both directions. Throwing sends
                // the load to the catch below, which clears the form and shows the message.
                if (imageLoaded.Width > 500 || imageLoaded.Height > 500)
                    throw (new Exception("Image is too big. Open a standard screen capture from emulator, optimally 320x200 pixels."));

                // initialize colormap
                    
                stampedSprite1.GetColorMapper().topBorderFromFile = this.topBorderSize; 
                // The current borders are handed to the mapper before it initialises and are read
                // back afterwards. On a fresh load, whatever the mapper holds after
                // InitializeFromImage becomes the border used for cropping.
                stampedSprite1.GetColorMapper().leftBorderFromFile = this.leftBorderSize; 
                stampedSprite1.GetColorMapper().InitializeFromImage(imageLoaded, fileName);
                // Reloads come from the border dialog, so the user's new values win over those
                // from the mapper.
                if(!isReload)
                {
                    topBorderSize = stampedSprite1.GetColorMapper().topBorderFromFile;
                    leftBorderSize = stampedSprite1.GetColorMapper().leftBorderFromFile;
                }

                // re-read image to reset previous 
                using (Bitmap tmpImage = new Bitmap(fileName))
                {
                    // The file is read and cropped again because the borders may have changed in
                    // the step above. The first crop only served the size check and the mapper
                    // initialisation.
                    Bitmap image = new Bitmap(tmpImage);
                    Rectangle image_section = new Rectangle(new Point(leftBorderSize, topBorderSize), new Size(image.Width - leftBorderSize, image.Height - topBorderSize));
                    Bitmap croppedImage = CropImage(image, image_section);
                    image.Dispose();

                    imageLoaded = croppedImage;
                }

                // set up grid color
                try
                {
                    // The grid colour is the inverse of the most used colour, so it contrasts with
                    // the bulk of the screenshot. Example: a most used colour of (0, 0, 170) gives
                    // a pen of (255, 255, 85).
                    Color mostusedColor = stampedSprite1.GetColorMapper().MostUsedColor;
                    gridPen = new Pen(Color.FromArgb(255 - mostusedColor.R,
                                                    255 - mostusedColor.G,
                                                    255 - mostusedColor.B));

                    CheckGridColorScheme(GridColor.Auto);
                }
                catch
                {
                    // If the mapper cannot supply a colour, the soft scheme is used instead.
                    CheckGridColorScheme(GridColor.Soft);
                    gridPen = new Pen(Color.LightGray);
                }

                if(!isReload)
                {
                    // On a reload the user's current zoom is kept.
                    this.zoomFactor = DetectDefaultZoom();
                }

                // SetZoom also builds the zoomed image and scrolls to the cutter, so imageLoaded
                // must already hold the final crop here.
                SetZoom(zoomFactor);
                this.alignWithOnePixelToolStripMenuItem.Checked = false;
                ShowScreenshot(true);


                
                // This is only reached after a successful load, so files that fail are never added
                // to the recent list.
                RegisterMRU(fileName, false);

                fileNameOpened = fileName;
                screenshotName = System.IO.Path.GetFileName(fileName);
                this.Text = "Capture Sprite from Screenshot - " + screenshotName;

                SetBorderLabel();

                

                ResetCutter();

                this.Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;

                // Any failure, including an oversized image, leaves the form in the no-image state
                // rather than half loaded.
                ShowScreenshot(false);
                screenshotName = null;
                this.pictureBox1.Image = null;
                this.stampedSprite1.ResetColorMapper();

                imageLoaded = null;
                MessageBox.Show(this,"Cannot open image from file " + fileName + Environment.NewLine +
                                     "The file might not be accessible or its format is invalid." +  Environment.NewLine + Environment.NewLine + ex.Message,
                                     "Image Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }


        

        /// <summary>
        /// Sets label indicating how many pixels of the screenshot are borders and therefore are not parsed.
        /// </summary>
        private void SetBorderLabel()
        {
            this.labelBorderSize.Text = "Border Size: " + topBorderSize.ToString() + "; " + leftBorderSize.ToString();
        }


        /// <summary>
        /// Recreates the current zoomed image based on the Zoom level
        /// </summary>
        public void CreateZoomedImage()
        {
            if (imageLoaded == null)
                return;
            try
            {
                Cursor = Cursors.WaitCursor;

                // create bitmap
                int zoommedWidth = (int)(imageLoaded.Width * zoomFactor);
                int zoommedHeight = (int)(imageLoaded.Height * zoomFactor);
                // Example: 320x200 at zoom 4 gives 1280x800. Fractional sizes are truncated, so a
                // width of 321 at zoom 0.25 gives 80.
                Rectangle destRect = new Rectangle(0, 0, zoommedWidth, zoommedHeight);

                Bitmap zoomedImage = new Bitmap(zoommedWidth, zoommedHeight);
                if (imageLoaded.HorizontalResolution > 0)
                    zoomedImage.SetResolution(imageLoaded.HorizontalResolution, imageLoaded.VerticalResolution);


                using (Graphics g = Graphics.FromImage(zoomedImage))
                {
                    // SourceCopy writes the source pixels as they are instead of blending them
                    // with the empty bitmap.
                    g.CompositingMode = CompositingMode.SourceCopy;
                    g.CompositingQuality = CompositingQuality.HighQuality;

                    // Nearest neighbour keeps each source pixel a hard-edged block of zoomFactor
                    // by zoomFactor screen pixels, which the cutter and grid lines line up with.
                    g.InterpolationMode = InterpolationMode.NearestNeighbor;
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    // With the half-pixel offset, nearest-neighbour sampling centres on source
                    // pixels, so the first row and column are not drawn at half size.
                    g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                    // The whole picture is drawn to a destination rectangle: Mono's libgdiplus blurs
                    // every DrawImage that takes a source rectangle, whatever the interpolation.
                    g.DrawImage(imageLoaded, destRect);
                    // With "Align with one pixel" checked, the picture is drawn again one source
                    // pixel to the left. SourceCopy would clear the rest of the bitmap, so that
                    // draw is clipped short of the rightmost column, which keeps the last source
                    // column from the draw above.
                    if (alignWithOnePixelToolStripMenuItem.Checked)
                    {
                        g.SetClip(new RectangleF(0, 0, zoommedWidth - zoomFactor, zoommedHeight));
                        g.DrawImage(imageLoaded, new RectangleF(-zoomFactor, 0, zoommedWidth, zoommedHeight));
                    }

                    

                }


                // assign image; the previous zoomed bitmap is released once it is no longer shown
                Image previousImage = this.pictureBox1.Image;
                this.pictureBox1.Image = zoomedImage;
                previousImage?.Dispose();
                // The picture box is sized to the zoomed bitmap, so mouse coordinates divided by
                // zoomFactor give image pixels everywhere in this form.
                this.pictureBox1.Width = zoomedImage.Width;
                this.pictureBox1.Height = zoomedImage.Height;

                Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // A failure here closes the screenshot.
                MessageBox.Show(this, "Cannot zoom image due to internal error. The current screenshot will close. " + Environment.NewLine  +  ex.Message, "Internal Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
                ShowScreenshot(false);
            }
        }


        /// <summary>
        /// Calculates what should be the default zoom for the screenshot
        /// </summary>
        /// <returns></returns>
        private float DetectDefaultZoom()
        {
            if (imageLoaded == null)
                return 1;


            // The fit zoom is the panel width over the image width, clamped to 1..40. Values above
            // 1 are rounded, so the result is always a whole number. Example: panel 1187, image
            // 320 gives 3.71, which becomes 4. Math.Round rounds halves to even, so 2.5 gives 2.
            float z = this.splitContainer1.Panel1.Width / (float)imageLoaded.Width;
            if (z < 1)
                z = 1;
            if (z > 40) // maximum zoom
                z = 40;
            if (z > 1) // round if its integer
                z = (float)Math.Round(z);
            
            
            return z;
        }


        /// <summary>
        /// Menu File -> Open New Screenshot
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenScreenshotFromFile();
        }






        /// <summary>
        /// Resets all the zoom level radio checkboxes
        /// </summary>
        private void ResetZoomCheckboxes()
        {

            this.mnuZoom100.Checked = false;
            this.ctxZoom100.Checked = false;
            this.mZoom100.Checked = false;


            this.mnuZoom200.Checked = false;
            this.mnuZoom300.Checked = false;
            this.mnuZoom400.Checked = false;


            this.mnuZoom500.Checked = false;
            this.ctxZoom500.Checked = false;
            this.mZoom500.Checked = false;


            this.mnuZoom600.Checked = false;
            this.mnuZoom800.Checked = false;


            this.mnuZoom1000.Checked = false;
            this.ctxZoom1000.Checked = false;
            this.mZoom1000.Checked = false;


            this.mnuZoom1500.Checked = false;
            this.mnuZoom2000.Checked = false;
            this.ctxZoom2000.Checked = false;
            this.mZoom2000.Checked = false;


            this.mnuZoom4000.Checked = false;
            this.ctxZoom4000.Checked = false;
            this.mZoom4000.Checked = false;
        }

        
        /// <summary>
        /// Sets the screenshot zoom level
        /// </summary>
        /// <param name="z">Zoom factor value</param>
        private void SetZoom(float z)
        {
            ResetZoomCheckboxes();
            this.zoomFactor = z;
            // Only the listed levels get a check mark. Other values, such as 0.25 or a fit result
            // of 7, leave every zoom item unchecked.
            if (z == 1) // 100% zoom
                mnuZoom100.Checked = true;
            if (z == 2) // 200% zoom
                mnuZoom200.Checked = true;
            if (z == 3) // 300% zoom
                mnuZoom300.Checked = true;
            if (z == 4) // 400% zoom
                mnuZoom400.Checked = true;


            if (z == 5) // 500% zoom
                mnuZoom500.Checked = true;
            if (z == 6) // 600% zoom
                mnuZoom600.Checked = true;
            if (z == 8) // 800% zoom
                mnuZoom800.Checked = true;

            if (z == 10) // 1000% zoom
                mnuZoom1000.Checked = true;

            if (z == 15) // 1500% zoom
                mnuZoom1500.Checked = true;
            if (z == 20) // 2000% zoom
                mnuZoom2000.Checked = true;

            if (z == 40) // 4000% zoom
                mnuZoom4000.Checked = true;


            // The context and View menus only offer 100, 500, 1000, 2000 and 4000%, so they mirror
            // just those items of the status-bar list.
            this.ctxZoom100.Checked = mnuZoom100.Checked;
            this.mZoom100.Checked = mnuZoom100.Checked;

            this.ctxZoom500.Checked = mnuZoom500.Checked;
            this.mZoom500.Checked = mnuZoom500.Checked;

            this.ctxZoom1000.Checked = mnuZoom1000.Checked;
            this.mZoom1000.Checked = mnuZoom1000.Checked;

            this.ctxZoom2000.Checked = mnuZoom2000.Checked;
            this.mZoom2000.Checked = mnuZoom2000.Checked;

            this.ctxZoom4000.Checked = mnuZoom4000.Checked;
            this.mZoom4000.Checked = mnuZoom4000.Checked;

            // This runs after zoomFactor is set, because the zoomed image is built from it.
            CreateZoomedImage();
            // Example: z = 4 shows "Zoom: 400%", and z = 0.25 shows "Zoom: 25%".
            this.tsZoom.Text = "Zoom: " + (z * 100).ToString() + "%";

            // Scrolls so the cutter's zoomed top-left corner is in view. This is why the "Scroll
            // to Capture Frame" commands just call SetZoom with the current zoom.
            this.pnlMain.AutoScrollPosition = new Point((int)(this.cutterX * z), (int)(this.cutterY * z));
        }





        /// <summary>
        /// Set zoom level 25%
        /// </summary>
        private void mnuZoom25_Click(object sender, EventArgs e)
        {
            SetZoom(0.25f);
        }

        /// <summary>
        /// Set zoom level 50%
        /// </summary>
        private void mnuZoom50_Click(object sender, EventArgs e)
        {
            SetZoom(0.50f);
        }


        /// <summary>
        /// Set zoom level 100%
        /// </summary>
        private void mnuZoom100_Click(object sender, EventArgs e)
        {
            SetZoom(1f);
        }

     
        

        /// <summary>
        /// Set zoom level 200%
        /// </summary>
        private void mnuZoom200_Click(object sender, EventArgs e)
        {
            SetZoom(2f);
        }

        /// <summary>
        /// Set zoom level 300%
        /// </summary>
        private void mnuZoom300_Click(object sender, EventArgs e)
        {
            SetZoom(3);
        }

        /// <summary>
        /// Set zoom level 400%
        /// </summary>
        private void mnuZoom400_Click(object sender, EventArgs e)
        {
            SetZoom(4);
        }

        /// <summary>
        /// Set zoom level 500%
        /// </summary>
        private void mnuZoom500_Click(object sender, EventArgs e)
        {
            SetZoom(5);
        }

        /// <summary>
        /// Set zoom level 600%
        /// </summary>
        private void mnuZoom600_Click(object sender, EventArgs e)
        {
            SetZoom(6);
        }

        /// <summary>
        /// Set zoom level 800%
        /// </summary>
        private void mnuZoom800_Click(object sender, EventArgs e)
        {
            SetZoom(8);
        }

        /// <summary>
        /// Set zoom level 1000%
        /// </summary>
        private void mnuZoom1000_Click(object sender, EventArgs e)
        {
            SetZoom(10);
        }

        /// <summary>
        /// Set zoom level 1500%
        /// </summary>
        private void mnuZoom1500_Click(object sender, EventArgs e)
        {
            SetZoom(15);
        }

        /// <summary>
        /// Set zoom level 2000%
        /// </summary>
        private void mnuZoom2000_Click(object sender, EventArgs e)
        {
            SetZoom(20);
        }





        /// <summary>
        /// Set zoom level 4000%
        /// </summary>
        private void mnuZoom4000_Click(object sender, EventArgs e)
        {
            SetZoom(40);
        }


        #region "Zoom Selection Handling"

        /// <summary>
        /// Zoom button was clicked (at the status bar)
        /// </summary>
        private void tsZoom_ButtonClick(object sender, EventArgs e)
        {
            tsZoom.ShowDropDown();
        }

      

        /// <summary>
        /// Zoom menu item was cliecked (at the status bar)
        /// </summary>
        private void setToFitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetZoom(DetectDefaultZoom());
        }


        #endregion





        #region "MRU"


        /// <summary>
        /// Returns a filename that is not longer than 40chars
        /// </summary>

        private string ShortenFilename(string filename)
        {
            int maxLength = 40;
            if (filename.Length <= maxLength)
                return filename;

            // Keeps the first and last 20 characters around "...". Example: a 50-character path
            // becomes 20 + 3 + 20 = 43 characters. The full path is kept separately in the menu
            // item's Tag.
            return filename.Substring(0, maxLength / 2) + "..." + filename.Substring(filename.Length - maxLength / 2, maxLength / 2);
        }



        /// <summary>
        /// Refreshes MRU list on the main menu
        /// </summary>
        private void RefreshMRUMenu()
        {
            ToolStripMenuItem[] mruItems = new ToolStripMenuItem[] { this.mruFile1ToolStripMenuItem, this.mruFile2ToolStripMenuItem, this.mruFile3ToolStripMenuItem, this.mruFile4ToolStripMenuItem, this.mruFile5ToolStripMenuItem, this.mruFile6ToolStripMenuItem, this.mruFile7ToolStripMenuItem, this.mruFile8ToolStripMenuItem };

            bool visible = false;
            // The stored list has the form "<path1><path2>...". Padding it with a long run of "><"
            // makes the split below yield at least eight entries. So mruItemsAll[i] exists for
            // every menu slot even when the stored list is empty or short; padded entries come out
            // empty and hide their slot.
            string mruStr = ProjectFileSerializer.GetRegistrySetting("MRU_LIST_SCREENSHOT") + "><><><><><><><><><><><><><><><><><><><><><";
            lvRecentFiles.Items.Clear();

            // The order of replacements matters: "><" becomes the separator first, then the
            // remaining outer "<" and ">" are stripped. Example: "<a.png><b.png>" plus padding
            // gives "a.png", "b.png", "", "" and so on.
            string[] mruItemsAll = mruStr.Replace("><", "\x1").Replace(">", "").Replace("<", "").Split('\x1');
            for (int i = 0; i < mruItems.Length; i++)
            {
                if (mruItemsAll[i].Trim().Length != 0)
                {
                    mruItems[i].Visible = true;
                    mruItems[i].Tag = mruItemsAll[i];
                    mruItems[i].Text = ShortenFilename(mruItemsAll[i]);
                    visible = true;

                    lvRecentFiles.Items.Add(mruItemsAll[i]);
                }
                else
                {
                    mruItems[i].Visible = false;
                    mruItems[i].Tag = null;
                    mruItems[i].Text = "";
                }
            }

            this.toolStripMenuItem3.Visible = visible;
            lvRecentFiles.Visible = visible;
            label2.Visible = visible;
        }

        /// <summary>
        /// Removes a file name from the registry based MRU list
        /// </summary>
        private void RemoveFromMRUList(string filename)
        {
            RegisterMRU(filename, true);
        }


        /// <summary>
        /// Removes a file name from the MRU string
        /// </summary>
        private string RemoveFromMRUString(string mru, string filename)
        {
            // The search ignores case, and only the first occurrence is removed. The casing of the
            // rest of the list is kept.
            int pos = mru.ToLower().IndexOf(filename.ToLower());
            if (pos < 0)
                return mru;
            return mru.Substring(0, pos) + mru.Substring(pos + filename.Length);
        }

        /// <summary>
        /// Writes a file name to the registry based MRU list and updates the MRU menu
        /// </summary>
        private void RegisterMRU(string fileName, bool remove)
        {
            string mru = ProjectFileSerializer.GetRegistrySetting("MRU_LIST_SCREENSHOT");

            // Entries are searched with their angle brackets, so "<a.png>" never matches inside
            // "<data.png>". Searching and removing always work on whole entries.
            fileName = '<' + fileName + '>';
            if (remove)
            {
                mru = RemoveFromMRUString(mru, fileName);
            }
            else
            {
                // we already have the file, reset
                if (mru.ToLower().Contains(fileName.ToLower()))
                {
                    // An existing entry is taken out and re-added at the front, so reopening a
                    // file moves it to the top instead of duplicating it.
                    mru = fileName + RemoveFromMRUString(mru, fileName);
                }
                // we don't have the file, add
                else
                {
                    mru = fileName + mru;
                }
            }

            // truncate MRU string if it is too long
            int maxlength = 4000;
            // The list is capped at 4000 characters, which drops the oldest entries at the end.
            if (mru.Length > maxlength)
            {
                mru = mru.Substring(0, maxlength);
                // After the hard cut the string is trimmed back to the last ">" so no half entry
                // survives. If no ">" is left, LastIndexOf gives -1 and the result is empty.
                mru = mru.Substring(0, mru.LastIndexOf('>') + 1);
            }

            ProjectFileSerializer.SetRegistrySetting("MRU_LIST_SCREENSHOT", mru);
            RefreshMRUMenu();
        }


        /// <summary>
        /// Opens a MRU file
        /// </summary>
        private void MRUClicked(string fileName)
        {
            // gracefully ignore the missing file
            if (fileName == "")
                return;

           

            // Same as a new open: borders start at zero so the mapper's values for this file are
            // adopted.
            topBorderSize = 0;
            leftBorderSize = 0;
            LoadScreenshotFromFile(fileName);
            this.openFileDialog1.FileName = fileName;

        }


        /// <summary>
        /// One of the MRU menu items was clicked
        /// </summary>
        private void mruFile1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An item without a Tag passes "", which MRUClicked ignores.
            MRUClicked((sender as ToolStripMenuItem).Tag?.ToString() ?? "");
        }

        private void mruFile2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MRUClicked((sender as ToolStripMenuItem).Tag?.ToString() ?? "");
        }

        private void mruFile3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MRUClicked((sender as ToolStripMenuItem).Tag?.ToString() ?? "");
        }

        private void mruFile4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MRUClicked((sender as ToolStripMenuItem).Tag?.ToString() ?? "");
        }

        private void mruFile5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MRUClicked((sender as ToolStripMenuItem).Tag?.ToString() ?? "");
        }

        private void mruFile6ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MRUClicked((sender as ToolStripMenuItem).Tag?.ToString() ?? "");
        }

        private void mruFile7ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MRUClicked((sender as ToolStripMenuItem).Tag?.ToString() ?? "");
        }

        private void mruFile8ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MRUClicked((sender as ToolStripMenuItem).Tag?.ToString() ?? "");
        }

        #endregion



        /// <summary>
        /// Event: User double-clicked on a recently opened file name
        /// </summary>
        private void lvRecentFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lvRecentFiles.SelectedItem == null)
                return;
            // Borders start at zero so the mapper's values for this file are adopted.
            topBorderSize = 0;
            leftBorderSize = 0;
            LoadScreenshotFromFile(lvRecentFiles.SelectedItem.ToString());
        }

        



        #region "Cutter"


        /// <summary>
        /// Sets the cutter back to default state
        /// </summary>
        private void ResetCutter()
        {
            cutterX = 0;
            cutterY = 0;
            isCutterDragging = false;
            // With isCutterDraggable false, the cutter follows the pointer again until the next
            // click.
            isCutterDraggable = false;
            ResetCapturePreview();            
        }


        /// <summary>
        /// Passes the cutter settings to the capture control
        /// </summary>
        public void SetCutterSettings(int widthInBytes,int heightInPixels, bool multicolor,Color backgroundColor,
                                      Color multi1Color, Color multi2Color, Color characterColor,Palette palette)
        {
            this.stampedSprite1.SetCutterSettings(widthInBytes, heightInPixels, multicolor,backgroundColor,multi1Color,multi2Color,characterColor, palette);
        }




        /// <summary>
        /// Draw the cutter frame
        /// </summary>
        private void DrawCutter(Graphics g)
        {
            // dashedPen is a copy of gridPen, so the dash settings stay off strongPen, which is
            // gridPen itself and draws solid.
            Pen dashedPen = (Pen)gridPen.Clone();
            dashedPen.Width = 1;
            dashedPen.DashCap = DashCap.Round;
            dashedPen.DashPattern = new float[] { 1, 1 };

            Pen strongPen = gridPen;

            float x = cutterX * zoomFactor;
            float y = cutterY * zoomFactor;

            int width = stampedSprite1.GetWidthInPixels();
            int height = stampedSprite1.GetHeightInPixels();

            float zoomedWidth = zoomFactor * width;
            float zoomedHeight = zoomFactor * height;
            bool multicolor = stampedSprite1.GetMulticolor();


            // In multicolor mode a pixel is two columns wide, so only every second column gets a
            // line.
            for (int x1 = 0; x1 < width; x1 += (multicolor ? 2 : 1))
            {
                // Coordinates are truncated to whole pixels so lines fall on exact screen columns.
                float zoomedX = x + x1 * zoomFactor;
                // Every eighth column is a character boundary. Multicolor steps stay even, so the
                // check still hits 0, 8 and 16.
                if (x1 % 8 == 0)
                    g.DrawLine(strongPen, (int)zoomedX, y, (int)zoomedX, y + zoomedHeight);
                else
                    g.DrawLine(dashedPen, (int)zoomedX, y, (int)zoomedX, y + zoomedHeight);

            }

            for (int y1 = 0; y1 < height; y1 ++)
            {
                float zoomedY = y + y1 * zoomFactor;
                if (y1 % 8 == 0)
                    g.DrawLine(strongPen, x, (int)zoomedY, x + zoomedWidth, (int)zoomedY);
                else
                    g.DrawLine(dashedPen, x, (int)zoomedY, x + zoomedWidth, (int)zoomedY);

            }



            g.DrawRectangle(strongPen, x, y, zoomedWidth, zoomedHeight);
            dashedPen.Dispose();
        }



        /// <summary>
        /// Checks if a coordinate is inside cutter frame
        /// </summary>
        
        private bool IsPositionInCutterFrame(int x, int y)
        {
            // The cutter rectangle here is in zoomed picture-box coordinates, and its edges count
            // as inside.
            float zoomedCutterX = cutterX * zoomFactor;
            float zoomedCutterY = cutterY * zoomFactor;

            int width = stampedSprite1.GetWidthInPixels();
            int height = stampedSprite1.GetHeightInPixels();

            float zoomedWidth = zoomFactor * width;
            float zoomedHeight = zoomFactor * height;

            if (x < zoomedCutterX || x > zoomedCutterX + zoomedWidth)
                return false;
            if (y < zoomedCutterY || y > zoomedCutterY + zoomedHeight)
                return false;

            return true;
        }



        /// <summary>
        /// Invalidates current cutter if screenshot paints
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // The paint order sets the layering: grid lines are drawn over the cutter, and match
            // marks over both.
            DrawCutter(e.Graphics);
            DrawGridLines(e.Graphics);

            DrawCharacterMatches(e.Graphics);
        }


        /// <summary>
        /// Exactly one scheme item ends up checked.
        /// </summary>
        public void CheckGridColorScheme(GridColor gcolor)
        {
            
            this.lightToolStripMenuItem.Checked = (gcolor == GridColor.Light);
            this.softToolStripMenuItem.Checked = (gcolor == GridColor.Soft);
            this.darkToolStripMenuItem.Checked = (gcolor == GridColor.Dark);
            this.autoToolStripMenuItem.Checked = (gcolor == GridColor.Auto);
        }





    


        /// <summary>
        /// Draws a grid on the zoomed screen to show 8x8 box borders
        /// </summary>
        private void DrawGridLines(Graphics g)
        {
            if (!gridLinesToolStripMenuItem.Checked)
                return;

            if (imageLoaded == null) // no image
                return;

            // A copy of gridPen, so these settings do not stay on it.
            Pen dashedPen = (Pen)gridPen.Clone();
            dashedPen.Width = 1;
            dashedPen.DashCap = DashCap.Round;
            dashedPen.DashPattern = new float[] { 1, 1 };

            int width = (int)(imageLoaded.Width * zoomFactor);
            int height = (int)(imageLoaded.Height * zoomFactor);

            // Lines are drawn every 8 image pixels, scaled by the zoom.
            for (int x = 0; x < imageLoaded.Width; x += 8)
                g.DrawLine(dashedPen, (int)(x * zoomFactor), 0, (int)(x * zoomFactor), height);

            for (int y = 0; y < imageLoaded.Height; y += 8)
                g.DrawLine(dashedPen, 0, (int)(y * zoomFactor), width, (int)(y * zoomFactor));
            dashedPen.Dispose();
        }
        

        /// <summary>
        /// Event: cutter size changed
        /// </summary>
        private void stampedSprite1_CutterSizeChanged(object sender, EventArgs e)
        {
            AlignCutterFrameInsideImage();
            this.pictureBox1.Refresh();
        }


        /// <summary>
        /// Clears preview from the spriteeditor
        /// </summary>
        private void ResetCapturePreview()
        {
            stampedSprite1.ResetCapturePreview();
        }
        

       
        /// <summary>
        /// Refreshes the capture preview
        /// </summary>
        private void RefreshCapturePreview()
        {
            if (imageLoaded != null)
            {
                Bitmap screenshotCopy = new Bitmap(imageLoaded);
                // The preview gets a copy of the screenshot, never imageLoaded itself.
                stampedSprite1.RefreshCapturePreview(screenshotName, screenshotCopy, cutterX, cutterY, this.alignWithOnePixelToolStripMenuItem.Checked);
            }
        }



        /// <summary>
        /// Event: mouse moved over pictureBox1
        /// </summary>
        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            lastMouseX = e.X;
            lastMouseY = e.Y;

            if (imageLoaded == null)
                return;

            // Until the first click the cutter follows the mouse, centred on the pointer. After a
            // click it moves only while dragging, and the grab point stays under the pointer.
            if (isCutterDragging || !isCutterDraggable)
            {
                if (!isCutterDraggable)
                {
                    // This is the centre offset. Example: a 24x21 frame gives an offset of 12,10.
                    this.cutterDragOffsetX = this.stampedSprite1.GetWidthInPixels() / 2;
                    this.cutterDragOffsetY = this.stampedSprite1.GetHeightInPixels() / 2;
                }
                cutterX = (int)((e.X / zoomFactor) - cutterDragOffsetX);
                cutterY = (int)((e.Y / zoomFactor) - cutterDragOffsetY);

                // The preview is not rebuilt on each move; EndCutterDrag refreshes it once the
                // drag finishes.
                AlignCutterFrameInsideImage(false);
                this.pictureBox1.Refresh();
            }

           

            
           

            // Inside the cutter, the cursor and tooltip describe moving it. Elsewhere the tooltip
            // names the matched sprite under the pointer, if any.
            if (IsPositionInCutterFrame(e.X, e.Y))
            {
                this.pictureBox1.Cursor = Cursors.SizeAll;
                this.ttPictureBox.SetToolTip(pictureBox1, (isCutterDraggable) ? "Drag to relocate Cutter" : "Click to place Cutter");
                this.ttPictureBox.ToolTipTitle = "";
                this.ttPictureBox.IsBalloon = false;

                this.ttPictureBox.AutomaticDelay = 400;
            }
            else
            {
                this.pictureBox1.Cursor = Cursors.Default;

                // The match lookup uses image pixels, not zoomed ones.
                ScreenshotCharacterMatch match = GetMatchForCoordinate((int)(e.X / zoomFactor), (int)(e.Y / zoomFactor));
                if (match == null)
                {
                    this.ttPictureBox.SetToolTip(pictureBox1, "");
                    this.ttPictureBox.ToolTipTitle = "";
                    this.ttPictureBox.IsBalloon = false;
                    
                }
                else
                {
                    string msg = "Sprite: " + match.matchText + " [index: " + match.index.ToString() + "]";
                    // The Hashtable returns null for a sprite with no recorded count, which skips
                    // the position note.
                    if (charMatchCountsBySpriteName[match.matchText] != null)
                    {
                        int cnt = (int)charMatchCountsBySpriteName[match.matchText];
                        if (cnt == 1)
                            msg += " (only this position)";
                        else
                            if (cnt > 1)
                                msg += " (in " + cnt.ToString() + " positions)";
                    }


                    this.ttPictureBox.SetToolTip(pictureBox1, msg);
                    this.ttPictureBox.ToolTipTitle = "Character Match in Sprite Set";
                    this.ttPictureBox.IsBalloon = true;
                }

                this.ttPictureBox.AutomaticDelay = 450;
            }

            RefreshPositionText((int)(e.X / zoomFactor),(int)(e.Y / zoomFactor));
        }



        /// <summary>
        /// Updates the position text
        /// </summary>
        private void RefreshPositionText(int x, int y)
        {
            
            StringBuilder sb = new StringBuilder();
            if (x >= 0 && y >= 0)
            {
                sb.Append("PosX=" + x.ToString());
                sb.Append("; PosY=" + y.ToString() + "; ");
            }
            sb.Append("CutterX=" + cutterX.ToString());
            sb.Append("; CutterY=" + cutterY.ToString() + "; ");

            // Character coordinates are only shown when the cutter sits on an 8-pixel boundary.
            // Example: cutterX 24 gives CutterCharX=3, while cutterX 25 shows none.
            if (cutterX % 8 == 0)
                sb.Append("CutterCharX=" + (cutterX / 8).ToString() + "; ");

            if (cutterY % 8 == 0)
                sb.Append("CutterCharY=" + (cutterY / 8).ToString() + "; ");

            tsPosition.Text = sb.ToString();
        }


        /// <summary>
        /// Aligns a cutter frame with the image outlines and also destination capture sprite
        /// </summary>
        private void AlignCutterFrameInsideImage()
        {
            AlignCutterFrameInsideImage(true);
        }


        

        
        /// <summary>
        /// Aligns a cutter frame with the image outlines and also destination capture sprite
        /// </summary>
        private void AlignCutterFrameInsideImage(bool refreshSpriteCapturePreview)
        {
           
                                                                                        

            // imageLoaded must be set before this is called. The cutter is clamped so the whole
            // frame lies inside the image.
            if (cutterX < 0)
                cutterX = 0;
            if (cutterX > imageLoaded.Width - stampedSprite1.GetWidthInPixels())
                cutterX = imageLoaded.Width - stampedSprite1.GetWidthInPixels();

            if (cutterY < 0)
                cutterY = 0;
            if (cutterY > imageLoaded.Height - stampedSprite1.GetHeightInPixels())
                cutterY = imageLoaded.Height - stampedSprite1.GetHeightInPixels();


            // multicolor aligns 2 pixels to the left
            if (stampedSprite1.GetMulticolor())
                cutterX &= 0xFFFE;


            // Refreshing is optional so that mouse moves can skip rebuilding the preview.
            if(refreshSpriteCapturePreview)
                RefreshCapturePreview();
        }



        /// <summary>
        /// Starts cutter frame drag
        /// </summary>
        private void StartCutterDrag(int x, int y)
        {
            lastMouseX = x;
            lastMouseY = y;
            // A drag only starts when the press lands inside the frame, and the offset then keeps
            // the grab point fixed relative to the frame. Example: a press at zoomed (100, 60)
            // with zoom 4 and the cutter at (20, 10) gives an offset of (5, 5).
            cutterDragOffsetX = 0;
            cutterDragOffsetY = 0;

            if (IsPositionInCutterFrame(x, y))
            {
                isCutterDragging = true;
                cutterDragOffsetX = (int)((x / zoomFactor) - cutterX);
                cutterDragOffsetY = (int)((y / zoomFactor) - cutterY);

                // The preview is cleared during a drag and rebuilt by EndCutterDrag.
                this.stampedSprite1.ResetCapturePreview();
                
            }
        }


        /// <summary>
        /// Ends cutter frame drag
        /// </summary>
        private void EndCutterDrag(int x, int y)
        {
            isCutterDragging = false;
            AlignCutterFrameInsideImage();

            
        }


        /// <summary>
        /// Event: Mouse down over the picturebox 
        /// </summary>
        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            if (imageLoaded == null)
                return;

            if (!isCutterDragging)
            {
                // The first press fixes the cutter; from then on it no longer follows the pointer.
                isCutterDraggable = true;
                StartCutterDrag(e.X, e.Y);
            }
        }


        /// <summary>
        /// Event: Mouse up over the picturebox 
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if (imageLoaded == null)
                return;


            EndCutterDrag(e.X, e.Y);
            

        }


        /// <summary>
        /// Event: Mouse has left the picturebox area 
        /// </summary>
        private void pictureBox1_MouseLeave(object sender, EventArgs e)
        {
            // Passing -1 hides the pointer position but keeps the cutter position.
            RefreshPositionText(-1, -1);

            if (imageLoaded == null)
                return;
            
            // Leaving the picture ends any drag at the last known position, so the cutter does not
            // stay attached when the button is released outside.
            EndCutterDrag(lastMouseX, lastMouseY);

            
        }


        /// <summary>
        /// Move cutter here
        /// </summary>
        private void placeCutterFrameHereToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Centres the frame, in image pixels, on the pointer position where the context menu
            // was opened.
            cutterX = (int)(lastMouseX / zoomFactor) - stampedSprite1.GetWidthInPixels() / 2;
            cutterY = (int)(lastMouseY / zoomFactor) - stampedSprite1.GetHeightInPixels() / 2;

            AlignCutterFrameInsideImage();
            this.pictureBox1.Refresh();
        }


        /// <summary>
        /// Toggles grid lines
        /// </summary>
        private void gridLinesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled the item, and DrawGridLines reads it, so only a
            // repaint is needed.
            this.pictureBox1.Refresh();
        }


        /// <summary>
        /// Locate cutter using main menu
        /// </summary>
        private void locateCutterFrameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetZoom(zoomFactor);
            
        }

        /// <summary>
        /// Locate cutter using context menu
        /// </summary>
        private void locateCutterFrameToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SetZoom(zoomFactor);
        }


        /// <summary>
        /// MRU context menu opening
        /// </summary>
        private void cmMRU_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The menu only opens when an item is selected.
            if (lvRecentFiles.SelectedIndex < 0)
                e.Cancel = true;
        }



        /// <summary>
        /// Selects MRU item under cursor
        /// </summary>
        private void lvRecentFiles_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            // A ListBox does not select on right-click, so the item under the pointer is selected
            // here for "Remove from list". Example: ItemHeight 20 and y = 45 give item 2.
            int itemIndex = e.Y / lvRecentFiles.ItemHeight;
            if (itemIndex < lvRecentFiles.Items.Count)
                lvRecentFiles.SelectedIndex = itemIndex;
            else
                lvRecentFiles.SelectedIndex = -1;
        }

        /// <summary>
        /// Removes a file from the MRU list
        /// </summary>
        private void removeFromListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvRecentFiles.SelectedIndex >= 0)
                RemoveFromMRUList(lvRecentFiles.SelectedItem.ToString());
        }



        /// <summary>
        /// Event: User double-clicked on position string
        /// </summary>
        private void tsPosition_DoubleClick(object sender, EventArgs e)
        {
            SetZoom(zoomFactor);
        }

        /// <summary>
        /// Event: User double-clicked on zoom button
        /// </summary>
        private void tsZoom_ButtonDoubleClick(object sender, EventArgs e)
        {
            SetZoom(DetectDefaultZoom());
        }


        /// <summary>
        /// Sets zoom level
        /// </summary>
        private void zoomToFitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetZoom(DetectDefaultZoom());
        }

        /// <summary>
        /// Set zoom level 100%
        /// </summary>
        private void ctxZoom100_Click(object sender, EventArgs e)
        {
            SetZoom(1);
        }

        /// <summary>
        /// Set zoom level 500%
        /// </summary>
        private void ctxZoom500_Click(object sender, EventArgs e)
        {
            SetZoom(5);
        }

        /// <summary>
        /// Set zoom level 1000%
        /// </summary>
        private void ctxZoom1000_Click(object sender, EventArgs e)
        {
            SetZoom(10);
        }

        /// <summary>
        /// Set zoom level 2000%
        /// </summary>
        private void ctxZoom2000_Click(object sender, EventArgs e)
        {
            SetZoom(20);
        }

        /// <summary>
        /// Set zoom level 4000%
        /// </summary>
        private void ctxZoom4000_Click(object sender, EventArgs e)
        {
            SetZoom(40);
        }






        /// <summary>
        /// Sets zoom level
        /// </summary>
        private void zoomToFitToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            SetZoom(DetectDefaultZoom());
        }


        /// <summary>
        /// Set zoom level 100%
        /// </summary>
        private void mZoom100_Click(object sender, EventArgs e)
        {
            SetZoom(1);
        }

        /// <summary>
        /// Set zoom level 500%
        /// </summary>
        private void mZoom500_Click(object sender, EventArgs e)
        {
            SetZoom(5);
        }

        /// <summary>
        /// Set zoom level 1000%
        /// </summary>
        private void mZoom1000_Click(object sender, EventArgs e)
        {
            SetZoom(10);
        }

        /// <summary>
        /// Set zoom level 2000%
        /// </summary>
        private void mZoom2000_Click(object sender, EventArgs e)
        {
            SetZoom(20);
        }

        /// <summary>
        /// Set zoom level 4000%
        /// </summary>
        private void mZoom4000_Click(object sender, EventArgs e)
        {
            SetZoom(40);
        }



        /// <summary>
        /// Sets zoom level
        /// </summary>
        private void zoomToFitToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            SetZoom(DetectDefaultZoom());
        }














        /// <summary>
        /// Loads a screenshot from the clipboard
        /// </summary>
        private void OpenFromClipboard()
        {
            try
            {
                // get image
                Image imageFromClipboard = Clipboard.GetImage();
                // If there is no image on the clipboard, nothing changes.
                if (imageFromClipboard == null)
                    return;


                MatchCharactersFromSpriteSet(false);

                // check image size
                if (imageFromClipboard.Width > 500 || imageFromClipboard.Height > 300)
                    throw (new Exception("Image is too big. Open a standard screen capture from emulator up to 320x200 pixels."));

                // Clipboard images pass the 500x300 check above. They get no border crop, and the
                // mapper gets no file name.
                this.Cursor = Cursors.WaitCursor;

                // initialize colormap
                stampedSprite1.GetColorMapper().InitializeFromImage(imageFromClipboard, null);

                // imageLoaded must be set before DetectDefaultZoom, which measures it.
                imageLoaded = imageFromClipboard;

                // show screenshot
                SetZoom(DetectDefaultZoom());
                ShowScreenshot(true);

                screenshotName = "Clipboard";
                // No file lies behind this image, so a border change must not reload the last one.
                fileNameOpened = null;
                this.Text = "Capture Sprite from Screenshot - " + screenshotName;
                
                ResetCutter();
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;

                ShowScreenshot(false);
                this.pictureBox1.Image = null;
                screenshotName = null;
                imageLoaded = null;
                this.stampedSprite1.ResetColorMapper();
                MessageBox.Show(this, "Cannot open image from clipboard." + Environment.NewLine + Environment.NewLine  + ex.Message, "Image Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }



        /// <summary>
        /// Menu File -> Open Screenshot from Clipboard
        /// </summary>
        private void btnLoadFromClipboard_Click(object sender, EventArgs e)
        {
            OpenFromClipboard();
        }

        /// <summary>
        /// Menu File -> Open Screenshot from Clipboard
        /// </summary>
        private void openFromClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFromClipboard();
        }



        /// <summary>
        /// Timer check if there's an image in a clipboard
        /// </summary>
        private void tmCheckClipboard_Tick(object sender, EventArgs e)
        {
            btnLoadFromClipboard.Enabled = ClipboardHasImage();
        }

        /// <summary>
        /// Polls the clipboard for an image. A clipboard that cannot be read counts as holding
        /// none (Mono throws on an image it cannot convert).
        /// </summary>
        private static bool ClipboardHasImage()
        {
            try
            {
                using (Image image = Clipboard.GetImage())
                    return image != null;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Checks if the "Open from clipboard" should be visible menuitem appears visible in the File menu
        /// </summary>
        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            openFromClipboardToolStripMenuItem.Visible = ClipboardHasImage();
        }









        /// <summary>
        /// Adds a color to the background colors for the screenshot
        /// </summary>
        private void backgroundColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MapColorAs(PixelColor.Background);
        }

        /// <summary>
        /// Adds a color to the multi-1 colors for the screenshot
        /// </summary>
        private void multi1ColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MapColorAs(PixelColor.Multi1);
        }

        /// <summary>
        /// Adds a color to the multi-2 colors for the screenshot
        /// </summary>
        private void multi2ColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MapColorAs(PixelColor.Multi2);
        }

        /// <summary>
        /// Adds a color to the character colors for the screenshot
        /// </summary>
        private void characterColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MapColorAs(PixelColor.Foreground);
        }



        /// <summary>
        /// Adds a color to the specified collection
        /// </summary>
        private void MapColorAs(PixelColor pixelColor)
        {
            if (imageLoaded == null)
                return;
            // GetPixel exists only on Bitmap, so imageLoaded is copied first. The pixel read is
            // the one under the last pointer position: at zoom 4, a pointer at (45, 30) reads
            // pixel (11, 7).
            Bitmap img = new Bitmap(imageLoaded);
            Color c = img.GetPixel(
                        (int)(this.lastMouseX / this.zoomFactor),
                        (int)(this.lastMouseY / this.zoomFactor));

            img.Dispose();
            this.stampedSprite1.GetColorMapper().MapColor(c, pixelColor);
        }


        /// <summary>
        /// Checks the current mapping color
        /// </summary>
        private void registerPixelColorAsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // All four checks are cleared, then the one current mapping, if any, is marked.
            PixelColor pc = GetCurrentMappingOfPixel();

            this.backgroundColorToolStripMenuItem.Checked = false;
            this.multi1ColorToolStripMenuItem.Checked = false;
            this.multi2ColorToolStripMenuItem.Checked = false;
            this.characterColorToolStripMenuItem.Checked = false;

            if (pc == PixelColor.Background)
            {
                this.backgroundColorToolStripMenuItem.Checked = true;
                return;
            }

            if (pc == PixelColor.Multi1)
            {
                this.multi1ColorToolStripMenuItem.Checked = true;
                return;
            }

            if (pc == PixelColor.Multi2)
            {
                this.multi2ColorToolStripMenuItem.Checked = true;
                return;
            }

            if (pc == PixelColor.Foreground)
            {
                this.characterColorToolStripMenuItem.Checked = true;
                return;
            }



        }

        /// <summary>
        /// Returns current mapping pixel color
        /// </summary>
        private PixelColor GetCurrentMappingOfPixel()
        {

            // With no image, the menu shows Background as the current mapping.
            if (imageLoaded == null)
                return PixelColor.Background;
            Bitmap img = new Bitmap(imageLoaded);
            Color c = img.GetPixel(
                        (int)(this.lastMouseX / this.zoomFactor),
                        (int)(this.lastMouseY / this.zoomFactor));
            img.Dispose();

            return this.stampedSprite1.GetColorMapper().GetCurrentColorMapping(c);

        }








        /// <summary>
        /// Increase the capture frame width
        /// </summary>
        private void increaseWidthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.stampedSprite1.ResizeCutter(ShiftDirection.Right);
        }

        /// <summary>
        /// Decrease the capture frame width
        /// </summary>
        private void decreaseWidthToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.stampedSprite1.ResizeCutter(ShiftDirection.Left);
        }

        /// <summary>
        /// Increase the capture frame height
        /// </summary>
        private void increaseHeightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.stampedSprite1.ResizeCutter(ShiftDirection.Down);
        }

        /// <summary>
        /// Decrease the capture frame height
        /// </summary>
        private void decreaseHeightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.stampedSprite1.ResizeCutter(ShiftDirection.Up);
        }




        

        /// <summary>
        /// A sprite was dragged from the screenshot and dropped over project form
        /// </summary>

        private void stampedSprite1_SpriteCaptured(object sender, EventArgs e)
        {
            // The caller gets its own copy of the sprite, which it reads after the form closes
            // with DialogResult.OK.
            this.capturedSprite = (e as SpriteCapturedEventArgs).Sprite.Clone();
            this.DialogResult = DialogResult.OK;
            this.Close();

        }


        /// <summary>
        /// Colors of the capture changed, refresh the preview
        /// </summary>

        private void stampedSprite1_ColorsChanged(object sender, EventArgs e)
        {
            RefreshCapturePreview();
        }




        /// <summary>
        /// Resize form - panel 1
        /// </summary>
        private void splitContainer1_Panel1_Resize(object sender, EventArgs e)
        {

            int panelWidth = this.splitContainer1.Panel1.Width;
            // The width never drops below Panel1MinSize; the panel and the list keep a 20-pixel margin.
            if (panelWidth < this.splitContainer1.Panel1MinSize)
                panelWidth = this.splitContainer1.Panel1MinSize;

            this.pnlNoImage.Width = panelWidth - 20;
            this.lvRecentFiles.Width = panelWidth - lvRecentFiles.Left * 2 - 20;


        }






        /// <summary>
        /// Matches characters and shows matches in image preview
        /// </summary>

        private void MatchCharactersFromSpriteSet(bool match)
        {
            try
            {
                // Both menu items are kept in step with the state, whichever one was clicked.
                this.matchCharactersFromSpriteSetToolStripMenuItem1.Checked = match;
                this.matchCharactersFromSpriteSetToolStripMenuItem.Checked = match;

                if (match)
                {
                    characterMatches = BuildCharacterMatches();
                    // Counts distinct sprite names and all matched positions. Example: sprite "A"
                    // in 3 cells and "B" in 1 give "2 character(s) matching in 4 position(s)".
                    tsStatusLabel.Text = charMatchCountsBySpriteName.Keys.Count.ToString() + " character(s) matching in " + characterMatches.Count.ToString() + " position(s)";
                    
                }
                else
                {
                    characterMatches = null;
                    this.charMatchCountsBySpriteName.Clear();
                    tsStatusLabel.Text = "   ";
                }

                this.pictureBox1.Refresh();
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Cannot match characters on image. Try reopening the source image or image with less colors.  " + Environment.NewLine + ex.Message, "Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            
        }


        private ScreenshotCharacterMatch GetMatchForCoordinate(int x, int y)
        {
            if (characterMatches == null)
                return null;
            foreach (ScreenshotCharacterMatch match in characterMatches)
            {
                // Edges are inclusive, so a point on a shared cell border returns the earlier
                // match in list order.
                if(x >= match.x && x <= match.x + match.width && y >= match.y && y <= match.y + match.height)
                    return match;
            }

            return null;
        }


        private void DrawCharacterMatches(Graphics g)
        {
            if (characterMatches != null)
            {
                // White and black dashes with different patterns keep the marks visible on both
                // light and dark pixels. Each match gets a box and both diagonals.
                Pen whitePen = new Pen(Color.White);
                whitePen.Width = 2;
                whitePen.DashCap = DashCap.Round;
                whitePen.DashPattern = new float[] { 1,1 };

                Pen blackPen = new Pen(Color.Black);
                blackPen.Width = 2;
                blackPen.DashCap = DashCap.Round;
                blackPen.DashPattern = new float[] { 1,2 };

                foreach (ScreenshotCharacterMatch match in characterMatches)
                {
                    float x = match.x * zoomFactor;
                    float y = match.y * zoomFactor;
                    float width = match.width * zoomFactor;
                    float height = match.height * zoomFactor;
                    g.DrawRectangle(whitePen, (int)x, (int)y, (int)width, (int)height);
                    g.DrawRectangle(blackPen, (int)x, (int)y, (int)width, (int)height);
                    
                    g.DrawLine(whitePen, (int)x, (int)y, (int)x + (int)width, (int)y + (int)height);
                    g.DrawLine(blackPen, (int)x, (int)y, (int)x + (int)width, (int)y + (int)height);
                    g.DrawLine(whitePen, (int)x + (int)width, (int)y, (int)x, (int)y + (int)height);
                    g.DrawLine(blackPen,(int)x+(int)width, (int)y, (int)x, (int)y + (int)height);
                }
                whitePen.Dispose();
                blackPen.Dispose();
            }
            
        }



        /// <summary>
        /// Checks the image for character matches against the sprite set
        /// </summary>
        private List<ScreenshotCharacterMatch> BuildCharacterMatches()
        {
            if (imageLoaded == null)
                return null; 

            if (projectSprites == null)
                return null;

            // The counts are rebuilt from scratch together with the matches.
            charMatchCountsBySpriteName.Clear(); 
            List<ScreenshotCharacterMatch> result = new List<ScreenshotCharacterMatch>();

            Cursor = Cursors.WaitCursor;

            // The image is scanned in 8x8 cells from the top-left corner. Cells at the right or
            // bottom edge may extend past the image.
            int w = 8;
            int h = 8;

            Bitmap sourceImg = new Bitmap(imageLoaded);
            for (int y = 0; y < sourceImg.Height; y += h)
            {
                for (int x = 0; x < sourceImg.Width; x += w)
                {
                    try
                    {
                        // A cell that throws is skipped, and scanning continues with the next one.
                        this.FindMatch(sourceImg, x, y, w, h,result);
                    }
                    catch { }
                }
            }
            sourceImg.Dispose();

            Cursor = Cursors.Default;

            return result;
        }










        /// <summary>
        /// Passes the project sprite set for internal sprite set operations
        /// </summary>
        public void RegisterProjectSprites(ListView lvImages)
        {
            projectSprites.Clear();
            foreach (ListViewItem itm in lvImages.Items)
            {
                Sprite sprite = (Sprite)itm.Tag;
                // The fingerprint is computed once here, so matching compares stored strings
                // instead of recomputing them per cell. Every item's Tag must be a Sprite, or the
                // cast throws.
                sprite.cachedFingerprint = sprite.GetFingerprintFromSpriteData();
                projectSprites.Add(sprite.Clone());
            }

            this.stampedSprite1.RegisterProjectSprites(projectSprites);
        }





      


        /// <summary>
        /// Finds a sprite by comparing pixel data in the current bitmap to the given rectangle  
        /// </summary>
        private void FindMatch(Bitmap bmp, int x, int y, int w, int h, List<ScreenshotCharacterMatch> matches)
        {
            // loop project sprites
            string imageFingerPrint = this.GetImageFingerprint(bmp, x, y, w, h, false); // cache one-color
            // Both fingerprints are built once per cell, so each sprite is compared against the
            // one for its own mode.
            string imageFingerPrintMC = this.GetImageFingerprint(bmp, x, y, w, h, true); // cache multi-color
            int spriteIndex = 0;
            foreach (Sprite sprite in projectSprites)
            {
                if (sprite.cachedFingerprint == ((sprite.multicolorMode) ? imageFingerPrintMC : imageFingerPrint))
                {
                    matches.Add(new ScreenshotCharacterMatch(x, y, w, h, sprite.name, spriteIndex));
                    // A Hashtable returns null for a missing key, which starts the count at 1.
                    if (charMatchCountsBySpriteName[sprite.name] == null)
                        charMatchCountsBySpriteName[sprite.name] = 1;
                    else
                        charMatchCountsBySpriteName[sprite.name] = (int)charMatchCountsBySpriteName[sprite.name] + 1;

                    // Only the first matching sprite in list order is recorded for a cell; the
                    // index is its position in projectSprites.
                    break; // we found a match
                }
                spriteIndex++;
            }
        }



        /// <summary>
        /// Gets a fingerprint from an image based on current color mapper, error if no mapper
        /// </summary>
        private string GetImageFingerprint(Bitmap bmp, int sx, int sy, int w, int h, bool multicolor)
        {
            // pull colormap cache from the global colormapper manager
            Hashtable colormapCache = this.stampedSprite1.GetColorMapper().GetColorMappingCache();

            // create a new fingerprint mapper
            Hashtable fingerPrint = new Hashtable();

            // In multicolor mode a pixel covers two columns, so every second column is sampled.
            int charMulticolorWidth = (multicolor) ? 2 : 1;
            for (int iy = 0; iy < h; iy++)
            {
                for (int ix = 0; ix < w; ix += charMulticolorWidth)
                {
                    int x = sx + ix;
                    int y = sy + iy;
                    if (x >= 0 && y >= 0 && x < bmp.Width && y < bmp.Height)
                        Sprite.GetPixelColorByPosition(bmp, x, y, ix, iy, multicolor, ref colormapCache, ref fingerPrint);
                }
            }
            // The fingerprint is built through the colour mapper's cache, so remapping a colour
            // changes what matches.
            return Sprite.GetFingerprintFromSpriteData(fingerPrint, w, h);
        }








        /// <summary>
        /// Toggle character matching from the sprite set
        /// </summary>
        private void matchCharactersFromSpriteSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With CheckOnClick, the item's Checked value has already flipped when Click runs, so
            // it is the requested state.
            this.MatchCharactersFromSpriteSet(this.matchCharactersFromSpriteSetToolStripMenuItem.Checked);
        }

        /// <summary>
        /// Toggle character matching from the sprite set
        /// </summary>
        private void matchCharactersFromSpriteSetToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.MatchCharactersFromSpriteSet(this.matchCharactersFromSpriteSetToolStripMenuItem1.Checked);

        }

        /// <summary>
        /// Aligns to screenshot with one pixel
        /// </summary>
        private void alignWithOnePixelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already flipped the item, so the image and preview are rebuilt for
            // the new setting.
            CreateZoomedImage();
            pictureBox1.Refresh();

            RefreshCapturePreview();
        }

        /// <summary>
        /// Form Event: Closed
        /// </summary>
        private void frmScreenshotEditor_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void frmScreenshotEditor_Shown(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Dark grid color
        /// </summary>
        private void darkToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckGridColorScheme(GridColor.Dark);
            gridPen = new Pen(Color.Black);
            this.pictureBox1.Refresh();
        }

        /// <summary>
        /// Soft - default grid color
        /// </summary>
        private void softToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckGridColorScheme(GridColor.Soft);
            gridPen = new Pen(Color.LightGray);
            this.pictureBox1.Refresh();
        }

        /// <summary>
        /// Light grid color
        /// </summary>
        private void lightToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CheckGridColorScheme(GridColor.Light);
            gridPen = new Pen(Color.WhiteSmoke);
            this.pictureBox1.Refresh();
        }

        /// <summary>
        /// Automatic grid color
        /// </summary>
        private void autoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // If the mapper cannot supply a colour, the previous pen and scheme check stay.
            try
            {
                Color mostusedColor = stampedSprite1.GetColorMapper().MostUsedColor;
                gridPen = new Pen(
                    Color.FromArgb(255 - mostusedColor.R,
                                    255 - mostusedColor.G,
                                    255 - mostusedColor.B));

                CheckGridColorScheme(GridColor.Auto);
            }
            catch
            {
            }
            this.pictureBox1.Refresh();
        }

        private void gridLinesToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Opens setting for border size
        /// </summary>
        private void setIgnoredBorderSizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowBorderSizeDialog();
        }

        private void ShowBorderSizeDialog()
        {
            // Borders only apply to screenshots loaded from a file.
            if (String.IsNullOrEmpty(fileNameOpened))
                return;

            // The label stays empty until a file has been loaded.
            if (this.labelBorderSize.Text.Length == 0)
                return;

            BorderSize dlg = new BorderSize(leftBorderSize, topBorderSize, this);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The dialog is built with (left, top), while ApplyBorderSizeChanges takes (top,
                // left).
                ApplyBorderSizeChanges((int)dlg.udTopBorder.Value, (int)dlg.udSideBorder.Value);
            }
        }


        public void ApplyBorderSizeChanges(int top,int left)
        {
            // The reload scrolls to the reset cutter, so the scroll position is saved and restored
            // afterwards.
            int hscroll = this.pnlMain.HorizontalScroll.Value;
            int vscroll = this.pnlMain.VerticalScroll.Value;
            topBorderSize = top;
            leftBorderSize = left;
            // isReload keeps the zoom and these borders instead of the values from the mapper.
            LoadScreenshotFromFile(fileNameOpened, true);
            this.pnlMain.AutoScrollPosition = new Point(hscroll, vscroll);
            stampedSprite1.GetColorMapper().StoreBorderSizeToFile(top, left);
        }

        private void labelBorderSize_Click(object sender, EventArgs e)
        {
            ShowBorderSizeDialog();
        }

        #endregion
    }
}
