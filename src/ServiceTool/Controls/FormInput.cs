/*
 * Shows a modal single-line prompt labelled with the given title and returns the typed text. It
 * returns null when the text is empty or the dialog ends any way other than OK.
 */
using System;
using System.Windows.Forms;

namespace ServiceTool.Controls
{
    public partial class FormInput : Form
    {
        private string _res;
        private string Res {
            get { return _res; }
            set {
                // Empty text is stored as null, so callers need only a null check.
                if (value == null || value == "")
                    _res = null;
                else if (value.Length < 1)
                {
                    MessageBox.Show(Turkish.Tr("Invalid input!"));
                    _res = null;
                }
                else
                    _res = value;
            }
        }

        public FormInput(string title)
        {
            InitializeComponent();
            label1.Text = title;
        }
        /// <summary>
        /// Blocks until the dialog closes. Res starts as null, so closing the window without
        /// pressing a button also returns null.
        /// </summary>
        public object Start() {
            ShowDialog();
            return Res;
        }

        private void butOk_Click(object sender, EventArgs e)
        {
            Res = tb.Text;
            Close();
        }

        private void butCancel_Click(object sender, EventArgs e)
        {
            Res = null;
            Close();
        }

        private void FormInput_Load(object sender, EventArgs e)
        {
            // Only when the Turkish setting is on do the child controls and the window caption
            // pass through the translation helpers.
            if (Properties.Settings.Default.Turkish)
            {
                this.TranslateChildren();
                this.Text = Turkish.Tr(this.Text);
            }
        }
    }
}
