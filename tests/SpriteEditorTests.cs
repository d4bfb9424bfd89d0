/*
 * Each test gives the editor a sprite through LoadNewSpriteData. It then drives the editor through
 * its private mouse, paint and menu handlers, its child controls and its public methods. Results
 * are checked in the sprite's pixel hashtable and in the ordered list of raised event names. Open
 * clears that list after loading, so a test sees only the events its own actions cause, and
 * AssertImageUpdated consumes the usual SpriteImageUpdated then ProjectChanged pair. Mouse takes
 * positions in sprite pixels and sends the middle of that cell in screen coordinates. The last
 * test uses the full main window to check that the editor works on the list's own sprite object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sprite_editor.Tests
{
    /// <summary>
    /// The sprite editor on a form of its own, holding a sprite made as the main window makes
    /// one; every event it raises is recorded by name.
    /// </summary>
    public class SpriteEditorTests : IDisposable
    {
        readonly Form host = new Form();
        readonly SpriteEditor editor = new SpriteEditor();
        /// <summary>
        /// Event names in the order they were raised; cleared by Open and by AssertImageUpdated.
        /// </summary>
        readonly List<string> raised = new List<string>();
        /// <summary>
        /// Most recent arguments for each event name. They are not cleared, so a test can read an
        /// event's payload after asserting the order.
        /// </summary>
        readonly Dictionary<string, EventArgs> lastArgs = new Dictionary<string, EventArgs>();

        public SpriteEditorTests()
        {
            editor.Dock = DockStyle.Fill;
            editor.positionLabel = new ToolStripStatusLabel();
            host.Controls.Add(editor);
            host.Show();
            // DeclaredOnly limits this to the editor's own events, leaving out the inherited
            // Control ones. AddEventHandler needs each of these events to accept a plain
            // EventHandler delegate. Each handler captures its own ev, so it records the right
            // name.
            foreach (EventInfo ev in typeof(SpriteEditor).GetEvents(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                ev.AddEventHandler(editor, new EventHandler((o, e) => { raised.Add(ev.Name); lastArgs[ev.Name] = e; }));
            }
        }

        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards, so each test gets a
        /// fresh host form and editor.
        /// </summary>
        public void Dispose()
        {
            host.Close();
            host.Dispose();
        }

        /// <summary>
        /// Uses character-based byte order and a different colour for each role, so painting tests
        /// can tell the roles apart.
        /// </summary>
        static Sprite NewSprite(int widthInBytes, int heightInPixels, bool multicolor)
        {
            return new Sprite
            {
                name = "ship", widthInBytes = widthInBytes, heightInPixels = heightInPixels, multicolorMode = multicolor,
                byteAlignment = SpriteByteAlignment.CharacterBased, backgroundColor = Color.White, multi1Color = Color.Yellow,
                multi2Color = Color.Green, characterColor = Color.Black, palette = Palette.C64, zoomFactor = 1, data = new Hashtable()
            };
        }

        Sprite Open(int widthInBytes, int heightInPixels, bool multicolor)
        {
            Sprite s = NewSprite(widthInBytes, heightInPixels, multicolor);
            // The second argument is the index text shown in lblIndex.
            editor.LoadNewSpriteData(ref s, "3; Char: 9");
            raised.Clear();
            return s;
        }

        T Control<T>(string field)
        {
            return Private.Get<T>(editor, field);
        }

        // A sprite pixel is 16 screen pixels at zoom 1; the event points at its middle.
        void Mouse(string handler, MouseButtons button, int x, int y, int size = 16)
        {
            // Example: pixel 2,1 at size 16 is sent as 40,24.
            Private.Call(editor, handler, Control<PictureBox>("pbImage"), new MouseEventArgs(button, 1, x * size + size / 2, y * size + size / 2, 0));
        }

        void Click(MouseButtons button, int x, int y, int size = 16)
        {
            Mouse("pbImage_MouseDown", button, x, y, size);
            Mouse("pbImage_MouseUp", button, x, y, size);
        }

        static string Pixels(Sprite s)
        {
            // Lists only keys whose value is "1", sorted as strings, so pixels cleared to "0" do
            // not appear.
            return string.Join(" ", s.data.Keys.Cast<string>().Where(k => (string)s.data[k] == "1").OrderBy(k => k));
        }

        void AssertImageUpdated(Sprite s)
        {
            // The events must be exactly these two, in this order, and the image event must carry
            // the edited sprite object.
            Assert.Equal(new[] { "SpriteImageUpdated", "ProjectChanged" }, raised);
            Assert.Same(s, ((SpriteRemappedArgs)lastArgs["SpriteImageUpdated"]).Sprite);
            raised.Clear();
        }

        [Fact]
        public void AlignHeightRoundsUpToCharactersOnlyForCharacterBased()
        {
            // 21 rounds up to 24 for character-based order; vertical order keeps 21.
            Assert.Equal(24, SpriteEditor.AlignHeight(21, SpriteByteAlignment.CharacterBased));
            Assert.Equal(21, SpriteEditor.AlignHeight(21, SpriteByteAlignment.Vertical));
        }

        [Fact]
        public void LoadingShowsTheSpriteItselfAndAnnouncesItsModes()
        {
            Sprite s = NewSprite(3, 21, true);
            s.byteAlignment = SpriteByteAlignment.Vertical;
            s.prerenderSoftwareSprite = true;
            s.renderingPrecision = SoftwareSpriteRenderingPrecision.Medium4Frames;
            s.description = "boss";
            s.zoomFactor = 1.5f;
            editor.LoadNewSpriteData(ref s, "3; Char: 9");

            Assert.Equal("ship", Control<Label>("lblSpriteID").Text);
            Assert.Contains("3; Char: 9", Control<Label>("lblIndex").Text);
            Assert.Equal("3 21 True Vertical True Medium4Frames boss", string.Join(" ", Control<NumericUpDown>("nudWidth").Value,
                Control<NumericUpDown>("nudHeight").Value, Control<CheckBox>("chkMulticolor").Checked, Control<ComboBox>("cbByteOrder").SelectedItem,
                Control<CheckBox>("chkPrerender").Checked, Control<ComboBox>("cbPrecision").SelectedItem, Control<TextBox>("txtDescription").Text));
            ColorPicker picker = editor.GetColorPicker();
            Assert.Equal(Color.Green, picker.multi2Color);
            Assert.Same(Palette.C64, picker.palette);
            // Rotation is unavailable because this sprite is 24 pixels wide and 21 high. The other
            // tests report it available only when width in pixels equals height, as with 16 by 16.
            Assert.Equal(new[] { "MulticolorModeOn", "ImageRotationUnavailable", "ZoomChanged" }, raised);
            Assert.Equal(1.5f, editor.GetZoom());
            Assert.True(editor.IsEditingThis(s));
            // A clone does not count as the sprite being edited.
            Assert.False(editor.IsEditingThis(s.Clone()));

            editor.UpdateSpriteID("hero");
            Assert.Equal("hero", Control<Label>("lblSpriteID").Text);
            editor.LoadEmptySpriteData();
            Assert.False(editor.IsEditingThis(s));
        }

        [Fact]
        public void HiresLeftPaintsCharacterRightPaintsBackgroundAndDragPaintsAlong()
        {
            Sprite s = Open(2, 12, false);
            // A move with no button only updates the position label; the Pixels check after the
            // next click shows it painted nothing.
            Mouse("pbImage_MouseMove", MouseButtons.None, 10, 9);
            Assert.Equal("Pixel: 10, 9; Byte: 25", editor.positionLabel.Text);
            Click(MouseButtons.Left, 2, 1);
            Assert.Equal("2,1", Pixels(s));
            AssertImageUpdated(s);

            Click(MouseButtons.Right, 2, 1);
            Assert.Equal("", Pixels(s));
            AssertImageUpdated(s);

            // A drag paints every pixel the pointer passes, from 0,3 through 2,3.
            Mouse("pbImage_MouseDown", MouseButtons.Left, 0, 3);
            Mouse("pbImage_MouseMove", MouseButtons.Left, 1, 3);
            Mouse("pbImage_MouseMove", MouseButtons.Left, 2, 3);
            Mouse("pbImage_MouseUp", MouseButtons.Left, 2, 3);
            Assert.Equal("0,3 1,3 2,3", Pixels(s));
            AssertImageUpdated(s);
        }

        [Fact]
        public void MulticolorPaintsPairsWithTheBitsOfTheChosenColour()
        {
            Sprite s = Open(1, 8, true);
            // In multicolor mode a click on pixel 5 writes the pair 4,5. Each radio button stands
            // for a two-bit pattern: multi 1 is 01, multi 2 is 10, character is 11 and background
            // is 00.
            foreach (string[] c in new[] { new[] { "rbMulti1", "01" }, new[] { "rbMulti2", "10" }, new[] { "rbCharacter", "11" }, new[] { "rbBackground", "00" } })
            {
                Control<RadioButton>(c[0]).Checked = true;
                Click(MouseButtons.Left, 5, 2);
                Assert.Equal(c[1], (string)s.data["4,2"] + s.data["5,2"]);
            }
        }

        [Fact]
        public void GridShowsThePixelsInTheSpriteColoursAsTheyAreNow()
        {
            Sprite s = Open(1, 8, true);
            // Makes the pair 2,3 read "01", the multi 1 pattern.
            s.data["2,0"] = "0";
            s.data["3,0"] = "1";
            PictureBox grid = Control<PictureBox>("pbImage");
            Func<Bitmap> render = () =>
            {
                Bitmap bmp = new Bitmap(grid.Width, grid.Height);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    Private.Call(editor, "pbImage_Paint", grid, new PaintEventArgs(g, grid.ClientRectangle));
                }
                return bmp;
            };
            Bitmap shown = render();
            // Screen x 8 falls in pixel 0, which is background white. Screen x 34 and 62 fall in
            // pixels 2 and 3, and both show yellow, because a pair is drawn in one colour across
            // both pixels.
            Assert.Equal(new[] { Color.White.ToArgb(), Color.Yellow.ToArgb(), Color.Yellow.ToArgb() },
                new[] { shown.GetPixel(8, 8).ToArgb(), shown.GetPixel(34, 8).ToArgb(), shown.GetPixel(62, 8).ToArgb() });

            // Changed directly on the sprite without reloading; the next paint shows red, so the
            // grid reads colours from the sprite each time it paints.
            s.multi1Color = Color.Red;
            Assert.Equal(Color.Red.ToArgb(), render().GetPixel(48, 8).ToArgb());

            // The main window calls Refresh after it recolours or remaps the open sprite.
            int paints = 0;
            grid.Paint += (o, e) => paints++;
            // Control.Refresh repaints the editor's child controls as well, so the grid's Paint
            // runs once.
            editor.Refresh();
            Assert.Equal(1, paints);
        }

        [Fact]
        public void SwitchingTabsTellsWhetherTheImageIsShown()
        {
            Open(1, 8, false);
            TabControl tabs = Control<TabControl>("tabControl1");
            tabs.SelectedTab = Control<TabPage>("tpProperties");
            Assert.False(editor.IsImageEdtorVisible());
            tabs.SelectedTab = Control<TabPage>("tpImage");
            Assert.True(editor.IsImageEdtorVisible());
            // Each tab change raises its own event, in the order of the changes.
            Assert.Equal(new[] { "ImageEditorHidden", "ImageEditorShown" }, raised);
        }

        [Fact]
        public void SizeChangeResizesSpriteAndGridAndReportsRotationFlips()
        {
            Sprite s = Open(1, 8, false);
            Control<NumericUpDown>("nudWidth").Value = 2;
            Assert.Equal(2, s.widthInBytes);
            // Widening to 16 pixels against a height of 8 makes rotation unavailable.
            Assert.Equal(new[] { "ImageRotationUnavailable", "SpriteDataUpdated", "SpriteImageUpdated", "ProjectChanged" }, raised);
            raised.Clear();

            Control<NumericUpDown>("nudHeight").Value = 16;
            Assert.Equal(16, s.heightInPixels);
            Assert.True(editor.IsImageRotationAvailable());
            // 16 by 16 sprite pixels, each 16 screen pixels at zoom 1, plus one pixel: 257 on each
            // side.
            Assert.Equal(new Size(16 * 16 + 1, 16 * 16 + 1), Control<PictureBox>("pbImage").Size);
        }

        [Fact]
        public void MulticolorCheckboxSwitchesTheColourMode()
        {
            Open(1, 8, false);
            Control<CheckBox>("chkMulticolor").Checked = true;
            Assert.True(editor.GetMulticolorMode());
            // The colour picker is switched to multicolor mode too, not just the sprite.
            Assert.True(Private.Get<bool>(editor.GetColorPicker(), "multicolorMode"));
            Assert.Equal(new[] { "MulticolorModeOn", "SpriteDataUpdated", "SpriteImageUpdated", "ProjectChanged" }, raised);
            raised.Clear();

            Control<CheckBox>("chkMulticolor").Checked = false;
            Assert.Equal("MulticolorModeOff", raised[0]);
        }

        [Fact]
        public void ByteOrderPrerenderingAndDescriptionGoIntoTheSprite()
        {
            Sprite s = Open(1, 8, false);
            Control<ComboBox>("cbByteOrder").SelectedItem = SpriteByteAlignment.Vertical;
            Control<CheckBox>("chkPrerender").Checked = true;
            Control<ComboBox>("cbPrecision").SelectedItem = SoftwareSpriteRenderingPrecision.High8Frames;
            Control<TextBox>("txtDescription").Text = "boss";
            Assert.Equal("Vertical True High8Frames boss", string.Join(" ", s.byteAlignment, s.prerenderSoftwareSprite, s.renderingPrecision, s.description));
            // Each of the four property changes raises SpriteDataUpdated then ProjectChanged, and
            // none raises an image update.
            Assert.Equal(Enumerable.Repeat(new[] { "SpriteDataUpdated", "ProjectChanged" }, 4).SelectMany(e => e), raised);
        }

        [Fact]
        public void SetZoomScalesTheGridAndKeepsTheZoomInTheSprite()
        {
            Sprite s = Open(1, 8, false);
            editor.SetZoom(2);
            Assert.Equal(2f, editor.GetZoom());
            Assert.Equal(2f, s.zoomFactor);
            // At zoom 2 each sprite pixel is 32 screen pixels: 8 × 32 + 1 = 257. The click below
            // uses size 32 to match.
            Assert.Equal(new Size(8 * 32 + 1, 8 * 32 + 1), Control<PictureBox>("pbImage").Size);
            Assert.Equal(new[] { "ZoomChanged" }, raised);
            Click(MouseButtons.Left, 5, 6, 32);
            Assert.Equal("5,6", Pixels(s));
        }

        [Fact]
        public void FillWithColorFillsThePairs()
        {
            Sprite s = Open(1, 1, true);
            editor.FillWithColor(PixelColor.Multi2);
            // An eight-pixel multicolor row has four pairs. Multi 2's pattern 10 sets only the
            // first pixel of each pair: 0, 2, 4 and 6.
            Assert.Equal("0,0 2,0 4,0 6,0", Pixels(s));
            AssertImageUpdated(s);
        }

        [Fact]
        public void FlipImageMirrors()
        {
            Sprite s = Open(1, 8, false);
            s.data["0,1"] = "1";
            // True mirrors left to right in the 8-pixel-wide sprite: x 0 becomes 7.
            editor.FlipImage(true);
            Assert.Equal("7,1", Pixels(s));
            AssertImageUpdated(s);
        }

        [Fact]
        public void ShiftImageMovesWithTheGivenRollingMode()
        {
            Sprite s = Open(1, 8, false);
            s.data["0,1"] = "1";
            // Rolling carries pixel 0 off the left edge around to 7. The right shift without
            // rolling then pushes it off the right edge, where it is lost.
            editor.ShiftImage(ShiftDirection.Left, true);
            Assert.Equal("7,1", Pixels(s));
            AssertImageUpdated(s);
            editor.ShiftImage(ShiftDirection.Right, false);
            Assert.Equal("", Pixels(s));
        }

        [Fact]
        public void RotateImageTurnsAQuarter()
        {
            Sprite s = Open(1, 8, false);
            s.data["1,0"] = "1";
            // On this 8 by 8 sprite, 1,0 goes to 7,1, which matches the mapping of x,y to 7 − y,
            // x.
            editor.RotateImage(true);
            Assert.Equal("7,1", Pixels(s));
            AssertImageUpdated(s);
        }

        [Fact]
        public void RollingAroundModeIsReported()
        {
            editor.SetImageShiftRollingAroundMode(false);
            // The new mode travels in the event's Value.
            Assert.False(((CustomEventArgs)lastArgs["ImageShiftModeChanged"]).Value);
        }

        [Fact]
        public void RecapturedSpriteReplacesPixelsSizeAndModeOfTheSameSprite()
        {
            Sprite s = Open(1, 8, false);
            s.data["0,0"] = "1";
            Sprite captured = NewSprite(2, 16, true);
            captured.data["4,3"] = "1";
            // The captured pixels, size and mode are copied into the edited sprite object s, which
            // is kept. Its old pixel 0,0 is dropped.
            editor.UpdateEditorSpriteData(captured);
            Assert.Equal("4,3", Pixels(s));
            Assert.Equal(2, s.widthInBytes);
            Assert.Equal(16, s.heightInPixels);
            Assert.True(s.multicolorMode);
            // The 16 by 16 size makes rotation available. SpriteDataUpdated comes last here, after
            // ProjectChanged.
            Assert.Equal(new[] { "MulticolorModeOn", "ImageRotationAvailable", "SpriteImageUpdated", "ProjectChanged", "SpriteDataUpdated" }, raised);
        }

        [Fact]
        public void ColorPickerChangeGoesIntoTheSprite()
        {
            Sprite s = Open(1, 8, false);
            ColorPicker picker = editor.GetColorPicker();
            Palette mine = new Palette("mine", new[] { Color.Navy });
            picker.backgroundColor = Color.Navy;
            picker.palette = mine;
            // ColorChanged is read as a delegate field and invoked directly, raising the event
            // without the picker's own controls.
            Private.Get<EventHandler>(picker, "ColorChanged").Invoke(picker, EventArgs.Empty);
            Assert.Equal(Color.Navy, s.backgroundColor);
            Assert.Same(mine, s.palette);
            AssertImageUpdated(s);
        }

        [Fact]
        public void CaptureButtonRequestsAScreenshotForTheEditedSprite()
        {
            Sprite s = Open(1, 8, false);
            Control<Button>("btnCapture").PerformClick();
            // The event carries the very sprite being edited.
            Assert.Same(s, ((SpriteScreenshotRequestArgs)lastArgs["ImportFromScreenshotRequestedForCurrentSprite"]).Sprite);
        }

        [Fact]
        public void GridMenuInsertsAndDeletesRowsAndColumnsAtThePointer()
        {
            Sprite s = Open(1, 8, false);
            s.data["3,2"] = "1";
            Action<string, int, int> menu = (item, x, y) =>
            {
                // menuPixel is the grid pixel the menu acts on.
                Private.Set(editor, "menuPixel", new Point(x, y));
                Control<ToolStripMenuItem>(item).PerformClick();
            };
            // Inserting a row at y 1 moves 3,2 down to 3,3, and deleting row 0 moves it back.
            // Inserting a column at x 1 moves it to 4,2, and deleting column 4 removes it.
            menu("mnuInsertRow", 0, 1);
            Assert.Equal("3,3", Pixels(s));
            AssertImageUpdated(s);
            menu("mnuDeleteRow", 0, 0);
            Assert.Equal("3,2", Pixels(s));
            menu("mnuInsertColumn", 1, 0);
            Assert.Equal("4,2", Pixels(s));
            menu("mnuDeleteColumn", 4, 0);
            Assert.Equal("", Pixels(s));
        }

        [Fact]
        public void MainWindowEditsTheListSpriteItself()
        {
            Form1 form = Private.ShowMainWindow();
            try
            {
                // The window starts with one sprite at item 0.
                ListViewItem item = Private.Get<ListView>(form, "lvImages").Items[0];
                item.Selected = true;
                // The editor receives the Sprite object stored in the item's Tag.
                Private.Call(form, "OpenSelectedSpriteForEditing");
                SpriteEditor formEditor = Private.Get<SpriteEditor>(form, "spriteEditor1");
                Sprite s = (Sprite)item.Tag;
                Assert.True(formEditor.IsEditingThis(s));

                formEditor.FillWithColor(PixelColor.Foreground);
                // The list thumbnail, found by the item's ImageKey, is updated to the filled
                // sprite and shows the character colour.
                Bitmap thumbnail = (Bitmap)Private.Get<ImageList>(form, "ilSprites").Images[item.ImageKey];
                Assert.Equal(s.characterColor.ToArgb(), thumbnail.GetPixel(thumbnail.Width / 2, thumbnail.Height / 2).ToArgb());

                Private.Get<NumericUpDown>(formEditor, "nudWidth").Value = 3;
                // The default sprite is 8 pixels high, so widening it to 3 bytes gives 24 by 8
                // pixels, 24 bytes.
                Assert.StartsWith("24 x 8 pixels", item.SubItems[1].Text);
                Assert.Equal("One image, 24 bytes", Private.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text);
            }
            finally
            {
                Private.Close(form);
            }
        }
    }
}
