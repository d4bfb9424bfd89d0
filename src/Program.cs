using System;
using System.Windows.Forms;

namespace sprite_editor
{
    static class Program
    {
        /// <summary>
        /// The main entry point. A project file given on the command line is opened by Form1_Load.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
