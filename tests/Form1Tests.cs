/*
 * Drives the main window through its private members, with no user input. Sprites go in through
 * AddNewSpriteToProject, and each list item's Tag holds its Sprite. The tests then check the
 * assembler and BASIC exports, the clipboard copy, auto-export on save, the list commands,
 * renaming and the size shown in the labels. Modal dialogs that these commands open are answered
 * by a timer set up with Answer, which must be started before the blocking call. xUnit builds a
 * new instance for each test, so each test gets its own window, and Dispose closes it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace sprite_editor.Tests
{
    /// <summary>
    /// The main window's own jobs: export, auto-export on save, the sprite list commands,
    /// renaming and the size shown in the status bar and on the metadata tab.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Both the exports and the expected strings use the platform line break, so they are
        /// compared with this.
        /// </summary>
        static readonly string NL = Environment.NewLine;
        readonly string dir = Path.Combine(Path.GetTempPath(), "form1_tests");
        /// <summary>
        /// Created for each test instance; the window is shown, not just built.
        /// </summary>
        readonly Form1 form = Private.ShowMainWindow();
        readonly ListView list;

        // The program's name, as the main window's caption starts with it.
        string Caption => form.Text.Split(new[] { " - " }, StringSplitOptions.None)[0];

        public Form1Tests()
        {
            Directory.CreateDirectory(dir);
            // The sprite list; the tests read names from each item's Sprite Tag and index text
            // from sub-item 2.
            list = Private.Get<ListView>(form, "lvImages");
        }

        public void Dispose()
        {
            Private.Close(form);
        }

        /// <summary>
        /// Each pixel string is an "x,y" key set to "1". The colours and palette are fixed, so
        /// exports depend only on size, mode, order and pixels.
        /// </summary>
        static Sprite NewSprite(string name, int widthInBytes, int heightInPixels, SpriteByteAlignment alignment, bool multicolor, params string[] pixels)
        {
            Sprite s = new Sprite
            {
                name = name, widthInBytes = widthInBytes, heightInPixels = heightInPixels, byteAlignment = alignment,
                multicolorMode = multicolor, backgroundColor = Color.White, multi1Color = Color.Yellow, multi2Color = Color.Green,
                characterColor = Color.Black, palette = Palette.C64, zoomFactor = 1, data = new Hashtable()
            };
            // Unlisted pixels have no key, which the exports treat as unset.
            foreach (string p in pixels)
            {
                s.data[p] = "1";
            }
            return s;
        }

        // ship: 16x5, bytes 0 and 9 set (128 ... 64), 2 chars; dot: 8x3 multicolour, bytes 128, 0, 1.
        void AddShipAndDot()
        {
            // Clears the list first so that ship and dot are the only sprites, at indexes 0 and 1.
            list.Items.Clear();
            // Pixel 0,0 is bit 7 of byte 0 ($80). Pixel 9,4 is row 4, byte 1, bit 6, so byte 4*2+1
            // = 9 holds $40. The export writes ten bytes, the same count for which the status bar
            // reports 10 + 3 = 13.
            Private.Call(form, "AddNewSpriteToProject", NewSprite("ship", 2, 5, SpriteByteAlignment.HorizontalInclusive, false, "0,0", "9,4"));
            Sprite dot = NewSprite("dot", 1, 3, SpriteByteAlignment.Vertical, true, "0,0", "7,2");
            // A two-line description, so the commented export has to continue it on a second ';'
            // line.
            dot.description = "line one" + NL + "line two";
            Private.Call(form, "AddNewSpriteToProject", dot);
            Private.Get<TextBox>(form, "txtProjectName").Text = "Fleet";
        }

        string Export(string name, bool comments)
        {
            string file = Path.Combine(dir, name);
            // Deleting first means the assertions read what this export wrote, not a file left by
            // an earlier one.
            File.Delete(file);
            // The file extension picks the format: .inc gives assembler, .bas gives BASIC, and
            // anything else gives the unsupported text.
            Private.Call(form, "ExportProjectToAsmFormat", file, comments);
            return File.ReadAllText(file);
        }

        static string[] CodeLines(string text)
        {
            // Drops blank and ';' lines, leaving the lines that must match between the plain and
            // commented exports.
            return text.Split(new[] { NL }, StringSplitOptions.RemoveEmptyEntries).Where(l => !l.StartsWith(";")).ToArray();
        }

        string[] Names()
        {
            return list.Items.Cast<ListViewItem>().Select(i => ((Sprite)i.Tag).name).ToArray();
        }

        string[] Texts(int subItem)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[subItem].Text).ToArray();
        }

        string[] SelectedNames()
        {
            return list.SelectedItems.Cast<ListViewItem>().Select(i => ((Sprite)i.Tag).name).ToArray();
        }

        [Fact]
        public void AssemblerExportWritesConstantsAndBytesOfEachSpriteWithOrWithoutComments()
        {
            AddShipAndDot();
            // With base 5, ship's CHAR_INDEX is 5; ship takes two characters, so dot's is 7.
            Private.Get<NumericUpDown>(form, "udCharIndexBase").Value = 5;
            string file = Path.Combine(dir, "fleet.inc");

            string plain = Export("fleet.inc", false);

            // Each byt line is indented by the length of its label: five spaces under "ship:" and
            // four under "dot:".
            Assert.Equal(
                "; ==================== " + Caption + " Project (" + file + ") ========================" + NL +
                "ship_WIDTH_PX = 16" + NL + "ship_HEIGHT_PX = 5" + NL + "ship_BIT_PER_PX = 1" + NL + "ship_INDEX = 0" + NL +
                "ship_CHAR_INDEX = 5" + NL + "ship_NUM_FRAMES = 1" + NL + "ship:" + NL +
                "     byt $80, $00, $00, $00, $00, $00, $00, $00, $00, $40" + NL + NL +
                "dot_WIDTH_PX = 8" + NL + "dot_HEIGHT_PX = 3" + NL + "dot_BIT_PER_PX = 2" + NL + "dot_INDEX = 1" + NL +
                "dot_CHAR_INDEX = 7" + NL + "dot_NUM_FRAMES = 1" + NL + "dot:" + NL +
                "    byt $80, $00, $01" + NL + NL +
                "; ==================== " + Caption + " Project END ========================" + NL, plain);

            string commented = Export("fleet.inc", true);

            // Only the commented export has the generation time and project-name header.
            Assert.Matches("^; =+ .+ Project .*" + NL + "; Generated On:       .+" + NL + "; Project Name:       Fleet" + NL, commented);
            // The second description line continues under the first, after ';' and spaces.
            Assert.Contains(NL + "; ==================== Sprite 2 ========================" + NL +
                "; Sprite ID:       dot" + NL +
                "; Sprite Comments: line one" + NL + ";                  line two" + NL +
                "; Dimensions:      8 x 3 pixels" + NL +
                "; Color Mode:      Multicolor (4 colors, 2 bits per pixel)" + NL +
                "; Byte Order:      Vertical" + NL + NL + "dot_WIDTH_PX = 8" + NL, commented);
            // Comments add only ';' and blank lines; the constants and bytes are the same.
            Assert.Equal(CodeLines(plain), CodeLines(commented));
        }

        [Fact]
        public void BasicExportNumbersDataLinesOfEightWithOrWithoutRemarks()
        {
            AddShipAndDot();

            // Lines are numbered from 1000 with eight values per DATA line, so ship's ten bytes
            // fill 1000 and 1001. Each sprite ends with a blank line.
            Assert.Equal(
                "1000 DATA 128, 0, 0, 0, 0, 0, 0, 0" + NL + "1001 DATA 0, 64" + NL + NL +
                "1002 DATA 128, 0, 1" + NL + NL, Export("fleet.bas", false));
            // REM lines take numbers from the same sequence as DATA lines, so the data starts at
            // 1005.
            Assert.Equal(
                "1000 REM Project Name: Fleet" + NL + NL +
                "1001 REM Sprite ID: ship" + NL + "1002 REM Dimensions: 16 x 5 pixels" + NL +
                "1003 REM Color Mode: Hi-Res (2 colors, 1 bit per pixel)" + NL + "1004 REM Byte Order: HorizontalInclusive" + NL + NL +
                "1005 DATA 128, 0, 0, 0, 0, 0, 0, 0" + NL + "1006 DATA 0, 64" + NL + NL +
                "1007 REM Sprite ID: dot" + NL + "1008 REM Dimensions: 8 x 3 pixels" + NL +
                "1009 REM Color Mode: Multicolor (4 colors, 2 bits per pixel)" + NL + "1010 REM Byte Order: Vertical" + NL + NL +
                "1011 DATA 128, 0, 1" + NL + NL, Export("fleet.bas", true));
        }

        [Fact]
        public void PrerenderedSpriteExportsFramesShiftedIntoAnExtraByteAndStaysUnchanged()
        {
            list.Items.Clear();
            // One multicolour pixel at the right edge; 4 frames move it one multicolour pixel each.
            Sprite p = NewSprite("p", 1, 1, SpriteByteAlignment.HorizontalInclusive, true, "6,0", "7,0");
            p.prerenderSoftwareSprite = true;
            p.renderingPrecision = SoftwareSpriteRenderingPrecision.Medium4Frames;
            Private.Call(form, "AddNewSpriteToProject", p);

            string asm = Export("p.inc", true);
            string basic = Export("p.bas", false);

            Assert.Contains("; Pre-rendering:   Medium4Frames" + NL, asm);
            // Each frame is one byte wider than the sprite and moves the pair two bits to the
            // right: $03,$00, then $00,$c0, $00,$30 and $00,$0c. WIDTH_PX still reports the
            // sprite's own 8.
            Assert.Contains("p_WIDTH_PX = 8" + NL + "p_HEIGHT_PX = 1" + NL + "p_BIT_PER_PX = 2" + NL + "p_INDEX = 0" + NL +
                "p_CHAR_INDEX = 0" + NL + "p_NUM_FRAMES = 4" + NL +
                "p_frame1:" + NL + "         byt $03, $00" + NL + NL + "p_frame2:" + NL + "         byt $00, $c0" + NL + NL +
                "p_frame3:" + NL + "         byt $00, $30" + NL + NL + "p_frame4:" + NL + "         byt $00, $0c" + NL + NL +
                "; ====", asm);
            // Even without comments, a pre-rendered sprite gets a REM line naming each frame.
            Assert.Equal(
                "1000 REM p (Frame1)" + NL + "1001 DATA 3, 0" + NL + "1002 REM p (Frame2)" + NL + "1003 DATA 0, 192" + NL +
                "1004 REM p (Frame3)" + NL + "1005 DATA 0, 48" + NL + "1006 REM p (Frame4)" + NL + "1007 DATA 0, 12" + NL + NL, basic);
            Assert.Equal("03", p.GetBinaryStringFromSpriteData()); // the project sprite is not widened or shifted
        }

        [Fact]
        public void OtherExtensionWritesUnsupportedAndClipboardExportFollowsTheLastFileExported()
        {
            AddShipAndDot();
            ToolStripMenuItem toClipboard = Private.Get<ToolStripMenuItem>(form, "exportToClipboardToolStripMenuItem");
            // Comments are off, so the clipboard copy can be compared with a plain export.
            Private.Get<ToolStripMenuItem>(form, "exportWithCommentsAndMetadataToolStripMenuItem").Checked = false;

            toClipboard.PerformClick();
            Assert.StartsWith("Source code copied to Clipboard | 2 images", Private.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text);
            // With no file exported yet, the clipboard gets assembler text, equal to the file's
            // except that the bracketed file path is gone.
            Assert.Equal(Export("fleet.inc", false).Replace("(" + Path.Combine(dir, "fleet.inc") + ")", ""), Clipboard.GetText());

            string basic = Export("fleet.bas", false);
            toClipboard.PerformClick();
            // The last export was BASIC, so the clipboard now gets BASIC text.
            Assert.Equal(basic, Clipboard.GetText());

            // An unknown extension writes only this message, and the clipboard copy follows it.
            Assert.Equal("Unsupported format (.txt)", Export("fleet.txt", false));
            toClipboard.PerformClick();
            Assert.Equal("Unsupported format (.txt)", Clipboard.GetText());
        }

        [Fact]
        public void SaveWithAutoExportWritesTheIncBesideTheProjectFile()
        {
            string project = Path.Combine(dir, "auto.spr");
            string inc = Path.Combine(dir, "auto.inc");
            File.Delete(inc);
            Private.Set(form, "projectFileName", project);
            Private.Get<CheckBox>(form, "cbAutoExport").Checked = true;
            // Ticking auto-export shows the .inc path relative to the project file, with the
            // project's own base name.
            Assert.Equal(".\\auto.inc", Private.Get<TextBox>(form, "lbExportPath").Text);

            Private.Call(form, "SaveProjectToFile");

            // The file header names the full .inc path beside the project file.
            Assert.StartsWith("; ==================== " + Caption + " Project (" + inc + ")", File.ReadAllText(inc));
            ProjectFileSerializer saved = new ProjectFileSerializer();
            saved.StartDeserialize(project);
            // The saved project records an empty export path, and a creation date of today.
            Assert.Equal("", saved.GetProjectSetting("SourceCodeExportPath"));
            Assert.Equal(DateTime.Now.Date, DateTime.Parse(saved.GetProjectSetting("CreatedOn")).Date);
        }

        /// <summary>
        /// Answers the modal dialogs that open next, in order, as a user would click them.
        /// </summary>
        static void Answer(params DialogResult[] answers)
        {
            // The timer ticks every 300 ms. A tick with no modal form open does nothing. Otherwise
            // setting DialogResult closes the newest modal form and takes the next answer. The
            // timer is disposed after the last answer.
            Queue<DialogResult> queue = new Queue<DialogResult>(answers);
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (o, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (dialog == null) return;
                dialog.DialogResult = queue.Dequeue();
                if (queue.Count == 0) timer.Dispose();
            };
            timer.Start();
        }

        [Fact]
        public void ClosingUnsavedWithYesStaysOpenWhenTheSaveDialogIsCancelled()
        {
            AddShipAndDot();
            Private.Call(form, "SetProjectChanged", true);
            FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);

            // Yes answers the save-changes prompt; Cancel then dismisses the save-file dialog that
            // follows.
            Answer(DialogResult.Yes, DialogResult.Cancel);
            Private.Call(form, "Form1_FormClosing", form, closing);
            // A save that was cancelled also cancels the close, so unsaved work stays open.
            Assert.True(closing.Cancel);
        }

        [Fact]
        public void RecolorGivesEachSelectedSpriteTheFirstOnesColoursAndMarksTheProjectChanged()
        {
            AddShipAndDot();
            Sprite dot = (Sprite)list.Items[1].Tag;
            // Dot's background is made to differ so the test can see it replaced by ship's white.
            dot.backgroundColor = Color.Black;
            list.Items[0].Selected = true;
            list.Items[1].Selected = true;
            Private.Call(form, "SetProjectChanged", false);

            Answer(DialogResult.OK);
            // The odd member name stands as it is; the test treats it as the recolour command.
            Private.Get<ToolStripMenuItem>(form, "toolStripMenuItem8").PerformClick();
            Assert.Equal(Color.White.ToArgb(), dot.backgroundColor.ToArgb());
            Assert.True(Private.Get<bool>(form, "isProjectChanged"));
        }

        [Fact]
        public void BlankSpriteGetsAUniqueNameAndOpensSelected()
        {
            ToolStripMenuItem blank = Private.Get<ToolStripMenuItem>(form, "blankSpriteToolStripMenuItem");
            blank.PerformClick();
            blank.PerformClick();

            Assert.Equal(new[] { "sprite", "sprite_1", "sprite_2" }, Names());
            Assert.Equal(new[] { "sprite_2" }, SelectedNames());
            Assert.True(Private.Get<SpriteEditor>(form, "spriteEditor1").IsEditingThis((Sprite)list.Items[2].Tag));
            // Each blank sprite takes one character, so the char index follows the list index.
            Assert.Equal(new[] { "0; Char: 0", "1; Char: 1", "2; Char: 2" }, Texts(2));
        }

        [Fact]
        public void CloneAddsSelectedCopiesOfEverySelectedSprite()
        {
            AddShipAndDot();
            // ship_9 makes the next suffix for "ship_9" become "ship_10", while "ship" gets
            // "ship_1".
            Private.Call(form, "AddNewSpriteToProject", NewSprite("ship_9", 1, 8, SpriteByteAlignment.CharacterBased, false));
            list.Items[0].Selected = true;
            list.Items[2].Selected = true;

            Private.Get<ToolStripMenuItem>(form, "cloneSpriteToolStripMenuItem").PerformClick();

            // Clones go to the end of the list in selection order, and the selection moves to
            // them.
            Assert.Equal(new[] { "ship", "dot", "ship_9", "ship_1", "ship_10" }, Names());
            Assert.Equal(new[] { "ship_1", "ship_10" }, SelectedNames());
            Sprite original = (Sprite)list.Items[0].Tag, clone = (Sprite)list.Items[3].Tag;
            // A clone gets its own data table, so editing it leaves the original unchanged.
            Assert.NotSame(original.data, clone.data);
            Assert.Equal(original.GetBinaryStringFromSpriteData(), clone.GetBinaryStringFromSpriteData());
            // Char index 4 is ship's 2 characters plus dot's 1 and ship_9's 1.
            Assert.Equal("3; Char: 4", list.Items[3].SubItems[2].Text);
        }

        [Fact]
        public void ReorderMovesTheSelectedRunPastItsNeighbourAndKeepsItSelected()
        {
            list.Items.Clear();
            foreach (string name in new[] { "a", "b", "c", "d" })
            {
                // Only "a" is two bytes wide, so its position changes the char index of everything
                // after it.
                Private.Call(form, "AddNewSpriteToProject", NewSprite(name, name == "a" ? 2 : 1, 8, SpriteByteAlignment.CharacterBased, false));
            }
            list.Items[1].Selected = true;
            list.Items[2].Selected = true;
            ToolStripMenuItem up = Private.Get<ToolStripMenuItem>(form, "moveUpToolStripMenuItem");
            ToolStripMenuItem down = Private.Get<ToolStripMenuItem>(form, "moveDownToolStripMenuItem");

            up.PerformClick();
            Assert.Equal(new[] { "b", "c", "a", "d" }, Names());
            Assert.Equal(new[] { "b", "c", "a", "d" }, Texts(0));
            Assert.Equal(new[] { "b", "c" }, SelectedNames());
            // After the move "a" sits at char 2 and takes two characters, so "d" is at 4.
            Assert.Equal(new[] { "0; Char: 0", "1; Char: 1", "2; Char: 2", "3; Char: 4" }, Texts(2));

            // The run is already at the top, so moving it up again changes nothing.
            up.PerformClick();
            Assert.Equal(new[] { "b", "c", "a", "d" }, Names());

            // The first Down moves the run past "a", the second past "d".
            down.PerformClick();
            down.PerformClick();
            Assert.Equal(new[] { "a", "d", "b", "c" }, Names());
            Assert.Equal(new[] { "b", "c" }, SelectedNames());
        }

        [Fact]
        public void IndexColumnCountsCharactersFromTheOffset()
        {
            AddShipAndDot();

            Private.Get<NumericUpDown>(form, "udCharIndexBase").Value = 200;

            // Dot starts at 202 because ship takes two characters after the base of 200.
            Assert.Equal(new[] { "0; Char: 200", "1; Char: 202" }, Texts(2));
            Assert.StartsWith("Index: 1; Char: 202; 8 x 3 pixels", list.Items[1].ToolTipText);
        }

        [Fact]
        public void LabelEditCleansTheNameAndTheTimerPutsItBack()
        {
            AddShipAndDot();
            ListViewItem ship = list.Items[0];
            ship.Selected = true;
            Private.Call(form, "SetProjectChanged", false);

            // A leading digit is dropped and the space and '!' become '_', so "3my ship!" gives
            // "my_ship_".
            Private.Call(form, "lvImages_AfterLabelEdit", list, new LabelEditEventArgs(0, "3my ship!"));
            Assert.Equal("my_ship_", ((Sprite)ship.Tag).name);
            Assert.True(Private.Get<bool>(form, "isProjectChanged"));
            ship.Text = "3my ship!"; // as the ListView writes the typed label after the handler
            // The timer's odd name stands as it is; its tick writes the cleaned name over the
            // label text the ListView kept.
            Private.Call(form, "tmLabelEditRefrresh_Tick", null, EventArgs.Empty);
            Assert.Equal("my_ship_", ship.Text);

            // A name already taken gets a "_1" suffix.
            Private.Call(form, "lvImages_AfterLabelEdit", list, new LabelEditEventArgs(0, "dot"));
            Assert.Equal("dot_1", ((Sprite)ship.Tag).name);

            list.Items[1].Selected = true;
            LabelEditEventArgs multi = new LabelEditEventArgs(0, "other");
            Private.Call(form, "lvImages_AfterLabelEdit", list, multi);
            // With two sprites selected, the rename is cancelled and no name changes.
            Assert.True(multi.CancelEdit);
            Assert.Equal(new[] { "dot_1", "dot" }, Names());
        }

        [Fact]
        public void StatusBarAndTotalSizeShowCountAndBytes()
        {
            ToolStripStatusLabel status = Private.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel2");
            Label total = Private.Get<Label>(form, "lbTotalSize");
            AddShipAndDot();
            // Ship's 10 bytes plus dot's 3 give 13, shown in hex as $000d.
            Assert.Equal("2 images, 13 bytes", status.Text);
            Assert.Equal("13 bytes ($000d)", total.Text);

            Private.Call(form, "UpdateProjectStatusBarText", "Saved to x.spr");
            // A message goes in front of the counts, separated by " | ".
            Assert.Equal("Saved to x.spr | 2 images, 13 bytes", status.Text);

            // 181 * 362 = 65522 bytes brings the total to 65535, the largest shown in hex.
            Private.Call(form, "AddNewSpriteToProject", NewSprite("big", 181, 362, SpriteByteAlignment.Vertical, false));
            // Hex is shown only up to 65535; one more byte drops it.
            Assert.Equal("65535 bytes ($ffff)", total.Text);
            Private.Call(form, "AddNewSpriteToProject", NewSprite("one", 1, 1, SpriteByteAlignment.Vertical, false));
            Assert.Equal("65536 bytes", total.Text);
            Assert.Equal("4 images, 65536 bytes", status.Text);

            list.Items.Clear();
            Private.Call(form, "UpdateProjectStatusBarText");
            // An empty list reads "No images", not "0 images".
            Assert.Equal("No images, 0 bytes", status.Text);
        }
    }
}
