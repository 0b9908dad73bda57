using System;
using System.Windows.Forms;

namespace ControlPanel
{
    public partial class UsernameDialog : Form
    {
        public UsernameDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The name typed in the text box. ShowDialog returns OK when the OK button or Enter closes
        /// the dialog.
        /// </summary>
        public string Username
        {
            get { return username_textBox.Text; }
        }
    }
}
