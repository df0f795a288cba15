/*
 * Modal dialog asking for a password; OK and Cancel both set DialogResult, and ShowF returns the
 * typed text whichever button closed the dialog.
 */
using System;
using System.Windows.Forms;

namespace ServiceTool.Controls
{
    public partial class FormPassword : Form
    {
        public FormPassword()
        {
            InitializeComponent();
        }

        public FormPassword(string title) : this()
        {
            this.Text = title;
        }

        /// <summary>
        /// Shows the dialog and returns the typed text; DialogResult tells OK from Cancel.
        /// </summary>
        public string ShowF()
        {
            ShowDialog();
            return utbPassword.Text;
        }

        public string ShowF(IWin32Window owner)
        {
            ShowDialog(owner);
            return utbPassword.Text;
        }

        private void FormPassword_Load(object sender, EventArgs e)
        {
            // Translation runs only when Turkish.On is set; the title is translated as well,
            // including one given to the constructor, since that is already set by load time.
            if (Turkish.On)
            {
                this.TranslateChildren();
                this.Text = Turkish.Tr(this.Text);
            }
        }
    }
}
