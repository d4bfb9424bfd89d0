/*
 * Builds a scrollable list that assigns each colour found in an image to one of four pixel roles,
 * with one row per colour made of a swatch panel and a drop-down. InitializeFromImage counts pixel
 * colours and sorts them by frequency. It then loads earlier choices from a temp file named by a
 * hash of the image file name, or of the colour histogram when there is no name, and AddColor
 * builds the rows. The combos' Tag strings are the only record of each row's index and colour, so
 * every lookup, the file writer and the re-layout parse them back. Each combo change rewrites the
 * temp file and raises MappingChanged, and border sizes share that file.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using System.Text;

namespace sprite_editor
{
    public partial class ColorMapper : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Row pitch is this height plus 5 pixels of gap, so row n sits at n * 25.
        /// </summary>
        int HEIGHT_OF_ONE_COLOR = 20;
        int COMBO_DEFAULT_WIDTH = 100;
        int COMBO_DEFAULT_MARGIN = 10;
        /// <summary>
        /// Count of rows added since the last reset; it gives each new row its index and vertical
        /// position.
        /// </summary>
        int numberOfColors;
        /// <summary>
        /// Stays Beige until an image has been scanned, then holds the colour with the highest
        /// pixel count.
        /// </summary>
        public Color MostUsedColor = Color.Beige;
        /// <summary>
        /// Null until InitializeFromImage derives a path and after ResetColorMapper; while null,
        /// combo changes are not written anywhere.
        /// </summary>
        string colorMappingPersistentStorageFile;
        /// <summary>
        /// Filled when the mapping file is read and by StoreBorderSizeToFile, and written back as
        /// the first line of the file.
        /// </summary>
        public int topBorderFromFile, leftBorderFromFile;

        public ColorMapper()
        {
            InitializeComponent();
        }

        private void ColorMapper_Load(object sender, EventArgs e)
        {
        }

        /// <returns> Hashtable Color -> PixelColor</returns>
        public Hashtable GetColorMappingCache()
        {
            // Keys are opaque colours rebuilt from the Tag hex, so an image colour with a
            // different alpha must be made opaque before it is looked up here.
            Hashtable result = new Hashtable();
            foreach (Control c in scrollingPanel.Controls)
            {
                // Only combos get a Tag starting with "Combo"; the swatch panels ("Panel:n") are
                // skipped.
                if ((c.Tag?.ToString() ?? "").StartsWith("Combo"))
                {
                    // on Tag:  Combo:<number>:rrggbb
                    string[] splt = (c.Tag?.ToString() ?? "").Split(':');
                    // For a Tag like "Combo:3:ff8000" the split gives ["Combo", "3", "ff8000"], so
                    // the colour is the third part.
                    string colhex = splt[2];
                    int r = Convert.ToInt32(colhex.Substring(0, 2), 16);
                    int g = Convert.ToInt32(colhex.Substring(2, 2), 16);
                    int b = Convert.ToInt32(colhex.Substring(4, 2), 16);
                    Color col = Color.FromArgb(255, r, g, b);
                    // The combo index is the enum value minus one, so index 0 maps to the value
                    // one above zero.
                    result[col] = (PixelColor)((ComboBox)c).SelectedIndex + 1;
                }
            }

            return result;
        }

        /// <summary>
        /// Matches on red, green and blue only, ignoring alpha, and returns the first matching row.
        /// </summary>
        public PixelColor GetCurrentColorMapping(Color col)
        {
            foreach (Control c in scrollingPanel.Controls)
            {
                if ((c.Tag?.ToString() ?? "").StartsWith("Combo"))
                {
                    // on Tag:  Combo:<number>:rrggbb
                    string[] splt = (c.Tag?.ToString() ?? "").Split(':');
                    string colhex = splt[2];
                    // Lowercase two-digit hex matches the format AddColor writes into the Tag, so
                    // a plain string compare works.
                    string colhex2 = col.R.ToString("x2") + col.G.ToString("x2") + col.B.ToString("x2");
                    if (colhex == colhex2)
                    {
                        return (PixelColor)((ComboBox)c).SelectedIndex + 1;
                    }
                }
            }

            // Colours with no row fall back to Background.
            return PixelColor.Background;
        }

        /// <summary>
        /// Every row whose RGB matches is updated. If the index changes, the combo's handler runs,
        /// so the file is rewritten and MappingChanged is raised.
        /// </summary>
        public void MapColor(Color col, PixelColor pixelColor)
        {
            foreach (Control c in scrollingPanel.Controls)
            {
                if ((c.Tag?.ToString() ?? "").StartsWith("Combo"))
                {
                    // on Tag:  Combo:<number>:rrggbb
                    string[] splt = (c.Tag?.ToString() ?? "").Split(':');
                    string colhex = splt[2];
                    string colhex2 = col.R.ToString("x2") + col.G.ToString("x2") + col.B.ToString("x2");
                    if (colhex == colhex2)
                    {
                        ((ComboBox)c).SelectedIndex = (int)pixelColor - 1;
                    }
                }
            }
        }

        /// <summary>
        /// Appends one row at the position given by numberOfColors, then increments it.
        /// </summary>
        private void AddColor(Color c, PixelColor pixelColor)
        {
            int topcordinate = numberOfColors * (HEIGHT_OF_ONE_COLOR + 5);
            Panel p = new Panel();
            p.Left = 0;
            p.Top = topcordinate;
            // The swatch is 150 - 100 - 10 = 40 pixels wide, so the combo starts at 40 + 10 = 50.
            p.Width = 150 - COMBO_DEFAULT_WIDTH - COMBO_DEFAULT_MARGIN;
            p.Height = HEIGHT_OF_ONE_COLOR;
            p.Visible = true;
            p.BackColor = c;
            p.BorderStyle = BorderStyle.FixedSingle;
            p.Tag = "Panel:" + numberOfColors;
            scrollingPanel.Controls.Add(p);

            ComboBox cb = new ComboBox();
            cb.DropDownStyle = ComboBoxStyle.DropDownList;
            cb.Left = p.Left + p.Width + COMBO_DEFAULT_MARGIN;
            cb.Top = topcordinate;
            cb.Width = COMBO_DEFAULT_WIDTH;
            cb.Height = HEIGHT_OF_ONE_COLOR;
            cb.Visible = true;
            cb.Items.Add("Background");
            cb.Items.Add("Multi1");
            cb.Items.Add("Multi2");
            cb.Items.Add("Character");
            // The role is set before the handler is attached, so building rows neither writes the
            // file nor raises MappingChanged.
            cb.SelectedIndex = (int)pixelColor - 1;
            // This Tag format is what every other method parses; changing it breaks lookups,
            // storage and layout.
            cb.Tag = "Combo:" + numberOfColors + ":" +
                c.R.ToString("x2") + c.G.ToString("x2") + c.B.ToString("x2");
            cb.SelectedIndexChanged += Cb_SelectedIndexChanged;
            scrollingPanel.Controls.Add(cb);

            // Scrolls to the first row so the list starts at the top.
            if (numberOfColors == 0)
                scrollingPanel.ScrollControlIntoView(p);

            numberOfColors++;
            // Puts every control at the Top derived from its Tag index.
            ResizeControls();
        }

        /// <summary>
        /// Raised after each user change of a row's role, once the new mapping has been saved.
        /// </summary>
        public event EventHandler MappingChanged;
        private void Cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes all rows, not just the changed one, so the file always mirrors the whole
            // list.
            if (colorMappingPersistentStorageFile != null)
                StoreMappingToFile(colorMappingPersistentStorageFile);

            try
            {
                // With no subscriber the call throws and the empty catch absorbs it, together with
                // any handler exception.
                MappingChanged.Invoke(this, new EventArgs());
            }
            catch { }
        }

        /// <summary>
        /// Removes all rows and detaches the storage file, so later changes are not persisted until
        /// the next InitializeFromImage.
        /// </summary>
        public void ResetColorMapper()
        {
            // Disposing a row's controls removes them from the panel and frees their handles.
            while (scrollingPanel.Controls.Count > 0) scrollingPanel.Controls[0].Dispose();
            scrollingPanel.Controls.Clear();
            numberOfColors = 0;
            colorMappingPersistentStorageFile = null;
        }

        /// <summary>
        /// Initializes color mapper content from an image
        /// </summary>
        public void InitializeFromImage(Image i, string imageFileName)
        {
            // Disposing a row's controls removes them from the panel and frees their handles.
            while (scrollingPanel.Controls.Count > 0) scrollingPanel.Controls[0].Dispose();
            scrollingPanel.Controls.Clear();
            // Rows are numbered from zero again for the new image.
            numberOfColors = 0;
            try
            {
                // find most common colors
                Hashtable usedColors = new Hashtable(); 
                // Counts distinct colours; scanning stops once it exceeds 64, so at most 65
                // colours get rows and pixels after that point are not counted.
                int totalColors = 0;
                using (Bitmap b = new Bitmap(i))
                {
                    for (int x = 0; x < i.Width; x++)
                    {
                        for (int y = 0; y < i.Height; y++)
                        {
                            // Scanning runs column by column, so the limit is checked in both
                            // loops: this breaks the inner loop and the check after it ends the
                            // outer one.
                            if (totalColors > 64)
                                break;

                            Color c = b.GetPixel(x, y);
                            if (usedColors[c] == null)
                            {
                                usedColors[c] = 1;
                                totalColors++;
                            }
                            else
                            {
                                usedColors[c] = (int)usedColors[c] + 1;
                            }
                        }

                        if (totalColors > 64)
                            break;
                    }

                    int[] colorCount = new int[usedColors.Count];
                    Color[] colorList = new Color[usedColors.Count];
                    int j=0;
                    foreach (Color c in usedColors.Keys)
                    {
                        colorCount[j] = (int)usedColors[c];
                        colorList[j] = c;
                        j++;
                    }
                    // Sorts both arrays by count ascending, then reverses them to get descending
                    // order; for counts {a:5, b:90, c:12} the order becomes b, c, a.
                    Array.Sort(colorCount, colorList);
                    Array.Reverse(colorCount);
                    Array.Reverse(colorList);

                    // An image with no pixels leaves the arrays empty, so this throws and the
                    // catch below reports it.
                    MostUsedColor = colorList[0];

                    StringBuilder imageContent = new StringBuilder(); // used to calculate some identifier for storing colormaping preferences
                    for (int k = 0; k < colorCount.Length; k++)
                    {
                        imageContent.Append(colorList[k].ToString());
                        imageContent.Append(":");
                        imageContent.Append(colorCount[k]);
                        imageContent.Append(":");
                    }
                    // A file name keys the cache by path, case-insensitively. Without one, the
                    // colour and count string stands in, so identical unnamed images share
                    // settings.
                    string cacheName = (imageFileName == null) ? imageContent.ToString() : imageFileName.ToLower();
                    string cacheMD5 = ProjectFileSerializer.StringMD5(cacheName);
                    colorMappingPersistentStorageFile = System.IO.Path.GetTempPath() + "\\" + cacheMD5 + ".colorMapping.txt";
                    // Reading the file also loads topBorderFromFile and leftBorderFromFile when a
                    // BorderSize line is present.
                    Hashtable mapping = GetColorMappingFromFile(colorMappingPersistentStorageFile);

                    // add controls for each color
                    if (mapping != null)
                    {
                        for (int k = 0; k < colorCount.Length; k++)
                        {
                            // Stored keys are opaque, so the pixel colour is looked up with alpha 255.
                            if (mapping[Color.FromArgb(255, colorList[k])] != null)
                            {
                                PixelColor pc = (PixelColor)mapping[Color.FromArgb(255, colorList[k])];
                                AddColor(colorList[k], pc);
                            }
                            else
                            {
                                // Colours missing from a stored mapping get the same defaults as a
                                // fresh image: the most common colour is Background and all others
                                // Foreground.
                                if (k == 0)
                                    AddColor(colorList[k], PixelColor.Background);
                                else
                                    AddColor(colorList[k], PixelColor.Foreground);
                            }
                        }
                    }
                    else
                    {
                        for (int k = 0; k < colorCount.Length; k++)
                        {
                            if (k == 0) // first color is background color
                                AddColor(colorList[k], PixelColor.Background);
                            else
                                AddColor(colorList[k], PixelColor.Foreground);
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                // Any failure in scanning, hashing or reading leaves whatever rows were already
                // added.
                MessageBox.Show(this, "Cannot initialize color mapper. Try re-opening the image file." + Environment.NewLine + ee.Message,
                    "Error", MessageBoxButtons.OK,  MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns null when no file exists, which tells the caller to use the default roles.
        /// </summary>
        private Hashtable GetColorMappingFromFile(string fileName)
        {
            // Each line is parsed on its own, and a malformed line is skipped silently by the
            // catch.
            if (File.Exists(fileName) == false) return null;

            string[] lines = File.ReadAllLines(fileName);
            Hashtable mapping = new Hashtable();

            foreach (string l in lines)
            {
                try
                {
                    // file format:
                    // aabbcc=PixelColorString NEWLINE
                    string[] splt = l.Split('=');
                    // The BorderSize line holds "top,left" and sets the public border fields
                    // instead of adding a mapping entry.
                    if (splt[0].Trim() == "BorderSize")
                    {
                        string[] borderSizes = splt[1].Trim().Split(',');
                        topBorderFromFile = Convert.ToInt32(borderSizes[0]);
                        leftBorderFromFile = Convert.ToInt32(borderSizes[1]);
                    }
                    else
                    {
                        string colhex = splt[0].Trim();
                        string pixelColor = splt[1].Trim();
                        int r = Convert.ToInt32(colhex.Substring(0, 2), 16);
                        int g = Convert.ToInt32(colhex.Substring(2, 2), 16);
                        int b = Convert.ToInt32(colhex.Substring(4, 2), 16);
                        Color col = Color.FromArgb(255, r, g, b);
                        // Values are enum names as written by StoreMappingToFile. If a colour
                        // appears twice, the later line overwrites the earlier one.
                        mapping[col] = (PixelColor)Enum.Parse(typeof(PixelColor), pixelColor);
                    }
                }
                catch { }
            }

            return mapping;
        }

        /// <summary>
        /// The fields are updated even when no storage file is known yet; they are written out with
        /// the next save.
        /// </summary>
        public void StoreBorderSizeToFile(int top, int left)
        {
            topBorderFromFile = top;
            leftBorderFromFile = left;
            if (colorMappingPersistentStorageFile == null) return;
            StoreMappingToFile(colorMappingPersistentStorageFile);
        }

        /// <summary>
        /// Writes "BorderSize=top,left" first, then one "rrggbb=Name" line per combo in the order
        /// the rows were added. Any I/O failure is ignored.
        /// </summary>
        void StoreMappingToFile(string fileName)
        {
            try
            {
                StringBuilder output = new StringBuilder();
                output.Append("BorderSize=" + topBorderFromFile.ToString() + "," + leftBorderFromFile.ToString() + Environment.NewLine);
                foreach (Control c in scrollingPanel.Controls)
                {
                    if ((c.Tag?.ToString() ?? "").StartsWith("Combo"))
                    {
                        // on Tag:  Combo:<number>:rrggbb
                        string[] splt = (c.Tag ?? "").ToString().Split(':');
                        string colhex = splt[2];
                        // Converts the combo index back to the enum value, the inverse of the
                        // minus one used when setting it.
                        PixelColor pc = (PixelColor)((ComboBox)c).SelectedIndex + 1;
                        output.Append(colhex + "=" + pc.ToString() + Environment.NewLine);
                    }
                }
                // Trim drops the newline after the last line.
                File.WriteAllText(fileName, output.ToString().Trim());
            }
            catch { }
        }

        private void ColorMapper_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Realign controls by their index
        /// </summary>
        private void ResizeControls()
        {
            // Repositions controls from the index in their Tags, so a row's place does not depend
            // on the order of Controls.
            foreach (Control c in scrollingPanel.Controls)
            {
                try
                {
                    // Both "Panel:n" and "Combo:n:rrggbb" keep the row index in the second part.
                    int index = Convert.ToInt32((c.Tag ?? "").ToString().Split(':')[1]);

                    c.Top = index * (HEIGHT_OF_ONE_COLOR + 5);
                }
                catch { } // ignore if Tag cannot be converted to int
            }
        }
    }
}
