using System.Windows.Forms;

namespace sprite_editor
{
    /// <summary>
    /// Dialog for the project's code export syntax. The caller fills the text boxes and reads them
    /// back when the dialog closes with OK.
    /// </summary>
    public partial class AdvancedSettings : Form
    {
        public AdvancedSettings()
        {
            InitializeComponent();
        }
    }
}
