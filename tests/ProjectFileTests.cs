/*
 * Tests the main window's saving, loading and clipboard handling by reaching its private members
 * through the Private helper. Sprites from MakeSprite are added to the list and saved to a
 * temporary file. A new window loads that file, and AssertSameSprite compares the two field by
 * field. Sprites reads the loaded sprites from the list item tags in list order, so each
 * comparison depends on load order matching save order. Other tests cover copy and paste through
 * the edit menu, clipboard text that is not sprite data, a truncated project file, and the
 * recent-files list kept in the MRU_LIST registry setting, which is put back afterwards.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace sprite_editor.Tests
{
    public class ProjectFileTests
    {
        /// <summary>
        /// Sets every field that AssertSameSprite compares, so a field lost in saving or pasting
        /// shows up as a mismatch. The description holds a line break to cover multi-line text.
        /// Pixels are keyed "x,y", with "1" for set; two bytes wide allows x up to 15 and the
        /// height allows y up to 10.
        /// </summary>
        static Sprite MakeSprite(string name, bool multicolor, SpriteByteAlignment alignment)
        {
            Sprite s = new Sprite();
            s.name = name;
            s.description = "line one" + Environment.NewLine + "line two";
            s.widthInBytes = 2;
            s.heightInPixels = 11;
            s.byteAlignment = alignment;
            s.multicolorMode = multicolor;
            s.backgroundColor = Color.FromArgb(0x12, 0x34, 0x56);
            s.multi1Color = Color.FromArgb(0xAA, 0xFF, 0xEE);
            s.multi2Color = Color.FromArgb(0x88, 0x00, 0x00);
            s.characterColor = Color.FromArgb(0xEE, 0xEE, 0x77);
            s.palette = Palette.C64;
            s.zoomFactor = 1.5f;
            // Ties prerendering to the colour mode, so the hires and multicolor sprites of each
            // pair also differ here.
            s.prerenderSoftwareSprite = multicolor;
            s.renderingPrecision = SoftwareSpriteRenderingPrecision.Medium4Frames;
            s.data = new Hashtable();
            // A diagonal plus the corners touches every byte order's edge cases.
            for (int i = 0; i < 11; i++)
            {
                // Sets 0,0 through 10,10.
                s.data[i + "," + i] = "1";
            }
            s.data["15,0"] = "1";
            s.data["0,10"] = "1";
            s.data["15,10"] = "1";
            // Overwrites the diagonal's 3,3 with an explicit "0", a key that exists but is clear.
            s.data["3,3"] = "0";
            return s;
        }

        /// <summary>
        /// Returns sprites in display order; tests compare them by index against the order they
        /// were added or saved.
        /// </summary>
        static Sprite[] Sprites(Form1 form)
        {
            ListView list = Private.Get<ListView>(form, "lvImages");
            Sprite[] result = new Sprite[list.Items.Count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = (Sprite)list.Items[i].Tag;
            }
            return result;
        }

        /// <summary>
        /// Colours are compared as ARGB integers because Color equality also checks whether a
        /// colour is named. The palette must be the same shared Palette.C64 instance. Pixels are
        /// compared through the sprite's own binary string and fingerprint.
        /// </summary>
        static void AssertSameSprite(Sprite expected, Sprite actual)
        {
            Assert.Equal(expected.name, actual.name);
            Assert.Equal(expected.description, actual.description);
            Assert.Equal(expected.widthInBytes, actual.widthInBytes);
            Assert.Equal(expected.heightInPixels, actual.heightInPixels);
            Assert.Equal(expected.byteAlignment, actual.byteAlignment);
            Assert.Equal(expected.multicolorMode, actual.multicolorMode);
            Assert.Equal(expected.backgroundColor.ToArgb(), actual.backgroundColor.ToArgb());
            Assert.Equal(expected.multi1Color.ToArgb(), actual.multi1Color.ToArgb());
            Assert.Equal(expected.multi2Color.ToArgb(), actual.multi2Color.ToArgb());
            Assert.Equal(expected.characterColor.ToArgb(), actual.characterColor.ToArgb());
            Assert.Same(expected.palette, actual.palette);
            Assert.Equal(expected.zoomFactor, actual.zoomFactor);
            Assert.Equal(expected.prerenderSoftwareSprite, actual.prerenderSoftwareSprite);
            Assert.Equal(expected.renderingPrecision, actual.renderingPrecision);
            Assert.Equal(expected.GetBinaryStringFromSpriteData(), actual.GetBinaryStringFromSpriteData());
            Assert.Equal(expected.GetFingerprintFromSpriteData(), actual.GetFingerprintFromSpriteData());
        }

        /// <summary>
        /// The saved array has six slots: one hires and one multicolor sprite for each
        /// SpriteByteAlignment value. The enum must therefore have three values, or the array
        /// overruns.
        /// </summary>
        [Fact]
        public void SavedProjectLoadsBackTheSameSprites()
        {
            string file = Path.Combine(Path.GetTempPath(), "roundtrip_test.spr");
            Sprite[] saved = new Sprite[6];
            Form1 form = Private.ShowMainWindow();
            try
            {
                // Removes the sprite a new window starts with, so the file holds only the test's
                // sprites in a known order.
                Private.Get<ListView>(form, "lvImages").Items.Clear();
                int n = 0;
                foreach (SpriteByteAlignment alignment in Enum.GetValues(typeof(SpriteByteAlignment)))
                {
                    // The name reads n before the post-increment in the next call, giving hires0,
                    // multi1, hires2 and so on.
                    saved[n] = MakeSprite("hires" + n, false, alignment);
                    Private.Call(form, "AddNewSpriteToProject", saved[n++]);
                    saved[n] = MakeSprite("multi" + n, true, alignment);
                    Private.Call(form, "AddNewSpriteToProject", saved[n++]);
                }
                Private.Get<TextBox>(form, "txtProjectName").Text = "Round trip";
                Private.Get<NumericUpDown>(form, "udCharIndexBase").Value = 7;
                // SaveProjectToFile gets its target from the projectFileName field, not from an
                // argument.
                Private.Set(form, "projectFileName", file);
                Private.Call(form, "SaveProjectToFile");
            }
            finally
            {
                Private.Close(form);
            }

            // A new window instance does the loading, so what it shows must come from the file.
            form = Private.ShowMainWindow();
            try
            {
                Private.Call(form, "LoadProjectFromFile", file);
                Sprite[] loaded = Sprites(form);
                Assert.Equal(saved.Length, loaded.Length);
                for (int i = 0; i < saved.Length; i++)
                {
                    AssertSameSprite(saved[i], loaded[i]);
                }
                Assert.Equal("Round trip", Private.Get<TextBox>(form, "txtProjectName").Text);
                Assert.Equal(7, Private.Get<NumericUpDown>(form, "udCharIndexBase").Value);
                // Never set by this test, yet expected to be ";" after loading.
                Assert.Equal(";", Private.Get<string>(form, "codeCommentSymbol"));
            }
            finally
            {
                Private.Close(form);
            }
        }

        /// <summary>
        /// The window starts with a sprite named "sprite", and adding ship makes two. Both are
        /// copied, and the pasted copies get "_1" added to their names.
        /// </summary>
        [Fact]
        public void CopiedSpritesPasteAsEqualSpritesWithUniqueNames()
        {
            Form1 form = Private.ShowMainWindow();
            try
            {
                ListView list = Private.Get<ListView>(form, "lvImages");
                Sprite ship = MakeSprite("ship", true, SpriteByteAlignment.Vertical);
                Private.Call(form, "AddNewSpriteToProject", ship);
                ToolStripMenuItem copy = Private.Get<ToolStripMenuItem>(form, "copyToolStripMenuItem1");
                ToolStripMenuItem paste = Private.Get<ToolStripMenuItem>(form, "pasteToolStripMenuItem1");
                // Plain text on the clipboard first makes paste unavailable. The DropDownOpening
                // handler is called directly to refresh the items' Available state.
                Clipboard.SetText("no sprites");
                list.Items[0].Selected = true;
                list.Items[1].Selected = true;
                Private.Call(form, "editToolStripMenuItem_DropDownOpening", null, EventArgs.Empty);
                Assert.True(copy.Available);
                Assert.False(paste.Available);

                copy.PerformClick();
                Assert.True(ProjectFileSerializer.CheckClipboardData());
                Private.Call(form, "editToolStripMenuItem_DropDownOpening", null, EventArgs.Empty);
                Assert.True(paste.Available);

                paste.PerformClick();

                Sprite[] sprites = Sprites(form);
                Assert.Equal(new[] { "sprite", "ship", "sprite_1", "ship_1" }, Array.ConvertAll(sprites, s => s.name));
                // Renamed to the name the pasted copy should have; every other field must match
                // the original.
                ship.name = "ship_1";
                AssertSameSprite(ship, sprites[3]);
                Assert.Equal(2, list.SelectedItems.Count);
            }
            finally
            {
                Private.Close(form);
            }
        }

        /// <summary>
        /// Truncated XML and well-formed XML with a different root both count as nothing to paste:
        /// the check returns false and reading returns null instead of throwing.
        /// </summary>
        [Fact]
        public void TextThatIsNoSpriteDataIsNothingToPaste()
        {
            Clipboard.SetText("<SpriteProject><oops");
            Assert.False(ProjectFileSerializer.CheckClipboardData());
            Clipboard.SetText("<other/>");
            Assert.Null(new ProjectFileSerializer().GetDataFromClipboard());
        }

        /// <summary>
        /// The file opens elements it never closes. Before the load the list holds the default
        /// "sprite" plus ship. After the failed load only "sprite" remains and projectFileName is
        /// null, so a failed load leaves a blank project and not the previous one.
        /// </summary>
        [Fact]
        public void MalformedFileFailsAndLeavesBlankProject()
        {
            string file = Path.Combine(Path.GetTempPath(), "malformed_test.spr");
            File.WriteAllText(file, "<SpriteProject><Sprite index=\"1\">");
            Form1 form = Private.ShowMainWindow();
            try
            {
                Private.Call(form, "AddNewSpriteToProject", MakeSprite("ship", false, SpriteByteAlignment.Vertical));

                Exception e = Assert.ThrowsAny<Exception>(() => Private.Call(form, "LoadProjectFromFile", file));

                Assert.StartsWith("Cannot open project file.", e.Message);
                Sprite[] sprites = Sprites(form);
                Assert.Single(sprites);
                Assert.Equal("sprite", sprites[0].name);
                Assert.Null(Private.Get<string>(form, "projectFileName"));
            }
            finally
            {
                Private.Close(form);
            }
        }

        /// <summary>
        /// Saving first, second, first keeps each path once with the newest in front. With two
        /// entries, the third recent-file menu item is hidden.
        /// </summary>
        [Fact]
        public void SavesListTheNewestProjectFirstInRecentFiles()
        {
            string first = Path.Combine(Path.GetTempPath(), "recent_one.spr");
            string second = Path.Combine(Path.GetTempPath(), "recent_two.spr");
            // The user's own list is kept here and written back in the finally block.
            string userList = ProjectFileSerializer.GetRegistrySetting("MRU_LIST");
            // Cleared so that only this test's saves appear in the list.
            ProjectFileSerializer.SetRegistrySetting("MRU_LIST", "");
            Form1 form = Private.ShowMainWindow();
            try
            {
                Private.Set(form, "projectFileName", first);
                Private.Call(form, "SaveProjectToFile");
                Private.Set(form, "projectFileName", second);
                Private.Call(form, "SaveProjectToFile");
                Private.Set(form, "projectFileName", first);
                Private.Call(form, "SaveProjectToFile");

                // Each path is wrapped in angle brackets and concatenated, newest first.
                Assert.Equal("<" + first + "><" + second + ">", ProjectFileSerializer.GetRegistrySetting("MRU_LIST"));
                ToolStripMenuItem recent1 = Private.Get<ToolStripMenuItem>(form, "recentFile1ToolStripMenuItem");
                ToolStripMenuItem recent2 = Private.Get<ToolStripMenuItem>(form, "recentFile2ToolStripMenuItem");
                Assert.Equal(first, recent1.Tag);
                Assert.Equal(second, recent2.Tag);
                Assert.False(Private.Get<ToolStripMenuItem>(form, "recentFile3ToolStripMenuItem").Available);
            }
            finally
            {
                Private.Close(form);
                ProjectFileSerializer.SetRegistrySetting("MRU_LIST", userList);
            }
        }
    }
}
