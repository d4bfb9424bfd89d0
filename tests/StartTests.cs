/*
 * Checks the program's start by running this assembly in a process of its own and reading what its
 * main window shows. Main is that process's entry point: it shows a Form1, which reads the command
 * line it was given, then prints one line per sprite in the image list and one line with the
 * status text. Start launches the assembly under mono with the given arguments and returns the
 * printed output, which each test compares with the expected lines.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace sprite_editor.Tests
{
    /// <summary>
    /// The start, run as the program runs it: this test assembly is also a program whose Main
    /// shows a Form1 with the command line it was given and prints what the window holds.
    /// </summary>
    public class StartTests
    {
        public static int Main(string[] args)
        {
            Form1 form = new Form1();
            form.Show();
            // DoEvents lets the shown form handle its pending messages before the list is read.
            Application.DoEvents();
            foreach (ListViewItem item in Private.Get<ListView>(form, "lvImages").Items)
            {
                Sprite sprite = (Sprite)item.Tag;
                // The width is printed in pixels, bytes times 8, so a 3-byte sprite shows as 24.
                Console.WriteLine("sprite " + sprite.name + " " + sprite.widthInBytes * 8 + "x" + sprite.heightInPixels);
            }
            Console.WriteLine("status " + Private.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text);
            Private.Close(form);
            return 0;
        }

        static string Start(string arguments)
        {
            // The assembly path from CodeBase is quoted so that a path with spaces stays one
            // argument; the test's arguments are appended unchanged.
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath + "\" " + arguments);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            using (Process process = Process.Start(info))
            {
                // The output is read to its end before waiting, so a full output pipe cannot stall
                // the child process.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                // Carriage returns are removed so the expected strings can use \n alone.
                return output.Replace("\r", "");
            }
        }

        [Fact]
        public void StartWithoutProjectFileMakesBlankProject()
        {
            // A blank project has one 8 by 8 sprite named sprite: 1 byte wide times 8 rows is 8
            // bytes.
            Assert.Equal("sprite sprite 8x8\nstatus One image, 8 bytes\n", Start(""));
        }

        [Fact]
        public void StartWithProjectFileShowsItsSprites()
        {
            string file = Path.Combine(Path.GetTempPath(), "start_test.spr");
            ProjectFileSerializer ser = new ProjectFileSerializer();
            ser.StartSerialize();
            ser.SerializeData("ProjectName", "Started");
            Sprite ship = new Sprite { name = "ship", widthInBytes = 3, heightInPixels = 21, zoomFactor = 1, data = new System.Collections.Hashtable() };
            Sprite rock = new Sprite { name = "rock", widthInBytes = 1, heightInPixels = 8, zoomFactor = 1, data = new System.Collections.Hashtable() };
            ser.SerializeSprite(1, ship);
            ser.SerializeSprite(2, rock);
            ser.SerializeDataToFile(file);

            // The status adds up the bytes of all sprites: ship is 3 times 21, or 63, plus rock at
            // 1 times 8, giving 71.
            Assert.Equal("sprite ship 24x21\nsprite rock 8x8\nstatus 2 images, 71 bytes\n", Start("\"" + file + "\""));
        }
    }
}
