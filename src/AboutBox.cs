/*
 * Fills the about dialog's title, name label and version label from the application's product name
 * and version when the dialog is built.
 */
using System.Windows.Forms;

namespace sprite_editor
{
    /// <summary>
    /// Shows the program's name and version.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            // Must run first, because it creates the labels that the next lines write to.
            InitializeComponent();
            this.Text = "About " + Application.ProductName;
            lbProductName.Text = Application.ProductName;
            lbVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}
