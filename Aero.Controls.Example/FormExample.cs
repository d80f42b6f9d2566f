using System.Windows.Forms;

namespace Aero.Controls.Example
{
    /// <summary>
    /// One of each control of Aero.Controls.
    /// </summary>
    public partial class FormExample : Form
    {
        public FormExample()
        {
            InitializeComponent();
        }
    }
}
